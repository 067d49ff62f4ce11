namespace sylaTro
{
    partial class returns
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.bCliente = new DevExpress.XtraEditors.ButtonEdit();
            this.bClienteNombre = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.bSuplidor = new DevExpress.XtraEditors.ButtonEdit();
            this.bSuplidorNombre = new System.Windows.Forms.TextBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbServicios = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cbTransportista = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cbCategoria = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.seFOB = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.tbTracking = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.seAncho = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.seAlto = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.seLargo = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.seVol = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.sePiezas = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.sePeso = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.cbEnvases = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.teDescripcion = new System.Windows.Forms.TextBox();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.seFobs = new DevExpress.XtraEditors.SpinEdit();
            this.lidguiaPaquetes = new DevExpress.XtraEditors.LabelControl();
            this.lError = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.desconsolidarWRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eliminarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xtraOpenFileDialog1 = new DevExpress.XtraEditors.XtraOpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem2,
            this.barEditItem1,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem11,
            this.barButtonItem12,
            this.barButtonItem13,
            this.barStaticItem1,
            this.barStaticItem3});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 12;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.Size = new System.Drawing.Size(1100, 96);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Returns";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup1.ItemLinks.Add(this.barEditItem1);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem5);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Return";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem6);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem7);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem8);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem11);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem12);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem13);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Adjuntos";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Buscar Return";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "Guardar";
            this.barEditItem1.Id = 2;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditItem1_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Cancelar";
            this.barButtonItem5.Id = 3;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Adjuntar";
            this.barButtonItem6.Id = 4;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Ver Adjuntos";
            this.barButtonItem7.Id = 5;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Fotos";
            this.barButtonItem8.Id = 6;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Tomar Fotos";
            this.barButtonItem11.Id = 7;
            this.barButtonItem11.Name = "barButtonItem11";
            this.barButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem11_ItemClick);
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "Adjuntar Archivo";
            this.barButtonItem12.Id = 8;
            this.barButtonItem12.Name = "barButtonItem12";
            this.barButtonItem12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem12_ItemClick);
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = "Adjuntos de la Guia";
            this.barButtonItem13.Id = 9;
            this.barButtonItem13.Name = "barButtonItem13";
            this.barButtonItem13.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem13_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Id = 10;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Id = 11;
            this.barStaticItem3.Name = "barStaticItem3";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem1);
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem3);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 736);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1100, 24);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.bCliente);
            this.groupControl1.Controls.Add(this.bClienteNombre);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.bSuplidor);
            this.groupControl1.Controls.Add(this.bSuplidorNombre);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.cbServicios);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.cbTransportista);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.cbCategoria);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.seFOB);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.memoEdit1);
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Location = new System.Drawing.Point(12, 108);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1076, 160);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Datos de la Guia";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(14, 35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Cliente";
            // 
            // bCliente
            // 
            this.bCliente.Location = new System.Drawing.Point(110, 32);
            this.bCliente.Name = "bCliente";
            this.bCliente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bCliente.Size = new System.Drawing.Size(120, 22);
            this.bCliente.TabIndex = 0;
            this.bCliente.EditValueChanged += new System.EventHandler(this.bCliente_EditValueChanged);
            // 
            // bClienteNombre
            // 
            this.bClienteNombre.Location = new System.Drawing.Point(236, 32);
            this.bClienteNombre.Name = "bClienteNombre";
            this.bClienteNombre.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bClienteNombre.Size = new System.Drawing.Size(344, 22);
            this.bClienteNombre.TabIndex = 1;
            this.bClienteNombre.EditValueChanged += new System.EventHandler(this.bClienteNombre_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(14, 65);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Suplidor";
            // 
            // bSuplidor
            // 
            this.bSuplidor.Location = new System.Drawing.Point(110, 62);
            this.bSuplidor.Name = "bSuplidor";
            this.bSuplidor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bSuplidor.Size = new System.Drawing.Size(120, 22);
            this.bSuplidor.TabIndex = 2;
            this.bSuplidor.EditValueChanged += new System.EventHandler(this.bSuplidor_EditValueChanged);
            // 
            // bSuplidorNombre
            // 
            this.bSuplidorNombre.Location = new System.Drawing.Point(236, 62);
            this.bSuplidorNombre.Name = "bSuplidorNombre";
            this.bSuplidorNombre.Size = new System.Drawing.Size(344, 22);
            this.bSuplidorNombre.TabIndex = 3;
            this.bSuplidorNombre.TextChanged += new System.EventHandler(this.bSuplidorNombre_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(600, 35);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Servicio";
            // 
            // cbServicios
            // 
            this.cbServicios.Location = new System.Drawing.Point(700, 32);
            this.cbServicios.Name = "cbServicios";
            this.cbServicios.Size = new System.Drawing.Size(360, 22);
            this.cbServicios.TabIndex = 4;
            this.cbServicios.EditValueChanged += new System.EventHandler(this.cbServicios_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(600, 65);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Transportista";
            // 
            // cbTransportista
            // 
            this.cbTransportista.Location = new System.Drawing.Point(700, 62);
            this.cbTransportista.Name = "cbTransportista";
            this.cbTransportista.Size = new System.Drawing.Size(360, 22);
            this.cbTransportista.TabIndex = 5;
            this.cbTransportista.EditValueChanged += new System.EventHandler(this.cbTransportista_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(14, 95);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Categoria";
            // 
            // cbCategoria
            // 
            this.cbCategoria.Location = new System.Drawing.Point(110, 92);
            this.cbCategoria.Name = "cbCategoria";
            this.cbCategoria.Size = new System.Drawing.Size(470, 22);
            this.cbCategoria.TabIndex = 6;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(600, 95);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "FOB Total";
            // 
            // seFOB
            // 
            this.seFOB.Location = new System.Drawing.Point(700, 92);
            this.seFOB.Name = "seFOB";
            this.seFOB.Size = new System.Drawing.Size(120, 22);
            this.seFOB.TabIndex = 7;
            this.seFOB.EditValueChanged += new System.EventHandler(this.seFOB_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(14, 125);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "Comentario";
            // 
            // memoEdit1
            // 
            this.memoEdit1.Location = new System.Drawing.Point(110, 122);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(950, 30);
            this.memoEdit1.TabIndex = 8;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl9);
            this.groupControl2.Controls.Add(this.tbTracking);
            this.groupControl2.Controls.Add(this.labelControl11);
            this.groupControl2.Controls.Add(this.seAncho);
            this.groupControl2.Controls.Add(this.labelControl12);
            this.groupControl2.Controls.Add(this.seAlto);
            this.groupControl2.Controls.Add(this.labelControl13);
            this.groupControl2.Controls.Add(this.seLargo);
            this.groupControl2.Controls.Add(this.labelControl14);
            this.groupControl2.Controls.Add(this.seVol);
            this.groupControl2.Controls.Add(this.labelControl15);
            this.groupControl2.Controls.Add(this.sePiezas);
            this.groupControl2.Controls.Add(this.labelControl17);
            this.groupControl2.Controls.Add(this.sePeso);
            this.groupControl2.Controls.Add(this.labelControl18);
            this.groupControl2.Controls.Add(this.cbEnvases);
            this.groupControl2.Controls.Add(this.labelControl19);
            this.groupControl2.Controls.Add(this.teDescripcion);
            this.groupControl2.Controls.Add(this.labelControl20);
            this.groupControl2.Controls.Add(this.seFobs);
            this.groupControl2.Controls.Add(this.lidguiaPaquetes);
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Location = new System.Drawing.Point(12, 274);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(1076, 100);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Datos del Paquete";
            this.groupControl2.Paint += new System.Windows.Forms.PaintEventHandler(this.groupControl2_Paint);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(14, 35);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Text = "Tracking";
            // 
            // tbTracking
            // 
            this.tbTracking.Location = new System.Drawing.Point(110, 32);
            this.tbTracking.Name = "tbTracking";
            this.tbTracking.Size = new System.Drawing.Size(260, 22);
            this.tbTracking.TabIndex = 0;
            this.tbTracking.Text = "N/A";
            this.tbTracking.Enter += new System.EventHandler(this.tbTracking_Enter);
            this.tbTracking.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
            this.tbTracking.EditValueChanged += new System.EventHandler(this.tbTracking_EditValueChanged);
            this.tbTracking.Layout += new System.Windows.Forms.LayoutEventHandler(this.tbTracking_Layout);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(390, 35);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Text = "Ancho";
            // 
            // seAncho
            // 
            this.seAncho.Location = new System.Drawing.Point(440, 32);
            this.seAncho.Name = "seAncho";
            this.seAncho.Size = new System.Drawing.Size(90, 22);
            this.seAncho.TabIndex = 1;
            this.seAncho.Enter += new System.EventHandler(this.tbTracking_Enter);
            this.seAncho.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
            this.seAncho.EditValueChanged += new System.EventHandler(this.seAncho_EditValueChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(545, 35);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Text = "Alto";
            // 
            // seAlto
            // 
            this.seAlto.Location = new System.Drawing.Point(585, 32);
            this.seAlto.Name = "seAlto";
            this.seAlto.Size = new System.Drawing.Size(90, 22);
            this.seAlto.TabIndex = 2;
            this.seAlto.Enter += new System.EventHandler(this.tbTracking_Enter);
            this.seAlto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(690, 35);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Text = "Largo";
            // 
            // seLargo
            // 
            this.seLargo.Location = new System.Drawing.Point(735, 32);
            this.seLargo.Name = "seLargo";
            this.seLargo.Size = new System.Drawing.Size(90, 22);
            this.seLargo.TabIndex = 3;
            this.seLargo.Enter += new System.EventHandler(this.tbTracking_Enter);
            this.seLargo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(840, 35);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Text = "Volumen";
            // 
            // seVol
            // 
            this.seVol.Location = new System.Drawing.Point(900, 32);
            this.seVol.Name = "seVol";
            this.seVol.Size = new System.Drawing.Size(100, 22);
            this.seVol.TabIndex = 4;
            this.seVol.Enter += new System.EventHandler(this.tbTracking_Enter);
            this.seVol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
            this.seVol.EditValueChanged += new System.EventHandler(this.seVol_EditValueChanged);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(14, 65);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Text = "Piezas";
            // 
            // sePiezas
            // 
            this.sePiezas.Location = new System.Drawing.Point(110, 62);
            this.sePiezas.Name = "sePiezas";
            this.sePiezas.Size = new System.Drawing.Size(90, 22);
            this.sePiezas.TabIndex = 5;
            this.sePiezas.Value = new decimal(1);
            this.sePiezas.Enter += new System.EventHandler(this.tbTracking_Enter);
            this.sePiezas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
            this.sePiezas.EditValueChanged += new System.EventHandler(this.sePiezas_EditValueChanged);
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(215, 65);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Text = "Peso";
            // 
            // sePeso
            // 
            this.sePeso.Location = new System.Drawing.Point(260, 62);
            this.sePeso.Name = "sePeso";
            this.sePeso.Size = new System.Drawing.Size(100, 22);
            this.sePeso.TabIndex = 6;
            this.sePeso.Text = "0";
            this.sePeso.Enter += new System.EventHandler(this.tbTracking_Enter);
            this.sePeso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(375, 65);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Text = "Envase";
            // 
            // cbEnvases
            // 
            this.cbEnvases.Location = new System.Drawing.Point(430, 62);
            this.cbEnvases.Name = "cbEnvases";
            this.cbEnvases.Size = new System.Drawing.Size(200, 22);
            this.cbEnvases.TabIndex = 7;
            this.cbEnvases.Enter += new System.EventHandler(this.tbTracking_Enter);
            this.cbEnvases.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
            this.cbEnvases.EditValueChanged += new System.EventHandler(this.cbEnvases_EditValueChanged);
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(645, 65);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Text = "Descripcion";
            // 
            // teDescripcion
            // 
            this.teDescripcion.Location = new System.Drawing.Point(730, 62);
            this.teDescripcion.Name = "teDescripcion";
            this.teDescripcion.Size = new System.Drawing.Size(180, 22);
            this.teDescripcion.TabIndex = 8;
            this.teDescripcion.Enter += new System.EventHandler(this.tbTracking_Enter);
            this.teDescripcion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
            this.teDescripcion.TextChanged += new System.EventHandler(this.teDescripcion_EditValueChanged);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(925, 65);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Text = "FOB";
            // 
            // seFobs
            // 
            this.seFobs.Location = new System.Drawing.Point(960, 62);
            this.seFobs.Name = "seFobs";
            this.seFobs.Size = new System.Drawing.Size(100, 22);
            this.seFobs.TabIndex = 9;
            this.seFobs.Enter += new System.EventHandler(this.tbTracking_Enter);
            this.seFobs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetTab);
            // 
            // lidguiaPaquetes
            // 
            this.lidguiaPaquetes.Location = new System.Drawing.Point(14, 85);
            this.lidguiaPaquetes.Name = "lidguiaPaquetes";
            this.lidguiaPaquetes.Visible = false;
            // 
            // lError
            // 
            this.lError.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lError.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lError.Location = new System.Drawing.Point(12, 382);
            this.lError.Name = "lError";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl1.Location = new System.Drawing.Point(12, 412);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1076, 318);
            this.gridControl1.TabIndex = 2;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editarToolStripMenuItem,
            this.desconsolidarWRToolStripMenuItem,
            this.eliminarToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // editarToolStripMenuItem
            // 
            this.editarToolStripMenuItem.Name = "editarToolStripMenuItem";
            this.editarToolStripMenuItem.Text = "Editar";
            this.editarToolStripMenuItem.Click += new System.EventHandler(this.editarToolStripMenuItem_Click);
            // 
            // desconsolidarWRToolStripMenuItem
            // 
            this.desconsolidarWRToolStripMenuItem.Name = "desconsolidarWRToolStripMenuItem";
            this.desconsolidarWRToolStripMenuItem.Text = "Desconsolidar WR";
            this.desconsolidarWRToolStripMenuItem.Visible = false;
            this.desconsolidarWRToolStripMenuItem.Click += new System.EventHandler(this.desconsolidarWRToolStripMenuItem_Click);
            // 
            // eliminarToolStripMenuItem
            // 
            this.eliminarToolStripMenuItem.Name = "eliminarToolStripMenuItem";
            this.eliminarToolStripMenuItem.Text = "Eliminar";
            this.eliminarToolStripMenuItem.Click += new System.EventHandler(this.eliminarToolStripMenuItem_Click);
            // 
            // xtraOpenFileDialog1
            // 
            this.xtraOpenFileDialog1.FileName = "xtraOpenFileDialog1";
            // 
            // returns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 760);
            this.Controls.Add(this.lError);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "returns";
            this.Text = "Returns";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.returns_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barEditItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit bCliente;
        private DevExpress.XtraEditors.ButtonEdit bClienteNombre;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ButtonEdit bSuplidor;
        private System.Windows.Forms.TextBox bSuplidorNombre;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit cbServicios;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit cbTransportista;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbCategoria;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit seFOB;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit tbTracking;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SpinEdit seAncho;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SpinEdit seAlto;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SpinEdit seLargo;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SpinEdit seVol;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.SpinEdit sePiezas;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit sePeso;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LookUpEdit cbEnvases;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private System.Windows.Forms.TextBox teDescripcion;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.SpinEdit seFobs;
        private DevExpress.XtraEditors.LabelControl lidguiaPaquetes;
        private DevExpress.XtraEditors.LabelControl lError;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem editarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem desconsolidarWRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eliminarToolStripMenuItem;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog1;
    }
}
