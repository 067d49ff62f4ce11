/*
 * Builds the list of received packages in Log.ldPaquetes from the form's tracking, weight and
 * dimension editors, and saves that list as a warehouse receipt. Single or repeated entries come
 * through GuardarPaquetes into AddPaquetes(string). Bulk entries come through
 * CargarTrackingMasivo, which calls GuardarFull once the expected count is reached. GuardarFull
 * checks the client and route. It then either updates the receipt held in guiasc (audit log,
 * attachments from lfotos, products from lGuiasProductos) or, for a new receipt, applies the daily
 * alert limits and calls GuardarFinal. GuardarFinal writes the header and one row per package
 * under a new GUID, runs the numbering procedure and queues the label print.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DevExpress.DataProcessing;
using static sylaTro.Util;
using System.IO;
using PrintServices;
using BarcodeReader2;
using System.Globalization;
using System.Speech.Synthesis;
using Microsoft.CognitiveServices.Speech;
using Microsoft.CognitiveServices.Speech.Audio;
using System.Threading;
using HID;
using CommonHelper;
using Google.Cloud.Vision.V1;
using System.ServiceModel;
using Azure;
using System.ServiceModel.Security;
using System.Security.Authentication;
using System.Net.Http;
using VozNotificacion;
using DevExpress.XtraReports.UI;

namespace sylaTro
{
    public partial class dxWarehouse : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        #region AddPaquetes


        /// <summary>
        /// Validates supplier and weight, then turns away a tracking that is already processed.
        /// Otherwise it adds one package, several identical ones, or opens TrackingMultiple,
        /// depending on ckTracking and ckSemejantes. The default splash screen is closed at the end
        /// on every path.
        /// </summary>
        private void AddPaquetes(string meTracking)
        {

            // Weight is compared as text, so only the exact string "0" counts as missing here.
            if (bSuplidor.Text == String.Empty || sePeso.Text == "0")
            {

                // The error sound is taken from the folder in the fb_media parameter. If that
                // parameter is absent, FirstOrDefault returns null and reading ParametroValor
                // throws.
                var alerta = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                SoundPlayer simpleSound = new SoundPlayer(alerta);
                simpleSound.Play();

                if (bSuplidor.Text == String.Empty)
                {
                    lError.Text = "Debe Completar el Suplidor".ToUpper();
                    bSuplidor.Focus();
                }
                // When both fields are missing, the weight message is written last and focus ends
                // on sePeso, so only that message is shown.
                if (sePeso.Text == "0")
                {
                    lError.Text = "Debe Completar el Peso".ToUpper();
                    sePeso.Focus();
                }
            }
            else
            {

                // The reply is split on '|'. The first part is parsed as the already-processed
                // flag, and the second part is shown as the package number.
                var re = Log.Utilidades.TrackingProcesado(tbTracking.Text, Log);

                var m = re.Split('|');

                bool result = false;
                // A first part that is not "true" or "false" leaves result false, so the package
                // is accepted.
                bool.TryParse(m[0], out result);
                // An already-processed tracking blocks only new receipts. While an existing
                // receipt is being edited (guiasc.idguia set), it is accepted again.
                if (result && guiasc.idguia == null)
                {
                    MessageBox.Show("Tracking Procesado Paquete :" + m[1]);
                    tbTracking.Text = "N/A";
                    tbTracking.Focus();

                }
                else
                {


                    if (ckTracking.Checked == false)
                    {
                        if (ckSemejantes.Checked)
                        {
                            // Adds seSemejantes copies with the same tracking and measurements.
                            // Example: seSemejantes 3 with two packages already listed gives
                            // package numbers 0003, 0004 and 0005.
                            for (int i = 0; i < int.Parse(seSemejantes.EditValue.ToString()); i++)
                            {
                                Paquetes p = new Paquetes();
                                p.Tracking = tbTracking.Text;
                                p.Tracking2 = "";
                                p.FOB = 0;
                                p.descripcion = "";
                                p.envase = cbEnvases.EditValue.ToString();
                                p.Piezas = "1";
                                p.Largo = seLargo.Text;
                                p.comentario = textEdit1.Text;
                                p.Peso = sePeso.Text;
                                p.Alto = seAlto.Text;
                                p.Ancho = seAncho.Text;
                                p.stackable = false;
                                var Volumen = 0.0;
                                var P3 = 0.0;
                                // CalcVolumen is the divisor when UsarMedidas is set; an empty
                                // value falls back to 1728.
                                var medidas = lparametros.FirstOrDefault(x => x.ParametroID == "CalcVolumen").ParametroValor;
                                var NumMedida = medidas == "" ? 1728 : double.Parse(medidas);

                                if (UsarMedidas)
                                {
                                    // Example: 12 x 12 x 12 with divisor 1728 gives Volumen 1.0
                                    // and P3 0.02831685. Without UsarMedidas the fixed divisor 166
                                    // gives about 10.41. Dimensions that are not numbers throw
                                    // here, and nothing in this method catches it.
                                    Volumen = double.Parse(p.Largo.ToString()) * double.Parse(p.Ancho.ToString()) * double.Parse(p.Alto) / NumMedida;
                                    P3 = (Volumen * 0.02831685);
                                }else
                                {
                                    Volumen = double.Parse(p.Largo.ToString()) * double.Parse(p.Ancho.ToString()) * double.Parse(p.Alto)/166;
                                    P3 = (Volumen * 0.02831685);

                                }
                              
                                p.Volumen = Volumen;
                                p.P3 = P3.ToString();





                                // A package is tied to the receipt being edited only when
                                // guiasc.guia has text.
                                if (guiasc.guia != null && guiasc.guia != string.Empty)
                                {
                                    p.idguiaPaquetes = lidguiaPaquetes.Text;
                                    p.idguia = guiasc.idguia;
                                }

                                // Numbering continues after the packages already in the shared
                                // list, padded to four digits by GetPos.
                                p.PaqueteNO = GetPos((Log.ldPaquetes.Count + 1).ToString());
                                Log.ldPaquetes.Add(p);

                                seFOB.Text = Log.ldPaquetes.Sum(x => x.FOB).ToString();

                                // The grid is rebound to the shared list after every add so that
                                // new rows show at once.
                                gridControl1.DataSource = Log.ldPaquetes;
                                gridControl1.Refresh();
                                gridControl1.RefreshDataSource();
                            }
                        }
                        else
                        {
                            Paquetes p = new Paquetes();
                            p.Tracking = tbTracking.Text;
                            p.Tracking2 = "";
                            p.FOB = 0;
                            p.descripcion = "";
                            p.envase = cbEnvases.EditValue.ToString();
                            p.Piezas = "1";
                            p.Largo = seLargo.Text;
                            p.Peso = sePeso.Text;
                            p.Alto = seAlto.Text;
                            p.comentario = textEdit1.Text;
                            p.Ancho = seAncho.Text;
                            p.stackable = false;

                            var Volumen = 0.0;
                            var P3 = 0.0;

                            var medidas = lparametros.FirstOrDefault(x => x.ParametroID == "CalcVolumen").ParametroValor;
                            var NumMedida = medidas == "" ? 1728 : double.Parse(medidas);

                            if (UsarMedidas)
                            {
                                Volumen = double.Parse(p.Largo.ToString()) * double.Parse(p.Ancho.ToString()) * double.Parse(p.Alto) / NumMedida;
                                P3 = (Volumen * 0.02831685);
                            }else
                            {
                                Volumen = double.Parse(p.Largo.ToString()) * double.Parse(p.Ancho.ToString()) * double.Parse(p.Alto) /166;
                                P3 = (Volumen * 0.02831685);

                            }
                        
                            p.Volumen = Volumen;
                            p.P3 = P3.ToString();

                            if (guiasc.guia != null && guiasc.guia != string.Empty)
                            {
                                p.idguiaPaquetes = lidguiaPaquetes.Text;
                                p.idguia = guiasc.idguia;
                            }


                            var d = Log.ldPaquetes.Count + 1;

                            // A new receipt numbers the package after the current count. When
                            // editing (guiasc.guia not null), the package takes paqueteNo instead.
                            if (guiasc.guia == null)
                            {
                                p.PaqueteNO = GetPos(d.ToString());
                            }
                            else
                            {
                                p.PaqueteNO = paqueteNo;

                            }
                            Log.ldPaquetes.Add(p);

                            seFOB.Text = Log.ldPaquetes.Sum(x => x.FOB).ToString();

                            gridControl1.DataSource = Log.ldPaquetes;
                            gridControl1.Refresh();
                            gridControl1.RefreshDataSource();
                        }


                        // Envase is kept for the next package only when checkEdit1 is checked.
                        // Tracking and dimensions are always reset, and the weight is kept.
                        if (checkEdit1.Checked == false)
                        {
                            cbEnvases.EditValue = String.Empty;
                        }
                        tbTracking.Text = "N/A";
                        seLargo.Text = "0";
                        seAlto.Text = "0";
                        seAncho.Text = "0";
                        tbTracking.Focus();
                        seFOB.Value = decimal.Parse(Log.ldPaquetes.Sum(x => x.FOB).ToString());
                    }
                    else
                    {
                        // With ckTracking checked, entry moves to the TrackingMultiple flyout,
                        // which receives Log, this form and the group size from segrupo.
                        var Tracking = new TrackingMultiple(Log, this, segrupo.Text);
                        FlyoutDialog.Show(this, Tracking);
                    }


                }
            }

            // Runs on every path, including the validation and duplicate branches.
            SplashScreenManager.CloseDefaultSplashScreen();
        }


        /// <summary>
        /// Public entry for bulk tracking; it forwards the memo to the MemoEdit overload of
        /// AddPaquetes.
        /// </summary>
        public void CargarTrackingMasivo(MemoEdit memoEdit)
        {
            AddPaquetes(memoEdit);
        }

        /// <summary>
        /// Adds segrupo packages, taking tracking i from line i of the memo, all sharing the
        /// current envase, weight, dimensions and comment. The memo must have at least segrupo
        /// lines, or Lines[i] throws uncaught.
        /// </summary>
        private void AddPaquetes(MemoEdit meTracking)
        {

            for (int i = 0; i < int.Parse(segrupo.EditValue.ToString()); i++)
            {
                Paquetes p = new Paquetes();
                p.Tracking = meTracking.Lines[i];
                p.Tracking2 = "";
                p.stackable = false;
                p.FOB = 0;
                p.descripcion = "";
                p.envase = cbEnvases.EditValue.ToString();
                p.Piezas = "1";
                p.Largo = seLargo.Text;
                p.Peso = sePeso.Text;
                p.Alto = seAlto.Text;
                p.Ancho = seAncho.Text;
                p.comentario = textEdit1.Text;
                var Volumen = 0.0;
                var P3 = 0.0;
                var medidas = lparametros.FirstOrDefault(x => x.ParametroID == "CalcVolumen").ParametroValor;
                // Here CalcVolumen goes through int.Parse, so it must be a whole number; a value
                // such as 166.5 throws.
                var NumMedida = medidas == "" ? 1728 : int.Parse(medidas);

                if (UsarMedidas)
                {
                    Volumen = double.Parse(p.Largo.ToString()) * double.Parse(p.Ancho.ToString()) * double.Parse(p.Alto) / NumMedida;
                    P3 = (Volumen * 0.02831685);
                }else
                {

                    Volumen = double.Parse(p.Largo.ToString()) * double.Parse(p.Ancho.ToString()) * double.Parse(p.Alto) /166;
                    P3 = (Volumen * 0.02831685);
                }
             

                p.Volumen = Volumen;
                p.P3 = P3.ToString();

                if (guiasc.guia != null && guiasc.guia != string.Empty)
                {
                    p.idguiaPaquetes = lidguiaPaquetes.Text;
                    p.idguia = guiasc.idguia;
                }

                // Numbers start at 0001 from the loop index, not from the count already in
                // Log.ldPaquetes.
                p.PaqueteNO = GetPos((i + 1).ToString());
                Log.ldPaquetes.Add(p);

                seFOB.Text = Log.ldPaquetes.Sum(x => x.FOB).ToString();

                gridControl1.DataSource = Log.ldPaquetes;
                gridControl1.Refresh();
                gridControl1.RefreshDataSource();
            }
            tbTracking.Text = "N/A";
            if (checkEdit1.Checked == false)
            {
                cbEnvases.EditValue = String.Empty;
            }
            seLargo.Text = "0";
            seAlto.Text = "0";
            seAncho.Text = "0";
            tbTracking.Focus();
            seFOB.Value = decimal.Parse(Log.ldPaquetes.Sum(x => x.FOB).ToString());
            // Auto-save runs only when the list holds exactly segrupo packages. Example: segrupo 5
            // on an empty list adds five and saves. If packages were already listed, the counts
            // differ and nothing is saved.
            if (segrupo.Text == Log.ldPaquetes.Count().ToString())
            {
                GuardarFull();
            }

        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, and String.Format then writes it as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Saves the receipt under a wait form that is closed on both success and error. Exceptions
        /// are shown in a message box and not rethrown. guiasc.idguia decides between updating an
        /// existing receipt and creating a new one.
        /// </summary>
        private void GuardarFull()
        {
            SplashScreenManager.ShowDefaultWaitForm("Espere", "Cargando los Datos");
            try
            {
                // Client code and route are required on both paths; each miss plays the error
                // sound and stops the save.
                if (bCliente.Text == "")
                {
                    string alerta1 = Log.Utilidades.ParametroValor(Log.CompaniaID, "fb_media") + @"\Error.wav";
                    lError.Text = "Debe Completar el Codigo del Cliente".ToUpper();
                    SoundPlayer simpleSound = new SoundPlayer(alerta1);
                    simpleSound.Play();
                }
                else if (cbRutas.EditValue as string == "" || string.IsNullOrEmpty(cbRutas.EditValue as string))
                {
                    string alerta1 = Log.Utilidades.ParametroValor(Log.CompaniaID, "fb_media") + @"\Error.wav";
                    lError.Text = "Debe Completar el Ruta del Paquete".ToUpper();
                    SoundPlayer simpleSound = new SoundPlayer(alerta1);
                    simpleSound.Play();
                    cbRutas.ShowPopup();
                }
                else
                {

                    wsPrint.printSoapClient reportes = new wsPrint.printSoapClient();
                    PrintTool tool = new PrintTool();

                    if (guiasc.idguia != null)
                    {
                        // Updates the header of the existing receipt with client, service, route,
                        // supplier and comment, matched by its company and transaction id.
                        string up = String.Format(
                             "update coWareHouse set recibeCodigo='{0}',productoID='{1}',RecibeNombre='{2}', idruta='{3}',EnviaCodigo='{4}',EnviaNombre='{5}',Comentario='{6}' where CompaniaID='{7}' and TransaccionID='{8}'",
                             SqlText(bCliente.Text), SqlText(cbServicios.EditValue as string), SqlText(bClienteNombre.Text), SqlText(Convert.ToString(cbRutas.EditValue)), SqlText(bSuplidor.Text),
                             SqlText(bSuplidorNombre.Text), SqlText(memoEdit1.Text), SqlText(Convert.ToString(guiasc.idcompania)), SqlText(Convert.ToString(guiasc.idguia)));

                        Log.Utilidades.ExecSqlDirect(Log.token, "M", up, "01");


                        // Each PaquetesDel entry runs as its own statement in mode "E"; a null or
                        // empty list skips this step.
                        if (PaquetesDel != null)
                        {
                            if (PaquetesDel.Count > 0)
                            {
                                foreach (string item in PaquetesDel)
                                {
                                    Log.Utilidades.ExecSqlDirect(Log.token, "E", item, Log.CompaniaID);

                                }
                            }

                        }

                        // No package filter is applied, so every package row of the receipt gets
                        // the current weight, dimensions and tracking.
                        string up1 = String.Format(
                         "update coWareHousePaquetes set   Peso={0},Alto='{1}',Largo='{2}',Ancho='{3}',Tracking='{4}' where CompaniaID='{5}'   and GuiaID='{6}'",
                         sePeso.EditValue.ToString(), seAlto.EditValue, seLargo.EditValue.ToString(),
                         seAncho.EditValue.ToString(), SqlText(tbTracking.Text), SqlText(Convert.ToString(guiasc.idcompania)), SqlText(Convert.ToString(guiasc.idguia)));
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", up1, "01");


                        // After saving, header and packages are read back so they can be compared
                        // with the snapshots in dtGuiasOld and dtGuiasPaqOld.
                        var sqlGuia = "Select * from coWareHouse where CompaniaID = '" + Log.CompaniaID + "' and OficinaID = '" + Log.OficinaID + "' and Guia = '" + SqlText(Convert.ToString(guiasc.guia)) + "'";
                        DataSet guiasNew = Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlGuia, "01");

                        var sqlGuiaPaquetes = "Select * from  coWareHousepaquetes where CompaniaID = '" + Log.CompaniaID + "' and OficinaID = '" + Log.OficinaID + "' and GuiaID = '" + SqlText(Convert.ToString(guiasc.idguia)) + "'";
                        DataSet guiaspaqNew = Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlGuiaPaquetes, "01");

                        var lguiasOLD = new List<COGuia>();
                        var lguiasNew = new List<COGuia>();

                        lguiasOLD = CreateListFromTable<COGuia>(dtGuiasOld.Tables[0]);
                        lguiasNew = CreateListFromTable<COGuia>(guiasNew.Tables[0]);

                        var lpaqOLD = new List<COGuiasPaquete>();
                        var lpaqNew = new List<COGuiasPaquete>();

                        lpaqOLD = CreateListFromTable<COGuiasPaquete>(dtGuiasPaqOld.Tables[0]);
                        lpaqNew = CreateListFromTable<COGuiasPaquete>(guiaspaqNew.Tables[0]);


                        // Only the first row of each old and new table is compared. An empty table
                        // makes the index throw, which ends in the catch message.
                        var diferencesguia = GetDifCoguias(lguiasOLD[0], lguiasNew[0]);
                        var diferencespq = GetDifCoguiasPaquetes(lpaqOLD[0], lpaqNew[0]);

                        diferencesguia = diferencesguia + Environment.NewLine + diferencespq;


                        var PantallaEditada = "WareHouse";
                        // The differences go to the logs table as action 'A' for screen WareHouse,
                        // passed through SqlText because they contain user text.
                        Log.Utilidades.InsertData("Accion,Usuario,Pantalla,Registro,CompaniaID", "'A','" + Log.usuarioID + "','" + PantallaEditada + "','" + SqlText(diferencesguia) + "','" + Log.CompaniaID + "'", "logs");


                        var imprimir = MessageBox.Show("Desea Imprimir la Etiqueta", "Imprimir", MessageBoxButtons.YesNo);
                        if (imprimir == DialogResult.Yes)
                        {
                            printetiqueta(guiasc.guia);
                        }

                        //Adjuntos
                        foreach (var item in lfotos)
                        {
                            // Each photo in lfotos is read whole into memory and stored as an
                            // attachment under the receipt number, with today's date as yyyy-MM-dd
                            // in both date fields.
                            FileStream fs = new FileStream(item.Paths, FileMode.Open);
                            byte[] yourBytes = new byte[fs.Length];
                            fs.Read(yourBytes, 0, Convert.ToInt32(fs.Length));

                            string fecha = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

                            tbAdjuntos img = new tbAdjuntos()
                            {
                                AdjuntoID = Guid.NewGuid().ToString(),
                                ClienteID = guiasc.guia,
                                CompaniaID = Log.CompaniaID,
                                Descripcion = item.Nombre,
                                FechaISO = fecha,
                                Fecha = fecha,
                                FileExt = Path.GetExtension(item.Paths),
                                ObjetoID = "Rastreo.aspx",
                                url = yourBytes
                            };

                            // MasivoConADLocal is passed on to GuardarImage. A non-empty result is
                            // shown to the user, but the loop continues.
                            var parametro = Log.Utilidades.ParametroValor(Log.CompaniaID, "MasivoConADLocal");
                            var resultado = Log.Utilidades.GuardarImage(Log.CompaniaID, img, Log.usuarioID, parametro);

                            if (!String.IsNullOrEmpty(resultado))
                            {
                                MessageBox.Show(resultado);
                            }
                        }


                        //Buscar Productos Seleccionado
                        if (lGuiasProductos.Count > 0)
                        {
                            // Each selected product is copied with GuiaID set to this receipt and
                            // a blank name, then inserted one at a time.
                            foreach (coGuiasProductos item in lGuiasProductos)
                            {
                                var lstGPs = new List<coGuiasProductos>();
                                coGuiasProductos producto = new coGuiasProductos();
                                producto.Agregadoen = item.Agregadoen;
                                producto.AgregadoPor = item.AgregadoPor;
                                producto.Cantidad = item.Cantidad;
                                producto.CompaniaID = item.CompaniaID;
                                producto.GuiaID = guiasc.idguia;
                                producto.Comentario = item.Comentario;
                                producto.OficinaID = item.OficinaID;
                                producto.Precio = item.Precio;
                                producto.productoID = item.productoID;
                                producto.nombre = "";
                                lstGPs.Add(producto);

                                DataSet data = new DataSet();
                                // Tables[0] of this query goes to ClassToInsert with the receipt
                                // id and number; an empty generated statement is not executed.
                                data = Log.Utilidades.ExecSqlDirect(Log.token, "V", "Select * from coGuiasProductos where companiaID='-1'", "01");
                                var sqlGP = Log.Utilidades.ClassToInsert<coGuiasProductos>(lstGPs, "coGuiasProductos", guiasc.idguia, guiasc.guia, data.Tables[0]);


                                if (!String.IsNullOrEmpty(sqlGP))
                                {
                                    Log.Utilidades.ExecSqlDirect(Log.token, "A", sqlGP, "01");
                                }
                            }

                            // sp_AddGuiasServiciosGastos runs once after all products, and only
                            // when products were selected.
                            var sqlPrecio = "exec [dbo].[sp_AddGuiasServiciosGastos] '" + Log.CompaniaID + "', '" + Log.OficinaID + "', '" + SqlText(Convert.ToString(guiasc.idguia)) + "'";
                            Log.Utilidades.ExecSqlDirect(Log.token, "M", sqlPrecio, "01");
                        }

                        // Controls are cleared only when the whole update path finishes; after an
                        // error they keep their values.
                        limpiarCntroles();

                    }
                    else
                    {

                        // A new receipt needs a label printer chosen in Log.cbPrintName.
                        if (Log.cbPrintName == string.Empty || Log.cbPrintName == null)
                        {
                            MessageBox.Show("Debe Seleccionar el Printer de Etiqueta");
                        }
                        else
                        {
                            bool enviar = true;
                            // With AlertasActivas set to "1", today's totals for the client plus
                            // the current list are checked against FobAlerta, PesoAlerta and
                            // AlertaCanPaq. Any breach leaves enviar false, and nothing is saved
                            // or shown.
                            var alerta = lparametros.FirstOrDefault(x => x.ParametroID == "AlertasActivas").ParametroValor;
                            if (alerta == "1")
                            {
                                double fobAlerta = double.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "FobAlerta").ParametroValor);
                                double pesoAlerta = double.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "PesoAlerta").ParametroValor);
                                // The +1 lets the day count go one past AlertaCanPaq. Example:
                                // AlertaCanPaq 3 sets the limit to 4, so a count of 4 passes and 5
                                // blocks.
                                int digitadosAlerta = int.Parse(lparametros.FirstOrDefault(x => x.ParametroID == "AlertaCanPaq").ParametroValor) + 1;

                                alertaDigitados = Log.Utilidades.Sp_GetDigitadosClientesDia(bCliente.Text, Log);

                                if (int.Parse(alertaDigitados.Cantidad) > digitadosAlerta)
                                {
                                    enviar = false;
                                }

                                if ((double.Parse(alertaDigitados.FOB) + Log.ldPaquetes.Sum(x => x.FOB)) > fobAlerta)
                                {
                                    enviar = false;
                                }

                                // Example: 40 already received today plus 15 in the list gives 55,
                                // which blocks against a PesoAlerta of 50. Every Peso must parse
                                // as a number, or the exception ends in the catch.
                                if ((double.Parse(alertaDigitados.Peso) + Log.ldPaquetes.Sum(x => double.Parse(x.Peso))) > pesoAlerta)
                                {
                                    enviar = false;
                                }


                            }

                            if (enviar)
                            {
                                GuardarFinal();

                            }

                        }
                    }



                }

                SplashScreenManager.CloseDefaultWaitForm();
                tbTracking.Focus();
            }
            catch (Exception ex)
            {
                SplashScreenManager.CloseDefaultWaitForm();
                MessageBox.Show(ex.Message);
            }
        }


        #endregion

        #region Eventos


        /// <summary>
        /// Entry point for single entry; it passes the tracking text to AddPaquetes(string).
        /// </summary>
        public void GuardarPaquetes()
        {
            AddPaquetes(tbTracking.Text);
        }


        /// <summary>
        /// Left-pads a number given as text to four characters, based on its length. "7" becomes
        /// "0007" and "42" becomes "0042". Text of five or more characters, such as "12345", comes
        /// back unchanged.
        /// </summary>
        private string GetPos(string i)
        {
            string codigo = string.Empty;


            if (i.Length == 1)
            {
                codigo = "000" + i.ToString();
            }
            else if (i.Length == 2)
            {
                codigo = "00" + i.ToString();
            }
            else if (i.Length == 3)
            {
                codigo = "0" + i.ToString();
            }
            else
            {
                codigo = i.ToString();
            }


            return codigo;
        }

        /// <summary>
        /// Creates a new receipt: a header in Guiadyr and one row per listed package in
        /// GuiaPaquetesRaltenia, all sharing a new GUID. It then runs sp_AdicionarGuiaRalteniaWRC,
        /// label printing and the optional EPS interface. On error it shows the message and does
        /// not clear, so the list stays on screen.
        /// </summary>
        private void GuardarFinal()
        {
            try
            {
                // RepEtiquetas names the label report. It is read first, so a missing parameter
                // fails before anything is written.
                string etiqueta = lparametros.FirstOrDefault(x => x.ParametroID == "RepEtiquetas").ParametroValor;


                PrintTool tool = new PrintTool();
                // A held receipt gets code EPS-24, written to both DGA_IdCategoria and idrazon;
                // the retenido column itself receives the checkbox state.
                string retenido = ckRetener.Checked == true ? "EPS-24" : "";
                // This GUID links the header to its package rows and is the key passed to the
                // stored procedure.
                var guia = Guid.NewGuid().ToString();

                string columns = "IdCompania,DGA_IdCategoria,IdSucursal,Fecha,FechaConHora,IdRuta,IdServicio,RecibeCodigo,RecibeNombre,FacturaACodigo,FacturaANombre,EnviaCodigo,EnviaNombre";
                columns = columns + ",CanPaquete,TotalPeso,TotalVolumen,TotalLibra,IdViaDeEntrega,Commodities,DescripcionDeMercancia";
                columns = columns + ",SeguroValorDeclarado,AgregadoPor,guids,retenido,idrazon,Comentario";

                // Placeholders follow the column order. CanPaquete and TotalVolumen are the
                // literals 1 and 0, and DescripcionDeMercancia is empty.
                string values = "'{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}'";
                values = values + ",'1','{13}','0','{14}','{15}','{16}','','{17}','{18}','{19}','{20}','{21}','{22}'";

                // TotalPeso and TotalLibra both take the weight, and the client code and name fill
                // both the receiver and bill-to fields.
                var insertvalues = string.Format(values, Log.CompaniaID, retenido, Log.OficinaID, DateTime.Now.Date.ToShortDateString(), DateTime.Now.ToString(),
                                                        SqlText(Convert.ToString(cbRutas.EditValue)), SqlText(Convert.ToString(cbServicios.EditValue)),
                                                        SqlText(bCliente.Text), SqlText(bClienteNombre.Text), SqlText(bCliente.Text), SqlText(bClienteNombre.Text), SqlText(bSuplidor.Text), SqlText(bSuplidorNombre.Text),
                                                        sePeso.EditValue.ToString(), sePeso.EditValue.ToString(),
                                                        SqlText(Convert.ToString(cbTransportista.EditValue)), SqlText(teOrderNumero.Text), SqlText(seFOB.Text),
                                                        Log.usuarioID, guia, ckRetener.Checked, retenido, SqlText(memoEdit1.Text));


                string tabla = "Guiadyr";
                Log.Utilidades.InsertData(columns, insertvalues, tabla);


                // Package numbers are reassigned 0001, 0002 and so on in list order here,
                // regardless of each package's PaqueteNO.
                int i = 1;
                string descripcion = "";
                var pickupCheck = lparametros.FirstOrDefault(x => x.ParametroID == "Pickup").ParametroValor;
                foreach (var p in Log.ldPaquetes)
                {
                    string colums1 = @"IdCompania,IdSucursal,PaqueteNo,Descripcion,Peso,Volumen,IdTipoDePaquete,Referencia,
                                       FOB,AgregadoPor,ModificadoPor,IdMovEntrada,IdMovSalida,guids,Ancho,Largo,Alto,P3,comentario,Tracking2,  stackable,TipoDePaqueteNombre ";

                    // Envase goes to IdTipoDePaquete and Piezas to TipoDePaqueteNombre.
                    // IdMovEntrada and IdMovSalida are 0, and Tracking2 is empty.
                    var insertvalue = string.Format(@"'{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','0','0','{11}','{12}','{13}','{14}','{15}','{16}','','{17}','{18}'",
                                                      Log.CompaniaID, Log.OficinaID, GetPos(i.ToString()), SqlText(p.descripcion), SqlText(Convert.ToString(p.Peso)), p.Volumen, SqlText(Convert.ToString(p.envase)),
                                                      SqlText(p.Tracking), p.FOB, Log.usuarioID, Log.usuarioID, guia, SqlText(Convert.ToString(p.Ancho)), SqlText(Convert.ToString(p.Largo)), SqlText(Convert.ToString(p.Alto)), SqlText(Convert.ToString(p.P3)), SqlText(p.comentario), p.stackable, SqlText(Convert.ToString(p.Piezas)));

                    var tabla1 = "GuiaPaquetesRaltenia";
                    descripcion = descripcion + " " + p.descripcion;
                    Log.Utilidades.InsertData(colums1, insertvalue, tabla1);

                    // With Pickup set to "1", each package's tracking marks the matching coPickup
                    // row as Processed.
                    if (pickupCheck == "1")
                    {
                        var upPickup = "update coPickup set Estatus='Processed' where numero='" + SqlText(p.Tracking) + "'";

                        Log.Utilidades.ExecSqlDirect(Log.token, "M", upPickup, "01");
                    }

                    i++;

                }

                // The procedure returns several result sets: the last holds the tag number, and
                // the one before it holds the receipt numbers used for the label. Example: three
                // sets give indexes 2 and 1. Fewer than two sets, or an empty one, throws into the
                // catch.
                var cmd = Log.Utilidades.ExecSqlDirect(Log.token, "V", string.Format("exec [dbo].[sp_AdicionarGuiaRalteniaWRC]  '{0}','{1}','{2}'", guia, SqlText(Convert.ToString(Cajas)), SqlText(Convert.ToString(avatares.Blt_codigo_barra))), "01");

                var total = cmd.Tables.Count - 2;
                var count = cmd.Tables.Count - 1;

                string tagno = cmd.Tables[count].Rows[0][0].ToString();
                string guias = cmd.Tables[total].Rows[0][0].ToString();

                //Imprimir Etiqueta
                var d = new Dictionary<string, object>();

                d.Add("name", etiqueta);
                d.Add("guias",guias);
               
                // Label printing runs on a thread-pool thread through PrinterEtiquetaback, with
                // the report name and receipt numbers in the dictionary, so saving does not wait
                // for the printer.
                ThreadPool.QueueUserWorkItem(PrinterEtiquetaback, d);

                var wsComunicacion = "";

                // With InterfaceEPS set to "1", the new receipt numbers are also passed to
                // sp_AddInterfaceEPS.
                if (lparametros.FirstOrDefault(x => x.ParametroID == "InterfaceEPS").ParametroValor == "1")
                {
                    string interfaceEPS = "exec   [dbo].[sp_AddInterfaceEPS] '" + Log.CompaniaID + "','" + Log.OficinaID + "','" + SqlText(guias) + "'";
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", interfaceEPS, "01");
                }

                // Reached only after every step above succeeded.
                limpiarCntroles();

            }
            catch (Exception x)
            {
                var resutado = x.Message.ToString();
                MessageBox.Show(resutado);
            }
        }

        #endregion

    }



}
