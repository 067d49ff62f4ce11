// Stand-in for DevExpress DevExpress.Utils (+ .Drawing, .Svg), DevExpress.Images, DevExpress.LookAndFeel, DevExpress.Data (not served here): appearance/format settings applied to WinForms controls, flyout panel, unbound source.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipAnchor { Default, BoundingBox, Cursor, Object }
    public enum SvgImageColorizationMode { Default, None, Full, CommonPalette }
    public enum ContextItemAlignment { TopNear, TopFar, Center, BottomNear, BottomFar, BottomRandom }
    public enum ContextItemVisibility { Auto, Visible, Hidden }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        HorzAlignment h;
        internal Action Changed;
        public HorzAlignment HAlignment { get => h; set { h = value; Changed?.Invoke(); } }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        /// <summary>
        /// Only HAlignment is read: the result is always vertically centred, and VAlignment,
        /// WordWrap and Trimming never reach a control, unlike DevExpress, where they shape how the
        /// text is drawn.
        /// </summary>
        public ContentAlignment ToContent() => h == HorzAlignment.Center ? ContentAlignment.MiddleCenter : h == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
    }

    /// <summary>Font/colours of a DevExpress element; applied to the owning WinForms control when it changes.</summary>
    public class AppearanceObject
    {
        Font font; Color fore = Color.Empty, back = Color.Empty, border = Color.Empty;
        internal Action Changed;
        public AppearanceObject() { TextOptions.Changed = () => Changed?.Invoke(); }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get => font; set { font = value; Options.UseFont = value != null; Changed?.Invoke(); } }
        public Color ForeColor { get => fore; set { fore = value; Options.UseForeColor = true; Changed?.Invoke(); } }
        public Color BackColor { get => back; set { back = value; Options.UseBackColor = true; Changed?.Invoke(); } }
        public Color BorderColor { get => border; set { border = value; Options.UseBorderColor = true; Changed?.Invoke(); } }
        /// <summary>
        /// Applies any set font or colour whatever the Options.Use flags say, and never applies
        /// BorderColor or TextOptions; DevExpress honours the Use flags when it merges appearances.
        /// </summary>
        internal void ApplyTo(Control c)
        {
            if (c == null) return;
            if (font != null) c.Font = font;
            if (!fore.IsEmpty) c.ForeColor = fore;
            if (!back.IsEmpty) c.BackColor = back;
        }
    }
    public class SerializableAppearanceObject : AppearanceObject { }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
        /// <summary>
        /// FormatType is ignored here: FormatString is used whenever it is non-empty and the value
        /// is IFormattable, with the current culture. DevExpress applies FormatString only when
        /// FormatType is not None.
        /// </summary>
        public string Format(object v) => v is IFormattable f && !string.IsNullOrEmpty(FormatString) ? f.ToString(FormatString, null) : Convert.ToString(v);
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class DxImageUri { public string Uri { get; set; } }

    public class ContextItem
    {
        public string Name { get; set; }
        public ContextItemAlignment Alignment { get; set; }
        public ContextItemVisibility Visibility { get; set; }
    }
    public class ContextItemCollection : List<ContextItem> { }
    public class ContextItemCollectionOptions { public Color BottomPanelColor { get; set; } }

    /// <summary>Button shown in a flyout panel's button bar.</summary>
    public class PeekFormButton : XtraEditors.ButtonPanel.IBaseButton, XtraEditors.ButtonPanel.IButton
    {
        /// <summary>
        /// Only caption, image options, visibility and tag are kept; tooltip, width, enabled,
        /// checked state, style and the other arguments are dropped, unlike DevExpress, which
        /// stores each of them.
        /// </summary>
        public PeekFormButton(string caption, bool useCaption, XtraEditors.ButtonsPanelControl.ButtonImageOptions imageOptions, XtraBars.Docking2010.ButtonStyle style,
            string toolTip, int width, bool enabled, object superTip, bool visible, bool isChecked, bool isLeft, object tag, int groupIndex, bool useImage)
        { Caption = caption; ImageOptions = imageOptions; Visible = visible; Tag = tag; }
        public string Caption { get; set; }
        public XtraEditors.ButtonsPanelControl.ButtonImageOptions ImageOptions { get; }
        public bool Visible { get; set; }
        public object Tag { get; set; }
    }

    public class FlyoutPanelButtonOptions
    {
        internal Action Changed;
        int h = 30; bool show;
        public int ButtonPanelHeight { get => h; set { h = value; Changed?.Invoke(); } }
        public bool ShowButtonPanel { get => show; set { show = value; Changed?.Invoke(); } }
        public XtraEditors.ButtonPanel.BaseButtonCollection Buttons { get; } = new XtraEditors.ButtonPanel.BaseButtonCollection();
    }
    public class FlyoutPanelButtonClickEventArgs : EventArgs
    {
        public FlyoutPanelButtonClickEventArgs(XtraEditors.ButtonPanel.IButton b) { Button = b; }
        public XtraEditors.ButtonPanel.IButton Button { get; }
    }
    public delegate void FlyoutPanelButtonClickEventHandler(object sender, FlyoutPanelButtonClickEventArgs e);

    /// <summary>Panel that pops over its OwnerControl, with a top bar of buttons.</summary>
    public class FlyoutPanel : XtraEditors.XtraUserControl, ISupportInitialize
    {
        readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Visible = false, FlowDirection = FlowDirection.RightToLeft };
        public FlyoutPanel()
        {
            Visible = false; // hidden until ShowPopup
            Controls.Add(bar);
            OptionsButtonPanel.Changed = BuildBar;
            OptionsButtonPanel.Buttons.Changed = BuildBar;
        }
        public FlyoutPanelButtonOptions OptionsButtonPanel { get; } = new FlyoutPanelButtonOptions();
        public Control OwnerControl { get; set; }
        public event FlyoutPanelButtonClickEventHandler ButtonClick;
        void BuildBar()
        {
            bar.Controls.Clear();
            bar.Height = OptionsButtonPanel.ButtonPanelHeight;
            bar.Visible = OptionsButtonPanel.ShowButtonPanel;
            foreach (var b in OptionsButtonPanel.Buttons)
                if (b is XtraEditors.ButtonPanel.IButton ib)
                {
                    var btn = new Button { Text = ib.Caption, AutoSize = true, Image = (ib as PeekFormButton)?.ImageOptions?.Image, TextImageRelation = TextImageRelation.ImageBeforeText };
                    btn.Click += (s, e) => ButtonClick?.Invoke(this, new FlyoutPanelButtonClickEventArgs(ib));
                    bar.Controls.Add(btn);
                }
        }
        public void ShowPopup()
        {
            var owner = OwnerControl;
            if (owner != null && Parent != owner && owner != this) { Parent?.Controls.Remove(this); owner.Controls.Add(this); Location = Point.Empty; Width = owner.ClientSize.Width; }
            Visible = true; BringToFront();
        }
        public void HidePopup() => Visible = false;
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class FlyoutPanelControl : XtraEditors.PanelControl, ISupportInitialize
    {
        public FlyoutPanel FlyoutPanel { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Drawing
{
    public enum ImageLayoutMode { Default, Stretch, ZoomInside, ZoomOutside, Squeeze, TopCenter, MiddleCenter }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG picture; System.Drawing cannot render SVG, so it carries an optional raster fallback.</summary>
    [Serializable]
    public class SvgImage
    {
        public Image Raster { get; set; }
        public static implicit operator SvgImage(Image i) => i == null ? null : new SvgImage { Raster = i };
    }
}

namespace DevExpress.Images
{
    /// <summary>Looks icons up by their gallery path ("images/actions/x.png") under the program's "images" folder; missing files give a blank icon.</summary>
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();
        readonly Dictionary<string, Image> cache = new Dictionary<string, Image>(StringComparer.OrdinalIgnoreCase);
        public Image GetImage(string name)
        {
            if (cache.TryGetValue(name, out var img)) return img;
            var path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name.Replace('/', System.IO.Path.DirectorySeparatorChar));
            try { img = System.IO.File.Exists(path) ? Image.FromFile(path) : new Bitmap(16, 16); } catch { img = new Bitmap(16, 16); }
            return cache[name] = img;
        }
        public Image GetImageByName(string name, bool grayscale) => GetImage(name);
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin settings; skins are not drawn here, the values are only kept.</summary>
    public class UserLookAndFeel
    {
        public UserLookAndFeel(object owner) { Owner = owner; }
        public object Owner { get; }
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel(null);
        public string SkinName { get; set; } = "";
        public bool UseWindowsXPTheme { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public void SetSkinStyle(string skin) => SkinName = skin;
    }
}

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class UnboundSourceValueNeededEventArgs : EventArgs
    {
        public UnboundSourceValueNeededEventArgs(int row, string prop) { RowIndex = row; PropertyName = prop; }
        public int RowIndex { get; }
        public string PropertyName { get; }
        public object Value { get; set; }
    }
    public class UnboundSourceValuePushedEventArgs : EventArgs
    {
        public UnboundSourceValuePushedEventArgs(int row, string prop, object value) { RowIndex = row; PropertyName = prop; Value = value; }
        public int RowIndex { get; }
        public string PropertyName { get; }
        public object Value { get; }
    }

    /// <summary>Data source whose cells are asked for (ValueNeeded) and written back (ValuePushed) through events.</summary>
    public class UnboundSource : Component
    {
        public UnboundSource() { }
        public UnboundSource(IContainer c) { c?.Add(this); }
        public event EventHandler<UnboundSourceValueNeededEventArgs> ValueNeeded;
        public event EventHandler<UnboundSourceValuePushedEventArgs> ValuePushed;
        public int Count { get; private set; }
        /// <summary>
        /// Only stores the count and raises nothing, so a bound control is not told the row count
        /// changed; DevExpress's UnboundSource resets its bound list when the count is set.
        /// </summary>
        public void SetRowCount(int n) => Count = n;
        public object GetValue(int row, string prop) { var e = new UnboundSourceValueNeededEventArgs(row, prop); ValueNeeded?.Invoke(this, e); return e.Value; }
        public void SetValue(int row, string prop, object v) => ValuePushed?.Invoke(this, new UnboundSourceValuePushedEventArgs(row, prop, v));
    }
}
