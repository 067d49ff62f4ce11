// Stand-in for DevExpress DevExpress.XtraEditors forms, panels, labels, buttons, dialogs (not served here): plain WinForms forms/panels/labels/buttons/message boxes with the DevExpress member names.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, None, Shadow, Glow }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum PopupWidthMode { Default, ContentWidth, UseEditorWidth }
    public enum PopupFilterMode { Default, StartsWith, Contains }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public class XtraForm : Form
    {
        public XtraForm() { LookAndFeel = new UserLookAndFeel(this); Appearance.Changed = () => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public UserLookAndFeel LookAndFeel { get; }
        /// <summary>
        /// FormBorderEffect and IconOptions are only stored in this stub, so nothing draws a shadow
        /// or glow border and the title bar never shows IconOptions' icon or image. DevExpress
        /// XtraForm applies both.
        /// </summary>
        public FormBorderEffect FormBorderEffect { get; set; }
        public FormIconOptions IconOptions { get; } = new FormIconOptions();
        bool raisingClosing;
        /// <summary>
        /// FormClosing is raised once at a time: .NET's Application.Exit ignores a call made while it
        /// runs, Mono's raises FormClosing again, so a handler that calls Application.Exit (Courier's)
        /// would recurse until the stack overflows.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (raisingClosing) return;
            raisingClosing = true;
            try { base.OnFormClosing(e); } finally { raisingClosing = false; }
        }
    }

    public class FormIconOptions
    {
        public Image Image { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Icon Icon { get; set; }
        public bool ShowIcon { get; set; } = true;
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { LookAndFeel = new UserLookAndFeel(this); Appearance.Changed = () => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; }
    }

    public class StyleController : Component, ISupportInitialize
    {
        public StyleController() { }
        public void BeginInit() { }
        public void EndInit() { }
        public StyleController(IContainer c) { c?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>Root of the DevExpress controls; may host one inner WinForms control that does the work.</summary>
    public class BaseControl : Control, ISupportInitialize
    {
        protected Control Inner;
        public BaseControl() { LookAndFeel = new UserLookAndFeel(this); }
        public UserLookAndFeel LookAndFeel { get; }
        /// <summary>
        /// The controller is only stored here, so its LookAndFeel and Appearance never reach the
        /// control. In DevExpress, a control with a StyleController takes its appearance from it.
        /// </summary>
        public StyleController StyleController { get; set; }
        /// <summary>
        /// ToolTip is only stored in this stub and no tooltip is ever shown. In DevExpress, the
        /// control displays this text on hover.
        /// </summary>
        public string ToolTip { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected void Host(Control c)
        {
            Inner = c; c.Dock = DockStyle.Fill; Controls.Add(c); SetStyle(ControlStyles.Selectable, false);
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.MouseDown += (s, e) => OnMouseDown(e);
            c.MouseUp += (s, e) => OnMouseUp(e);
            c.MouseWheel += (s, e) => OnMouseWheel(e);
        }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (Inner != null && Inner.CanFocus) Inner.Focus(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (Inner != null) Inner.Font = Font; }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); if (Inner != null) Inner.ForeColor = ForeColor; }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (Inner != null && !(Inner is ButtonBase)) Inner.BackColor = BackColor; }
    }

    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl() { Appearance.Changed = () => { Appearance.ApplyTo(this); Appearance.ApplyTo(Inner); Invalidate(); }; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class LabelControl : BaseStyleControl
    {
        LabelAutoSizeMode mode = LabelAutoSizeMode.Default;
        public LabelControl() { SetStyle(ControlStyles.Selectable, false); SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true); BackColor = Color.Transparent; }
        public LabelAutoSizeMode AutoSizeMode { get => mode; set { mode = value; Fit(); } }
        /// <summary>
        /// OnPaint always draws Text as plain text, with any tags shown literally. In DevExpress,
        /// setting this to true renders HTML formatting tags.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        void Fit()
        {
            if (mode == LabelAutoSizeMode.None) return;
            var sz = TextRenderer.MeasureText(Text ?? "", Font);
            if (mode == LabelAutoSizeMode.Vertical) Height = TextRenderer.MeasureText(Text ?? "", Font, new Size(Width, 0), TextFormatFlags.WordBreak).Height;
            else Size = new Size(sz.Width + Padding.Horizontal, sz.Height + Padding.Vertical);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Fit(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Fit(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            var f = TextFormatFlags.WordBreak | (mode == LabelAutoSizeMode.None ? TextFormatFlags.VerticalCenter : 0);
            var h = Appearance.TextOptions.HAlignment;
            if (h == HorzAlignment.Center) f |= TextFormatFlags.HorizontalCenter; else if (h == HorzAlignment.Far) f |= TextFormatFlags.Right;
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, f);
        }
    }

    public class SimpleButtonImageOptions
    {
        internal Action Changed;
        Image image; Utils.Svg.SvgImage svg;
        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
        public Utils.Svg.SvgImage SvgImage { get => svg; set { svg = value; Changed?.Invoke(); } }
        public Size SvgImageSize { get; set; }
        public ContentAlignment ImageToTextAlignment { get; set; }
        /// <summary>
        /// Location, ImageToTextAlignment and SvgImageSize are only stored here. The hosted button
        /// always places the image before the text, whereas DevExpress positions the image by these
        /// settings.
        /// </summary>
        public ImageLocation Location { get; set; }
        public Image Current => image ?? svg?.Raster;
    }

    public class BaseButton : BaseStyleControl { }

    public class SimpleButton : BaseButton, IButtonControl
    {
        readonly Button b = new Button { UseVisualStyleBackColor = true, TextImageRelation = TextImageRelation.ImageBeforeText };
        public SimpleButton()
        {
            Host(b); Size = new Size(75, 23);
            ImageOptions.Changed = () => b.Image = ImageOptions.Current;
        }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public DialogResult DialogResult { get => b.DialogResult; set => b.DialogResult = value; }
        public void NotifyDefault(bool value) => b.NotifyDefault(value);
        public void PerformClick() => b.PerformClick();
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); b.Text = Text; }
    }

    public class XtraScrollableControl : ScrollableControl, ISupportInitialize
    {
        public XtraScrollableControl() { AutoScroll = true; LookAndFeel = new UserLookAndFeel(this); }
        public UserLookAndFeel LookAndFeel { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class XtraPanel : XtraScrollableControl { public XtraPanel() { AutoScroll = false; } }

    public class PanelControl : XtraPanel
    {
        Controls.BorderStyles border = XtraEditors.Controls.BorderStyles.Default;
        public PanelControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); Appearance.Changed = () => Appearance.ApplyTo(this); }
        public Controls.BorderStyles BorderStyle { get => border; set { border = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (border != XtraEditors.Controls.BorderStyles.NoBorder) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    public class GroupControl : PanelControl
    {
        const int Cap = 22;
        /// <summary>
        /// ShowCaption is ignored in this stub: OnPaint always paints the caption band and
        /// DisplayRectangle always reserves its 22 pixels. In DevExpress, setting it to false hides
        /// the caption.
        /// </summary>
        public bool ShowCaption { get; set; } = true;
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public override Rectangle DisplayRectangle { get { var r = base.DisplayRectangle; return new Rectangle(r.X + 2, r.Y + Cap, Math.Max(0, r.Width - 4), Math.Max(0, r.Height - Cap - 2)); } }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var br = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(br, 1, 1, Width - 2, Cap - 2);
            TextRenderer.DrawText(e.Graphics, Text, AppearanceCaption.Font ?? Font, new Rectangle(6, 0, Width - 8, Cap), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public class PopupContainerControl : PanelControl { }

    public class SplitGroupPanel : PanelControl
    {
        /// <summary>
        /// MinSize is never passed to the SplitContainer's Panel1MinSize or Panel2MinSize, so in
        /// this stub it does not limit where the splitter can go. In DevExpress it does.
        /// </summary>
        public int MinSize { get; set; }
    }

    /// <summary>Two panels with a movable splitter, over SplitContainer.</summary>
    public class SplitContainerControl : BaseControl
    {
        readonly SplitContainer sc = new SplitContainer();
        public SplitContainerControl()
        {
            Host(sc); sc.SizeChanged += (s, e) => ApplyPos();
            sc.Panel1.Controls.Add(Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill, BorderStyle = XtraEditors.Controls.BorderStyles.NoBorder });
            sc.Panel2.Controls.Add(Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill, BorderStyle = XtraEditors.Controls.BorderStyles.NoBorder });
        }
        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        public bool Horizontal { get => sc.Orientation == Orientation.Vertical; set => sc.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        int pos = -1;
        public int SplitterPosition { get => pos >= 0 ? pos : sc.SplitterDistance; set { pos = value; ApplyPos(); } }
        void ApplyPos() { var size = sc.Orientation == Orientation.Vertical ? sc.Width : sc.Height; if (pos >= 0 && pos < size - sc.Panel2MinSize) { sc.SplitterDistance = Math.Max(pos, sc.Panel1MinSize); pos = -1; } }
    }

    public class XtraMessageShowingArgs : EventArgs
    {
        public XtraMessageShowingArgs(Form f) { Form = f; }
        public Form Form { get; }
    }

    /// <summary>Message boxes over MessageBox.</summary>
    public static class XtraMessageBox
    {
        /// <summary>
        /// Every overload shows the plain system MessageBox, not the skinned DevExpress dialog, and
        /// no Showing event is raised, so XtraMessageShowingArgs is never created here.
        /// </summary>
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons b) => MessageBox.Show(text, caption, b);
        public static DialogResult Show(string text, string caption, MessageBoxButtons b, MessageBoxIcon i) => MessageBox.Show(text, caption, b, i);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons b) => MessageBox.Show(owner, text, caption, b);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons b, MessageBoxIcon i) => MessageBox.Show(owner, text, caption, b, i);
    }

    /// <summary>Small prompt form: a label, a text box, OK/Cancel.</summary>
    public static class XtraInputBox
    {
        public static string Show(string prompt, string title, string defaultResponse) => Ask(null, prompt, title, defaultResponse) ?? "";
        public static T Show<T>(IWin32Window owner, string prompt, string title, T defaultResponse)
        {
            var s = Ask(owner, prompt, title, Convert.ToString(defaultResponse));
            if (s == null) return defaultResponse;
            try { return (T)Convert.ChangeType(s, typeof(T)); } catch (Exception) { return defaultResponse; }
        }
        static string Ask(IWin32Window owner, string prompt, string title, string def)
        {
            using (var f = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(360, 110) })
            {
                var tb = new TextBox { Text = def, Bounds = new Rectangle(12, 36, 336, 22) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(192, 72, 75, 25) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(273, 72, 75, 25) };
                f.Controls.AddRange(new Control[] { new Label { Text = prompt, Bounds = new Rectangle(12, 10, 336, 20) }, tb, ok, cancel });
                f.AcceptButton = ok; f.CancelButton = cancel;
                return f.ShowDialog(owner) == DialogResult.OK ? tb.Text : null;
            }
        }
    }

    public class XtraOpenFileDialog : Component
    {
        readonly OpenFileDialog d = new OpenFileDialog();
        public XtraOpenFileDialog() { }
        public XtraOpenFileDialog(IContainer c) { c?.Add(this); }
        public string FileName { get => d.FileName; set => d.FileName = value; }
        public string[] FileNames => d.FileNames;
        public bool Multiselect { get => d.Multiselect; set => d.Multiselect = value; }
        public string Filter { get => d.Filter; set => d.Filter = value; }
        public string Title { get => d.Title; set => d.Title = value; }
        public DialogResult ShowDialog() => d.ShowDialog();
        public DialogResult ShowDialog(IWin32Window owner) => d.ShowDialog(owner);
        protected override void Dispose(bool disposing) { if (disposing) d.Dispose(); base.Dispose(disposing); }
    }

    public class ControlNavigator
    {
        public Padding Margin { get; set; }
        /// <summary>
        /// Here the navigator is a plain class, not a control: it has no buttons and ButtonClick is
        /// never raised. The DevExpress navigator raises it when its buttons are clicked.
        /// </summary>
        public event NavigatorButtonClickEventHandler ButtonClick;
    }
    public class NavigatorButtonClickEventArgs : EventArgs { public bool Handled { get; set; } }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>
    /// Empty in this stub, so it supplies no date range data to any range control, unlike the
    /// DevExpress client.
    /// </summary>
    public class DateTimeChartRangeControlClient : Component { }

    /// <summary>Draws its Text as a Code 128 barcode (the only symbology the program uses).</summary>
    public class BarCodeControl : BaseStyleControl
    {
        public BarCodeControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); BackColor = Color.White; }
        public XtraPrinting.BarCode.BarCodeGeneratorBase Symbology { get; set; } = new XtraPrinting.BarCode.Code128Generator();
        public bool AutoModule { get; set; }
        public bool ShowText { get; set; } = true;
        public float Module { get; set; } = 2f;
        public HorzAlignment HorizontalAlignment { get; set; }
        /// <summary>
        /// VerticalAlignment is only stored: OnPaint always starts the bars at the top of the
        /// padded area and stretches them to its full height. DevExpress honours the setting.
        /// </summary>
        public VertAlignment VerticalAlignment { get; set; }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = new string((Text ?? "").Where(ch => ch >= 32 && ch < 128).ToArray());
            int textH = ShowText ? Font.Height + 2 : 0, quiet = 10;
            var r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical - textH);
            if (text.Length == 0 || r.Width <= 0 || r.Height <= 0) return;
            // One pixel per module: the width of the picture is the module count.
            using (var bars = Symbology.Render(text, 1, r.Height, false))
            {
                int modules = bars.Width;
                float m = AutoModule ? (float)r.Width / (modules + 2 * quiet) : Module;
                float x = r.X + (HorizontalAlignment == HorzAlignment.Center ? (r.Width - modules * m) / 2 : HorizontalAlignment == HorzAlignment.Far ? r.Width - modules * m : quiet * m);
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                e.Graphics.DrawImage(bars, x, r.Y, modules * m, r.Height);
            }
            if (ShowText) TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(r.X, r.Bottom + 1, r.Width, textH), ForeColor, TextFormatFlags.HorizontalCenter);
        }
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IBaseButton { bool Visible { get; set; } }
    public interface IButton { string Caption { get; set; } }
    public class BaseButtonCollection : StandIn.DxCollection<IBaseButton> { }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    public class ButtonImageOptions
    {
        public Image Image { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
    }
}
