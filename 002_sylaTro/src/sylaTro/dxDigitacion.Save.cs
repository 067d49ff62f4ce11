/*
 * Turns what the operator types into packages and saves them as shipping guides. AddPaquetes
 * validates the supplier, weight and tracking, computes each package's volume, appends the package
 * to the shared Log.ldPaquetes list shown in gridControl1, and calls GuardarFull once the list
 * count equals the group size typed in segrupo. GuardarFull checks the client, service and route.
 * When a guide is already loaded (guiasc.idguia set) it updates that guide, writes an audit log,
 * uploads photos and adds products. Otherwise it checks the client's daily limits and hands off to
 * GuardarFinal. GuardarFinal inserts header and package rows linked by one GUID, gets the guide id
 * from a stored procedure and queues the label print.
 */
using sylaTro.ClassX;
using sylaTro.ClassXPS;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraSplashScreen;
using sylaTro.wsPrint;
using HidLibrary;
using Microsoft.CognitiveServices.Speech;
using Microsoft.CognitiveServices.Speech.Audio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static sylaTro.Util;
using System.Reflection.Emit;
using DevExpress.Pdf;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraRichEdit;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraPrinting;
using VozNotificacion;
using DevExpress.Docs;
using ExcelDataReader;
using DevExpress.XtraBars;
using sylaTro.Class;
using PDFtoZPL;
using System.Net.Http;
using Twilio.Rest.Api.V2010.Account.Call;
using System.ServiceModel;
using System.Net.NetworkInformation;
using sylaTro.Modal;
using Bitmap = System.Drawing.Bitmap;

namespace sylaTro
{
    public partial class dxDigitacion : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        /// <summary>
        /// Adds one package, several identical packages, or opens the multiple-tracking flyout,
        /// depending on the checkboxes. It ends by closing the default splash screen on every path.
        /// The meTracking argument is not read; the tracking always comes from tbTracking.
        /// </summary>
        private void AddPaquetes(String meTracking)
        {
            // All three conditions must hold: a supplier, a weight text other than "0", and a
            // tracking that is neither empty nor "N/A" in any letter case. Any failure goes to the
            // error branch at the end.
            if ((bSuplidor.Text != String.Empty && sePeso.Text != "0") && (tbTracking.Text != "" && tbTracking.Text.ToUpper() != "N/A".ToUpper()))
            {
                // TrackingProcesado returns a pipe-separated string. The first part parses as a
                // bool saying whether the tracking was already processed, and the second part is
                // shown to the user. A first part that does not parse leaves result false.
                var parms = Log.Utilidades.TrackingProcesado(tbTracking.Text, Log);
                var parmsarray = parms.Split('|');
                var result = false;
                bool.TryParse(parmsarray[0], out result);

                // A processed tracking is rejected only when no existing guide is loaded. While a
                // guide is being edited, its own tracking is allowed through.
                if (result && guiasc.idguia == null)
                {
                    MessageBox.Show("Tracking Procesado Paquete :" + parmsarray[1]);
                    tbTracking.Text = "N/A";
                    tbTracking.Focus();
                }
                else
                {
                    // When ckTracking is checked, no package is built here and the
                    // TrackingMultiple flyout is shown instead, receiving the group size.
                    if (!ckTracking.Checked)
                    {
                        // With ckSemejantes unchecked, exactly one package is built. Piezas is
                        // always "1", FOB starts at 0, and the dimensions and weight are copied as
                        // text from the spin edits.
                        if (!ckSemejantes.Checked)
                        {
                            Paquetes paquetes = new Paquetes();
                            paquetes.Tracking = tbTracking.Text;
                            paquetes.Tracking2 = "";
                            paquetes.FOB = 0;
                            paquetes.descripcion = "";
                            paquetes.envase = cbEnvases.EditValue.ToString();
                            paquetes.Piezas = "1";
                            paquetes.Largo = seLargo.Text;
                            paquetes.Peso = sePeso.Text;
                            paquetes.Alto = seAlto.Text;
                            paquetes.stackable = false;
                            paquetes.Ancho = seAncho.Text;

                            double meVolumen = 0.0;
                            double meVolumenMetrico = 0.0;

                            // Assumes a CalcVolumen parameter exists in lparametros; a missing
                            // entry throws here, and this method has no catch. An empty value
                            // falls back to the divisor 1728.
                            var calcvol = lparametros.FirstOrDefault(x => x.ParametroID == "CalcVolumen").ParametroValor;
                            var calculoVolumen = calcvol == "" ? 1728 : double.Parse(calcvol);
                            // Volume is length × width × height divided either by the CalcVolumen
                            // divisor (when UsarMedidas) or by a fixed 166. Example: 12 × 12 × 12
                            // = 1728, giving 1 with the default divisor or about 10.41 with 166.
                            // P3 then stores that volume times 0.02831685, e.g. 1 → 0.02831685.
                            if (UsarMedidas)
                            {
                                meVolumen = double.Parse(paquetes.Largo.ToString()) * double.Parse(paquetes.Ancho.ToString()) * double.Parse(paquetes.Alto) / calculoVolumen;
                                meVolumenMetrico = (meVolumen * 0.02831685);

                            }
                            else
                            {
                                meVolumen = double.Parse(paquetes.Largo.ToString()) * double.Parse(paquetes.Ancho.ToString()) * double.Parse(paquetes.Alto) / 166;
                                meVolumenMetrico = (meVolumen * 0.02831685);
                            }

                            paquetes.Volumen = meVolumen;
                            paquetes.P3 = meVolumenMetrico.ToString();


                            // Only a loaded guide with a non-empty guia number ties the package to
                            // its existing guide id and package id.
                            if (guiasc.guia != null && guiasc.guia != string.Empty)
                            {
                                paquetes.idguiaPaquetes = lidguiaPaquetes.Text;
                                paquetes.idguia = guiasc.idguia;
                            }

                            // For a new guide the number is the next list position padded to four
                            // digits, e.g. 3 packages already listed → "0004". While editing, the
                            // stored paqueteNo is reused.
                            if (guiasc.guia == null)
                            {
                                paquetes.PaqueteNO = GetPos((Log.ldPaquetes.Count + 1).ToString());
                            }
                            else
                            {
                                paquetes.PaqueteNO = paqueteNo;
                            }
                            // The grid is rebound to the same list and refreshed so the new row
                            // shows. The FOB total is then recomputed over the whole list.
                            Log.ldPaquetes.Add(paquetes);
                            seFOB.Text = Log.ldPaquetes.Sum(x => x.FOB).ToString();
                            gridControl1.DataSource = Log.ldPaquetes;
                            gridControl1.Refresh();
                            gridControl1.RefreshDataSource();
                            // Saving starts automatically when the list count, as text, equals the
                            // group size text. "5" matches a count of 5, but "05" would not.
                            if (segrupo.Text == Log.ldPaquetes.Count().ToString())
                            {
                                GuardarFull();
                            }
                        }
                        else
                        {
                            // Adds seSemejantes copies that all share the same tracking and
                            // measures. The loop count is re-read from the editor on every pass.
                            for (int i = 0; i < int.Parse(seSemejantes.EditValue.ToString()); i++)
                            {
                                Paquetes paquetes = new Paquetes();
                                paquetes.Tracking = tbTracking.Text;
                                paquetes.Tracking2 = "";
                                paquetes.FOB = 0;
                                paquetes.descripcion = "";
                                paquetes.envase = cbEnvases.EditValue.ToString();
                                paquetes.Piezas = "1";
                                paquetes.Largo = seLargo.Text;
                                paquetes.Peso = sePeso.Text;
                                paquetes.Alto = seAlto.Text;
                                paquetes.Ancho = seAncho.Text;
                                paquetes.stackable = false;

                                double meVolumen = 0.0;
                                double meVolumenMetrico = 0.0;

                                // Same volume rule as the single-package path above.
                                var calcvol = lparametros.FirstOrDefault(x => x.ParametroID == "CalcVolumen").ParametroValor;
                                var calculoVolumen = calcvol == "" ? 1728 : double.Parse(calcvol);
                                if (UsarMedidas)
                                {
                                    meVolumen = double.Parse(paquetes.Largo.ToString()) * double.Parse(paquetes.Ancho.ToString()) * double.Parse(paquetes.Alto) / calculoVolumen;
                                    meVolumenMetrico = (meVolumen * 0.02831685);

                                }
                                else
                                {
                                    meVolumen = double.Parse(paquetes.Largo.ToString()) * double.Parse(paquetes.Ancho.ToString()) * double.Parse(paquetes.Alto) / 166;
                                    meVolumenMetrico = (meVolumen * 0.02831685);
                                }

                                paquetes.Volumen = meVolumen;
                                paquetes.P3 = meVolumenMetrico.ToString();


                                if (guiasc.guia != null && guiasc.guia != string.Empty)
                                {
                                    paquetes.idguiaPaquetes = lidguiaPaquetes.Text;
                                    paquetes.idguia = guiasc.idguia;
                                }

                                // Unlike the single path, numbering here always comes from the
                                // list count, even when a guide is loaded.
                                paquetes.PaqueteNO = GetPos((Log.ldPaquetes.Count + 1).ToString());
                                Log.ldPaquetes.Add(paquetes);
                                seFOB.Text = Log.ldPaquetes.Sum(x => x.FOB).ToString();
                                gridControl1.DataSource = Log.ldPaquetes;
                                gridControl1.Refresh();
                                gridControl1.RefreshDataSource();
                                // The group check runs inside the loop. If the list reaches the
                                // group size partway through, GuardarFull fires at that point and
                                // the remaining copies are added afterwards.
                                if (segrupo.Text == Log.ldPaquetes.Count().ToString())
                                {
                                    GuardarFull();
                                }
                            }                            
                        }

                        // checkEdit1 keeps the chosen container for the next package. Otherwise
                        // the container is cleared.
                        if (checkEdit1.Checked == false)
                        {
                            cbEnvases.EditValue = string.Empty;
                        }

                        // Tracking goes back to "N/A" and the dimensions to "0" so the next scan
                        // starts fresh. The weight is left as it was.
                        tbTracking.Text = "N/A";
                        seLargo.Text = "0";
                        seAlto.Text = "0";
                        seAncho.Text = "0";
                        tbTracking.Focus();
                        seFOB.Value = decimal.Parse(Log.ldPaquetes.Sum(x => x.FOB).ToString());
                    }

                    else
                    {
                        var frm = new TrackingMultiple(Log, this, segrupo.Text);
                        FlyoutDialog.Show(this, frm);
                    }
                }
            }
            else
            {
                // The error sound path is built from the fb_media parameter and played before any
                // message is set.
                string alertfilechime = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";

                System.Media.SoundPlayer simpleSound = new System.Media.SoundPlayer(alertfilechime);
                simpleSound.Play();

                // The checks run in order and each overwrites lError and takes focus. When several
                // fields are missing, the last failing one (tracking) is the message and focus the
                // user sees.
                if (bSuplidor.Text == string.Empty)
                {
                    lError.Text = "Debe Completar el Suplidor".ToUpper();
                    bSuplidor.Focus();
                }

                if (sePeso.Text == "0")
                {
                    lError.Text = "Debe Completar el Peso".ToUpper();
                    sePeso.Focus();
                }

                if (tbTracking.Text == "" || tbTracking.Text.ToUpper() == "N/A".ToUpper())
                {
                    lError.Text = "Debe Completar el Tracking".ToUpper();
                    tbTracking.Focus();
                }
            }
            SplashScreenManager.CloseDefaultSplashScreen();
        }

        /// <summary>
        /// Entry point that passes a memo of tracking lines to the bulk overload below.
        /// </summary>
        public void CargarTrackingMasivo(MemoEdit memoEdit)
        {
            AddPaquetes(memoEdit);
        }

        /// <summary>
        /// Builds one package per memo line for the number of lines given by segrupo. Line i
        /// becomes the tracking of package i, so the memo must hold at least that many lines or the
        /// line lookup fails.
        /// </summary>
        private void AddPaquetes(MemoEdit meTracking)
        {
            for (int i = 0; i < int.Parse(segrupo.EditValue.ToString()); i++)
            {
                    Paquetes paquetes = new Paquetes();
                    paquetes.Tracking = meTracking.Lines[i].ToString();
                    paquetes.Tracking2 = "";
                    paquetes.stackable = false;
                    paquetes.FOB = 0;
                    paquetes.descripcion = "";
                    paquetes.envase = cbEnvases.EditValue.ToString();
                    paquetes.Piezas = "1";
                    paquetes.Largo = seLargo.Text;
                    paquetes.Peso = sePeso.Text;
                    paquetes.Alto = seAlto.Text;
                    paquetes.Ancho = seAncho.Text;

                    double meVolumen = 0.0;
                    double meVolumenMetrico = 0.0;

                    var calcvol = lparametros.FirstOrDefault(x => x.ParametroID == "CalcVolumen").ParametroValor;
                    // Here the CalcVolumen value is parsed as an integer, not as a double like the
                    // other paths, so a value with decimals throws.
                    var calculoVolumen = calcvol == "" ? 1728 : int.Parse(calcvol);
                    if (UsarMedidas)
                    {
                        meVolumen = double.Parse(paquetes.Largo.ToString()) * double.Parse(paquetes.Ancho.ToString()) * double.Parse(paquetes.Alto) / calculoVolumen;
                        meVolumenMetrico = (meVolumen * 0.02831685);
                    }
                    else
                    {
                        meVolumen = double.Parse(paquetes.Largo.ToString()) * double.Parse(paquetes.Ancho.ToString()) * double.Parse(paquetes.Alto) / 166;
                        meVolumenMetrico = (meVolumen * 0.02831685);
                    }

                    paquetes.Volumen = meVolumen;
                    paquetes.P3 = meVolumenMetrico.ToString();


                    if (guiasc.guia != null && guiasc.guia != string.Empty)
                    {
                        paquetes.idguiaPaquetes = lidguiaPaquetes.Text;
                        paquetes.idguia = guiasc.idguia;
                    }

                    // Numbers come from the loop index, so they restart at "0001" no matter how
                    // many packages the list already holds.
                    paquetes.PaqueteNO = GetPos((i + 1).ToString());

                    Log.ldPaquetes.Add(paquetes);
                    seFOB.Text = Log.ldPaquetes.Sum(x => x.FOB).ToString();
                    gridControl1.DataSource = Log.ldPaquetes;
                    gridControl1.Refresh();
                    gridControl1.RefreshDataSource();
            }

            tbTracking.Text = "N/A";

            if (checkEdit1.Checked == false)
            {
                cbEnvases.EditValue = string.Empty;
            }

            seLargo.Text = "0";
            seAlto.Text = "0";
            seAncho.Text = "0";
            tbTracking.Focus();
            seFOB.Value = decimal.Parse(Log.ldPaquetes.Sum(x => x.FOB).ToString());
            // Saving is tried once after the whole batch, only when the total count matches the
            // group size.
            if (segrupo.Text == Log.ldPaquetes.Count().ToString()) { GuardarFull(); }

        }

        /// <summary>
        /// Validates the guide header, then either updates a loaded guide or creates a new one. Its
        /// own wait form is closed on each validation failure, at the end of each save branch and
        /// in the catch.
        /// </summary>
        private void GuardarFull()
        {
            SplashScreenManager.ShowDefaultWaitForm("Espere", "Cargando los Datos");
            try
            {
                // Client, service and route are checked in that order, and only the first missing
                // one is reported. For service and route, the matching dropdown is also opened.
                if (bCliente.Text == "")
                {
                    string alertfilechime = Log.Utilidades.ParametroValor(Log.CompaniaID, "fb_media") + "\\Error.wav";
                    lError.Text = "Debe Completar el Codigo del Cliente".ToUpper();
                    System.Media.SoundPlayer simpleSound = new System.Media.SoundPlayer(alertfilechime);
                    simpleSound.Play();
                    SplashScreenManager.CloseDefaultWaitForm();
                }
                else if (cbServicios.EditValue as string == "" || string.IsNullOrEmpty(cbServicios.EditValue as string))
                {
                    string alertfilechime = Log.Utilidades.ParametroValor(Log.CompaniaID, "fb_media") + "\\Error.wav";
                    lError.Text = "Debe Completar el Servicio del Paquete".ToUpper();
                    System.Media.SoundPlayer simpleSound = new System.Media.SoundPlayer(alertfilechime);
                    simpleSound.Play();
                    SplashScreenManager.CloseDefaultWaitForm();
                    cbServicios.ShowPopup();
                }
                else if (cbRutas.EditValue as string == "" || string.IsNullOrEmpty(cbRutas.EditValue as string))
                {
                    string alertfilechime = Log.Utilidades.ParametroValor(Log.CompaniaID, "fb_media") + "\\Error.wav";
                    lError.Text = "Debe Completar el Ruta del Paquete".ToUpper();
                    System.Media.SoundPlayer simpleSound = new System.Media.SoundPlayer(alertfilechime);
                    simpleSound.Play();
                    SplashScreenManager.CloseDefaultWaitForm();
                    cbRutas.ShowPopup();
                }
                else
                {
                    printSoapClient xdm = new printSoapClient();
                    PrintTool printoptions = new PrintTool();
                    // A non-null guiasc.idguia means an existing guide is being edited, so nothing
                    // new is inserted into the guide header table.
                    if (guiasc.idguia != null)
                    {
                        // Text values have single quotes doubled before being placed inside quoted
                        // SQL literals. This keeps names such as O'Neil from ending the literal
                        // early.
                        var actualizar = string.Format("update coguias set recibeCodigo='{0}',productoID='{1}',RecibeNombre='{2}', idruta='{3}',EnviaCodigo='{4}',EnviaNombre='{5}',Comentario='{6}' where CompaniaID='{7}' and TransaccionID='{8}'", bCliente.Text.Replace("'", "''"), EscapeSql(cbServicios.EditValue as string), bClienteNombre.Text.Replace("'", "''"), EscapeSql(cbRutas.EditValue), bSuplidor.Text.Replace("'", "''"), bSuplidorNombre.Text.Replace("'", "''"), memoEdit1.Text.Replace("'", "''"), EscapeSql(guiasc.idcompania), EscapeSql(guiasc.idguia));
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", actualizar, "01");

                        // Each entry in PaquetesDel is passed as a whole statement and run once
                        // for the current company.
                        if(PaquetesDel != null)
                        {
                            if (PaquetesDel.Count > 0)
                            {
                                foreach (var del in PaquetesDel)
                                {
                                    Log.Utilidades.ExecSqlDirect(Log.token, "E", del, Log.CompaniaID);
                                }
                            }
                        }
                        

                        // Writes the current measures and tracking to the package rows of this
                        // guide. Every package row with this GuiaID gets the same values.
                        var actualizarpaquete = string.Format("update coGuiasPaquetes set   Peso={0},Alto='{1}',Largo='{2}',Ancho='{3}',Tracking='{4}' where CompaniaID='{5}'   and GuiaID='{6}'", sePeso.EditValue.ToString(), seAlto.EditValue, seLargo.EditValue.ToString(), seAncho.EditValue.ToString(), tbTracking.Text.Replace("'", "''"), guiasc.idcompania, guiasc.idguia);
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", actualizarpaquete, "01");

                        //Guardando el Log

                        var checkGGuias = "Select * from coguias where CompaniaID = '" + Log.CompaniaID + "' and OficinaID = '" + Log.OficinaID + "' and Guia = '" + guiasc.guia + "'";
                        // Re-reads the guide and its packages after the updates so they can be
                        // compared with the earlier snapshot.
                        var dtGguias = Log.Utilidades.ExecSqlDirect(Log.token, "V", checkGGuias, "01");
                        var checkGGuiasP = "Select * from coguiaspaquetes where CompaniaID = '" + Log.CompaniaID + "' and OficinaID = '" + Log.OficinaID + "' and GuiaID = '" + guiasc.idguia + "'";
                        var dtGguiasP = Log.Utilidades.ExecSqlDirect(Log.token, "V", checkGGuiasP, "01");

                        var modelold = new List<Util.COGuia>();
                        var modelnew = new List<Util.COGuia>();
                        // Only the first row of the old and new guide tables, and of the old and
                        // new package tables, is compared. Each table must hold at least one row
                        // or the indexing throws.
                        modelold = CreateListFromTable<Util.COGuia>(dtGuiasOld.Tables[0]);
                        modelnew = CreateListFromTable<Util.COGuia>(dtGguias.Tables[0]);

                        var modelPaqold = new List<Util.COGuiasPaquete>();
                        var modelPaqnew = new List<Util.COGuiasPaquete>();
                        modelPaqold = CreateListFromTable<Util.COGuiasPaquete>(dtGuiasPaqOld.Tables[0]);
                        modelPaqnew = CreateListFromTable<Util.COGuiasPaquete>(dtGguiasP.Tables[0]);

                        var logByeliminar = GetDifCoguias(modelold[0], modelnew[0]);
                        var logByeliminar2 = GetDifCoguiasPaquetes(modelPaqold[0], modelPaqnew[0]);
                        // The guide differences and the package differences are joined with a
                        // newline. They are stored as one log record with action 'A' for the
                        // "Digitacion" screen.
                        logByeliminar = logByeliminar + Environment.NewLine + logByeliminar2;

                        var pantalla = "Digitacion";

                        Log.Utilidades.InsertData("Accion,Usuario,Pantalla,Registro,CompaniaID", "'A','" + Log.usuarioID + "','" + pantalla + "','" + logByeliminar.Replace("'", "''") + "','" + Log.CompaniaID + "'", "logs");

                        DialogResult res = MessageBox.Show("Desea Imprimir la Etiqueta", "Imprimir", MessageBoxButtons.YesNo);
                        if (res == DialogResult.Yes)
                        {
                            printetiqueta(guiasc.guia);
                        }

                        // Each photo file is opened and read whole into a byte array. It is stored
                        // as an attachment keyed by the guide number, with today's date and the
                        // file's extension.
                        foreach (Fotos ffo in lfotos)
                        {
                            FileStream fs = new FileStream(ffo.Paths, FileMode.Open);

                            byte[] twitterImageData = new byte[fs.Length];

                            fs.Read(twitterImageData, 0, Convert.ToInt32(fs.Length));



                            tbAdjuntos adjuntos = new tbAdjuntos()
                            {
                                AdjuntoID = Guid.NewGuid().ToString(),
                                ClienteID = guiasc.guia,
                                CompaniaID = Log.CompaniaID,
                                Descripcion = ffo.Nombre,
                                FechaISO = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                                Fecha = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                                FileExt = Path.GetExtension(ffo.Paths),
                                ObjetoID = "Rastreo.aspx",
                                url = twitterImageData
                            };

                            var parameter = Log.Utilidades.ParametroValor(Log.CompaniaID, "MasivoConADLocal");
                            var xx = Log.Utilidades.GuardarImage(Log.CompaniaID, adjuntos, Log.usuarioID, parameter);
                            // Any non-empty string returned by GuardarImage is shown to the user,
                            // and the loop continues with the next photo.
                            if (!string.IsNullOrEmpty(xx))
                            {
                                MessageBox.Show(xx);
                            }

                        }

                        if (lGuiasProductos.Count > 0)
                        {
                            // Each product is copied with its GuiaID replaced by the current guide
                            // and nombre blanked. It is inserted on its own through a one-item
                            // list.
                            foreach (coGuiasProductos gx in lGuiasProductos)
                            {
                                List<coGuiasProductos> listg2 = new List<coGuiasProductos>();
                                coGuiasProductos g2 = new coGuiasProductos();
                                g2.Agregadoen = gx.Agregadoen;
                                g2.AgregadoPor = gx.AgregadoPor;
                                g2.Cantidad = gx.Cantidad;
                                g2.CompaniaID = gx.CompaniaID;
                                g2.GuiaID = guiasc.idguia;
                                g2.Comentario = gx.Comentario;
                                g2.OficinaID = gx.OficinaID;
                                g2.Precio = gx.Precio;
                                g2.productoID = gx.productoID;
                                g2.nombre = "";
                                listg2.Add(g2);

                                var estructura = new DataSet();
                                // The result of this query is used only as the column layout that
                                // ClassToInsert works from.
                                estructura = Log.Utilidades.ExecSqlDirect(Log.token, "V", "Select * from coGuiasProductos where companiaID='-1'", "01");
                                var transaccion =
                                    Log.Utilidades.ClassToInsert(listg2, "coGuiasProductos", guiasc.idguia, guiasc.guia,
                                        estructura.Tables[0]);
                                // ClassToInsert may return an empty statement, in which case
                                // nothing is run for that product.
                                if (!string.IsNullOrEmpty(transaccion))
                                {
                                    Log.Utilidades.ExecSqlDirect(Log.token, "A", transaccion, "01");
                                }
                            }
                            // Runs once after all products are added, and only when there was at
                            // least one product.
                            var productoGastos =
                                "exec [dbo].[sp_AddGuiasServiciosGastos] '" + Log.CompaniaID + "', '" + Log.OficinaID + "', '" + guiasc.idguia + "'";
                            Log.Utilidades.ExecSqlDirect(Log.token, "M", productoGastos, "01");
                        }

                        limpiarCntroles();
                        SplashScreenManager.CloseDefaultWaitForm();

                    }
                    else
                    {
                        // A new guide needs a label printer chosen first. Without one, nothing is
                        // saved and the wait form is still closed below.
                        if (Log.cbPrintName == string.Empty || Log.cbPrintName == null)
                        {
                            MessageBox.Show("Debe Seleccionar el Printer de Etiqueta");
                        }
                        else
                        {
                            var conteoDigitacion = true;
                            // Daily limits apply only when AlertasActivas is "1". The value from
                            // FobAlerta is compared with the FOB total and the value from
                            // PesoAlerta with the weight total, whatever the local names say.
                            if (lparametros.FirstOrDefault(x => x.ParametroID == "AlertasActivas").ParametroValor == "1")
                            {
                                var PesoPermitido = double.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "FobAlerta").ParametroValor);
                                var FobPermitido = double.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "PesoAlerta").ParametroValor);
                                // One is added to AlertaCanPaq before comparing. Example:
                                // AlertaCanPaq 10 gives 11, so the save is blocked only when the
                                // client already has 12 or more packages that day.
                                var cantidad = int.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "AlertaCanPaq").ParametroValor) + 1;


                                alertaDigitados = Log.Utilidades.Sp_GetDigitadosClientesDia(bCliente.Text, Log);

                                if (int.Parse(alertaDigitados.Cantidad) > cantidad)
                                {
                                    conteoDigitacion = false;
                                }

                                // The day's FOB and weight are parsed leniently: a value that
                                // fails to parse counts as 0. The list's weights are parsed
                                // strictly and throw on bad text.
                                double fobDigitado;
                                double.TryParse(Convert.ToString(alertaDigitados.FOB), out fobDigitado);
                                if (fobDigitado + Log.ldPaquetes.Sum(x => x.FOB) > PesoPermitido)
                                {
                                    conteoDigitacion = false;
                                }

                                double pesoDigitado;
                                double.TryParse(Convert.ToString(alertaDigitados.Peso), out pesoDigitado);
                                if (pesoDigitado + Log.ldPaquetes.Sum(x => double.Parse(x.Peso)) > FobPermitido)
                                {
                                    conteoDigitacion = false;
                                }
                            }


                            // Any one exceeded limit blocks the save and shows the day's current
                            // count, FOB and weight instead.
                            if (conteoDigitacion)
                            {
                                GuardarFinal();
                            }
                            else
                            {
                                MessageBox.Show("Clientes Excede los Limites Permitido Por Dia. Cantidad: " + alertaDigitados.Cantidad + " FOb : " + alertaDigitados.FOB + " Peso : " + alertaDigitados.Peso);
                            }
                        }

                        SplashScreenManager.CloseDefaultWaitForm();
                    }
                }
                // Focus returns to tracking after every non-exception path, ready for the next
                // scan.
                this.tbTracking.Focus();
            }
            catch (Exception ex)
            {
                SplashScreenManager.CloseDefaultWaitForm();
                MessageBox.Show(ex.Message);
            }

        }

        public void GuardarPaquetes()
        {
            AddPaquetes(tbTracking.Text);
        }

        /// <summary>
        /// Left-pads a number given as text to four characters. For example "7" becomes "0007" and
        /// "123" becomes "0123", while five or more characters are returned as is.
        /// </summary>
        private string GetPos(string i)
        {
            string pos = string.Empty;
            if (i.Length == 1)
            {
                pos = "000" + i.ToString();
            }
            else if (i.Length == 2)
            {
                pos = "00" + i.ToString();
            }
            else if (i.Length == 3)
            {
                pos = "0" + i.ToString();
            }
            else
            {
                pos = i.ToString();
            }

            return pos;
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal. A null value returns null,
        /// which string.Format writes as an empty string.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Creates the new guide. It writes one Guiadyr header row and one GuiaPaquetesRaltenia row
        /// per listed package, all carrying the same GUID, then calls the procedure that turns them
        /// into a guide.
        /// </summary>
        private void GuardarFinal()
        {
            try
            {
                string printerName = lparametros.FirstOrDefault(x => x.ParametroID == "RepEtiquetas").ParametroValor;
                PrintTool printoptions = new PrintTool();

                // ckRetener sets the category "EPS-24". The same text also goes into idrazon, and
                // the checkbox itself is written as True or False into retenido.
                var DGA_IdCategoria = ckRetener.Checked ? "EPS-24" : "";

                var guid = Guid.NewGuid().ToString();
                var guiadyr =
                    "IdCompania,DGA_IdCategoria,IdSucursal,Fecha,FechaConHora,IdRuta,IdServicio,RecibeCodigo,RecibeNombre,FacturaACodigo,FacturaANombre,EnviaCodigo,EnviaNombre,CanPaquete,TotalPeso,TotalVolumen,TotalLibra,IdViaDeEntrega,Commodities,DescripcionDeMercancia,SeguroValorDeclarado,AgregadoPor,guids,retenido,idrazon,Comentario";

                // Placeholders map to the column list above in order. CanPaquete is fixed at '1'
                // and TotalVolumen at '0', while TotalPeso and TotalLibra both take the sePeso
                // value.
                var values = "'{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','1','{13}','0','{14}','{15}','','','{16}','{17}','{18}','{19}','{20}','{21}'";

                values = string.Format(values, Log.CompaniaID, DGA_IdCategoria, Log.OficinaID,
                    DateTime.Now.Date.ToShortDateString(), DateTime.Now.ToString(), EscapeSql(cbRutas.EditValue),
                    EscapeSql(cbServicios.EditValue), bCliente.Text.Replace("'", "''"), bClienteNombre.Text.Replace("'", "''"), bCliente.Text.Replace("'", "''"), bClienteNombre.Text.Replace("'", "''"),
                    bSuplidor.Text.Replace("'", "''"), bSuplidorNombre.Text.Replace("'", "''"), EscapeSql(sePeso.EditValue), EscapeSql(sePeso.EditValue),
                    EscapeSql(cbTransportista.EditValue), EscapeSql(seFOB.Text), Log.usuarioID, guid, ckRetener.Checked, DGA_IdCategoria, memoEdit1.Text.Replace("'", "''"));

                var tabla = "Guiadyr";
                Log.Utilidades.InsertData(guiadyr, values, tabla);
                var i = 1;

                var pickup = lparametros.FirstOrDefault(x => x.ParametroID == "Pickup").ParametroValor;

                // Package numbers here come from the counter i, starting at "0001" in list order,
                // not from each package's stored PaqueteNO.
                foreach (var paquetes in Log.ldPaquetes)
                {

                    var guiapaquetes =
                        "IdCompania,IdSucursal,PaqueteNo,Descripcion,Peso,Volumen,IdTipoDePaquete,Referencia,FOB,AgregadoPor,ModificadoPor,IdMovEntrada,IdMovSalida,guids,Ancho,Largo,Alto,P3,comentario,Tracking2,  stackable,TipoDePaqueteNombre ";

                    var valuespa = string.Format("'{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','0','0','{11}','{12}','{13}','{14}','{15}','','','{16}','{17}'",
                        Log.CompaniaID, Log.OficinaID, GetPos((i).ToString()), EscapeSql(paquetes.descripcion), EscapeSql(paquetes.Peso), paquetes.Volumen,
                        EscapeSql(paquetes.envase), paquetes.Tracking?.Replace("'", "''"), paquetes.FOB, Log.usuarioID, Log.usuarioID, guid,
                        EscapeSql(paquetes.Ancho), EscapeSql(paquetes.Largo),
                        EscapeSql(paquetes.Alto), EscapeSql(paquetes.P3), paquetes.stackable, EscapeSql(paquetes.Piezas));

                    var tablap = "GuiaPaquetesRaltenia";

                    Log.Utilidades.InsertData(guiapaquetes, valuespa, tablap);

                    // With the Pickup parameter at "1", each package's tracking is used to mark
                    // the matching coPickup record as Processed.
                    if (pickup == "1")
                    {
                        var updatePickup = "update coPickup set Estatus='Processed' where numero='" + paquetes.Tracking?.Replace("'", "''") + "'";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", updatePickup, "01");
                    }


                    i = i + 1;
                }



                // The procedure receives the GUID shared by the inserted rows plus the Cajas and
                // avatares.Blt_codigo_barra values.
                var obtueneridspgenero = Log.Utilidades.ExecSqlDirect(Log.token, "V",
                    string.Format("exec [dbo].[sp_AdicionarGuiaRaltenia2]  '{0}','{1}','{2}'", guid, EscapeSql(Cajas), EscapeSql(avatares.Blt_codigo_barra)), "01");
                // The new guide id is read from the first cell of the second-to-last result table.
                // The procedure must therefore return at least two tables, each with a row.
                var rowscount = obtueneridspgenero.Tables.Count - 2;
                var rowscagunt = obtueneridspgenero.Tables.Count - 1;

                var decJson = obtueneridspgenero.Tables[rowscagunt].Rows[0][0].ToString();
                var idguia = obtueneridspgenero.Tables[rowscount].Rows[0][0].ToString();
                var vparams = new Dictionary<string, object>
                {
                    {"name", printerName },
                    {"guias", idguia }
                };

                // Label printing runs on a thread-pool thread, receiving the printer name from
                // RepEtiquetas and the new guide id. The form is cleared without waiting for it.
                System.Threading.ThreadPool.QueueUserWorkItem(PrinterEtiquetaback, vparams);


                // With InterfaceEPS at "1", the new guide is also passed to sp_AddInterfaceEPS for
                // this company and office.
                var InterfaceEPS = lparametros.FirstOrDefault(x => x.ParametroID == "InterfaceEPS").ParametroValor;
                if (InterfaceEPS == "1")
                {
                    var queryInterfaceEPS = "exec   [dbo].[sp_AddInterfaceEPS] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + idguia + "'";
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", queryInterfaceEPS, "01");
                }



                limpiarCntroles();
            }
            catch (Exception exx)
            {
                var erromess = exx.Message.ToString();
                MessageBox.Show(erromess);
            }
        }
    }
}
