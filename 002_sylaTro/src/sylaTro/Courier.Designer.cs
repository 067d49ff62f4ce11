namespace sylaTro
{
    partial class Courier
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Courier));
            this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.cbPrintName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbPrintNameFact = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbCam = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbScan = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem5 = new DevExpress.XtraBars.BarStaticItem();
            this.repositoryItemTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.cbBalanzas = new DevExpress.XtraEditors.ComboBoxEdit();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement8 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement32 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement26 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement28 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement2 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement3 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement29 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement4 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement5 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement6 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement20 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement21 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement33 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement34 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator2 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlSeparator1 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement13 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement11 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement9 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement12 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement10 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement18 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement19 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement22 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement23 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement24 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement25 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator5 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlSeparator4 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlSeparator3 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement14 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement15 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement16 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement17 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement27 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.lVersion = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement7 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement30 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement31 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintNameFact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBalanzas.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // accordionControl1
            // 
            this.accordionControl1.Controls.Add(this.cbPrintName);
            this.accordionControl1.Controls.Add(this.cbPrintNameFact);
            this.accordionControl1.Controls.Add(this.cbCam);
            this.accordionControl1.Controls.Add(this.cbScan);
            this.accordionControl1.Controls.Add(this.cbBalanzas);
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1,
            this.accordionControlSeparator2,
            this.accordionControlSeparator1,
            this.accordionControlElement13,
            this.accordionControlSeparator5,
            this.accordionControlSeparator4,
            this.accordionControlSeparator3,
            this.accordionControlElement14,
            this.accordionControlElement27});
            this.accordionControl1.Location = new System.Drawing.Point(0, 114);
            this.accordionControl1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl1.Size = new System.Drawing.Size(500, 1484);
            this.accordionControl1.TabIndex = 4;
            this.accordionControl1.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // cbPrintName
            // 
            this.cbPrintName.Location = new System.Drawing.Point(17, 346);
            this.cbPrintName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.cbPrintName.MinimumSize = new System.Drawing.Size(0, 48);
            this.cbPrintName.Name = "cbPrintName";
            this.cbPrintName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPrintName.Size = new System.Drawing.Size(424, 48);
            this.cbPrintName.TabIndex = 2;
            this.cbPrintName.SelectedIndexChanged += new System.EventHandler(this.cbPrintName_SelectedIndexChanged);
            // 
            // cbPrintNameFact
            // 
            this.cbPrintNameFact.Location = new System.Drawing.Point(17, 496);
            this.cbPrintNameFact.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.cbPrintNameFact.MinimumSize = new System.Drawing.Size(0, 48);
            this.cbPrintNameFact.Name = "cbPrintNameFact";
            this.cbPrintNameFact.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPrintNameFact.Size = new System.Drawing.Size(424, 48);
            this.cbPrintNameFact.TabIndex = 3;
            this.cbPrintNameFact.SelectedIndexChanged += new System.EventHandler(this.cbPrintNameFact_SelectedIndexChanged);
            // 
            // cbCam
            // 
            this.cbCam.Location = new System.Drawing.Point(7, 631);
            this.cbCam.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.cbCam.MinimumSize = new System.Drawing.Size(0, 48);
            this.cbCam.Name = "cbCam";
            this.cbCam.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbCam.Size = new System.Drawing.Size(434, 48);
            this.cbCam.TabIndex = 6;
            this.cbCam.SelectedIndexChanged += new System.EventHandler(this.cbCam_SelectedIndexChanged);
            // 
            // cbScan
            // 
            this.cbScan.Location = new System.Drawing.Point(7, 755);
            this.cbScan.Margin = new System.Windows.Forms.Padding(4);
            this.cbScan.MenuManager = this.ribbonControl1;
            this.cbScan.Name = "cbScan";
            this.cbScan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbScan.Size = new System.Drawing.Size(434, 40);
            this.cbScan.TabIndex = 9;
            this.cbScan.SelectedIndexChanged += new System.EventHandler(this.cbScaner_SelectedIndexChanged);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItem3,
            this.barStaticItem4,
            this.barStaticItem5});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(4, 10, 4, 10);
            this.ribbonControl1.MaxItemId = 7;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.PageHeaderMinWidth = 1;
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTrackBar1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1700, 114);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "barStaticItem1";
            this.barStaticItem1.Id = 1;
            this.barStaticItem1.ImageOptions.Image = global::sylaTro.Properties.Resources.home_16x16;
            this.barStaticItem1.ImageOptions.LargeImage = global::sylaTro.Properties.Resources.home_32x32;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "barStaticItem2";
            this.barStaticItem2.Id = 2;
            this.barStaticItem2.ImageOptions.Image = global::sylaTro.Properties.Resources.boresume_16x16;
            this.barStaticItem2.ImageOptions.LargeImage = global::sylaTro.Properties.Resources.boresume_32x32;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Caption = "barStaticItem3";
            this.barStaticItem3.Id = 3;
            this.barStaticItem3.ImageOptions.Image = global::sylaTro.Properties.Resources.timelineview_16x16;
            this.barStaticItem3.ImageOptions.LargeImage = global::sylaTro.Properties.Resources.timelineview_32x32;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Caption = "   |   ";
            this.barStaticItem4.Id = 5;
            this.barStaticItem4.Name = "barStaticItem4";
            this.barStaticItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStaticItem4_ItemClick);
            // 
            // barStaticItem5
            // 
            this.barStaticItem5.Caption = " | ";
            this.barStaticItem5.Id = 6;
            this.barStaticItem5.Name = "barStaticItem5";
            // 
            // repositoryItemTrackBar1
            // 
            this.repositoryItemTrackBar1.LabelAppearance.Options.UseTextOptions = true;
            this.repositoryItemTrackBar1.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemTrackBar1.Name = "repositoryItemTrackBar1";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem1);
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem5);
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem2);
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem4);
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem3);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(500, 1550);
            this.ribbonStatusBar1.Margin = new System.Windows.Forms.Padding(4, 10, 4, 10);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1200, 48);
            // 
            // cbBalanzas
            // 
            this.cbBalanzas.Location = new System.Drawing.Point(25, 875);
            this.cbBalanzas.Margin = new System.Windows.Forms.Padding(4);
            this.cbBalanzas.MenuManager = this.ribbonControl1;
            this.cbBalanzas.Name = "cbBalanzas";
            this.cbBalanzas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbBalanzas.Size = new System.Drawing.Size(434, 40);
            this.cbBalanzas.TabIndex = 12;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement8,
            this.accordionControlElement32,
            this.accordionControlElement26,
            this.accordionControlElement28,
            this.accordionControlElement2,
            this.accordionControlElement3,
            this.accordionControlElement29,
            this.accordionControlElement4,
            this.accordionControlElement5,
            this.accordionControlElement6,
            this.accordionControlElement20,
            this.accordionControlElement21,
            this.accordionControlElement33,
            this.accordionControlElement34});
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Menu";
            // 
            // accordionControlElement8
            // 
            this.accordionControlElement8.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionControlElement8.ImageOptions.Image")));
            this.accordionControlElement8.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement8.Name = "accordionControlElement8";
            this.accordionControlElement8.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement8.Text = "RECIBIR TRACKING";
            this.accordionControlElement8.Click += new System.EventHandler(this.accordionControlElement8_Click);
            // 
            // accordionControlElement32
            // 
            this.accordionControlElement32.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement32.ImageOptions.SvgImage")));
            this.accordionControlElement32.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.None;
            this.accordionControlElement32.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement32.Name = "accordionControlElement32";
            this.accordionControlElement32.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement32.Text = "Reciving OCR";
            this.accordionControlElement32.Click += new System.EventHandler(this.accordionControlElement32_Click);
            // 
            // accordionControlElement26
            // 
            this.accordionControlElement26.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.accordionControlElement26.ImageOptions.SvgImage = global::sylaTro.Properties.Resources.bo_product;
            this.accordionControlElement26.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement26.Name = "accordionControlElement26";
            this.accordionControlElement26.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement26.Text = "DIGITACION";
            this.accordionControlElement26.Click += new System.EventHandler(this.accordionControlElement26_Click);
            // 
            // accordionControlElement28
            // 
            this.accordionControlElement28.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.accordionControlElement28.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement28.ImageOptions.SvgImage")));
            this.accordionControlElement28.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement28.Name = "accordionControlElement28";
            this.accordionControlElement28.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement28.Text = "WAREHOUSE";
            this.accordionControlElement28.Click += new System.EventHandler(this.accordionControlElement28_Click);
            // 
            // accordionControlElement2
            // 
            this.accordionControlElement2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionControlElement2.ImageOptions.Image")));
            this.accordionControlElement2.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement2.Name = "accordionControlElement2";
            this.accordionControlElement2.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement2.Text = "DIGITACION";
            this.accordionControlElement2.Click += new System.EventHandler(this.accordionControlElement2_Click);
            // 
            // accordionControlElement3
            // 
            this.accordionControlElement3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionControlElement3.ImageOptions.Image")));
            this.accordionControlElement3.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement3.Name = "accordionControlElement3";
            this.accordionControlElement3.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement3.Text = "VALIJAS";
            this.accordionControlElement3.Click += new System.EventHandler(this.accordionControlElement3_Click);
            // 
            // accordionControlElement29
            // 
            this.accordionControlElement29.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement29.ImageOptions.SvgImage")));
            this.accordionControlElement29.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement29.Name = "accordionControlElement29";
            this.accordionControlElement29.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement29.Text = "PAQ UBICACIÓN";
            this.accordionControlElement29.Click += new System.EventHandler(this.accordionControlElement29_Click);
            // 
            // accordionControlElement4
            // 
            this.accordionControlElement4.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionControlElement4.ImageOptions.Image")));
            this.accordionControlElement4.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement4.Name = "accordionControlElement4";
            this.accordionControlElement4.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement4.Text = "SALIDA DE EMBARQUE";
            this.accordionControlElement4.Click += new System.EventHandler(this.accordionControlElement4_Click);
            // 
            // accordionControlElement5
            // 
            this.accordionControlElement5.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionControlElement5.ImageOptions.Image")));
            this.accordionControlElement5.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement5.Name = "accordionControlElement5";
            this.accordionControlElement5.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement5.Text = "RASTREO";
            this.accordionControlElement5.Click += new System.EventHandler(this.accordionControlElement5_Click);
            // 
            // accordionControlElement6
            // 
            this.accordionControlElement6.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionControlElement6.ImageOptions.Image")));
            this.accordionControlElement6.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement6.Name = "accordionControlElement6";
            this.accordionControlElement6.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement6.Text = "NO ID";
            this.accordionControlElement6.Click += new System.EventHandler(this.accordionControlElement6_Click);
            // 
            // accordionControlElement20
            // 
            this.accordionControlElement20.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement20.ImageOptions.SvgImage")));
            this.accordionControlElement20.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement20.Name = "accordionControlElement20";
            this.accordionControlElement20.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement20.Text = "Returns";
            this.accordionControlElement20.Click += new System.EventHandler(this.accordionControlElement20_Click);
            // 
            // accordionControlElement21
            // 
            this.accordionControlElement21.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement21.ImageOptions.SvgImage")));
            this.accordionControlElement21.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement21.Name = "accordionControlElement21";
            this.accordionControlElement21.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement21.Text = "CAJAS / BOXES";
            this.accordionControlElement21.Click += new System.EventHandler(this.accordionControlElement21_Click);
            // 
            // accordionControlElement33
            // 
            this.accordionControlElement33.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement33.ImageOptions.SvgImage")));
            this.accordionControlElement33.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement33.Name = "accordionControlElement33";
            this.accordionControlElement33.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement33.Text = "PMC";
            this.accordionControlElement33.Click += new System.EventHandler(this.accordionControlElement33_Click);
            // 
            // accordionControlElement34
            // 
            this.accordionControlElement34.ImageOptions.ImageUri.Uri = "BehindText";
            this.accordionControlElement34.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement34.ImageOptions.SvgImage")));
            this.accordionControlElement34.ImageOptions.SvgImageSize = new System.Drawing.Size(60, 60);
            this.accordionControlElement34.Name = "accordionControlElement34";
            this.accordionControlElement34.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement34.Text = "ACTUALIZAR CONTENIDO";
            this.accordionControlElement34.Click += new System.EventHandler(this.accordionControlElement34_Click);
            // 
            // accordionControlSeparator2
            // 
            this.accordionControlSeparator2.Name = "accordionControlSeparator2";
            // 
            // accordionControlSeparator1
            // 
            this.accordionControlSeparator1.Name = "accordionControlSeparator1";
            // 
            // accordionControlElement13
            // 
            this.accordionControlElement13.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement11,
            this.accordionControlElement9,
            this.accordionControlElement12,
            this.accordionControlElement10,
            this.accordionControlElement18,
            this.accordionControlElement19,
            this.accordionControlElement22,
            this.accordionControlElement23,
            this.accordionControlElement24,
            this.accordionControlElement25});
            this.accordionControlElement13.Expanded = true;
            this.accordionControlElement13.Name = "accordionControlElement13";
            this.accordionControlElement13.Text = "Configuracion";
            this.accordionControlElement13.Click += new System.EventHandler(this.accordionControlElement13_Click);
            // 
            // accordionControlElement11
            // 
            this.accordionControlElement11.Name = "accordionControlElement11";
            this.accordionControlElement11.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement11.Text = "Printer Etiquetas";
            // 
            // accordionControlElement9
            // 
            this.accordionControlElement9.HeaderControl = this.cbPrintName;
            this.accordionControlElement9.Height = 45;
            this.accordionControlElement9.Name = "accordionControlElement9";
            this.accordionControlElement9.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement12
            // 
            this.accordionControlElement12.Name = "accordionControlElement12";
            this.accordionControlElement12.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement12.Text = "Printer Documentos";
            // 
            // accordionControlElement10
            // 
            this.accordionControlElement10.HeaderControl = this.cbPrintNameFact;
            this.accordionControlElement10.Height = 45;
            this.accordionControlElement10.Name = "accordionControlElement10";
            this.accordionControlElement10.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement18
            // 
            this.accordionControlElement18.Name = "accordionControlElement18";
            this.accordionControlElement18.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement18.Text = "Camara Web";
            this.accordionControlElement18.Click += new System.EventHandler(this.accordionControlElement18_Click);
            // 
            // accordionControlElement19
            // 
            this.accordionControlElement19.HeaderControl = this.cbCam;
            this.accordionControlElement19.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image)});
            this.accordionControlElement19.Name = "accordionControlElement19";
            this.accordionControlElement19.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement19.Click += new System.EventHandler(this.accordionControlElement19_Click);
            // 
            // accordionControlElement22
            // 
            this.accordionControlElement22.Name = "accordionControlElement22";
            this.accordionControlElement22.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement22.Text = "Scanner";
            // 
            // accordionControlElement23
            // 
            this.accordionControlElement23.HeaderControl = this.cbScan;
            this.accordionControlElement23.Name = "accordionControlElement23";
            this.accordionControlElement23.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement24
            // 
            this.accordionControlElement24.Name = "accordionControlElement24";
            this.accordionControlElement24.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement24.Text = "Balanzas";
            // 
            // accordionControlElement25
            // 
            this.accordionControlElement25.HeaderControl = this.cbBalanzas;
            this.accordionControlElement25.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text, DevExpress.XtraBars.Navigation.HeaderElementAlignment.Left),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image)});
            this.accordionControlElement25.Name = "accordionControlElement25";
            this.accordionControlElement25.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlSeparator5
            // 
            this.accordionControlSeparator5.Name = "accordionControlSeparator5";
            // 
            // accordionControlSeparator4
            // 
            this.accordionControlSeparator4.Name = "accordionControlSeparator4";
            // 
            // accordionControlSeparator3
            // 
            this.accordionControlSeparator3.Name = "accordionControlSeparator3";
            // 
            // accordionControlElement14
            // 
            this.accordionControlElement14.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement15,
            this.accordionControlElement16,
            this.accordionControlElement17});
            this.accordionControlElement14.Name = "accordionControlElement14";
            this.accordionControlElement14.Text = "Estadisticas";
            // 
            // accordionControlElement15
            // 
            this.accordionControlElement15.Name = "accordionControlElement15";
            this.accordionControlElement15.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement15.Text = "Element15";
            // 
            // accordionControlElement16
            // 
            this.accordionControlElement16.Name = "accordionControlElement16";
            this.accordionControlElement16.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement16.Text = "Element16";
            // 
            // accordionControlElement17
            // 
            this.accordionControlElement17.Name = "accordionControlElement17";
            this.accordionControlElement17.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement17.Text = "Element17";
            // 
            // accordionControlElement27
            // 
            this.accordionControlElement27.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.lVersion});
            this.accordionControlElement27.Expanded = true;
            this.accordionControlElement27.Name = "accordionControlElement27";
            this.accordionControlElement27.Text = "Version";
            this.accordionControlElement27.Click += new System.EventHandler(this.accordionControlElement27_Click);
            // 
            // lVersion
            // 
            this.lVersion.Name = "lVersion";
            this.lVersion.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.lVersion.Text = "Element28";
            // 
            // accordionControlElement7
            // 
            this.accordionControlElement7.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionControlElement7.ImageOptions.Image")));
            this.accordionControlElement7.Name = "accordionControlElement7";
            this.accordionControlElement7.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement7.Text = "Recibir Tracking";
            this.accordionControlElement7.Click += new System.EventHandler(this.accordionControlElement7_Click);
            // 
            // accordionControlElement30
            // 
            this.accordionControlElement30.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionControlElement30.ImageOptions.Image")));
            this.accordionControlElement30.Name = "accordionControlElement30";
            this.accordionControlElement30.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement30.Text = "RECIBIR TRACKING";
            // 
            // accordionControlElement31
            // 
            this.accordionControlElement31.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("accordionControlElement31.ImageOptions.Image")));
            this.accordionControlElement31.Name = "accordionControlElement31";
            this.accordionControlElement31.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement31.Text = "RECIBIR TRACKING";
            // 
            // Courier
            // 
            this.AllowMdiBar = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1700, 1598);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.accordionControl1);
            this.Controls.Add(this.ribbonControl1);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Glow;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "Courier";
            this.Ribbon = this.ribbonControl1;
            this.RightToLeftLayout = true;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "Courier";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Courier_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Courier_FormClosed);
            this.Load += new System.EventHandler(this.Courier_Load);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            this.accordionControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintNameFact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBalanzas.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement2;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement3;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement4;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement5;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement6;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement7;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement8;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator2;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement9;
        private DevExpress.XtraEditors.ComboBoxEdit cbPrintName;
        private DevExpress.XtraEditors.ComboBoxEdit cbPrintNameFact;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement10;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement11;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement12;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement13;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator3;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement14;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement15;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement16;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement17;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement18;
        private DevExpress.XtraEditors.ComboBoxEdit cbCam;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement19;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator4;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement20;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement21;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraEditors.ComboBoxEdit cbScan;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement22;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement23;
        private DevExpress.XtraEditors.ComboBoxEdit cbBalanzas;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement24;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement25;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator5;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement26;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement27;
        private DevExpress.XtraBars.Navigation.AccordionControlElement lVersion;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement28;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement29;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement32;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement30;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement31;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement33;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement34;
    }
}
