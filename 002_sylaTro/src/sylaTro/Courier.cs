/*
 * Acts as the main MDI window of the courier application: it signs the user in through a login
 * flyout, loads parameter set "1" for that session, and shapes the hamburger menu from app
 * settings and those parameters. Each menu item opens one work screen as an MDI child, guarded by
 * a static Abierto flag on that screen's class, and hands it the shared Acceso session object. The
 * chosen label printer, document printer, camera and scanner are written to the registry and
 * copied into the session. A Windows Forms timer refreshes the daily count of typed packages, and
 * closing the window releases the Fujitsu scanner control and ends the application.
 */
using System;
using System.Data;
using System.Net;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using AxFiScnLib;
using Microsoft.Win32;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using DevExpress.Pdf.Native;
using System.Linq;
using System.Threading;
using System.Configuration;
using DevExpress.XtraBars.Navigation;

namespace sylaTro
{
    public partial class Courier : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        Courier formc;
        

        /// <summary>
        /// Registry.GetValue and Registry.SetValue take a full key path that starts with the root
        /// name, so these constants join the root and subkey with a backslash; SetValue creates the
        /// key if it does not exist yet.
        /// </summary>
        private const string userRoot = "HKEY_CURRENT_USER";
        private const string subkey = "melsaRoPrintEtiqueta";
        private const string keyName = userRoot + "\\" + subkey;

        private const string userRoot1 = "HKEY_CURRENT_USER";
        private const string subkey1 = "melsaRoPrintFact";
        /// <summary>
        /// keyName1, keyName2 and keyNameserie are built from userRoot and subkey, so all of them
        /// equal "HKEY_CURRENT_USER\melsaRoPrintEtiqueta". Every device choice is stored under that
        /// one key, told apart only by value name.
        /// </summary>
        private const string keyName1 = userRoot + "\\" + subkey;

        private const string userRoot2 = "HKEY_CURRENT_USER";
        private const string subkey2 = "melsaRoCam";
        private const string keyName2 = userRoot + "\\" + subkey;
        
        private const string subkeyserie = "AirBoxSerie";
        private const string keyNameserie = userRoot + "\\" + subkey;


        /// <summary>
        /// One scanner control per shell window; Form1 receives this same instance and FormClosed
        /// closes it through tScanner.
        /// </summary>
        public AxFiScnLib.AxFiScn axFiScn1 = new AxFiScnLib.AxFiScn();
        
      

        string PantallaAbierta = "";
        List<Paquetes> lp = new List<Paquetes>();
        Util ur = new Util();
        /// <summary>
        /// Starts as a fresh Acceso and is replaced either by the constructor argument or by the
        /// login flyout's result; every child screen receives whatever object this field holds when
        /// its menu item is clicked.
        /// </summary>
        Acceso Log = new Acceso();
        List<Fotos> lfotos = new List<Fotos>();
        /// <summary>
        /// Filled only after a successful flyout login and read only by the constructor's menu
        /// setup.
        /// </summary>
        List<Parametros> lparametros = new List<Parametros>();
        PreAlerta lPre = new PreAlerta();
        guias guiasc = new guias();
        /// <summary>
        /// Only the constructor that takes an Acceso wires and enables this timer, so a shell built
        /// with the parameterless constructor never refreshes the daily count.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Builds the designer layout only: no login, no timer, no menu setup, and Log stays the
        /// default Acceso.
        /// </summary>
        public Courier()
        {
            InitializeComponent();

            string routeucam = "coRecepcionesTracking";
            
            string dateinicio = DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss");
            
        }
        /// <summary>
        /// Takes an existing session; when it is already logged in, only Cargar runs and the menu
        /// keeps its designer visibility and titles.
        /// </summary>
        public Courier(Acceso Logs)
        {
            InitializeComponent();
            string dateinicio = DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss");
           
                timer1.Enabled = true;
                // 540000 ms is 9 minutes, so the first refresh of the typed-package count appears
                // 9 minutes after construction, not at startup.
                timer1.Interval = 540000;
                timer1.Tick += new EventHandler(Timer1_Tick);
            // Shows the assembly's product version in the Version group of the menu.
            lVersion.Text = base.ProductVersion;
            Log = Logs;
            if (Log.Logueado != true)
            {
               usLogin f = new usLogin(this);
                // The flyout shows usLogin over this form, and the session is read back from
                // f.LogL after it returns; if that session is not logged in, nothing further is
                // set up.
                DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, f);
                Log = f.LogL;

                if (Log.Logueado == true)
                {

                    // All menu rules below look parameters up in this list by ParametroID.
                    lparametros = Log.Utilidades.GetParametros("1", Log);
                    Cargar();

                    // Only the presence of the OCR key matters; its value is never read.
                    if (System.Configuration.ConfigurationSettings.AppSettings["OCR"] != null)
                    {
                        accordionControlElement32.Visible = true;
                    }
                    else
                    {
                        accordionControlElement32.Visible = false;
                    }
                        // Unlike OCR, CFS is read through ToString, so the setting must exist in
                        // the configuration; with CFS "1" the tracking, typing, pouch, shipment,
                        // tracing, NO ID and Returns items are hidden and none of the parameter
                        // rules below run.
                        if (System.Configuration.ConfigurationSettings.AppSettings["CFS"].ToString() == "1")
                    {
                        accordionControlElement8.Visible = false;
                        accordionControlElement2.Visible = false;
                        accordionControlElement3.Visible = false;
                        accordionControlElement4.Visible = false;
                        accordionControlElement5.Visible = false;
                        accordionControlElement6.Visible = false;
                        accordionControlElement20.Visible = false;
                       
                    }
                    else
                    {

                         // This rule is inverted compared with Returns: a WareHouse parameter
                         // present hides the WAREHOUSE item, and its absence shows it.
                         if(lparametros.FirstOrDefault(x=> x.ParametroID == "WareHouse") != null)
                        {
                            accordionControlElement28.Visible = false;
                        }
                        else
                        {
                            accordionControlElement28.Visible = true;
                        }



                        // A Returns parameter present, whatever its value, shows both Returns and
                        // CAJAS / BOXES; absent hides both.
                        if (lparametros.FirstOrDefault(x => x.ParametroID == "Returns") != null)
                        {
                            accordionControlElement20.Visible = true;
                            accordionControlElement21.Visible = true;
                        }
                        else
                        {
                            accordionControlElement20.Visible = false;
                            accordionControlElement21.Visible = false;
                        }
                        // FirstOrDefault followed by ParametroValor requires
                        // CambiarTituloDigitacion, ProcesoDigitacion, CambiarTituloValija and
                        // CambiarTituloSalidaEmbarque to be in the list; a non-empty value becomes
                        // the item's caption.
                        if (lparametros.FirstOrDefault(x => x.ParametroID == "CambiarTituloDigitacion").ParametroValor != "")
                        {
                            accordionControlElement2.Text = lparametros.FirstOrDefault(x => x.ParametroID == "CambiarTituloDigitacion").ParametroValor;
                        }
                        else
                        {
                            accordionControlElement2.Text = "DIGITACION";
                            // This hide does not last: the ProcesoDigitacion check just below runs
                            // afterwards and alone decides the final visibility of
                            // accordionControlElement26.
                            accordionControlElement26.Visible = false;
                        }
                       

                        // Only the exact value "0" hides the second typing item; any other value,
                        // including an empty one, shows it.
                        if (lparametros.FirstOrDefault(x => x.ParametroID == "ProcesoDigitacion").ParametroValor == "0")
                        {
                            accordionControlElement26.Visible = false;
                        }
                        else
                        {
                            accordionControlElement26.Visible = true;
                        }

                        if (lparametros.FirstOrDefault(x => x.ParametroID == "CambiarTituloValija").ParametroValor != "")
                        {
                            accordionControlElement3.Text = lparametros.FirstOrDefault(x => x.ParametroID == "CambiarTituloValija").ParametroValor;
                        }
                        else
                        {
                            // The fallback captions here differ from the designer's, so a blank
                            // parameter yields "VALIJA" rather than "VALIJAS" and "SALIDA
                            // EMBARQUE" rather than "SALIDA DE EMBARQUE".
                            accordionControlElement3.Text = "VALIJA";
                        }

                        if (lparametros.FirstOrDefault(x => x.ParametroID == "CambiarTituloSalidaEmbarque").ParametroValor != "")
                        {
                            accordionControlElement4.Text = lparametros.FirstOrDefault(x => x.ParametroID == "CambiarTituloSalidaEmbarque").ParametroValor;
                        }
                        else
                        {
                            accordionControlElement4.Text = "SALIDA EMBARQUE";
                        }
                    }
                   
                }
            }
            else
            {
                Cargar();
            }
            
        }


        /// <summary>
        /// Runs on the UI thread, so it may set the caption directly; with a count of 12 the
        /// Estadisticas entry reads "Digitados al Dia :12 Paquetes ", and the count is also kept as
        /// a string in Log.Digitado.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            Log.Digitado = Log.Utilidades.GetPaquetesPorUsuario(Log.usuarioID, Log).ToString();
            accordionControlElement17.Text = "Digitados al Dia :" + Log.Digitado + " Paquetes ";
        }

        private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }
        /// <summary>
        /// Makes sure the configured fb_rootD folder exists, then downloads filepathD to filepath
        /// and returns filepath unchanged; the folder created is always fb_rootD, whatever
        /// directory filepath names.
        /// </summary>
        public string  download(string filepathD,string filepath)
        {
            WebClient wc = new WebClient();
            if (!Directory.Exists(ConfigurationSettings.AppSettings["fb_rootD"].ToString()))
            {
                Directory.CreateDirectory(ConfigurationSettings.AppSettings["fb_rootD"].ToString());
            }



            // DownloadFile blocks the calling thread until the file is written, and any failure
            // propagates to the caller because nothing here catches it.
            wc.DownloadFile(filepathD, filepath);
            return filepath;
        }


        
        private void cargarclientes(dbmysql db)
        {
            
            
        }
      
        
      

        /// <summary>
        /// Walks every Motorola scanner the SNAPI manager reports and sets each one to the same USB
        /// host mode and attribute.
        /// </summary>
        private static void ConnectScanners()
        {
            foreach (Motorola.Snapi.IMotorolaBarcodeScanner scanner in Motorola.Snapi.BarcodeScannerManager.Instance.GetDevices())
            {
              

                scanner.SetHostMode("XUA-45001-9", false, true);
                // After the first request, the host mode the device reports is compared with the
                // requested one, and the request is sent a second time when they differ.
                if (scanner.Info.UsbHostMode != "XUA-45001-9")
                {
                    scanner.SetHostMode("XUA-45001-9", false, true);
                }
                scanner.Actions.SetAttribute(0x8a, 'B', 0);
               
            }
        }

        private void Courier_Load(object sender, EventArgs e)
        {
        }

        private void digitacionToolStripMenuItem_Click(object sender, EventArgs e)
        {

            
        }

        private void valijasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            



        }

        /// <summary>
        /// Every menu handler below follows this pattern: if the screen's static Abierto flag is
        /// false, a wait form is shown, the screen is created with the session, parented to this
        /// MDI container, shown, and the wait form hidden; otherwise the user is told to close the
        /// open screen first.
        /// </summary>
        private void accordionControlElement2_Click(object sender, EventArgs e)
        {
            
            if (Form1.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                // Form1 is the only child screen that also receives the shell's scanner control.
                Form1 f = new Form1(Log,axFiScn1);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

        private void accordionControlElement3_Click(object sender, EventArgs e)
        {
          

         

            if (coEmpaque.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                coEmpaque f = new coEmpaque(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

        private void accordionControlElement4_Click(object sender, EventArgs e)
        {
            
            if (coEmbarque.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                coEmbarque f = new coEmbarque(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

        private void accordionControlElement7_Click(object sender, EventArgs e)
        {
            if (Receiving.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                Receiving f = new Receiving(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

        /// <summary>
        /// The RECIBIR TRACKING item in the Menu group opens the same Receiving screen as
        /// accordionControlElement7.
        /// </summary>
        private void accordionControlElement8_Click(object sender, EventArgs e)
        {
            if (Receiving.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                Receiving f = new Receiving(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

        /// <summary>
        /// Copies the chosen label printer into the session and stores it as value
        /// melsaRoPrintEtiqueta under keyName, so it survives restarts.
        /// </summary>
        private void cbPrintName_SelectedIndexChanged(object sender, EventArgs e)
        {
            Log.cbPrintName = cbPrintName.Text;
            // GetValue returns "No Selecionado" when the value name is absent; the read happens
            // before the new choice is written.
            string keyvaxl = (string)Microsoft.Win32.Registry.GetValue(keyName, subkey, "No Selecionado");
            Microsoft.Win32.Registry.SetValue(keyName, subkey, Log.cbPrintName);

        }

        /// <summary>
        /// The document printer is stored as value melsaRoPrintFact, next to the label-printer
        /// value, and copied into Log.cbPrintNameFact.
        /// </summary>
        private void cbPrintNameFact_SelectedIndexChanged(object sender, EventArgs e)
        {
            string keyvax5 = (string)Microsoft.Win32.Registry.GetValue(keyName1, subkey1, "No Selecionado");
            Log.cbPrintNameFact = cbPrintNameFact.Text;
            Microsoft.Win32.Registry.SetValue(keyName1, subkey1, Log.cbPrintNameFact);
        }

        private void accordionControlElement5_Click(object sender, EventArgs e)
        {
            if (Rastreo.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                Rastreo f = new Rastreo(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

     

        /// <summary>
        /// Closing the shell exits the whole application, so every child screen and any other open
        /// form are closed with it.
        /// </summary>
        private void Courier_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The scanner control is closed first, with the form's window handle passed as an int, and
        /// only then does the application exit.
        /// </summary>
        private void Courier_FormClosed(object sender, FormClosedEventArgs e)
        {
            tScanner.CloseScanner(axFiScn1, Handle.ToInt32());

            Application.Exit();
        }

        private void accordionControlElement18_Click(object sender, EventArgs e)
        {

        }

        private void accordionControlElement19_Click(object sender, EventArgs e)
        {

        }

        private void accordionControlElement13_Click(object sender, EventArgs e)
        {

        }

        private void cbCam_SelectedIndexChanged(object sender, EventArgs e)
        {
            string keyvax5 = (string)Microsoft.Win32.Registry.GetValue(keyName, subkey2, "No Selecionado");
            Log.cbCam = cbCam.Text;
            // Stored as value melsaRoCam under keyName, next to the label-printer value.
            Microsoft.Win32.Registry.SetValue(keyName, subkey2, Log.cbCam);
            

        }

        /// <summary>
        /// Wired to cbScan in the designer; the scanner choice is stored as value melsaRoScan under
        /// keyName and copied into Log.cbScaner.
        /// </summary>
        private void cbScaner_SelectedIndexChanged(object sender, EventArgs e)
        {
            string keyvax5 = (string)Microsoft.Win32.Registry.GetValue(keyName, "melsaRoScan", "No Selecionado");
            Log.cbScaner = cbScan.Text;
            Microsoft.Win32.Registry.SetValue(keyName, "melsaRoScan", Log.cbScaner);


        }

        private void accordionControlElement6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the returns screen; the item is only visible when the Returns rule in the
        /// constructor showed it.
        /// </summary>
        private void accordionControlElement20_Click(object sender, EventArgs e)
        {
            if (returns.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                returns f = new returns(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

        private void accordionControlElement21_Click(object sender, EventArgs e)
        {
            
            if (coCajas.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                coCajas f = new coCajas(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

        /// <summary>
        /// Not the handler the timer uses: the constructor wires Timer1_Tick, spelled with a
        /// capital T.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Repeats the login flyout and replaces the session; on success it reloads through Cargar
        /// but refreshes only the Returns and CAJAS / BOXES visibility, leaving lparametros and
        /// every other menu rule as the constructor set them.
        /// </summary>
        private void accordionControlElement22_Click(object sender, EventArgs e)
        {
           
                usLogin f = new usLogin(this);
                DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(this, f);
                Log = f.LogL;
                if (Log.Logueado == true)
                {
                    Cargar();

                    // Unlike the constructor, this check asks Utilidades for the Returns value for
                    // the session's CompaniaID and treats an empty string as absent.
                    if (Log.Utilidades.ParametroValor(Log.CompaniaID, "Returns") != "")
                    {
                        accordionControlElement20.Visible = true;
                        accordionControlElement21.Visible = true;


                    }
                    else
                    {
                        accordionControlElement20.Visible = false;
                        accordionControlElement21.Visible = false;
                    }

                }



            
        }

        private void ribbonStatusBar1_Click(object sender, EventArgs e)
        {

        }

        private void barStaticItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void toggleSwitch1_Toggled(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Second typing screen, shown or hidden by the ProcesoDigitacion parameter.
        /// </summary>
        private void accordionControlElement26_Click(object sender, EventArgs e)
        {
            if (dxDigitacion.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                dxDigitacion f = new dxDigitacion(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

        private void accordionControlElement27_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Visible only when no WareHouse parameter exists and CFS is not "1".
        /// </summary>
        private void accordionControlElement28_Click(object sender, EventArgs e)
        {
            
            if (dxWarehouse.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                dxWarehouse f = new dxWarehouse(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

        private void accordionControlElement29_Click(object sender, EventArgs e)
        {


            if (coUbicacion.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                coUbicacion f = new coUbicacion(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

        /// <summary>
        /// Visible only when the OCR key exists in app settings.
        /// </summary>
        private void accordionControlElement32_Click(object sender, EventArgs e)
        {
            if (ralteniaOcrReciving.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                ralteniaOcrReciving f = new ralteniaOcrReciving(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

        private void accordionControlElement33_Click(object sender, EventArgs e)
        {
           
            if (PCM.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                PCM f = new PCM(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }

        /// <summary>
        /// Opens the content update screen under the same single-instance guard as the other items.
        /// </summary>
        private void accordionControlElement34_Click(object sender, EventArgs e)
        {
            if (UpdateContenido.Abierto == false)
            {
                WaitForm1 fh = new WaitForm1();
                fh.Show();
                UpdateContenido f = new UpdateContenido(Log);
                f.MdiParent = this;
                f.Show();
                fh.Hide();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("debe Cerrar la Pantalla");
            }
        }
    }
}
