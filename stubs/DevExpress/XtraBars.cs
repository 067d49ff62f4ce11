// Stand-in for DevExpress DevExpress.XtraBars, .Docking2010 (+ .Customization, .Views.WindowsUI), .FluentDesignSystem, .ToolbarForm (not served here): bar items as clickable ToolStrip entries raising ItemClick, flyout dialogs as modal WinForms dialogs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.StandIn;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        Image image, large;
        internal Action Changed;
        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
        public Image LargeImage { get => large; set { large = value; Changed?.Invoke(); } }
        /// <summary>
        /// SvgImage is only stored in this stub: setting it does not refresh the links, and it is
        /// never drawn. DevExpress paints the SVG image on the item.
        /// </summary>
        public Utils.Svg.SvgImage SvgImage { get; set; }
    }

    /// <summary>A command; each place that shows it (ribbon group, status bar) gets its own ToolStripItem kept in step with Caption/Enabled/Visibility.</summary>
    public class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;
        readonly List<ToolStripItem> links = new List<ToolStripItem>();
        public BarItem() { ImageOptions.Changed = Sync; }
        public string Caption { get => caption; set { caption = value ?? ""; Sync(); } }
        public bool Enabled { get => enabled; set { enabled = value; Sync(); } }
        /// <summary>
        /// Every value except Never leaves the links shown, so OnlyInCustomizing items appear at
        /// run time here. DevExpress shows those items only while the bars are being customized.
        /// </summary>
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Sync(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// PaintStyle is only stored; links here always show the caption together with any image.
        /// DevExpress uses this value to choose between caption, image or both.
        /// </summary>
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() { if (enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }

        protected virtual ToolStripItem NewLink() => new ToolStripButton();
        internal ToolStripItem CreateLink(bool large = false)
        {
            var t = NewLink();
            t.Tag = this;
            if (large) { t.TextImageRelation = TextImageRelation.ImageAboveText; t.ImageScaling = ToolStripItemImageScaling.None; }
            t.Click += (s, e) => PerformClick();
            links.Add(t);
            SyncLink(t);
            return t;
        }
        /// <summary>Drops the ToolStripItems made for a strip that is being rebuilt.</summary>
        internal static void Unlink(ToolStripItemCollection items)
        {
            foreach (ToolStripItem t in items) (t.Tag as BarItem)?.links.Remove(t);
            items.Clear();
        }
        void Sync() { foreach (var t in links) SyncLink(t); }
        void SyncLink(ToolStripItem t)
        {
            t.Text = caption; t.Enabled = enabled; t.Available = visibility != BarItemVisibility.Never;
            t.Image = t.TextImageRelation == TextImageRelation.ImageAboveText ? ImageOptions.LargeImage ?? ImageOptions.Image : ImageOptions.Image;
        }
    }
    public class BarButtonItem : BarItem { }
    public class BarStaticItem : BarItem { protected override ToolStripItem NewLink() => new ToolStripStatusLabel(); }
    public class BarHeaderItem : BarItem { protected override ToolStripItem NewLink() => new ToolStripLabel { Font = new Font(Control.DefaultFont, FontStyle.Bold) }; }

    public class BarItems : DxCollection<BarItem> { }
    public class RibbonBarItems : BarItems { }

    /// <summary>Owner of bar items outside a ribbon; the items are shown where they are linked.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public BarItems Items { get; } = new BarItems();
        public Control Form { get; set; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public int MaxItemId { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class PopupControlContainer : XtraEditors.PanelControl { }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton }
}

namespace DevExpress.XtraBars.Docking2010.Views.WindowsUI
{
    public class FlyoutAction
    {
        public string Caption { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010.Customization
{
    using DevExpress.XtraBars.Docking2010.Views.WindowsUI;

    /// <summary>Modal dialog showing one control; it closes when the control hides itself (OK) or on Escape (Cancel).</summary>
    public class FlyoutDialog : Form
    {
        Control flyout;
        DockStyle oldDock;
        bool shown, closing;
        public FlyoutDialog(Form owner, FlyoutAction action)
        {
            Action = action;
            Text = action?.Caption ?? owner?.Text ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
        }
        public FlyoutAction Action { get; }
        public Control FlyoutControl
        {
            get => flyout;
            set
            {
                if (flyout != null) { flyout.VisibleChanged -= FlyoutVisibleChanged; Controls.Remove(flyout); flyout.Dock = oldDock; }
                flyout = value;
                if (value == null) return;
                var area = Screen.PrimaryScreen.WorkingArea;
                ClientSize = new Size(Math.Min(Math.Max(value.Width, 200), area.Width - 40), Math.Min(Math.Max(value.Height, 100), area.Height - 60));
                oldDock = value.Dock;
                value.Parent?.Controls.Remove(value);
                value.Dock = DockStyle.Fill;
                value.Visible = true;
                Controls.Add(value);
                value.VisibleChanged += FlyoutVisibleChanged;
            }
        }
        void FlyoutVisibleChanged(object sender, EventArgs e)
        {
            if (shown && !closing && !flyout.Visible) { DialogResult = DialogResult.OK; Close(); }
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e); shown = true; flyout?.Focus();
            if (flyout != null && !flyout.Visible) { DialogResult = DialogResult.OK; Close(); } // hidden while loading
        }
        protected override void OnFormClosing(FormClosingEventArgs e) { closing = true; base.OnFormClosing(e); if (e.Cancel) closing = false; }
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape) { DialogResult = DialogResult.Cancel; Close(); return true; }
            return base.ProcessDialogKey(keyData);
        }

        public static DialogResult Show(Form owner, Control control) => Show(owner, null, control);
        /// <summary>
        /// This opens a separate modal window centred on the owner, or on the screen when the owner
        /// is not visible. DevExpress instead shows the flyout as an overlay inside the owner form.
        /// </summary>
        public static DialogResult Show(Form owner, FlyoutAction action, Control control)
        {
            using (var d = new FlyoutDialog(owner, action) { FlyoutControl = control })
            {
                bool ownerShown = owner != null && owner.Visible;
                if (!ownerShown) d.StartPosition = FormStartPosition.CenterScreen;
                var r = ownerShown ? d.ShowDialog(owner) : d.ShowDialog();
                d.FlyoutControl = null; // the control outlives the dialog
                return r;
            }
        }
    }
}

namespace DevExpress.XtraBars.FluentDesignSystem
{
    public class FluentDesignForm : XtraEditors.XtraForm { }
    public class FluentDesignFormContainer : XtraEditors.XtraUserControl { public FluentDesignFormContainer() { Dock = DockStyle.Fill; } }
}

namespace DevExpress.XtraBars.ToolbarForm
{
    public class ToolbarFormManager : Component
    {
        public ToolbarFormManager() { }
        public ToolbarFormManager(IContainer container) { container?.Add(this); }
    }
}
