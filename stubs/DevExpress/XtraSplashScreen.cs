// Stand-in for DevExpress DevExpress.XtraSplashScreen, DevExpress.XtraWaitForm (not served here): the default wait form is a small top-most WinForms window with a caption and a description, shown and closed on the calling thread.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraWaitForm
{
    public class ProgressPanel : XtraEditors.BaseStyleControl
    {
        string caption = "", description = "";
        public ProgressPanel() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }
        public string Caption { get => caption; set { caption = value ?? ""; Invalidate(); } }
        public string Description { get => description; set { description = value ?? ""; Invalidate(); } }
        /// <summary>
        /// In this stub only the caption and the description are drawn, unlike the DevExpress
        /// ProgressPanel, which also shows an animated wait indicator beside them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int h = Height / 2;
            using (var bold = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, caption, bold, new Rectangle(0, 0, Width, h), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);
            TextRenderer.DrawText(e.Graphics, description, Font, new Rectangle(0, h, Width, Height - h), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top);
        }
    }

    /// <summary>Base of wait forms; the default one shows a ProgressPanel.</summary>
    public class WaitForm : XtraEditors.XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle; ControlBox = false; ShowInTaskbar = false; TopMost = true;
            StartPosition = FormStartPosition.CenterScreen; ClientSize = new Size(260, 80);
        }
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
    }

    internal class DefaultWaitForm : WaitForm
    {
        readonly ProgressPanel panel = new ProgressPanel { Dock = DockStyle.Fill };
        public DefaultWaitForm() { Controls.Add(panel); }
        public override void SetCaption(string caption) => panel.Caption = caption;
        public override void SetDescription(string description) => panel.Description = description;
    }
}

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager : Component
    {
        static WaitForm form;
        /// <summary>The manager of the wait form shown by the static calls; null while none is shown.</summary>
        public static SplashScreenManager Default { get; protected set; }
        public static void ShowDefaultWaitForm(string caption, string description)
        {
            if (form == null || form.IsDisposed) form = new DefaultWaitForm();
            form.SetCaption(caption); form.SetDescription(description);
            form.Show();
            form.Refresh();
            Default = new SplashScreenManager();
        }
        public static void CloseDefaultWaitForm() => CloseForm();
        public static void CloseDefaultSplashScreen() => CloseForm();
        public static void CloseForm()
        {
            var f = form;
            form = null;
            Default = null;
            if (f != null && !f.IsDisposed) { f.Close(); f.Dispose(); }
        }
    }
}
