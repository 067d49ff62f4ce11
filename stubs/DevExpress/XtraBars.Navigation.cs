// Stand-in for DevExpress DevExpress.XtraBars.Navigation (not served here): the accordion (side menu) as a scrollable owner-drawn list of elements; a click raises the element's Click and opens/closes a group; header controls are placed in their rows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.StandIn;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle { Group, Item }
    public enum ScrollBarMode { Default, Auto, Fluent, Touch, Hidden }
    public enum AccordionControlViewType { Standard, HamburgerMenu }
    public enum HeaderElementType { Text, Image, HeaderControl, ContextButtons }
    public enum HeaderElementAlignment { Left, Right }

    public class HeaderElementInfo
    {
        public HeaderElementInfo(HeaderElementType type, HeaderElementAlignment alignment = HeaderElementAlignment.Left) { Type = type; Alignment = alignment; }
        public HeaderElementType Type { get; }
        public HeaderElementAlignment Alignment { get; }
    }
    public class HeaderElementInfoCollection : DxCollection<HeaderElementInfo> { }

    public class AccordionControlImageOptions
    {
        internal Action Changed;
        Image image;
        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public SvgImageColorizationMode SvgImageColorizationMode { get; set; }
        public DxImageUri ImageUri { get; } = new DxImageUri();
    }

    public class AccordionControlElementCollection : DxCollection<AccordionControlElement> { }

    public class AccordionControlElementBase : Component { }

    public class AccordionControlElement : AccordionControlElementBase
    {
        string text = ""; bool visible = true, expanded; int height; Control header;
        internal AccordionControl Owner;
        public AccordionControlElement()
        {
            Elements.Attach = e => e.SetOwner(Owner);
            Elements.Changed = Changed;
            ImageOptions.Changed = Changed;
        }
        public string Name { get; set; }
        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public bool Expanded { get => expanded; set { expanded = value; Changed(); } }
        public int Height { get => height; set { height = value; Changed(); } }
        public Control HeaderControl { get => header; set { header = value; Changed(); } }
        public ElementStyle Style { get; set; }
        public AccordionControlImageOptions ImageOptions { get; } = new AccordionControlImageOptions();
        public HeaderElementInfoCollection HeaderTemplate { get; } = new HeaderElementInfoCollection();
        public AccordionControlElementCollection Elements { get; } = new AccordionControlElementCollection();
        public event EventHandler Click;
        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
        internal void SetOwner(AccordionControl owner) { Owner = owner; foreach (var e in Elements) e.SetOwner(owner); Changed(); }
        void Changed() => Owner?.Relayout();
    }
    public class AccordionControlSeparator : AccordionControlElement { }

    /// <summary>Side menu: one row per visible element, children indented under an expanded group.</summary>
    public class AccordionControl : ScrollableControl, ISupportInitialize
    {
        readonly List<(AccordionControlElement el, Rectangle r, int depth)> rows = new List<(AccordionControlElement, Rectangle, int)>();
        bool init;
        public AccordionControl()
        {
            AutoScroll = true; DoubleBuffered = true; ResizeRedraw = true;
            BackColor = SystemColors.Window;
            Elements.Attach = e => e.SetOwner(this);
            Elements.Changed = Relayout;
        }
        public AccordionControlElementCollection Elements { get; } = new AccordionControlElementCollection();
        public ScrollBarMode ScrollBarMode { get; set; }
        /// <summary>
        /// ScrollBarMode and ViewType are only stored; HamburgerMenu changes nothing in the layout
        /// here, unlike DevExpress.
        /// </summary>
        public AccordionControlViewType ViewType { get; set; }
        public void BeginInit() => init = true;
        public void EndInit() { init = false; Relayout(); }

        internal void Relayout()
        {
            if (init) return;
            rows.Clear();
            int y = 0;
            void Walk(IEnumerable<AccordionControlElement> els, int depth, bool show)
            {
                foreach (var e in els)
                {
                    bool vis = show && e.Visible;
                    var hc = e.HeaderControl;
                    if (hc != null && hc.Parent != this) Controls.Add(hc);
                    if (vis)
                    {
                        int h = e.Height > 0 ? e.Height : e is AccordionControlSeparator ? 9 : 40;
                        if (hc != null)
                        {
                            h = Math.Max(h, hc.Height + 4);
                            int x = 8 + depth * 16;
                            hc.SetBounds(x, y + 2 + AutoScrollPosition.Y, Math.Max(40, ClientSize.Width - x - 8), hc.Height);
                        }
                        rows.Add((e, new Rectangle(0, y, 0, h), depth));
                        y += h;
                    }
                    if (hc != null) hc.Visible = vis;
                    Walk(e.Elements, depth + 1, vis && e.Expanded);
                }
            }
            Walk(Elements, 0, true);
            AutoScrollMinSize = new Size(0, y);
            Invalidate();
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); Relayout(); }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            var g = pe.Graphics;
            int oy = AutoScrollPosition.Y, w = ClientSize.Width;
            using (var bold = new Font(Font, FontStyle.Bold))
            using (var fmt = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                foreach (var (e, r, d) in rows)
                {
                    int x = 8 + d * 16, top = r.Y + oy;
                    if (e is AccordionControlSeparator) { g.DrawLine(SystemPens.ControlDark, x, top + r.Height / 2, w - 8, top + r.Height / 2); continue; }
                    // A row with a HeaderControl draws neither text nor image, and HeaderTemplate
                    // is never read, unlike DevExpress, which lays out text, image and header
                    // control by the template.
                    if (e.HeaderControl != null) continue;
                    var img = e.ImageOptions.Image ?? e.ImageOptions.SvgImage?.Raster;
                    if (img != null) { int s = Math.Min(24, r.Height - 8); g.DrawImage(img, x, top + (r.Height - s) / 2, s, s); x += s + 8; }
                    // Bold text and the +/- sign depend only on having child elements, and Style
                    // is ignored; in DevExpress an element with Style Group is drawn as a group
                    // even with no children.
                    bool group = e.Elements.Count > 0;
                    using (var br = new SolidBrush(ForeColor))
                    {
                        g.DrawString(e.Text, group ? bold : Font, br, new RectangleF(x, top, Math.Max(1, w - x - 24), r.Height), fmt);
                        if (group) g.DrawString(e.Expanded ? "-" : "+", bold, br, new RectangleF(w - 22, top, 20, r.Height), fmt);
                    }
                }
        }

        protected override void OnMouseClick(MouseEventArgs me)
        {
            base.OnMouseClick(me);
            int y = me.Y - AutoScrollPosition.Y;
            foreach (var (e, r, d) in rows)
                if (y >= r.Y && y < r.Bottom)
                {
                    if (e is AccordionControlSeparator) return;
                    if (e.Elements.Count > 0) e.Expanded = !e.Expanded;
                    e.OnClick();
                    return;
                }
        }
    }
}
