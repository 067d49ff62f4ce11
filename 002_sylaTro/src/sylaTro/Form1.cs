/*
 * Package-reception form code that logs the user in if needed, loads the screen's data, and locks
 * or unlocks entry controls from company parameters. The constructor either uses the Acceso it is
 * given or, if that is not logged in, shows a login flyout and adopts the Acceso it returns. Only
 * when a logged-in Acceso is in hand does it call Cargar and show the next "GV" number in the
 * status bar. Parameter values come from lparametros through PL and are cached per company by PV,
 * while GetPoliticas turns specific parameters into ReadOnly flags on the route, service, weight
 * and client controls. The static Abierto flag is set once loading succeeds and cleared when the
 * form closes.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSpreadsheet.Model;
using ralteniaOcrReciving;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors.Repository;
using Crystal;
using System.Net.Http;
using Azure.AI.FormRecognizer.DocumentAnalysis;
using Azure;
using DevExpress.XtraReports.Parameters;
using Twilio.Jwt.Client;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using ralteniaPaquetes;

using OneSignalApi.Api;
using SdkApi;
using SdkApi.Desktop;
using Microsoft.Reporting.WinForms;
using DevExpress.XtraBars;
using System.Web;
using static System.Net.WebRequestMethods;
using Newtonsoft.Json.Linq;
using RestSharp;
using DevExpress.XtraPrinting.Barcode;
using Twilio.TwiML.Fax;
using Azure.Core;
using DevExpress.XtraPrintingLinks;
using static System.Net.Mime.MediaTypeNames;
using System.Media;
using DevExpress.XtraGrid.Columns;
using System.Resources;
using HidLibrary;
using Microsoft.CognitiveServices.Speech;
using Microsoft.CognitiveServices.Speech.Audio;

using VozNotificacion;

using static System.Windows.Forms.VisualStyles.VisualStyleElement;

using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraSpreadsheet.Import.Xls;
using Font = System.Drawing.Font;
using DevExpress.XtraReports.Serialization;
using System.Reflection;

using PDFtoZPL; 


namespace sylaTro
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        public string _azureEndpoint { get; set; }
        public string _azureKey { get; set; }
        /// <summary>
        /// Form Recognizer client for document analysis; nothing in the code shown here assigns or
        /// uses it.
        /// </summary>
        private DocumentAnalysisClient _documentClient;
        Courier formc;
        private const string TokenID = "YOUR_TOKEN_ID";
        public string fb_WebCR { get; set; }
        public bool OCR { get; set; }
        public string pathurprealerta { get; set; }
        public string sello { get; set; }
        public string ShoplineApiUrl1 { get; set; }
        public string ShoplineApiUrl { get; set; }
        public ContenedoresD sellos { get; set; }
        /// <summary>
        /// Client ID and name pairs filled once in the constructor by GetClientes, before the login
        /// step runs.
        /// </summary>
        private List<global::ralteniaOcrReciving.clientes> lclientes { get; set; }
        public bool trackingleido { get; set; }

        /// <summary>
        /// Static, so one value is shared by every Form1 instance. The constructor sets it to true
        /// only on a path that has also run Cargar, and Form1_FormClosed sets it back to false.
        /// </summary>
        public static bool Abierto { get; set; }

        private DevExpress.XtraEditors.Camera.CameraControl cameraControl1 = new DevExpress.XtraEditors.Camera.CameraControl();
        /// <summary>
        /// Parameter values already resolved by PV, keyed by company ID plus parameter ID. Entries
        /// are only ever added, never removed or refreshed, so they last for the life of the form.
        /// </summary>
        readonly Dictionary<string, string> _paramCache = new Dictionary<string, string>();
        /// <summary>
        /// Guards every read and write of _paramCache so PV can be called from more than one
        /// thread.
        /// </summary>
        readonly object _paramLock = new object();
        public string fb_UserID { get; set; }
        public bool Editando { get; set; }
        public bool guardo { get; set; }

        public bool categoriaselect { get; set; }
        public string guiaPrealeta { get; set; }
        /// <summary>
        /// The constructor replaces this instance with a new printSoapClient right after
        /// InitializeComponent.
        /// </summary>
        private sylaTro.wsPrint.printSoapClient printweb = new wsPrint.printSoapClient();
        public string fb_UserPass { get; set; }
        public string fb_UserDB { get; set; }
        private List<string> PaquetesDel { get; set; } = new List<string>();
        public bool Cajas { get; set; }
        public bool pesoleido { get; set; }
        public bool estrackingtProcesado { get; set; }
        public bool sincontenidoss { get; set; }
        public bool Etiqueta { get; set; }
        public string SuplidorNombre { get; set; }
        public bool UsarMedidas { get; set; }
        public int Paq { get; set; }
        DataSet dsContenido = new DataSet();
        List<Paquetes> lp = new List<Paquetes>();

        List<FOBAccion> lFobaction = new List<FOBAccion>();


        AlertaDigitados alertaDigitados = new AlertaDigitados();
        Util ur = new Util();
        /// <summary>
        /// Starts as a blank Acceso; the constructor swaps it for the caller's Acceso or for the
        /// one returned by the login flyout.
        /// </summary>
        Acceso Log = new Acceso();
        string paqueteNo = "";
        public string guias { get; set; }
        List<Fotos> lfotos = new List<Fotos>();
        string ObjetoID = "ConsultaPaq.aspx";

        public string TransaccionID { get; set; }

        List<Parametros> lparametros = new List<Parametros>();
        List<coGuiasProductos> lGuiasProductos = new List<coGuiasProductos>();
        PreAlerta lPre = new PreAlerta();
        Avatares avatares = new Avatares();
        TrackingApilis trackingapilis = new TrackingApilis();
        guias guiasc = new guias();
        DataSet dtGuiasOld = new DataSet();
        DataSet dtGuiasPaqOld = new DataSet();
        /// <summary>
        /// Holds the scanner control handed to the constructor; it stays null until the constructor
        /// assigns it.
        /// </summary>
        AxFiScnLib.AxFiScn axFiScn1 = null;
        string Etiquetas = "";
        string IDADJunto="";
        string Objeto = "Recepcion";
        DataSet ds = new DataSet();
        List<Sonidos> lSonidos = new List<Sonidos>();

        /// <summary>
        /// Designer-managed container for components that need disposing with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ButtonEdit bClienteNombre;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit bCliente;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ButtonEdit bSuplidor;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit ckFactura;
        private DevExpress.XtraEditors.SpinEdit seFOB;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SpinEdit seVol;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.SpinEdit seLargo;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.SpinEdit seAlto;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.SpinEdit seAncho;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SpinEdit sePiezas;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit tbTracking;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton17;
        private DevExpress.XtraEditors.SimpleButton simpleButton18;
        private DevExpress.XtraEditors.SimpleButton simpleButton19;
        private DevExpress.XtraEditors.SimpleButton simpleButton20;
        private DevExpress.XtraEditors.SimpleButton simpleButton21;
        private DevExpress.XtraEditors.SimpleButton simpleButton22;
        private DevExpress.XtraEditors.SimpleButton simpleButton23;
        private DevExpress.XtraEditors.SimpleButton simpleButton24;
        private DevExpress.XtraEditors.SimpleButton simpleButton25;
        private DevExpress.XtraEditors.SimpleButton simpleButton26;
        private DevExpress.XtraEditors.SimpleButton simpleButton12;
        private DevExpress.XtraEditors.SimpleButton simpleButton13;
        private DevExpress.XtraEditors.SimpleButton simpleButton14;
        private DevExpress.XtraEditors.SimpleButton simpleButton15;
        private DevExpress.XtraEditors.SimpleButton simpleButton16;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.SimpleButton simpleButton11;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LookUpEdit cbEnvases;
        private DevExpress.XtraEditors.LookUpEdit cbRutas;
        private DevExpress.XtraEditors.LookUpEdit cbServicios;
        private DevExpress.XtraEditors.LookUpEdit cbTransportista;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.SpinEdit seCanM;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraEditors.LabelControl lidguia;
        private DevExpress.XtraEditors.LabelControl lidguiaPaquetes;
        private DevExpress.XtraEditors.CheckEdit ckREtener;
        private DevExpress.XtraEditors.LookUpEdit cbRazon;
        private DevExpress.XtraEditors.CheckEdit ckFijar;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement6;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lError;
        private DevExpress.XtraEditors.CheckEdit ckTransportista;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.CheckEdit ckEnvases;
        private DevExpress.XtraEditors.CheckEdit ckTracking;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraEditors.CheckEdit ckfacturagenerica;
        private DevExpress.XtraEditors.CheckEdit ckSemejantes;
        private DevExpress.XtraEditors.CheckEdit ceSeguro;
        private DevExpress.XtraEditors.CheckEdit cePRePago;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraEditors.CheckEdit ceDescripcion;
        private DevExpress.XtraBars.BarButtonItem Btwhr;
        private DevExpress.XtraEditors.TextEdit tbPaqReferencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.TextEdit tbInoviceNumero;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.Data.UnboundSource unboundSource1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit tbtrackingGrid;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.SpinEdit seSemejantes;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem editarToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem desconsolidarWRToolStripMenuItem;
        private DevExpress.XtraEditors.CheckEdit ckPeso;
        private System.Windows.Forms.ToolStripMenuItem eliminarToolStripMenuItem;
        private DevExpress.XtraEditors.LabelControl lArancel;
        private DevExpress.XtraEditors.LookUpEdit lbArancel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraEditors.CheckEdit ceFijarCategoria;
        private DevExpress.XtraEditors.SimpleButton sbEditarCliente;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.TextEdit tbTracking2;
        private DevExpress.XtraEditors.CheckEdit ckstackable;
        private DevExpress.XtraEditors.CheckEdit ckfijarTracking;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.ToolbarForm.ToolbarFormManager toolbarFormManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.CheckEdit ckCantMuli;
        private DevExpress.XtraEditors.CheckEdit ckImprimirAgregar;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbCategoria;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
        private DevExpress.XtraEditors.CheckEdit ckPiezas;
        private DevExpress.XtraEditors.LabelControl lCategoria;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit tbSED;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraEditors.SpinEdit seFobs;
        private DevExpress.XtraEditors.TextEdit sePeso;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.TextBox teDescripcion;
        private DevExpress.XtraEditors.LookUpEdit cbContenido;
        private System.Windows.Forms.TextBox tbContenidoID;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraEditors.LabelControl lpaisID;
        private DevExpress.XtraEditors.LabelControl lPaisNC;
        private DevExpress.XtraEditors.LabelControl lscan;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private System.Windows.Forms.TextBox bSuplidorNombre;
        private DevExpress.XtraEditors.SimpleButton simpleButton27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraEditors.CheckEdit ckDireccionIncorrecto;
        private DevExpress.XtraEditors.LabelControl lguias;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.TextEdit tbEmpaque;
        private DevExpress.XtraEditors.CheckEdit ckCam;
        private DevExpress.XtraEditors.CheckEdit ckWHR;
        private DevExpress.XtraEditors.SimpleButton simpleButton28;
        private DevExpress.XtraEditors.CheckEdit ceProcesado;
        private DevExpress.XtraEditors.CheckEdit ceFijarFOB;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SpinEdit seManejo;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.CheckEdit ckClienteFijar;
        private DevExpress.XtraEditors.Camera.CameraControl cameraControl2;

        /// <summary>
        /// Set to an empty list in the constructor.
        /// </summary>
        private List<Receiving.al_Token> listado { get; set; }

        /// <summary>
        /// Runs after the form has closed, clearing the screen name on the shared Acceso and
        /// marking the form as no longer open through the static flag.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Log.Pantalla = "";
            Abierto = false;
        }
        /// <summary>
        /// Returns a parameter value, looking it up through PL only on the first request per
        /// company and parameter, then serving it from _paramCache. A blank or whitespace ID
        /// returns "" without touching the cache.
        /// </summary>
        private string PV(string parametroId)
        {
            if (string.IsNullOrWhiteSpace(parametroId)) return "";
            // The key joins company and parameter, so if CompaniaID were "7" and the ID
            // "CambiarRuta", the key would be "7_CambiarRuta". The same parameter for different
            // companies gets separate entries.
            var key = Log.CompaniaID + "_" + parametroId;

            // 1) cache
            lock (_paramLock)
            {
                // The lock is released before PL runs, so the slow path never holds it.
                if (_paramCache.TryGetValue(key, out var v)) return v;
            }

            // 2) consulta 1 vez
            string val = "";
            // Any exception from PL is swallowed and "" is used instead. That "" is then cached
            // like any other value, so the lookup is not retried later.
            try { val = PL(parametroId) ?? ""; } catch { val = ""; }

            // 3) guarda
            lock (_paramLock)
            {
                // Two threads can both miss the cache and both reach this point. Checking again
                // inside the lock keeps the first stored value and stops Dictionary.Add from
                // throwing on the duplicate key.
                if (!_paramCache.ContainsKey(key)) _paramCache.Add(key, val);
            }
            return val;
        }
        /// <summary>
        /// Looks a parameter up directly in lparametros with no caching. It returns "" when the
        /// list is null or the ID is blank, and the literal text "null" when no entry matches or
        /// the matching entry's value is null.
        /// </summary>
        private string PL(string parametroId)
        {
            if (lparametros == null || string.IsNullOrWhiteSpace(parametroId)) return "";
            // The match is exact and case-sensitive. If several entries share the ID, the first
            // one wins.
            var p = lparametros.FirstOrDefault(x => x.ParametroID == parametroId);
            return p?.ParametroValor ?? "null";
        }
        /// <summary>
        /// Builds the form, gets a logged-in Acceso either from the caller or from the login
        /// flyout, and loads data only once login has succeeded. The unbound-source handlers and
        /// the four fb_ settings are set up on every path, whether or not login worked.
        /// </summary>
        public Form1(Acceso Logs, AxFiScnLib.AxFiScn axFiScn)
        {
            // Stored before InitializeComponent, so the scanner is already available while the
            // designer code runs.
            axFiScn1 = axFiScn;
            InitializeComponent();
            printweb = new sylaTro.wsPrint.printSoapClient();
            // This runs while Log still holds the field's initial Acceso, because the constructor
            // argument is only assigned a few lines later.
            this.lclientes = GetClientes();
            this.listado = new List<Receiving.al_Token>();
            barStaticItem1.Caption = string.Empty;
            Log = Logs;
            // When the caller's session is not logged in, login is done here in a flyout. If that
            // also fails, the form is still built but Cargar is never called and Abierto stays
            // unchanged.
            if (!Log.Logueado)
            {
                
                // formc is passed as it stands; nothing in the code shown assigns it.
                usLogin fl = new usLogin(formc);
                // FlyoutDialog.Show is modal, so the next line reads fl.LogL only after the flyout
                // has closed.
                DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, fl);
                // From here on the form uses the Acceso produced by the login control and ignores
                // the one passed in.
                Log = fl.LogL;
                // Only a successful login loads the form and requests the "GV" number. Abierto is
                // set before Cargar here, while the other branch sets it afterwards.
                if (Log.Logueado)
                {
                    Abierto = true;
                    Cargar();
                    // Asks Log.Utilidades for the next number in the "GV" series for this company
                    // and office. The string it returns is shown as-is in barStaticItem3.
                    var gv = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "GV",false);
                    barStaticItem3.Caption = gv;
                }
            }
            else
            {
                // The caller's Acceso is already logged in, so data loads straight away without a
                // login prompt.
                Cargar();
                var gv = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "GV",false);
                Abierto = true;
                barStaticItem3.Caption = gv;
            }
            
            // The handlers are attached after Cargar, so they do not fire for any data that Cargar
            // pushes through unboundSource1.
            this.unboundSource1.ValueNeeded += unboundSource1_ValueNeeded;
            this.unboundSource1.ValuePushed += unboundSource1_ValuePushed;
            // Each of the four fb_ settings is read from the appSettings section and passed
            // through Util.Descriptar together with the current Log. A missing key gives null to
            // Descriptar.
            fb_WebCR = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_WebCR"]);
            fb_UserID = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserID"]);
            fb_UserPass = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserPass"]);
            fb_UserDB = Util.Descriptar(Log, System.Configuration.ConfigurationSettings.AppSettings["fb_UserDB"]);
        }
        /// <summary>
        /// Runs one SQL query through Log.Utilidades and copies each row's first two columns into a
        /// clientes item. It returns an empty list when the query yields no table or no rows.
        /// </summary>
        public List<global::ralteniaOcrReciving.clientes> GetClientes()
        {
            List<global::ralteniaOcrReciving.clientes> listado = new List<global::ralteniaOcrReciving.clientes>();
            // Keeps only client IDs longer than four characters that SQL Server's ISNUMERIC does
            // not accept as numeric. For example, "12345" is excluded as numeric and "AB1" is
            // excluded as too short. WITH (NOLOCK) reads without taking shared locks, so
            // uncommitted rows can show up. DISTINCT removes repeated ID and name pairs.
            string sql = "select distinct  ClienteID,ClienteNombre From clientes with(nolock) where Len(clienteID)>4 and ISNUMERIC(clienteID)=0  ";
            DataSet dts = new DataSet();
            // The empty DataSet created on the line above is thrown away and replaced by the
            // DataSet this call returns.
            dts = Log.Utilidades.ExecSqlDirect(Log.Utilidades.TokenID, "V", sql, "01");
            // A DataSet with no tables, or a first table with no rows, leaves the list empty
            // instead of throwing.
            if (dts.Tables.Count > 0)
            {
                if (dts.Tables[0].Rows.Count > 0)
                {
                    for (int a = 0; a < dts.Tables[0].Rows.Count; a++)
                    {
                        global::ralteniaOcrReciving.clientes item = new global::ralteniaOcrReciving.clientes();
                        // Columns are read by position (0 for the ID, 1 for the name), so changing
                        // the order of the SELECT list swaps the fields. A DBNull value becomes ""
                        // through ToString.
                        item.ID = dts.Tables[0].Rows[a][0].ToString();
                        item.Nombre = dts.Tables[0].Rows[a][1].ToString();

                        listado.Add(item);
                    }
                }
            }
            // Never returns null, though the list may be empty.
            return listado;
        }
        /// <summary>
        /// Applies four parameters as ReadOnly flags on entry controls. A value of exactly "0"
        /// leaves the control editable, and any other value, including "", "1" or "null", locks it.
        /// For example, CambiarRuta with value "1" makes cbRutas read-only.
        /// </summary>
        private void GetPoliticas(List<Parametros> lparametros)
        {
            // Parameters with other IDs are ignored. If an ID appears more than once, the last
            // occurrence decides the control's state because each one overwrites the previous.
            foreach (Parametros item in lparametros)
            {
                if (item.ParametroID == "CambiarRuta")
                {
                    // When called from a worker thread, Invoke runs the assignment synchronously
                    // on the control's UI thread, because WinForms controls may only be changed
                    // from the thread that created them. On the UI thread the value is set
                    // directly.
                    if (cbRutas.InvokeRequired)
                    {
                        cbRutas.Invoke(new MethodInvoker(() =>
                        {
                            // item is read inside the lambda, but Invoke waits for it to finish,
                            // so the value used is always the current loop item.
                            cbRutas.ReadOnly = item.ParametroValor == "0" ? false : true;
                        }));
                    }
                    else
                    {
                        cbRutas.ReadOnly = item.ParametroValor == "0" ? false : true;
                    }
                }
                if (item.ParametroID == "DigitacionFijarPeso")
                {
                    if (ckPeso.InvokeRequired)
                    {
                        ckPeso.Invoke(new MethodInvoker(() =>
                        {
                            ckPeso.ReadOnly = item.ParametroValor == "0" ? false : true;
                        }));
                    }
                    else
                    {
                        ckPeso.ReadOnly = item.ParametroValor == "0" ? false : true;
                    }
                }
                // The else-if below belongs only to this DigitacionFijarcliente test. Because the
                // IDs are different strings, a CambiarServicio entry fails this test and still
                // reaches its branch.
                if (item.ParametroID == "DigitacionFijarcliente")
                {
                    if (ckClienteFijar.InvokeRequired)
                    {
                        ckClienteFijar.Invoke(new MethodInvoker(() =>
                        {
                            ckClienteFijar.ReadOnly = item.ParametroValor == "0" ? false : true;
                        }));
                    }
                    else
                    {
                        ckClienteFijar.ReadOnly = item.ParametroValor == "0" ? false : true;
                    }
                }
                else if (item.ParametroID == "CambiarServicio")
                {
                    // Same pattern for the service lookup: "0" keeps it editable and any other
                    // value locks it.
                    if (cbServicios.InvokeRequired)
                    {
                        cbServicios.Invoke(new MethodInvoker(() =>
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
    }
}
