/*
 * Handles package data entry for a tracking number. The constructor checks the login (showing a
 * login flyout if needed), loads the form and decrypts connection settings from the application
 * configuration. Pressing Return in the tracking box runs the main work: it finds the carrier,
 * normalizes the number, rejects trackings already processed or not yet received, can record an
 * automatic reception, and fills supplier, customer and carrier from pre-alerts and tracking
 * instructions. Flags in lparametros, stored as ParametroID/ParametroValor pairs where "1" usually
 * means on, control most branches. lparametros must already hold every ParametroID the handler
 * looks up before a tracking is entered.
 */
using AutoUpdaterDotNET;
using DevExpress.Pdf;
using DevExpress.Utils.CommonDialogs;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraRichEdit;
using DevExpress.XtraSpreadsheet;
using sylaTro.Clases;
using sylaTro.wsPrint;
using Google.Cloud.Vision.V1;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Runtime;
using System.Windows.Forms;
using sylaTro.Clases.Configuracion;

namespace sylaTro
{
    public partial class dxDigitacion : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {

        /// <summary>
        /// Passed to the login control when the form is opened with a session that is not logged
        /// in.
        /// </summary>
        private Courier formc;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.LabelControl lidguiaPaquetes;
        private DevExpress.XtraEditors.LookUpEdit cbTransportista;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LookUpEdit cbRutas;
        private DevExpress.XtraEditors.LookUpEdit cbServicios;
        private DevExpress.XtraEditors.SpinEdit seFOB;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ButtonEdit bSuplidorNombre;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ButtonEdit bSuplidor;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ButtonEdit bClienteNombre;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit bCliente;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit tbTracking;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LookUpEdit cbEnvases;
        private DevExpress.XtraEditors.SpinEdit seLargo;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.SpinEdit seAlto;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.SpinEdit seAncho;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl lCategoria;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Label lError;
        private DevExpress.XtraEditors.TextEdit sePeso;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit ckGrupo;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CheckEdit ckRetener;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SpinEdit segrupo;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.SpinEdit seSemejantes;
        private DevExpress.XtraEditors.CheckEdit ckSemejantes;
        private DevExpress.XtraEditors.CheckEdit ckTracking;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        CrystalDecisions.CrystalReports.Engine.ReportDocument rdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
        public bool Cajas { get; set; }
        public bool pesoleido { get; set; }
        public bool Etiqueta { get; set; }
        public bool UsarMedidas { get; set; }
        public int Paq { get; set; }
        public string guias { get; set; }
        public string TransaccionID { get; set; }
        /// <summary>
        /// SOAP print client created with the form; the parameterless constructor assigns a new one
        /// again after InitializeComponent.
        /// </summary>
        wsPrint.printSoapClient printweb = new wsPrint.printSoapClient();
        /// <summary>
        /// After a long tracking is entered, an empty RDE_REMITENTE on this object sends focus to
        /// the supplier or customer field for manual entry.
        /// </summary>
        private Avatares avatares = new Avatares();
        DataSet dsContenido = new DataSet();
        List<Paquetes> lp = new List<Paquetes>();
        List<FOBAccion> lFobaction = new List<FOBAccion>();
        private AlertaDigitados alertaDigitados = new AlertaDigitados();
        private Util ur = new Util();
        /// <summary>
        /// Static, so all instances of the form share it. It is set true once a logged-in session
        /// has loaded the form and reset to false in Form1_FormClosed.
        /// </summary>
        public static bool Abierto { get; set; }
        /// <summary>
        /// Session object supplying company, office, user, printer names and the Utilidades data
        /// layer used by every lookup. It is replaced by the constructor argument or by the login
        /// control's result.
        /// </summary>
        private Acceso Log = new Acceso();
        string paqueteNo = "";
        private List<Fotos> lfotos = new List<Fotos>();
        /// <summary>
        /// Configuration flags looked up by ParametroID throughout the tracking handler. A missing
        /// entry makes the lookup return null, so each ID read here must be present.
        /// </summary>
        private List<Parametros> lparametros = new List<Parametros>();
        private List<coGuiasProductos> lGuiasProductos = new List<coGuiasProductos>();
        /// <summary>
        /// Pre-alert for the tracking last entered; a null Tracking means no pre-alert was found.
        /// </summary>
        private PreAlerta lPre = new PreAlerta();
        private guias guiasc = new guias();
        private DataSet dtGuiasOld = new DataSet();
        private DataSet dtGuiasPaqOld = new DataSet();
        /// <summary>
        /// Maps an instruction type (Accion) to a sound file name (Nombre), which is joined to the
        /// fb_media parameter to build the path to play.
        /// </summary>
        private List<Sonidos> lSonidos = new List<Sonidos>();
        private List<string> PaquetesDel { get; set; }
        private string Etiquetas = "";
        /// <summary>
        /// These four fb_ values are filled at construction by decrypting the matching appSettings
        /// entries.
        /// </summary>
        public string fb_WebCR { get; set; }
        public string fb_UserID { get; set; }
        public string fb_UserPass { get; set; }
        public string fb_UserDB { get; set; }
        string IDADJunto = "";
        string Objeto = "Recepcion";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clears the screen name on the shared session and resets Abierto, so code that checks
        /// Abierto sees the form as closed.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Log.Pantalla = "";
            Abierto = false;
        }


        /// <summary>
        /// Builds the controls and the print client only. It does not check login, call Cargar or
        /// set Abierto, so the lists used by the tracking handler stay empty.
        /// </summary>
        public dxDigitacion()
        {
            InitializeComponent();
            printweb = new wsPrint.printSoapClient();

        }



        /// <summary>
        /// Takes the caller's session. If it is not logged in, the login flyout is shown modally
        /// and its LogL becomes the session. Data is loaded and Abierto is set only when that login
        /// succeeds; otherwise the form stays unloaded, but the settings below are still decrypted.
        /// </summary>
        public dxDigitacion(Acceso Logs)
        {
            InitializeComponent();
            Log = Logs;
            if (!Log.Logueado)
            {
                usLogin l = new usLogin(formc);

                DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, l);
                // The flyout blocks until closed, so LogL already holds the login result when it
                // is read here.
                Log = l.LogL;
                if (Log.Logueado)
                {
                    Abierto = true;

                    Cargar();
                    var r = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "GV", false);
                }
            }
            else
            {
                // An already logged-in session loads immediately, asks for the next "GV" number as
                // the login path does, and gets a fresh ldPaquetes list. The login path does not
                // reset that list.
                Cargar(); var r = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "GV", false);
                Abierto = true;
                Log.ldPaquetes = new List<Paquetes>();
            }



            // Each setting is read from appSettings and passed through Util.Descriptar with the
            // current session. This runs in both branches, even when login failed.
            fb_WebCR = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_WebCR"]);
            fb_UserID = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserID"]);
            fb_UserPass = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserPass"]);
            fb_UserDB = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserDB"]);





        }

        /// <summary>
        /// Applies two policies to the route and service pickers. A value of "0" leaves the picker
        /// editable, and any other value, "1" included, makes it read-only. When called off the UI
        /// thread, the change is marshalled through Invoke onto the control's thread. If an ID
        /// appears twice, the later entry wins.
        /// </summary>
        private void GetPoliticas(List<Parametros> lparametros)
        {
            foreach (var item in lparametros)
            {
                if (item.ParametroID == "CambiarRuta")
                {
                    if (cbRutas.InvokeRequired)
                    {
                        cbRutas.Invoke(new MethodInvoker(delegate
                        {
                            cbRutas.ReadOnly = item.ParametroValor == "0" ? false : true;
                        }));
                    }
                    else
                    {
                        cbRutas.ReadOnly = item.ParametroValor == "0" ? false : true;
                    }
                }
                if (item.ParametroID == "CambiarServicio")
                {
                    if (cbServicios.InvokeRequired)
                    {
                        cbServicios.Invoke(new MethodInvoker(delegate
                        {
                            cbServicios.ReadOnly = item.ParametroValor == "0" ? false : true;
                        }));
                    }
                    else
                    {
                        cbServicios.ReadOnly = item.ParametroValor == "0" ? false : true;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on Return. resultado starts at 1 and drops to 0 when the tracking's
        /// instruction type is not allowed at entry. The rest of the processing still runs, but at
        /// the end a 0 clears the box instead of reading the scale and moving to the next field.
        /// </summary>
        private void tbTracking_KeyUp_1(object sender, KeyEventArgs e)
        {
            int resultado = 1;
            var pathmedia = string.Empty;
            SoundPlayer soundPlayer = new SoundPlayer();
            if (e.KeyCode == Keys.Return)
            {

                if (Log.Utilidades.coInstruccionTiposEntrada(Log.Utilidades.TrackingInstruccionTipoID(tbTracking.Text, Log), Log) == 0)
                {

                    resultado = 0;
                }

                TrackingValidator AC = new TrackingValidator();


                // TrackingValidator infers a carrier name from the tracking's format. The
                // upper-cased name is then looked up with "05" to get the carrier code shown in
                // the picker.
                string transpotista = AC.Transportistagetbytracking(tbTracking.Text).ToUpper();

                var codigo = Log.Utilidades.GetTranspostitabyName("05", transpotista, Log);
                // An empty lookup result falls back to the "OTROS" entry, so EditValue is always
                // set before the comparisons below.
                if (codigo=="")
                {
                    cbTransportista.EditValue = "OTROS";
                }
                else
                {
                    cbTransportista.EditValue = codigo;
                }

                
                // The three comparisons test the picker's code, not its display text, and match
                // only when the code equals the carrier name. Both sides are upper-cased, so
                // "Fedex" matches "FEDEX". On a match, GetTrackingNumber rewrites the tracking
                // using the RecortarTracking setting.
                if (cbTransportista.EditValue.ToString().ToUpper() == "USPS".ToUpper())
                {
                    tbTracking.Text = AC.GetTrackingNumber(tbTracking.Text, Carrier.USPS, lparametros.FirstOrDefault(x => x.ParametroID == "RecortarTracking").ParametroValor);
                }

                if (cbTransportista.EditValue.ToString().ToUpper() == "DHL".ToUpper())
                {
                    tbTracking.Text = AC.GetTrackingNumber(tbTracking.Text, Carrier.DHL, lparametros.FirstOrDefault(x => x.ParametroID == "RecortarTracking").ParametroValor);
                }

                if (cbTransportista.EditValue.ToString().ToUpper() == "Fedex".ToUpper())
                {
                    tbTracking.Text = AC.GetTrackingNumber(tbTracking.Text, Carrier.Fedex, lparametros.FirstOrDefault(x => x.ParametroID == "RecortarTracking").ParametroValor);
                }



                if (tbTracking.Text.Length > 0)
                {

                    // TrackingProcesado returns "flag|package". The flag is parsed as a bool, and
                    // anything unparseable counts as false. For example, "True|12345" shows
                    // package 12345 and resets the box to "N/A".
                    var valor = Log.Utilidades.TrackingProcesado(tbTracking.Text, Log).Split('|');
                    bool b = false;
                    bool.TryParse(valor[0], out b);
                    if (b)
                    {
                        MessageBox.Show("Tracking Procesado Paquete :" + valor[1]);
                        tbTracking.Text = "N/A";
                        tbTracking.Focus();
                    }
                    else
                    {
                        // With TrackingRecibido set to "1", a tracking that TrackingRecivido does
                        // not echo back is treated as not yet received and is blocked. The literal
                        // "N/A" and an empty text are never blocked.
                        if (Log.Utilidades.TrackingRecivido(tbTracking.Text, Log) != tbTracking.Text && lparametros.FirstOrDefault(x => x.ParametroID == "TrackingRecibido").ParametroValor == "1" && tbTracking.Text != "" && tbTracking.Text != "N/A")
                        {
                            MessageBox.Show("Debes Recibir el Tracking en la Pantalla de Reciving");
                            tbTracking.Text = "N/A";
                            tbTracking.Focus();

                        }
                        else
                        {

                            string tr = tbTracking.Text;
                            // With TrackingAutoReciving set to "1" and the tracking not yet
                            // stored, a reception row is inserted under the next "CRT" number.
                            // Single quotes in the tracking and carrier are doubled so they stay
                            // inside the SQL string literals. The date uses the machine's short
                            // date format.
                            if (lparametros.FirstOrDefault(x => x.ParametroID == "TrackingAutoReciving").ParametroValor == "1" && Log.Utilidades.TrackingExiste(tr, Log) == false)
                            {

                                string transId = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "CRT", true);
                                string campos = "CompaniaID,OficinaID,TransaccionID,Tracking,TransportistaID,AgregadoPor,AgregadoEn,Estatus,Comentario";
                                string valores = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + transId + "','" + tbTracking.Text.Replace("'", "''") + "','" + ((cbTransportista.EditValue as string) ?? "").Replace("'", "''") + "','" + Log.usuarioID + "','" + DateTime.Now.ToShortDateString() + "','Recibido','Recibido por Digitador'";
                                string tabla = "coRecepcionesTracking";
                                Log.Utilidades.InsertData(campos, valores, tabla);

                            }

                            // True when an instruction exists for this tracking; it drives the
                            // sound and instruction flyout in both branches below.
                            bool SoN = Log.Utilidades.TrackingInstruccion(tbTracking.Text, Log);
                            // Trackings shorter than 9 characters take this branch, which needs no
                            // invoice printer. For example, "TBA12345" (8 characters) lands here,
                            // while a 12-character tracking goes to the printer-checked branch.
                            if (tbTracking.Text.Length < 9)
                            {
                                // The prefix checks run in order and later ones overwrite earlier
                                // ones. "TBA" sets Amazon as supplier, "1Z" sets UPS, "N/A" sets
                                // OTROS, and "CN" (any case) sets supplier CHINA and OTROS. So
                                // "1ZCN9" ends with carrier OTROS.
                                if (tbTracking.Text.Contains("TBA"))
                                {
                                    Clientes SuplidorR = new Clientes();

                                    SuplidorR = Log.Utilidades.GetSuplidorNombre("Amazon", Log);
                                    ChageDatasSuplidores(SuplidorR);
                                    cbTransportista.EditValue = cbTransportista.Properties.GetKeyValueByDisplayText("TBA".ToUpper());
                                }



                                if (tbTracking.Text.Contains("1Z"))
                                {
                                    cbTransportista.EditValue = cbTransportista.Properties.GetKeyValueByDisplayText("UPS".ToUpper());
                                }

                                if (tbTracking.Text.Contains("N/A"))
                                {
                                    cbTransportista.EditValue = cbTransportista.Properties.GetKeyValueByDisplayText("OTROS".ToUpper());
                                }

                                if (tbTracking.Text.ToUpper().Contains("CN"))
                                {
                                    bSuplidorNombre.Text = "CHINA";
                                    cbTransportista.EditValue = cbTransportista.Properties.GetKeyValueByDisplayText("OTROS".ToUpper());
                                }
                                // A pre-alert overrides the guesses above. It sets the trimmed
                                // tracking, customer and supplier name, then opens the container
                                // picker so the next step is choosing a container.
                                lPre = Log.Utilidades.getPreAlerta(tbTracking.Text, Log);
                                if (lPre.Tracking != null)
                                {
                                    tbTracking.Text = lPre.Tracking.Trim().TrimEnd().TrimStart();
                                    Clientes cliente = new Clientes();
                                    cliente = Log.Utilidades.GetClientesV(lPre.IdCliente, Log);
                                    bSuplidorNombre.Text = lPre.Suplidor;

                                    ChangeDatas(cliente);
                                    cbEnvases.Focus();

                                    cbEnvases.ShowPopup();

                                    // The local copy goes under the fb_rootD setting plus
                                    // "Facturas\", named after the last segment of the attachment
                                    // link.
                                    var patgetfile = System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + "Facturas\\" + Path.GetFileName(lPre.LinkAnexo);
                                    // With BottonPreAlerta set to "1", the button is shown and
                                    // nothing is downloaded. Otherwise the attachment, if any, is
                                    // downloaded in the background and Wb_DownloadFileCompleted
                                    // handles the finished file.
                                    if (lparametros.FirstOrDefault(x => x.ParametroID == "BottonPreAlerta").ParametroValor == "1")
                                    {
                                        simpleButton1.Visible = true;
                                    }
                                    else
                                    {
                                        simpleButton1.Visible = false;
                                        if (!string.IsNullOrEmpty(lPre.LinkAnexo))
                                        {
                                            WebClient wb = new WebClient();
                                            wb.DownloadFileAsync(new Uri(lPre.LinkAnexo), patgetfile);
                                            wb.DownloadFileCompleted += Wb_DownloadFileCompleted;
                                        }
                                    }
                                }

                                // The sound path is fb_media + "/" + the sound name for this
                                // instruction type. When no sound matches, the name is null and
                                // the path ends in "/", so File.Exists fails and nothing plays.
                                // With MostarInstrucionDG set to "1", the Instrucciones flyout is
                                // also shown modally.
                                if (SoN == true)
                                {

                                    string Nota = Log.Utilidades.TrackingInstruccionNota(tbTracking.Text, Log);
                                    var tipoinst = Log.Utilidades.TrackingInstruccionTipoID(tbTracking.Text, Log);
                                    if (lparametros.FirstOrDefault(x => x.ParametroID == "MostarInstrucionDG").ParametroValor == "1")
                                    {

                                        pathmedia = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "/" + lSonidos.FirstOrDefault(x => x.Accion == tipoinst)?.Nombre;
                                        lError.Text = Log.Utilidades.coInstruccionTipoNombre(tipoinst, Log).ToUpper();
                                        if (File.Exists(pathmedia))
                                        {
                                            soundPlayer = new SoundPlayer(pathmedia);
                                            soundPlayer.Play();
                                        }

                                        Instrucciones l = new Instrucciones(Log, tbTracking.Text, "", "", this);
                                        DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, l);
                                    }
                                    else
                                    {
                                        pathmedia = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "/" + lSonidos.FirstOrDefault(x => x.Accion == tipoinst)?.Nombre;
                                        lError.Text = Log.Utilidades.coInstruccionTipoNombre(tipoinst, Log).ToUpper();
                                        if (File.Exists(pathmedia))
                                        {
                                            soundPlayer = new SoundPlayer(pathmedia);
                                            soundPlayer.Play();
                                        }
                                    }
                                }
                                // Looks up avatar data for the tracking; this branch ends here,
                                // without the focus routing that follows the long branch.
                                GetAvatar(tbTracking.Text);
                            }
                            else
                            {
                                // Long trackings need an invoice printer name on the session. If
                                // it is null or empty, only a message is shown and the lookups are
                                // skipped, but the carrier and focus handling below still run.
                                if (Log.cbPrintNameFact == string.Empty || Log.cbPrintNameFact == null)
                                {
                                    MessageBox.Show("Debe Seleccionar el Printer de Factura");
                                }
                                else
                                {
                                    lPre = Log.Utilidades.getPreAlerta(tbTracking.Text, Log);
                                    if (lPre.Tracking != null)
                                    {
                                        tbTracking.Text = lPre.Tracking.Trim().TrimEnd().TrimStart();
                                        Clientes cliente = new Clientes();
                                        cliente = Log.Utilidades.GetClientesV(lPre.IdCliente, Log);
                                        bSuplidorNombre.Text = lPre.Suplidor;

                                        ChangeDatas(cliente);
                                        cbEnvases.Focus();

                                        cbEnvases.ShowPopup();

                                        var patgetfile = System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"] + "Facturas\\" + Path.GetFileName(lPre.LinkAnexo);
                                        if (lparametros.FirstOrDefault(x => x.ParametroID == "BottonPreAlerta").ParametroValor == "1")
                                        {
                                            simpleButton1.Visible = true;
                                        }
                                        else
                                        {
                                            simpleButton1.Visible = false;
                                            if (!string.IsNullOrEmpty(lPre.LinkAnexo))
                                            {
                                                WebClient wb = new WebClient();
                                                wb.DownloadFileAsync(new Uri(lPre.LinkAnexo), patgetfile);
                                                wb.DownloadFileCompleted += Wb_DownloadFileCompleted;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without a pre-alert, the TBA and 1Z cases resolve the
                                        // carrier by looking up the picker's current text with
                                        // "05", not by display text as the short branch does.
                                        if (tbTracking.Text.Contains("TBA"))
                                        {
                                            Clientes SuplidorR = new Clientes();

                                            SuplidorR = Log.Utilidades.GetSuplidorNombre("Amazon", Log);
                                            ChageDatasSuplidores(SuplidorR);
                                            cbTransportista.EditValue = Log.Utilidades.GetTranspostitabyName("05", cbTransportista.Text, Log);
                                        }

                                        if (tbTracking.Text.Contains("1Z"))
                                        {
                                            cbTransportista.EditValue = Log.Utilidades.GetTranspostitabyName("05", cbTransportista.Text, Log);
                                        }

                                        if (tbTracking.Text.Contains("N/A"))
                                        {
                                            cbTransportista.EditValue = cbTransportista.Properties.GetKeyValueByDisplayText("OTROS".ToUpper());
                                        }

                                        if (tbTracking.Text.ToUpper().Contains("CN"))
                                        {
                                            bSuplidorNombre.Text = "CHINA";
                                            cbTransportista.EditValue = cbTransportista.Properties.GetKeyValueByDisplayText("OTROS".ToUpper());
                                        }


                                    }


                                    if (SoN == true)
                                    {

                                        string Nota = Log.Utilidades.TrackingInstruccionNota(tbTracking.Text, Log);
                                        var tipoinst = Log.Utilidades.TrackingInstruccionTipoID(tbTracking.Text, Log);

                                        if (lparametros.FirstOrDefault(x => x.ParametroID == "MostarInstrucionDG").ParametroValor == "1")
                                        {
                                            // Only this path skips the sound when the instruction
                                            // type is empty; the flyout is shown either way.
                                            if (tipoinst != "")
                                            {
                                                pathmedia = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "/" + lSonidos.FirstOrDefault(x => x.Accion == tipoinst)?.Nombre;
                                                lError.Text = Log.Utilidades.coInstruccionTipoNombre(tipoinst, Log).ToUpper();
                                                if (File.Exists(pathmedia))
                                                {
                                                    soundPlayer = new SoundPlayer(pathmedia);
                                                    soundPlayer.Play();
                                                }
                                            }

                                            Instrucciones l = new Instrucciones(Log, tbTracking.Text, "", "", this);
                                            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, l);
                                        }
                                        else
                                        {
                                            pathmedia = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + "/" + lSonidos.FirstOrDefault(x => x.Accion == tipoinst)?.Nombre;
                                            lError.Text = Log.Utilidades.coInstruccionTipoNombre(tipoinst, Log).ToUpper();
                                            if (File.Exists(pathmedia))
                                            {
                                                soundPlayer = new SoundPlayer(pathmedia);
                                                soundPlayer.Play();
                                            }
                                        }
                                    }
                                    GetAvatar(tbTracking.Text);
                                }

                                // An empty carrier opens the carrier list first. Otherwise, when
                                // the avatar gives no sender, SuplidorPrimero set to "1" focuses
                                // the supplier name and any other value focuses the customer name.
                                if (cbTransportista.EditValue == null)
                                {
                                    cbTransportista.Focus();
                                    cbTransportista.ShowPopup();
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(avatares.RDE_REMITENTE))
                                    {

                                        if (lparametros.FirstOrDefault(x => x.ParametroID == "SuplidorPrimero").ParametroValor == "1")
                                        {
                                            bSuplidorNombre.Focus();
                                        }
                                        else
                                        {
                                            bClienteNombre.Focus();
                                        }

                                    }

                                }
                            }
                            // With TrackingRecibido set to "1", the carrier stored at reception
                            // wins over the one detected here, as long as it is non-empty and
                            // differs.
                            if (lparametros.FirstOrDefault(x => x.ParametroID == "TrackingRecibido").ParametroValor == "1")
                            {
                                var ins = Log.Utilidades.TrackingTransportista(tbTracking.Text, Log);
                                if (!string.IsNullOrEmpty(ins))
                                {
                                    if (ins != cbTransportista.EditValue?.ToString())
                                    {
                                        cbTransportista.EditValue = ins;
                                    }
                                }
                            }

                        }


                    }

                }

                // A disallowed instruction type clears the box and returns focus for a new scan;
                // the scale is not read.
                if (resultado == 0)
                {
                    tbTracking.Text = "";

                    tbTracking.Focus();

                }
                else
                {
                    // With PesoTracking set to "1", the scale is read before SetEnter moves to the
                    // next field.
                    if (lparametros.Find(x => x.ParametroID == "PesoTracking").ParametroValor == "1")
                    {
                        Leerbalanza();
                    }
                    SetEnter(sender);
                }
            }
        }
    }
}
