/*
 * Shows a live camera feed, lets the user take JPEG snapshots, and hands the collected photo
 * records back to the form that opened it. A constructor stores the data-access object and the
 * owner form, then Cargar picks and starts a camera. Each "Tomar Foto" click saves a snapshot to
 * the configured folder and appends a Fotos record to ffotos. The Guardar button, the F3 key and
 * the 'r' key all go through ReturnFotos. ReturnFotos stops the camera, hides the control and
 * passes ffotos to the owner's ChargarFotos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Camera;

namespace sylaTro
{
    public class WebCamControl : DevExpress.XtraEditors.XtraUserControl
    {
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private DevExpress.XtraEditors.Camera.CameraControl cameraControl1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private Acceso ut = new Acceso();
        /// <summary>
        /// Owner form. ReturnFotos casts it back to returns or Form1 by its Name, so it has to be
        /// one of those two types.
        /// </summary>
        private System.Windows.Forms.Form f = new System.Windows.Forms.Form();

        /// <summary>
        /// Photos taken since this control was created. This class only appends to the list and
        /// hands it over whole to the owner.
        /// </summary>
        public System.Collections.Generic.List<Fotos> ffotos = new System.Collections.Generic.List<Fotos>();

        private System.ComponentModel.IContainer components = null;


        public WebCamControl(Acceso uts,Form1 fs)
        {
            InitializeComponent();
            ut = uts;
            f = fs;
             Cargar(ut, fs);

        }
        public WebCamControl(Acceso uts, returns fs)
        {
            InitializeComponent();
            ut = uts;
            f = fs;
            Cargar(ut, fs);

        }

        /// <summary>
        /// Rebinds the owner and settings, then switches to the first device whose name contains
        /// ut.cbCam as a substring. The current stream is stopped first so that only one runs. Any
        /// exception during selection or start is swallowed, which leaves the control without a
        /// feed instead of raising an error.
        /// </summary>
        public void Cargar(Acceso t, Form1 F)
        {
            f = F;
            ut = t;
            this.Focus();
            try
            {
                cameraControl1.Stop();
                var videoInfo = CameraControl.GetDevices().Find(x => x.Name.Contains(ut.cbCam));
                var cam = CameraControl.GetDevice(videoInfo);
                cameraControl1.Device = cam;
                cameraControl1.Start(cam);

            }
            catch { }
            
        }
        /// <summary>
        /// Same camera selection as the Form1 overload, but for a returns owner.
        /// </summary>
        public void Cargar(Acceso t, returns F)
        {
            f = F;
            ut = t;
            this.Focus();
            try
            {
                cameraControl1.Stop();
                var videoInfo = CameraControl.GetDevices().Find(x => x.Name.Contains(ut.cbCam));
                var cam = CameraControl.GetDevice(videoInfo);
                cameraControl1.Device = cam;
                cameraControl1.Start(cam);
            }
            catch { }

        }

        private void WebCamControl_Leave(object sender, EventArgs e)
        {

        }

        private void WebCamControl_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F3)
            {
                ReturnFotos(ffotos);
            }
        }

        public void ReturnFotos(List<Fotos> c)
        {
            cameraControl1.Stop();
            cameraControl1.Device = null;
            this.Hide();
            this.Visible = false;
            // Sends Escape to the active window after the control is hidden and before the photos
            // are handed over.
            System.Windows.Forms.SendKeys.SendWait("{ESC}");
            // Chooses the owner type by form Name. For example, a form named "returnsForm" is
            // treated as returns and any other name as Form1. A form of neither type makes the
            // cast throw InvalidCastException.
            if(f.Name.Contains("returns"))
            {
                ((returns)f).ChargarFotos(ffotos);
            }
            else
            {
                ((Form1)f).ChargarFotos(ffotos);
            }
            
        }

        private void WebCamControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only a lowercase 'r' matches, so 'R' typed with Shift or Caps Lock does not.
            if (e.KeyChar == 'r')
            {
                ReturnFotos(ffotos);
            }
        }

        public void Detener()
        {
            cameraControl1.Stop();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.cameraControl1.Stop();

            ReturnFotos(ffotos);
        }

        private string TakeSnapshot()
        {
            string imagepaths = "";
            // The target folder comes from the appSettings key fb_rootD and is created on the
            // first snapshot if it is missing.
            if (!System.IO.Directory.Exists(System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"]))
            {
                System.IO.Directory.CreateDirectory(System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"].ToString());
            }
            // Date and time parts are not zero-padded, so 9:07:04 gives "9-7-4". Two snapshots
            // taken in the same second are kept apart by a unique suffix on the file name.
            imagepaths = System.IO.Path.Combine(System.Configuration.ConfigurationSettings.AppSettings["fb_rootD"], System.DateTime.Now.Year.ToString() + "-" + System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString() + "--" + System.DateTime.Now.Hour.ToString() + "-" + System.DateTime.Now.Minute.ToString() + "-" + System.DateTime.Now.Second.ToString() + "-" + Guid.NewGuid().ToString("N") + ".jpg");
            // Grabs the current frame and writes it as JPEG. The full path returned becomes the
            // photo's Paths.
            this.cameraControl1.TakeSnapshot().Save(imagepaths, System.Drawing.Imaging.ImageFormat.Jpeg);

            return imagepaths;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Fotos ff = new Fotos();
            // ID is a new GUID with its dashes removed, which leaves 32 hex characters.
            ff.ID = Guid.NewGuid().ToString().Replace("-","");
            ff.Nombre = "Fotos";
            ff.Paths = TakeSnapshot();
            ffotos.Add(ff);
            System.Windows.Forms.MessageBox.Show("Foto Tomada");
        }
        /// <summary>
        /// Takes one snapshot without a button click and closes out at once through ReturnFotos.
        /// The owner receives this photo along with any taken earlier on this instance.
        /// </summary>
        public void getFotos()
        {
            Fotos ff = new Fotos();
            ff.ID = Guid.NewGuid().ToString().Replace("-", "");
            ff.Nombre = "Fotos";
            ff.Paths = TakeSnapshot();
            ffotos.Add(ff);
            this.cameraControl1.Stop();

            ReturnFotos(ffotos);
        }

        private void WebCamControl_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void WebCamControl_Leave_1(object sender, EventArgs e)
        {
            // Stops the stream when focus leaves the control, but the device stays assigned to
            // cameraControl1.
            this.cameraControl1.Stop();
        }

        private void WebCamControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                ReturnFotos(ffotos);
            }
        }

        private void cameraControl1_CustomDrawFrame(object sender, CustomDrawFrameEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebCamControl));
            this.cameraControl1 = new DevExpress.XtraEditors.Camera.CameraControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cameraControl1
            // 
            this.cameraControl1.DeviceNotFoundString = "No Se Encuentra Camaras";
            this.cameraControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cameraControl1.Location = new System.Drawing.Point(0, 0);
            this.cameraControl1.Name = "cameraControl1";
            this.cameraControl1.Size = new System.Drawing.Size(1310, 1008);
            this.cameraControl1.TabIndex = 0;
            this.cameraControl1.Text = "cameraControl1";
            this.cameraControl1.UseDirectXPaint = DevExpress.Utils.DefaultBoolean.True;
            this.cameraControl1.VideoStretchMode = DevExpress.XtraEditors.Camera.VideoStretchMode.ZoomOutside;
            this.cameraControl1.CustomDrawFrame += new DevExpress.XtraEditors.Camera.CustomDrawFrameEventHandler(this.cameraControl1_CustomDrawFrame);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.simpleButton2);
            this.panel1.Controls.Add(this.simpleButton1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 908);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1310, 100);
            this.panel1.TabIndex = 1;
            // 
            // simpleButton2
            // 
            this.simpleButton2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton2.ImageOptions.SvgImage")));
            this.simpleButton2.Location = new System.Drawing.Point(660, 3);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(281, 86);
            this.simpleButton2.TabIndex = 1;
            this.simpleButton2.Text = "Tomar Foto";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.simpleButton1.Location = new System.Drawing.Point(176, 3);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(360, 86);
            this.simpleButton1.TabIndex = 0;
            this.simpleButton1.Text = "Guardar";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // WebCamControl
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cameraControl1);
            this.Name = "WebCamControl";
            this.Size = new System.Drawing.Size(1310, 1008);
            this.VisibleChanged += new System.EventHandler(this.WebCamControl_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WebCamControl_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WebCamControl_KeyPress);
            this.Leave += new System.EventHandler(this.WebCamControl_Leave_1);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.WebCamControl_PreviewKeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
