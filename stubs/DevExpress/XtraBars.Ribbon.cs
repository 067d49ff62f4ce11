// Stand-in for DevExpress DevExpress.XtraBars.Ribbon (+ .Gallery) (not served here): ribbon pages as tabs of ToolStrips whose buttons raise ItemClick, the status bar as a StatusStrip, the gallery as a ListView of pictures.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.StandIn;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019, OfficeUniversal, TabletOffice, MacOffice }

    public class RibbonForm : XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public bool AllowMdiBar { get; set; }
    }

    public class RibbonQuickAccessToolbar { public bool ShowCustomizeItem { get; set; } = true; }

    public class RibbonPageGroupItemLinkCollection : DxCollection<BarItem>
    {
        /// <summary>
        /// The beginGroup argument is ignored in this stub, so no separator goes before the item.
        /// In DevExpress, passing true starts a new group with a separator line before the link.
        /// </summary>
        public void Add(BarItem item, bool beginGroup) => Add(item);
    }

    public class RibbonPageGroup : Component
    {
        string text = ""; bool visible = true;
        public RibbonPageGroup() { ItemLinks.Changed = () => Page?.Ribbon?.Rebuild(); }
        internal RibbonPage Page;
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Page?.Ribbon?.Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; Page?.Ribbon?.Rebuild(); } }
        public RibbonPageGroupItemLinkCollection ItemLinks { get; } = new RibbonPageGroupItemLinkCollection();
    }
    public class RibbonPageGroupCollection : DxCollection<RibbonPageGroup> { }

    public class RibbonPage : Component
    {
        string text = ""; bool visible = true;
        public RibbonPage()
        {
            Groups.Attach = g => g.Page = this;
            Groups.Changed = () => Ribbon?.Rebuild();
        }
        internal RibbonControl Ribbon;
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Ribbon?.Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; Ribbon?.Rebuild(); } }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
    }
    public class RibbonPageCollection : DxCollection<RibbonPage> { }

    /// <summary>Each visible page is a tab holding one ToolStrip; groups are separated by bars. With no page the ribbon takes no height.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        bool init;
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Controls.Add(tabs);
            Pages.Attach = p => p.Ribbon = this;
            Pages.Changed = Rebuild;
            Rebuild();
        }
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem { Visibility = BarItemVisibility.Never };
        public BarItem SearchEditItem { get; } = new BarButtonItem { Visibility = BarItemVisibility.Never };
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();
        /// <summary>
        /// This stub draws no quick access toolbar, so Toolbar.ShowCustomizeItem and
        /// ShowToolbarCustomizeItem change nothing. In DevExpress they show or hide that toolbar's
        /// customize button.
        /// </summary>
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public RibbonStatusBar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public int PageHeaderMinWidth { get; set; }
        /// <summary>
        /// RibbonStyle, PageHeaderMinWidth and ShowPageHeadersInFormCaption are only stored here
        /// and never change how the ribbon looks. DevExpress draws the ribbon in the chosen style
        /// and places the page headers as set.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowPageHeadersInFormCaption { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public void BeginInit() => init = true;
        public void EndInit() { init = false; Rebuild(); }

        internal void Rebuild()
        {
            if (init) return;
            var old = new TabPage[tabs.TabPages.Count];
            ((System.Collections.ICollection)tabs.TabPages).CopyTo(old, 0);
            tabs.TabPages.Clear();
            foreach (var t in old) { BarItem.Unlink(((ToolStrip)t.Controls[0]).Items); t.Dispose(); }
            foreach (var p in Pages)
            {
                if (!p.Visible) continue;
                var strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
                foreach (var g in p.Groups)
                {
                    if (!g.Visible) continue;
                    if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                    foreach (var it in g.ItemLinks) strip.Items.Add(it.CreateLink(true));
                }
                var tp = new TabPage(p.Text) { Tag = p };
                tp.Controls.Add(strip);
                tabs.TabPages.Add(tp);
            }
            Height = 0; // SetBoundsCore gives the real height
        }
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            => base.SetBoundsCore(x, y, width, tabs.TabCount == 0 ? 0 : 96, specified);
    }

    public class RibbonStatusBarItemLinkCollection : DxCollection<BarItem> { }

    /// <summary>Status bar showing its linked items as ToolStrip labels.</summary>
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            ItemLinks.Changed = () => { BarItem.Unlink(Items); foreach (var i in ItemLinks) Items.Add(i.CreateLink()); };
        }
        public RibbonStatusBarItemLinkCollection ItemLinks { get; } = new RibbonStatusBarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
    }

    public class GalleryItem
    {
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        public Image Image { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
    }
    public class GalleryItemCollection : DxCollection<GalleryItem> { }
    public class GalleryItemGroup
    {
        public string Caption { get; set; }
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
    }
    public class GalleryItemGroupCollection : DxCollection<GalleryItemGroup> { }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    /// <summary>Pictures with captions in a ListView, one ListView group per gallery group; a click raises Gallery.ItemClick.</summary>
    public class GalleryControl : Control
    {
        readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.LargeIcon, MultiSelect = false };
        readonly ImageList images = new ImageList { ImageSize = new Size(96, 96), ColorDepth = ColorDepth.Depth32Bit };
        public GalleryControl()
        {
            Gallery = new GalleryControlGallery(Rebuild);
            list.LargeImageList = images;
            list.MouseClick += (s, e) => { if (list.GetItemAt(e.X, e.Y)?.Tag is GalleryItem gi) Gallery.OnItemClick(gi); };
            Controls.Add(list);
        }
        public GalleryControlGallery Gallery { get; }
        void Rebuild()
        {
            list.BeginUpdate();
            list.Items.Clear(); list.Groups.Clear(); images.Images.Clear();
            foreach (var g in Gallery.Groups)
            {
                var lg = new ListViewGroup(g.Caption ?? "");
                list.Groups.Add(lg);
                foreach (var it in g.Items)
                {
                    images.Images.Add(it.Image ?? new Bitmap(1, 1));
                    list.Items.Add(new ListViewItem(Gallery.ShowItemText ? it.Caption ?? "" : "", images.Images.Count - 1, lg) { Tag = it });
                }
            }
            list.EndUpdate();
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public class GalleryControlGallery
    {
        internal GalleryControlGallery(Action changed)
        {
            Groups.Attach = g => g.Items.Changed = changed;
            Groups.Changed = changed;
        }
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        /// <summary>
        /// ItemImageLayout, ContextButtons and ContextButtonOptions are only stored in this stub.
        /// Pictures always fill 96 by 96 list cells and no context buttons appear, whereas
        /// DevExpress lays out the images and shows the context buttons as configured.
        /// </summary>
        public Utils.Drawing.ImageLayoutMode ItemImageLayout { get; set; }
        public bool ShowItemText { get; set; }
        public ContextItemCollection ContextButtons { get; } = new ContextItemCollection();
        public ContextItemCollectionOptions ContextButtonOptions { get; } = new ContextItemCollectionOptions();
        public event GalleryItemClickEventHandler ItemClick;
        internal void OnItemClick(GalleryItem item) => ItemClick?.Invoke(this, new GalleryItemClickEventArgs(item));
    }
}
