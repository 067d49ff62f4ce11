/*
 * Drives a package-intake form in which a scanned tracking number is checked, linked to a carrier,
 * client and supplier, and followed by instructions and a scale reading. The constructor that
 * takes an Acceso logs in through a flyout when needed, loads the form, shows the next GVWR number
 * and decrypts four fb_ settings from appSettings. GetPoliticas and the Enter handler both read
 * the lparametros list, whose string values "1" or "0" switch behaviour. lSonidos, lPre and
 * avatares hold the sound map, the current pre-alert and the avatar used during one scan. On Enter
 * the handler resolves the carrier, may reject the number or record its receipt, applies pre-alert
 * and instruction data, then moves focus and either clears the box or reads the scale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;

namespace sylaTro
{
    public partial class dxWarehouse : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        /// <summary>
        /// Builds the form without login, loading or reading settings. Only the designer components
        /// and a new print SOAP client are set up, so Log, the fb_ values and the warehouse number
        /// label keep their defaults.
        /// </summary>
        public dxWarehouse()
        {
            InitializeComponent();

            printweb = new wsPrint.printSoapClient();
        }
        /// <summary>
        /// SOAP print client from the wsPrint service reference; the parameterless constructor
        /// replaces it with another new instance.
        /// </summary>
        wsPrint.printSoapClient printweb = new wsPrint.printSoapClient();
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
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit teOrderNumero;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        public  bool Cajas { get; set; }
        public  bool pesoleido { get; set; }
        public  bool Etiqueta { get; set; }
        public bool UsarMedidas { get; set; }
        /// <summary>
        /// Its RDE_REMITENTE decides where focus goes after a long scan: focus jumps to the
        /// supplier or client field only when that value is empty.
        /// </summary>
        Avatares avatares = new Avatares();
        DataSet dsContenido = new DataSet();
        List<Paquetes> lp = new List<Paquetes>();
        List<FOBAccion> lFobaction = new List<FOBAccion>();
        AlertaDigitados alertaDigitados = new AlertaDigitados();
        Util ur = new Util();
        Acceso Log = new Acceso();
        public int Paq { get; set; }
        public string guias { get; set; }
        string paqueteNo = "";
        public string TransaccionID { get; set; }

        List<Fotos> lfotos = new List<Fotos>();
        /// <summary>
        /// Settings keyed by ParametroID, whose values are compared as the strings "1" or "0". The
        /// Enter handler reads ParametroValor straight from FirstOrDefault, so RecortarTracking,
        /// TrackingRecibido, TrackingAutoReciving, BottonPreAlerta, MostarInstrucionDG, fb_media,
        /// SuplidorPrimero and PesoTracking must be present, or the read throws
        /// NullReferenceException.
        /// </summary>
        private List<Parametros> lparametros = new List<Parametros>();
        /// <summary>
        /// Static, so it is shared by every instance; it is set true once a session is loaded and
        /// false when the form closes.
        /// </summary>
        public static bool Abierto { get; set; }
        List<coGuiasProductos> lGuiasProductos = new List<coGuiasProductos>();
        /// <summary>
        /// Holds the pre-alert of the latest scan; each lookup on Enter replaces it, and a null
        /// Tracking means that none matched.
        /// </summary>
        PreAlerta lPre = new PreAlerta();
        guias guiasc = new guias();
        private DataSet dtGuiasOld = new DataSet();
        private DataSet dtGuiasPaqOld = new DataSet();
        /// <summary>
        /// Maps an instruction type (Accion) to a sound file name (Nombre) under the folder named
        /// by the fb_media setting.
        /// </summary>
        private List<Sonidos> lSonidos = new List<Sonidos>();
        private string Etiquetas = "";
        private string IDADJunto = "";
        private string Objeto = "Recepcion";
        private System.ComponentModel.IContainer components = null;
        List<string> PaquetesDel { get; set; }

        /// <summary>
        /// The constructor that takes an Acceso decrypts these four from appSettings; the
        /// parameterless constructor leaves them null.
        /// </summary>
        public string fb_WebCR { get; set; }
        public string fb_UserID { get; set; }
        public string fb_UserPass { get; set; }
        public string fb_UserDB { get; set; }

        /// <summary>
        /// Clears the screen name on the session and drops the static open flag, so code that
        /// checks Abierto sees the form as closed.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Log.Pantalla = "";
            Abierto = false;
        }

        /// <summary>
        /// Uses the passed session when it is already logged in. Otherwise it shows a login flyout
        /// and then takes Log from the login control.
        /// </summary>
        public dxWarehouse(Acceso Logs)
        {
            InitializeComponent();

            Log = Logs;

            if (!Log.Logueado)
            {
                var l = new usLogin(formc);
                DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, l);
                // From here Log is the login control's session, whether or not the user logged in;
                // without a login nothing is loaded and the number label stays unset.
                Log = l.LogL;

                if (Log.Logueado)
                {
                    Abierto = true;

                    Cargar();
                    // Asks for the next "GVWR" sequence number only to display it; the Enter
                    // handler makes the same call with true for "CRT" receipts.
                    var n = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "GVWR", false);
                    labelControl15.Text = "WAREHOUSE NO: " + n;
                }
            }
            else
            {
                Cargar();
                var n = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "GVWR", false);
                Abierto = true;
                // Only this path resets the session's package list; after a login through the
                // flyout the list is left as the login control returned it.
                Log.ldPaquetes = new List<Paquetes>();
                labelControl15.Text = "WAREHOUSE NO: " + n;
            }
            // Runs whether or not login succeeded; each setting is passed through Util.Descriptar
            // with the session.
            fb_WebCR = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_WebCR"]);

            fb_UserID = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserID"]);
            fb_UserPass = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserPass"]);
            fb_UserDB = Util.Descriptar(Log, ConfigurationSettings.AppSettings["fb_UserDB"]);
        }

        /// <summary>
        /// Applies the route and service lock policies. Any value other than "0", null included,
        /// makes the lookup read-only, and if an ID appears twice the later entry wins. Invoke
        /// moves the change onto the control's UI thread when the method runs on another thread.
        /// </summary>
        private void GetPoliticas(List<Parametros> lparametros)
        {
            foreach (var item in lparametros)
            {
                if (item.ParametroID == "CambiarRuta")
                { 
                    if (cbRutas.InvokeRequired)
                    {
                        cbRutas.Invoke(new MethodInvoker(() => cbRutas.ReadOnly = item.ParametroValor == "0" ? false : true));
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
                        cbServicios.Invoke(new MethodInvoker(() => cbServicios.ReadOnly = item.ParametroValor == "0" ? false : true));
                    }
                    else
                    {
                        cbServicios.ReadOnly = item.ParametroValor == "0" ? false : true;
                    }
                }
                  
            }
        }


        /// <summary>
        /// Runs only when Enter is released in the tracking box. It picks the carrier, normalizes
        /// the number, rejects numbers already processed or not yet received, may record the
        /// receipt, and applies a pre-alert and instruction before moving focus. The return code
        /// then decides whether the box is cleared or the scale is read.
        /// </summary>
        private void tbTracking_KeyUp_1(object sender, KeyEventArgs e)
        {
            int retcode = 1;
            String path = string.Empty;
            // Starts with no sound file; it is replaced by a player on the instruction sound only
            // if that file exists.
            System.Media.SoundPlayer player = new System.Media.SoundPlayer();

            if (e.KeyCode == Keys.Return)
            {
                // The entry code comes from the instruction type of the text as typed, before any
                // carrier rewriting below; a result of 0 clears the box at the end.
                retcode = Log.Utilidades.coInstruccionTiposEntrada(Log.Utilidades.TrackingInstruccionTipoID(tbTracking.Text, Log), Log);

                TrackingValidator track = new TrackingValidator();

                // The carrier name guessed from the number's format is uppercased, then looked up
                // with the "05" code to get the value for the carrier lookup.
                var tr = track.Transportistagetbytracking(tbTracking.Text).ToUpper();

                var asd = Log.Utilidades.GetTranspostitabyName("05", tr, Log);

                // An empty result falls back to the "OTROS" carrier.
                if (asd == "")
                {
                    cbTransportista.EditValue = "OTROS";
                }
                else
                {
                    cbTransportista.EditValue = asd;
                }

                // The three checks compare the selected carrier value with carrier names. On a
                // match, TrackingValidator.GetTrackingNumber rewrites the number using that
                // carrier and the RecortarTracking setting.
                if (cbTransportista.EditValue.ToString().ToUpper() == "USPS".ToUpper())
                {
                    tbTracking.Text = track.GetTrackingNumber(tbTracking.Text, Carrier.USPS, lparametros.FirstOrDefault(x=>x.ParametroID== "RecortarTracking").ParametroValor);
                }

                if (cbTransportista.EditValue.ToString().ToUpper() == "DHL".ToUpper())
                {
                    tbTracking.Text = track.GetTrackingNumber(tbTracking.Text, Carrier.DHL, lparametros.FirstOrDefault(x => x.ParametroID == "RecortarTracking").ParametroValor );
                }

                if (cbTransportista.EditValue.ToString().ToUpper() == "Fedex".ToUpper())
                {
                    tbTracking.Text = track.GetTrackingNumber(tbTracking.Text, Carrier.Fedex, lparametros.FirstOrDefault(x => x.ParametroID == "RecortarTracking").ParametroValor);
                }


                if (tbTracking.Text.Length > 0)
                {

                    // The reply has the form "flag|package". If the flag does not parse as a bool,
                    // prosta stays false and the number is treated as unprocessed. For example,
                    // "True|P123" reports package P123 and resets the box.
                    var track1 = Log.Utilidades.TrackingProcesado(tbTracking.Text, Log).Split('|');

                    bool prosta = false;

                    if (bool.TryParse(track1[0], out prosta))
                    {

                    }

                    if (prosta)
                    {
                        MessageBox.Show("Tracking Procesado Paquete :" + track1[1]);
                        // The box is set to "N/A" rather than cleared, and the return-code step at
                        // the end still runs.
                        tbTracking.Text = "N/A";
                        tbTracking.Focus();
                    }
                    else
                    {
                        var tracin = Log.Utilidades.TrackingRecivido(tbTracking.Text, Log);

                        // When TrackingRecibido is "1", a number that the receiving lookup does
                        // not echo back must first be received on the receiving screen; "" and
                        // "N/A" are exempt.
                        if ((tracin != tbTracking.Text) && (lparametros.FirstOrDefault(x => x.ParametroID == "TrackingRecibido").ParametroValor == "1") &&
                            (tbTracking.Text !="" && tbTracking.Text!= "N/A") )
                        {


                            MessageBox.Show("Debes Recibir el Tracking en la Pantalla de Reciving");
                            tbTracking.Text = "N/A";
                            tbTracking.Focus();
                        }
                        else
                        {
                            var trats = tbTracking.Text;

                            // With TrackingAutoReciving at "1", an unknown number is recorded as
                            // received here under a new "CRT" consecutive, before the remaining
                            // checks.
                            if (lparametros.FirstOrDefault(x => x.ParametroID == "TrackingAutoReciving").ParametroValor == "1")
                            {
                                if (!Log.Utilidades.TrackingExiste(trats, Log))
                                {

                                    var Consecutivo = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "CRT", true);



                                    var campos = "CompaniaID,OficinaID,TransaccionID,Tracking,TransportistaID,AgregadoPor,AgregadoEn,Estatus,Comentario";
                                    // Single quotes in the tracking and carrier are doubled so
                                    // they stay inside their SQL string literals, and a null
                                    // carrier becomes an empty value. The date is the local
                                    // short-date string.
                                    var valores = "'" + Log.CompaniaID + "','" + Log.OficinaID + "','" + Consecutivo + "','" + tbTracking.Text.Replace("'", "''") + "','" + (cbTransportista.EditValue as string)?.Replace("'", "''") + "','" + Log.usuarioID + "','" + DateTime.Now.ToShortDateString() + "','Recibido','Recibido por Digitador'";
                                    var tabla = "coRecepcionesTracking";
                                    Log.Utilidades.InsertData(campos, valores, tabla);
                                }
                            }


                            //Restriccion
                            var yess = Log.Utilidades.TrackingInstruccion(tbTracking.Text, Log);
                    

                            // Numbers shorter than nine characters, such as "N/A", take this
                            // branch, where carrier hints come from the text before the pre-alert
                            // is read. Longer numbers take the else branch, which needs an invoice
                            // printer and uses text hints only when no pre-alert matches.
                            if (tbTracking.Text.Length < 9)
                            {

                                // The hint checks run in order, so a later match overrides an
                                // earlier carrier. "CN" is matched case-insensitively, so "1zcn"
                                // ends with OTROS.
                                if (tbTracking.Text.Contains("TBA"))
                                {
                            
                                    var sup = new Clientes();

                                    sup = Log.Utilidades.GetSuplidorNombre("Amazon", Log);


                                    ChageDatasSuplidores(sup);

                            
                                    // Here carriers are set from display texts in the lookup; the
                                    // long branch resolves them through GetTranspostitabyName
                                    // instead.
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

                                lPre = Log.Utilidades.getPreAlerta(tbTracking.Text, Log);
                                // On a match the box takes the pre-alert's trimmed number, and the
                                // pre-alert's client and supplier fill the form before the
                                // container popup opens.
                                if (lPre.Tracking != null)
                                {
                                    tbTracking.Text = lPre.Tracking.Trim().TrimEnd().TrimStart();
                                    Clientes c = new Clientes();
                                    c = Log.Utilidades.GetClientesV1(lPre.IdCliente, Log, "");
                                    bSuplidorNombre.Text = lPre.Suplidor;
                                    ChangeDatas(c);
                            
                                    cbEnvases.Focus();
                                    cbEnvases.ShowPopup();
                                    // Path for the attachment: a link ending in inv.pdf becomes
                                    // the fb_rootD setting followed by Facturas\inv.pdf, because
                                    // Path.GetFileName keeps only the last segment.
                                    var ar = ConfigurationSettings.AppSettings["fb_rootD"] + @"Facturas\" + Path.GetFileName(lPre.LinkAnexo);

                                    // With BottonPreAlerta at "1" the button is shown and nothing
                                    // is downloaded here. Otherwise the button is hidden and any
                                    // attachment is downloaded in the background to that path.
                                    if (lparametros.FirstOrDefault(x => x.ParametroID == "BottonPreAlerta").ParametroValor == "1")
                                    {
                                        simpleButton1.Visible = true;
                                    }
                                    else
                                    {
                                        simpleButton1.Visible = false;
                                        if (!string.IsNullOrEmpty(lPre.LinkAnexo))
                                        {
                                            Uri url = new Uri(lPre.LinkAnexo);
                                            System.Net.WebClient wb = new System.Net.WebClient();
                                            wb.DownloadFileAsync(url, ar);

                                            wb.DownloadFileCompleted += Wb_DownloadFileCompleted;
                                        }
                                    }


                            

                                }

                                // When the number has an instruction, its type name goes into the
                                // error label and its sound plays if the file exists. With
                                // MostarInstrucionDG at "1" an instruction flyout is shown as
                                // well.
                                if (yess)
                                {
                                    var mensaje = Log.Utilidades.TrackingInstruccionNota(tbTracking.Text, Log);
                                    var accion = Log.Utilidades.TrackingInstruccionTipoID(tbTracking.Text, Log);

                                    if (lparametros.FirstOrDefault(x => x.ParametroID == "MostarInstrucionDG").ParametroValor == "1")
                                    {
                                        // The sound path needs an "fb_media" entry; with no Sonidos
                                        // entry whose Accion equals the instruction type it names no
                                        // file. The file is played only if it exists.
                                        path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + @"/" + lSonidos.FirstOrDefault(x => x.Accion == accion)?.Nombre;


                                        lError.Text = Log.Utilidades.coInstruccionTipoNombre(accion, Log).ToUpper();
                                        if (File.Exists(path))
                                        {
                                            player = new System.Media.SoundPlayer(path);
                                            player.Play();
                                        }


                                        // The flyout receives the session, the number and this
                                        // form.
                                        Instrucciones Edit = new Instrucciones(Log, tbTracking.Text,"","",this);
                                
                                            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, Edit);
                                    
                                

                                    }
                                    else
                                    {
                                        path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + @"/" + lSonidos.FirstOrDefault(x => x.Accion == accion)?.Nombre;
                                        lError.Text = Log.Utilidades.coInstruccionTipoNombre(accion, Log).ToUpper();
                                        if (File.Exists(path))
                                        {
                                            player = new System.Media.SoundPlayer(path);
                                            player.Play();
                                        }
                                    }

                                }

                                // Looks up the avatar by the final number, after any pre-alert
                                // replacement.
                                GetAvatar(tbTracking.Text);
                            }
                            else
                            {
                                // Long numbers need an invoice printer chosen on the session.
                                // Without one only a message appears, and the focus and carrier
                                // steps below still run.
                                if (Log.cbPrintNameFact==string.Empty || Log.cbPrintNameFact==null)
                                {
                                    MessageBox.Show("Debe Seleccionar el Printer de Factura");
                                }
                                else
                                {
                                    // Same pre-alert handling as the short branch; the text hints
                                    // below apply only when no pre-alert matched.
                                    lPre = Log.Utilidades.getPreAlerta(tbTracking.Text, Log);
                                    if (lPre.Tracking != null)
                                    {
                                        tbTracking.Text = lPre.Tracking.Trim().TrimEnd().TrimStart();
                                        Clientes c = new Clientes();
                                        c = Log.Utilidades.GetClientesV1(lPre.IdCliente, Log, "");
                                        bSuplidorNombre.Text = lPre.Suplidor;
                                        ChangeDatas(c);
                                        cbEnvases.Focus();
                                        cbEnvases.ShowPopup();
                                        var ar = ConfigurationSettings.AppSettings["fb_rootD"] + @"Facturas\" + Path.GetFileName(lPre.LinkAnexo);
                                        if (lparametros.FirstOrDefault(x => x.ParametroID == "BottonPreAlerta").ParametroValor == "1")
                                        {
                                            simpleButton1.Visible = true;
                                        }
                                        else
                                        {
                                            simpleButton1.Visible = false;
                                            if (!string.IsNullOrEmpty(lPre.LinkAnexo))
                                            {
                                                Uri url = new Uri(lPre.LinkAnexo);
                                                System.Net.WebClient wb = new System.Net.WebClient();
                                                wb.DownloadFileAsync(url, ar);

                                                wb.DownloadFileCompleted += Wb_DownloadFileCompleted;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (tbTracking.Text.Contains("TBA"))
                                        {
                                            var sup = new Clientes();

                                            sup = Log.Utilidades.GetSuplidorNombre("Amazon", Log);
                                

                                            ChageDatasSuplidores(sup);
                                            // Resolves the carrier from the lookup's current
                                            // display text through GetTranspostitabyName, not from
                                            // the "TBA" text.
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


                                    if (yess)
                                    {
                                        var mensaje = Log.Utilidades.TrackingInstruccionNota(tbTracking.Text, Log);
                                        var accion = Log.Utilidades.TrackingInstruccionTipoID(tbTracking.Text, Log);

                                        if (lparametros.FirstOrDefault(x => x.ParametroID == "MostarInstrucionDG").ParametroValor == "1")
                                        {
                                            // In this branch the sound and label are skipped when
                                            // the instruction type is empty, but the flyout is
                                            // still shown.
                                            if (accion != "")
                                            {
                                                path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + @"/" + lSonidos.FirstOrDefault(x => x.Accion == accion)?.Nombre;
                                                lError.Text = Log.Utilidades.coInstruccionTipoNombre(accion, Log).ToUpper();
                                                if (File.Exists(path))
                                                {
                                                    player = new System.Media.SoundPlayer(path);
                                                    player.Play();
                                                }

                                            }

                                            Instrucciones Edit = new Instrucciones(Log, tbTracking.Text, "", "", this);
                                            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, Edit);



                                        }
                                        else
                                        {
                                            path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + @"/" + lSonidos.FirstOrDefault(x => x.Accion == accion)?.Nombre;
                                            lError.Text = Log.Utilidades.coInstruccionTipoNombre(accion, Log).ToUpper();
                                            if (File.Exists(path))
                                            {
                                                player = new System.Media.SoundPlayer(path);
                                                player.Play();
                                            }
                                        }

                                    }

                                    GetAvatar(tbTracking.Text);
                                }



                                // Focus goes to the carrier popup when no carrier is set.
                                // Otherwise, when the avatar has no RDE_REMITENTE, focus goes to
                                // the supplier name if SuplidorPrimero is "1" and to the client
                                // name if not.
                                if (cbTransportista.EditValue == null)
                                {
                                    cbTransportista.Focus();
                                    cbTransportista.ShowPopup();
                                }
                                else
                                {
                                    if ( string.IsNullOrEmpty(avatares.RDE_REMITENTE) )
                                    {
                                        if (lparametros.FirstOrDefault(x => x.ParametroID == "SuplidorPrimero").ParametroValor == "1" )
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

                            // Runs last in this path, so a carrier recorded for the number at
                            // receiving replaces every earlier pick when the two differ.
                            if (lparametros.FirstOrDefault(x => x.ParametroID == "TrackingRecibido").ParametroValor == "1")
                            {


                                var trantok = Log.Utilidades.TrackingTransportista(tbTracking.Text, Log);
                                if (!string.IsNullOrEmpty(trantok))
                                {
                                    if (trantok!=cbTransportista.EditValue?.ToString())
                                    {
                                        cbTransportista.EditValue = trantok;
                                    }
                            

                                }
                            }
                        }
                    }


                }

                // A code of 0 from the start of the handler clears the box for the next scan.
                // Otherwise the scale is read when PesoTracking is "1", and SetEnter is then
                // called with the tracking box.
                if (retcode == 0)
                {
                    tbTracking.Text = "";
                    tbTracking.Focus();
                }
                else
                {
                    // Uses Find rather than FirstOrDefault, so the PesoTracking entry must
                    // likewise exist.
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
