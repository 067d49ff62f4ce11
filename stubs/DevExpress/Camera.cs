// Stand-in for DevExpress DevExpress.XtraEditors.Camera, DevExpress.Data.Camera (not served here): no video capture on Mono; devices are listed from Linux' video4linux entries, the control shows which device it would use, snapshots are pictures of the control, and the picture dialog takes an image file instead.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data.Camera;

namespace DevExpress.Data.Camera
{
    public class CameraDeviceInfo
    {
        public CameraDeviceInfo(string devicePath, string name) { DevicePath = devicePath; Name = name; }
        public string DevicePath { get; }
        public string Name { get; }
        public override string ToString() => Name;
    }
    public class CameraDevice
    {
        internal CameraDevice(CameraDeviceInfo info) { DeviceInfo = info; }
        public CameraDeviceInfo DeviceInfo { get; }
    }
}

namespace DevExpress.XtraEditors.Camera
{
    public enum VideoStretchMode { Default, Stretch, ZoomInside, ZoomOutside }

    public class CustomDrawFrameEventArgs : EventArgs
    {
        public CustomDrawFrameEventArgs(Graphics graphics, Rectangle bounds) { Graphics = graphics; Bounds = bounds; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawFrameEventHandler(object sender, CustomDrawFrameEventArgs e);

    public class CameraControl : Control
    {
        bool running;
        public CameraControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); BackColor = Color.Black; ForeColor = Color.White; }

        /// <summary>Video devices named in /sys/class/video4linux (empty elsewhere).</summary>
        public static List<CameraDeviceInfo> GetDevices()
        {
            var list = new List<CameraDeviceInfo>();
            const string root = "/sys/class/video4linux";
            if (Directory.Exists(root))
                foreach (var d in Directory.GetDirectories(root))
                {
                    var nameFile = Path.Combine(d, "name");
                    list.Add(new CameraDeviceInfo("/dev/" + Path.GetFileName(d), File.Exists(nameFile) ? File.ReadAllText(nameFile).Trim() : Path.GetFileName(d)));
                }
            return list;
        }
        public static CameraDevice GetDevice(CameraDeviceInfo info) => info == null ? null : new CameraDevice(info);

        public CameraDevice Device { get; set; }
        public string DeviceNotFoundString { get; set; } = "No camera";
        public Utils.DefaultBoolean UseDirectXPaint { get; set; }
        public VideoStretchMode VideoStretchMode { get; set; }
        public event CustomDrawFrameEventHandler CustomDrawFrame;
        /// <summary>
        /// Start only stores the device and repaints; no capture begins, unlike DevExpress, where
        /// Start opens the device and streams its video into the control.
        /// </summary>
        public void Start(CameraDevice device) { Device = device; running = device != null; Invalidate(); }
        public void Stop() { running = false; Invalidate(); }

        /// <summary>No frames are captured: the snapshot is the control's current picture.</summary>
        public Bitmap TakeSnapshot()
        {
            var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (var g = Graphics.FromImage(bmp)) { g.Clear(BackColor); DrawFrame(g); }
            return bmp;
        }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); DrawFrame(e.Graphics); }
        void DrawFrame(Graphics g)
        {
            var r = ClientRectangle;
            var args = new CustomDrawFrameEventArgs(g, r);
            // The event gets the client area and no video frame, so a handler can only draw over
            // the black background; DevExpress raises it for each captured frame.
            CustomDrawFrame?.Invoke(this, args);
            if (args.Handled) return;
            var text = Device == null ? DeviceNotFoundString : Device.DeviceInfo.Name + (running ? "" : " (stopped)");
            TextRenderer.DrawText(g, text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>Without capture, the "picture" is an image file the user picks.</summary>
    public class TakePictureDialog : Component
    {
        public Image Image { get; private set; }
        public DialogResult ShowDialog() => ShowDialog(null);
        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var dlg = new OpenFileDialog { Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif|*.*|*.*", Title = "Foto / Picture" })
            {
                var r = dlg.ShowDialog(owner);
                if (r == DialogResult.OK) using (var img = Image.FromFile(dlg.FileName)) Image = new Bitmap(img);
                return r;
            }
        }
    }
}
