/*
 * Resets, loads and saves the packing form's containers. Limpiar and LimpiarF return the form to a
 * blank container with a preview number. GetValijas loads an existing container, its packages and
 * its pending list for editing. ScanAndSave writes one scanned tracking into the container found
 * by seal, or into a newly created one. lpcontenedores is the list that Log.ldcontenedores and
 * gridControl1 point at, so resets clear it in place, and Editando, set by GetValijas, stops
 * barButtonItem5 from opening another container until a reset clears it.
 */
using DevExpress.XtraPdfViewer;
using DevExpress.XtraSplashScreen;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using System.Windows.Forms;
using Newtonsoft.Json;
using DevExpress.XtraEditors;

namespace sylaTro
{
    public partial class coEmpaque : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Resets the form to a blank container but keeps the fixed toggles. The service goes back
        /// to the CoFServicio parameter, and its box is checked, only when ckServicioControl is
        /// unchecked. The category is cleared only when ckCategoria is unchecked. Editando goes
        /// false, which lets barButtonItem5 open another container.
        /// </summary>
        public void Limpiar()
        {
            SelloSelect = "";
            Editando = false;
            simpleButton5.Visible = false;
            SplashScreenManager.CloseDefaultSplashScreen();
            EscaneadoPr = "";
            teReferencia.Text = "";
            if (!ckServicioControl.Checked)
            {
                string servicio = Log.Utilidades.ParametroValor(Log.CompaniaID, "CoFServicio");
                ckServicioControl.Checked = true;
                cbServicios.EditValue = servicio;

            }
            if (!ckCategoria.Checked)
            {
                cbCategoria.EditValue = null;


            }
            lEscaneados = new List<string>();
            // A new ContenedoresD supplies the defaults below, and any empty weight or dimension
            // becomes "0" so the spin editors get a number.
            ContenedoresD vSello = new ContenedoresD();

            // Cleared in place rather than replaced, so Log.ldcontenedores and the grid keep
            // pointing at the same list, now empty.
            lpcontenedores.Clear();
            Log.ldcontenedores = lpcontenedores;
            lPaquetes.Text = lpcontenedores.Count().ToString();
            gridControl1.DataSource = lpcontenedores;
            gridControl1.RefreshDataSource();
            sePeso.EditValue = string.IsNullOrEmpty(vSello.Peso) ? "0" : vSello.Peso;
            seAncho.EditValue = string.IsNullOrEmpty(vSello.Ancho) ? "0" : vSello.Ancho;
            seAlto.EditValue = string.IsNullOrEmpty(vSello.Alto) ? "0" : vSello.Alto;
            seLargo.EditValue = string.IsNullOrEmpty(vSello.Largo) ? "0" : vSello.Largo;
            tbsello.EditValue = vSello.Sello1;
            tbsello2.EditValue = vSello.Sello2;
            tbTracking.Text = string.Empty;

            // This number is only shown in the caption; ScanAndSave draws its own numbers with
            // true when it creates a container.
            string numerodoc = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEP", false);
            barStaticItem1.Caption = numerodoc;
            lError.Text = string.Empty;
            lTransaccionID.Text = "";
            lEstatus.Text = "A";
            // Counts the coembarquedetalles rows of the selected embarque, with its value escaped
            // by SqlText; int.Parse reads the single scalar cell of the first table.
            labelControl6.Text = int.Parse(Log.Utilidades.ExecSqlDirect(Log.token, "V", "SELECT count(*) FROM coembarquedetalles   where CompaniaID='" + SqlText(Log.CompaniaID) + "' and TransaccionID='" + SqlText(cbEmbarque.EditValue) + "'", "01").Tables[0].Rows[0][0].ToString()).ToString();
            LpESO.Text = "0";
            // Example: with 3 rows counted, filenames becomes "backupPaquetes-" plus today's
            // yyyyMMdd plus "Valija-3.txt", with no separator before "Valija".
            filenames = String.Format("backupPaquetes-{0:yyyyMMdd}", DateTime.Now);
            filenames = filenames + "Valija-" + labelControl6.Text + ".txt";
            tbTracking.Focus();


        }

        /// <summary>
        /// Fuller reset that also clears the embarque, envase, route and pending packages. Unlike
        /// Limpiar, it doesn't close the splash screen, recount the embarque or renew lEscaneados.
        /// When ckServicioControl is unchecked it sets the default service but leaves the box
        /// unchecked.
        /// </summary>
        public void LimpiarF()
        {
            SelloSelect = "";
            Editando = false;
            simpleButton5.Visible = false;
            EscaneadoPr = "";
            ContenedoresD vSello = new ContenedoresD();
            teReferencia.Text = "";
            if (!ckServicioControl.Checked)
            {
                string servicio = Log.Utilidades.ParametroValor(Log.CompaniaID, "CoFServicio");
                cbServicios.EditValue = servicio;
                ckServicioControl.Checked = false;

            }
            lpcontenedores.Clear();
            lTransaccionID.Text = "";
            Log.ldcontenedores = lpcontenedores;
            lPaquetes.Text = lpcontenedores.Count().ToString();
            gridControl1.DataSource = lpcontenedores;
            gridControl1.RefreshDataSource();
            sePeso.EditValue = string.IsNullOrEmpty(vSello.Peso) ? "0" : vSello.Peso;
            seAncho.EditValue = string.IsNullOrEmpty(vSello.Ancho) ? "0" : vSello.Ancho;
            seAlto.EditValue = string.IsNullOrEmpty(vSello.Alto) ? "0" : vSello.Alto;
            seLargo.EditValue = string.IsNullOrEmpty(vSello.Largo) ? "0" : vSello.Largo;
            tbsello.EditValue = vSello.Sello1;
            tbsello2.EditValue = vSello.Sello2;
            cbEmbarque.EditValue = vSello.TransaccionESID;
            cbEnvases.EditValue = vSello.Tipo;
            if (!ckDestino.Checked)
            {
                // The route is reset only when ckDestino is unchecked, so a fixed destination
                // carries over to the next container.
                cbRutas.EditValue = vSello.DestinoID;

            }
            if (!ckCategoria.Checked)
            {
                cbCategoria.EditValue = null;

            }
            // cbEmbarque was already set from TransaccionESID above; this later assignment from
            // OficinaESID is the value it keeps.
            cbEmbarque.EditValue = vSello.OficinaESID;
            Log.lPaquetesPendientes = new List<PaquetesPendientes>();
            tbTracking.Text = string.Empty;

            string numerodoc = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEP", false);
            barStaticItem1.Caption = numerodoc;
            lError.Text = string.Empty;

            // A fixed daily name, "backup-EmpaquePaquetes-" plus today's yyyyMMdd plus ".txt",
            // without the embarque count that Limpiar adds.
            filenames = String.Format("backup-EmpaquePaquetes-{0:yyyyMMdd}.txt", DateTime.Now);
            lTransaccionID.Text = "";
            tbTracking.Focus();


        }

        /// <summary>
        /// Loads container c for editing: its fields, embarque, packages and the pending packages
        /// not yet in it. Detail rows are appended to lpcontenedores and it isn't cleared here, so
        /// any entries already in it remain.
        /// </summary>
        public void GetValijas(ContenedoresD c)
        {

            sePeso.EditValue = c.Peso;
            seAncho.EditValue = c.Ancho;
            seAlto.EditValue = c.Alto;
            seLargo.EditValue = c.Largo;
            tbsello.EditValue = c.Sello1;
            tbsello2.EditValue = c.Sello2;
            // The seal goes to the caption only when MostrarSello is "1"; further down the caption
            // is overwritten with c.Numero.
            if (tbsello.Text != "")
            {
                if (Log.Utilidades.ParametroValor(Log.CompaniaID, "MostrarSello") == "1")
                {
                    barStaticItem1.Caption = tbsello.Text;
                }
            }
            cbRutas.EditValue = c.DestinoID;
            

            // The embarque lookup is rebound on each load and preset to 0 before the container's
            // own embarque is applied.
            DataSet dsEmbarques = Log.Utilidades.GetEmbarquesM(Log);

            if (Log.Utilidades.GetRowData(dsEmbarques))
            {
                cbEmbarque.Properties.DataSource = dsEmbarques.Tables[0];
                cbEmbarque.Properties.DisplayMember = "GuiaRuta";
                cbEmbarque.Properties.ValueMember = "TransaccionID";
                cbEmbarque.EditValue = 0;
            }
            // An empty TransaccionESID leaves the lookup at 0, and "0" clears it to null. Any
            // other value is selected, and its text comes from the second column of the matching
            // row when the key is found.
            if (!string.IsNullOrEmpty(c.TransaccionESID))
            {
                if (c.TransaccionESID != "0")
                {
                    cbEmbarque.EditValue = c.TransaccionESID;
                    DataRowView rowEmbarque = cbEmbarque.Properties.GetDataSourceRowByKeyValue(c.TransaccionESID) as DataRowView;
                    if (rowEmbarque != null)
                        cbEmbarque.Text = rowEmbarque.Row.ItemArray[1].ToString();
                    cbEmbarque.RefreshEditValue();
                }
                else
                {
                    cbEmbarque.EditValue = null;

                }

            }
            cbEnvases.EditValue = c.Tipo;

            // Each detail becomes a contenedores row; a weight that fails to parse, such as "",
            // becomes 0.
            List<ContenedoresDetalles> lcontenedores = Log.Utilidades.GetValijas(Log, c.TransaccionID);
            foreach (var cc in lcontenedores)
            {
                
                    lRec = new contenedores();
                    lRec.Contenido = cc.contenido;
                    lRec.Paquete = cc.Paquete;
                    double peso = 0;
                    double.TryParse(cc.Peso, out peso); lRec.Peso = peso;
                    lpcontenedores.Add(lRec);
                

            }
            Log.ldcontenedores = lpcontenedores;

            DataSet dsPendientes = new DataSet();
            // When a service is selected, only its pending packages are loaded; otherwise the
            // unfiltered list is used.
            if (cbServicios.EditValue != null)
            {
                dsPendientes = Log.Utilidades.GetPaquetesPendientes(Log, cbServicios.EditValue.ToString());
            }
            else
            {
                dsPendientes = Log.Utilidades.GetPaquetesPendientes(Log);
            }
            if (Log.Utilidades.GetRowData(dsPendientes))
            {
                Log.lPaquetesPendientes = Util.DatatableToClass<PaquetesPendientes>(dsPendientes.Tables[0]).ToList();
            }
            else
            {
                Log.lPaquetesPendientes = new List<PaquetesPendientes>();
            }
            // Takes out of the pending list each package already in the container. A match is
            // found by comparing as strings, then the first entry with an equal Paquete is
            // removed. That is one removal per container package, so a package listed twice as
            // pending stays once.
            foreach (var C in Log.ldcontenedores)
            {
                if (Log.lPaquetesPendientes != null) { 
                    if (Log.lPaquetesPendientes.Where(x => x.Paquete.ToString() == C.Paquete.ToString()).Count() > 0)
                {
                    Log.lPaquetesPendientes.Remove(Log.lPaquetesPendientes.First(x => x.Paquete == C.Paquete));
                }
                }
            }
            cbCategoria.EditValue = c.CategoriaID;
            gridControl2.DataSource = Log.lPaquetesPendientes;
            gridControl2.RefreshDataSource();
            lPaquetes.Text = lpcontenedores.Count().ToString();
            // The total weight comes from ContenedorPaquetePeso by container number, not from
            // summing the grid rows.
            string peso2 = Log.Utilidades.ContenedorPaquetePeso(Log.CompaniaID, c.Numero, Log);
            LpESO.Text = peso2;
            gridControl1.DataSource = Log.ldcontenedores;
            gridControl1.RefreshDataSource();
            // "M" marks an existing container being edited; Limpiar sets "A".
            lEstatus.Text = "M";

            lTransaccionID.Text = c.TransaccionID;
            barStaticItem1.Caption = c.Numero;
            // Only a numbered container switches to edit mode. Editando true blocks opening
            // another, barButtonItem5 is re-enabled, and simpleButton5 and barButtonItem10 are
            // shown.
            if (c.Numero != null)
            {
                Editando = true;
                simpleButton5.Visible = true;
                barButtonItem5.Enabled = true;
                barButtonItem10.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

            }
            
        }
        /// <summary>
        /// Opens the container picker. While Editando is true it refuses: it shows the message,
        /// clears the tracking and plays Error.wav from the fb_media folder if that file exists.
        /// Otherwise it disables barButtonItem5, reloads the embarque lookup and shows ucValijas
        /// with this form passed in.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Editando == true) {
                string fileb = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "\\Error.wav";
                lError.Text = "!!DEBE CANCELAR O GUARDAR PARA PODER EDITAR OTRO!!";
                tbTracking.Text = string.Empty;
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(fileb);
                if (File.Exists(fileb))
                {
                    if (File.Exists(fileb))
                    {
                        player.Play();
                    }
                }
            }
            else
            {
                barButtonItem5.Enabled = false;
                Log.Archvio = "";
                ucValijas c = new ucValijas(Log, string.Empty, this);
                DataSet dsEmbarques = new DataSet();

                dsEmbarques = Log.Utilidades.GetEmbarquesM(Log);

                if (Log.Utilidades.GetRowData(dsEmbarques))
                {
                    cbEmbarque.Properties.DataSource = dsEmbarques.Tables[0];
                    cbEmbarque.Properties.DisplayMember = "GuiaRuta";
                    cbEmbarque.Properties.ValueMember = "TransaccionID";
                    cbEmbarque.EditValue = 0;
                }
                DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, c);
            }
        }

        private void labelControl5_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The toolbar reset goes through Limpiar, not LimpiarF, so the embarque and envase stay.
        /// </summary>
        private void barStaticItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Limpiar();
        }

        /// <summary>
        /// Opens ucValijas without passing this form, after setting Log.Archvio and Log.Tabla.
        /// Unlike barButtonItem5, it doesn't check Editando.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Log.Archvio = "Empaque.aspx";

            Log.Tabla = "coContenedores";
            ucValijas c = new ucValijas(Log, string.Empty);
            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, c);
        }

        private void ribbonControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Doubles each single quote so a value fits inside a '...' SQL literal; null gives "".
        /// Example: a'b becomes a''b.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Saves one scanned tracking, only when the ScanAndSave parameter is "1". The path depends
        /// on the lookup by tbsello's seal. If Sello1 is found, the tracking goes to that
        /// container. With no seal and a null Cantidad, a new container is created first. With no
        /// seal but Cantidad set, it goes to the container the lookup returned. Each path saves the
        /// detail, runs sp_UpdateContenedorPaquetesEC and marks the tracking 'Empacado'.
        /// </summary>
        private void ScanAndSave(string Tracking)
        {
            // A missing ScanAndSave parameter yields null, so nothing is saved.
            string existeValija = lparametros.FirstOrDefault(x => x.ParametroID == "ScanAndSave")?.ParametroValor;
            if(existeValija == "1")
            { 
            ContenedoresD valija = Log.Utilidades.GetValijaPorSello(Log, tbsello.Text);
            // A null Sello1 counts as no seal and leads to the two no-seal paths below.
            string TSello = valija.Sello1 != null ? valija.Sello1 : "";

                // As in Form1's ScanAndSave, a new container unless the seal's lookup returned one:
                // Log.ldPaquetes holds the packages of the waybill screens, not of this bag.
                int TPesoPaquetes = valija.Cantidad == null ? 0 : 1;
            if (TSello == "")
            {
                if (TPesoPaquetes == 0)
                {                    
                    string numerodoc = "";
                    // insertar primero la valija y luego insertar el detalle...
                    string destino = cbRutas.EditValue == null ? "" : cbRutas.EditValue.ToString();
                    string Peso = sePeso.EditValue == null ? "0" : sePeso.EditValue.ToString();
                    string tipo = cbEnvases.EditValue == null ? "" : cbEnvases.EditValue.ToString();
                    string TransaccionESID = cbEmbarque.EditValue == null ? "" : cbEmbarque.EditValue.ToString();

                    string numeroporservicio = Log.Utilidades.ParametroValor(Log.CompaniaID, "NumeroXServicio");

                    // TD becomes the new container's TransaccionID and is drawn from the "TD"
                    // series, apart from the visible Numero drawn next.
                    string TD = Log.Utilidades.ProximoNumeroGV(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TD", true);
                    // With NumeroXServicio "1", a service whose text contains "MARITIMO" in any
                    // case uses the COEPM series, and every other case uses COEP. For example
                    // "Envio Maritimo" gets COEPM and "Aereo" gets COEP.
                    if (numeroporservicio == "1")
                    {
                            if (cbServicios.Text.ToString().ToUpper().Contains("Maritimo".ToUpper())) {
                            numerodoc = Log.Utilidades.ProximoNumeroGV(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEPM", true);
                            barStaticItem1.Caption = numerodoc;
                        }
                        else
                        {
                            numerodoc = Log.Utilidades.ProximoNumeroGV(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEP", true);
                            barStaticItem1.Caption = numerodoc;
                        }
                    }
                    else
                    {
                        numerodoc = Log.Utilidades.ProximoNumeroGV(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEP", true);
                        barStaticItem1.Caption = numerodoc;
                    }
                        // If a container with the drawn number already exists, one more number is
                        // drawn from the same series; that second number is not checked again.
                        if (Log.Utilidades.GetValijaPorNumero(Log, numerodoc).Numero != null)
                        {
                            if (Log.Utilidades.GetValijaPorNumero(Log, numerodoc).Numero.ToString() == numerodoc.ToString())
                            {
                                if (numeroporservicio == "1")
                                {
                                        if (cbServicios.Text.ToString().ToUpper().Contains("Maritimo".ToUpper()))
                                        {
                                            numerodoc = Log.Utilidades.ProximoNumeroGV(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEPM", true);
                                            barStaticItem1.Caption = numerodoc;
                                        }
                                        else
                                        {
                                            numerodoc = Log.Utilidades.ProximoNumeroGV(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEP", true);
                                            barStaticItem1.Caption = numerodoc;
                                        }
                                    }
                                else
                                {
                                    numerodoc = Log.Utilidades.ProximoNumeroGV(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEP", true);
                                    barStaticItem1.Caption = numerodoc;
                                }
                            }
                        }
                    // 24 columns and 24 values in the same order. Cantidad takes the package count
                    // shown in lPaquetes and OficinaESID the current office. The six EE/TS/TE
                    // columns are left empty, and FECHA_DOCUMENTO is today as yyyy-MM-dd whatever
                    // the culture. A CategoriaID that isn't a string is stored as ''.
                    string columnasvalija = "CompaniaID,OficinaID,TransaccionID,Numero,DestinoID,Peso,Tipo,Sello1,Sello2,Cantidad," +
                        "TransaccionESID,OficinaESID,TransaccionEEID,OficinaEEID,TransaccionTSID,OficinaTSID,TransaccionTEID,OficinaTEID,FECHA_DOCUMENTO,CategoriaID,Referencia,Alto,Largo,Ancho";
                    string rowvalija = "'" + Log.CompaniaID + "'," +
                        "'" + Log.OficinaID + "'," +
                        "'" + TD + "'," +
                        "'" + numerodoc + "'," +
                        "'" + SqlText(destino) + "'," +
                        "'" + SqlText(Peso) + "'," +
                        "'" + SqlText(tipo) + "'," +
                        "'" + SqlText(tbsello.Text) + "'," +
                        "'" + SqlText(tbsello2.Text) + "'," +
                        "'" + SqlText(lPaquetes.Text) + "'," +
                        "'" + SqlText(TransaccionESID) + "'," +
                        "'" + Log.OficinaID + "'," +
                        "'" + string.Empty + "'," +
                        "''," +
                        "''," +
                        "''," +
                        "''," +
                        "''," +
                        "'" + DateTime.Now.Date.ToString("yyyy-MM-dd",CultureInfo.InvariantCulture) + "'," +
                        "'" + SqlText(cbCategoria.EditValue as string) + "'," +
                        "'" + SqlText(teReferencia.Text) + "'," +
                        "'" + SqlText(seAlto.EditValue.ToString()) + "'," +
                        "'" + SqlText(seLargo.EditValue.ToString()) + "'," +
                        "'" + SqlText(seAncho.EditValue.ToString()) + "'";

                    // The container row goes in before GuardarDetallePaq saves the detail under TD
                    // and before the procedure runs on TD.
                    Log.Utilidades.InsertData(columnasvalija, rowvalija, "coContenedores");
                    //Funcion para insertar o actualizar detalle valija

                    DataSet DSDetalle=GuardarDetallePaq(TD, Tracking);

                    Log.Utilidades.ExecSqlDirect(Log.token, "M", "[dbo].[sp_UpdateContenedorPaquetesEC] '" + TD + "','" + Log.CompaniaID + "'", "01");
                    var ServicioN = cbServicios.Text.ToString();

                   // A Zippy container is created only when zippyApi is set and its ZippyApi flag
                   // is "1". It uses the first origin and first destination returned, and the
                   // embarque text up to the first '|', e.g. "G123|Ruta Norte" passes "G123". The
                   // returned number and hash are stored against numerodoc in CoContenedorZippy.
                   ZippyAPIJsonContainer js=new ZippyAPIJsonContainer();
                        if (zippyApi != null)
                        {
                            if (zippyApi.ZippyApi == "1")
                            {

                                List<ZippyAPIJsondestinations> destinations = Log.Utilidades.Getdestinations(zippyApi);
                                List<ZippyAPIJsonorigins> origins = Log.Utilidades.GetOrigens(zippyApi);
                                js = Log.Utilidades.CreateContainerZippy(zippyApi, destino,
                                    origins[0].name, destinations[0].name,
                                    numerodoc, ServicioN, "0", cbEmbarque.Text.Split('|')[0]);

                                string columnasZippy = "CompaniaID,Numero,NumeroZippy,container_hash";
                                string rowZippy = string.Format("'{0}','{1}','{2}','{3}'",
                                    SqlText(Log.CompaniaID),
                                    SqlText(numerodoc),
                                    SqlText(js.container_number),
                                    SqlText(js.container_hash));
                                Log.Utilidades.InsertData(columnasZippy, rowZippy, "CoContenedorZippy");
                            }
                        
                    
                }

                // Marks the tracking 'Empacado' at the 'Empaque' step against the new container TD
                // and the current user.
                Log.Utilidades.ExecSqlDirect(Log.token, "M", "dbo.Sp_ActualiarEstatus '"+ Log.CompaniaID + "','"+SqlText(Tracking)+"','"+ Log.OficinaID + "','Empaque','Empacado','" +
                    TD + "','"+Log.usuarioID+"'", "01");
                
                // The new container is tied to the embarque only when one is selected and its
                // value is non-empty.
                if (cbEmbarque.EditValue != null) { 
                if(!string.IsNullOrEmpty(cbEmbarque.EditValue.ToString()))
                {
                    var uspOficinaMediaDespacho = string.Format(" [dbo].[sp_UpdateContenedorPaquetesTOES]  '{0}','{1}','{2}'", TD, Log.CompaniaID, SqlText(cbEmbarque.EditValue));
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", uspOficinaMediaDespacho, "01");
                }
                    }
                    // Not awaited: when CambiarTracking is "1", SP_GuiasPaquetesECWC runs on a
                    // pool thread and may finish after ScanAndSave has returned.
                    var task = Task.Factory.StartNew(() =>
                    {
                        var cambiartracking = Log.Utilidades.ParametroValor(Log.CompaniaID, "CambiarTracking");
                        if (cambiartracking == "1")
                        {
                            string query = "[dbo].[SP_GuiasPaquetesECWC] '" + Log.CompaniaID + "','" + 
                                Log.OficinaID + "','" + TD + "' ";

                            Log.Utilidades.ExecSqlDirect(Log.token, "M", query, "01");
                        }
                    });

                }
                else
                {
                    // insertar solamente el detalle
                    GuardarDetallePaq(valija.TransaccionID, Tracking);
                    // Same two calls as the seal path, against the TransaccionID of the container
                    // the lookup returned.
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", "[dbo].[sp_UpdateContenedorPaquetesEC] '" + valija.TransaccionID + "','" + Log.CompaniaID + "'", "01");
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", "dbo.Sp_ActualiarEstatus '" + Log.CompaniaID + "','" + SqlText(Tracking) + "','" + Log.OficinaID + "','Empaque','Empacado','" +
                        valija.TransaccionID + "','" + Log.usuarioID + "'", "01");
                }
            }
            else
            {
                // Only this seal path shows the container id in lTransaccionID; the new-container
                // path leaves it unchanged.
                lTransaccionID.Text = valija.TransaccionID;
                GuardarDetallePaq(valija.TransaccionID, Tracking);
                Log.Utilidades.ExecSqlDirect(Log.token, "M", "[dbo].[sp_UpdateContenedorPaquetesEC] '" + valija.TransaccionID + "','" + Log.CompaniaID + "'", "01");
                Log.Utilidades.ExecSqlDirect(Log.token, "M", "dbo.Sp_ActualiarEstatus '" + Log.CompaniaID + "','" + SqlText(Tracking) + "','" + Log.OficinaID + "','Empaque','Empacado','" +
                    valija.TransaccionID+ "','"+Log.usuarioID+"'", "01");
                }
            }
        }

        /// <summary>
        /// Reads a parameter through a cache keyed per company: CompaniaID + "_" + id, e.g.
        /// "01_ScanAndSave", or "_ScanAndSave" when CompaniaID is null. Blank ids return "" without
        /// touching the cache. Once a key is cached this method never refreshes it.
        /// </summary>
        private string PV(string parametroId)
        {
            if (string.IsNullOrWhiteSpace(parametroId)) return "";

            string key = (Log.CompaniaID ?? "") + "_" + parametroId;
            lock (_paramLock)
            {
                string cachedValue;
                if (_paramCache.TryGetValue(key, out cachedValue))
                    return cachedValue;
            }

            // The lock is released during the lookup, so two threads may compute the same key;
            // ContainsKey then skips the second Add and the first value stays.
            string value = "";
            // An exception from PL is caught and "" is cached for that key.
            try
            {
                // Usa PL (local) en lugar de Log.ParametroValor
                value = PL(parametroId) ?? "";
            }
            catch
            {
                value = "";
            }

            lock (_paramLock)
            {
                if (!_paramCache.ContainsKey(key))
                    _paramCache.Add(key, value);
            }
            return value;
        }

        /// <summary>
        /// Reads straight from lparametros: "" when the list is null or the id blank, and the
        /// literal "null" when no parameter matches or its value is null, so PV caches "null" for
        /// an unknown id.
        /// </summary>
        private string PL(string parametroId)
        {
            if (lparametros == null || string.IsNullOrWhiteSpace(parametroId)) return "";
            Parametros p = lparametros.FirstOrDefault(x => x.ParametroID == parametroId);
            return p?.ParametroValor ?? "null";
        }
    }
}
