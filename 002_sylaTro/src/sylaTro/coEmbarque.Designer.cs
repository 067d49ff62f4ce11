namespace sylaTro
{
    partial class coEmbarque
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tbGuiaRuta = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbTransportista = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbEstatus = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.cbTipoMov = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LTCON = new DevExpress.XtraEditors.LabelControl();
            this.CBLTCON = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbPaisOrigen = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.cbPuertoOrigen = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbPaisDestino = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cbPuertodestino = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.bEmbarcador = new DevExpress.XtraEditors.ButtonEdit();
            this.lEmbarcador = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.bConsignatario = new DevExpress.XtraEditors.ButtonEdit();
            this.lConsignatario = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.bNotificar = new DevExpress.XtraEditors.ButtonEdit();
            this.lNotificacion = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.teReferencia1 = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.tbTracking = new DevExpress.XtraEditors.TextEdit();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lError = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lvalijas = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lPaquetes = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.lPesoem = new DevExpress.XtraEditors.LabelControl();
            this.lTransaccionID = new DevExpress.XtraEditors.LabelControl();
            this.lEstatus = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barStaticItem1,
            this.barStaticItem2});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 9;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.Size = new System.Drawing.Size(1200, 96);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Guardar";
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Nuevo";
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Consultar";
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Editar";
            this.barButtonItem5.Id = 4;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Bill of Lading";
            this.barButtonItem6.Id = 5;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Servicios";
            this.barButtonItem7.Id = 6;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "barStaticItem1";
            this.barStaticItem1.Id = 7;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = " | ";
            this.barStaticItem2.Id = 8;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStaticItem2_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Salida de Embarque";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem5);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Embarque";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem3);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Consultas";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem6);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem7);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Documentos";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem1);
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem2);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.tbGuiaRuta);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.cbTransportista);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.cbEstatus);
            this.panelControl1.Controls.Add(this.labelControl16);
            this.panelControl1.Controls.Add(this.cbTipoMov);
            this.panelControl1.Controls.Add(this.LTCON);
            this.panelControl1.Controls.Add(this.CBLTCON);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.cbPaisOrigen);
            this.panelControl1.Controls.Add(this.labelControl12);
            this.panelControl1.Controls.Add(this.cbPuertoOrigen);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.cbPaisDestino);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.cbPuertodestino);
            this.panelControl1.Controls.Add(this.labelControl10);
            this.panelControl1.Controls.Add(this.bEmbarcador);
            this.panelControl1.Controls.Add(this.lEmbarcador);
            this.panelControl1.Controls.Add(this.labelControl11);
            this.panelControl1.Controls.Add(this.bConsignatario);
            this.panelControl1.Controls.Add(this.lConsignatario);
            this.panelControl1.Controls.Add(this.labelControl13);
            this.panelControl1.Controls.Add(this.bNotificar);
            this.panelControl1.Controls.Add(this.lNotificacion);
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Controls.Add(this.dateEdit1);
            this.panelControl1.Controls.Add(this.labelControl15);
            this.panelControl1.Controls.Add(this.dateEdit2);
            this.panelControl1.Controls.Add(this.labelControl18);
            this.panelControl1.Controls.Add(this.teReferencia1);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.tbTracking);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1200, 190);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 13);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Guia Master";
            this.labelControl5.Click += new System.EventHandler(this.labelControl5_Click);
            // 
            // tbGuiaRuta
            // 
            this.tbGuiaRuta.Location = new System.Drawing.Point(100, 10);
            this.tbGuiaRuta.Name = "tbGuiaRuta";
            this.tbGuiaRuta.Size = new System.Drawing.Size(160, 22);
            this.tbGuiaRuta.TabIndex = 0;
            this.tbGuiaRuta.Leave += new System.EventHandler(this.tbGuiaRuta_Leave);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(275, 13);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Text = "Transportista";
            // 
            // cbTransportista
            // 
            this.cbTransportista.Location = new System.Drawing.Point(365, 10);
            this.cbTransportista.Name = "cbTransportista";
            this.cbTransportista.Size = new System.Drawing.Size(160, 22);
            this.cbTransportista.TabIndex = 1;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(540, 13);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "Estatus";
            // 
            // cbEstatus
            // 
            this.cbEstatus.Location = new System.Drawing.Point(600, 10);
            this.cbEstatus.Name = "cbEstatus";
            this.cbEstatus.Size = new System.Drawing.Size(130, 22);
            this.cbEstatus.TabIndex = 2;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(745, 13);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Text = "Tipo Mov.";
            this.labelControl16.Click += new System.EventHandler(this.labelControl16_Click);
            this.labelControl16.Click += new System.EventHandler(this.labelControl16_Click_1);
            // 
            // cbTipoMov
            // 
            this.cbTipoMov.Location = new System.Drawing.Point(810, 10);
            this.cbTipoMov.Name = "cbTipoMov";
            this.cbTipoMov.Properties.Items.AddRange(new object[] {
            "AIR",
            "OCEAN"});
            this.cbTipoMov.Size = new System.Drawing.Size(100, 22);
            this.cbTipoMov.TabIndex = 3;
            this.cbTipoMov.SelectedIndexChanged += new System.EventHandler(this.cbTipoMov_SelectedIndexChanged);
            this.cbTipoMov.SelectedIndexChanged += new System.EventHandler(this.cbTipoMov_SelectedIndexChanged_1);
            // 
            // LTCON
            // 
            this.LTCON.Location = new System.Drawing.Point(925, 13);
            this.LTCON.Name = "LTCON";
            this.LTCON.Text = "Contenedor";
            this.LTCON.Visible = false;
            // 
            // CBLTCON
            // 
            this.CBLTCON.Location = new System.Drawing.Point(995, 10);
            this.CBLTCON.Name = "CBLTCON";
            this.CBLTCON.Properties.Items.AddRange(new object[] {
            "LCL",
            "FCL 20",
            "FCL 40"});
            this.CBLTCON.Size = new System.Drawing.Size(100, 22);
            this.CBLTCON.TabIndex = 4;
            this.CBLTCON.Visible = false;
            this.CBLTCON.SelectedIndexChanged += new System.EventHandler(this.CBLTCON_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 45);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Pais Origen";
            // 
            // cbPaisOrigen
            // 
            this.cbPaisOrigen.Location = new System.Drawing.Point(100, 42);
            this.cbPaisOrigen.Name = "cbPaisOrigen";
            this.cbPaisOrigen.Size = new System.Drawing.Size(160, 22);
            this.cbPaisOrigen.TabIndex = 5;
            this.cbPaisOrigen.EditValueChanged += new System.EventHandler(this.cbPaisOrigen_EditValueChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(275, 45);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Text = "Puerto Origen";
            this.labelControl12.Click += new System.EventHandler(this.labelControl12_Click);
            // 
            // cbPuertoOrigen
            // 
            this.cbPuertoOrigen.Location = new System.Drawing.Point(365, 42);
            this.cbPuertoOrigen.Name = "cbPuertoOrigen";
            this.cbPuertoOrigen.Size = new System.Drawing.Size(160, 22);
            this.cbPuertoOrigen.TabIndex = 6;
            this.cbPuertoOrigen.EditValueChanged += new System.EventHandler(this.cbPuertoOrigen_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(540, 45);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Pais Destino";
            this.labelControl3.Click += new System.EventHandler(this.labelControl3_Click);
            // 
            // cbPaisDestino
            // 
            this.cbPaisDestino.Location = new System.Drawing.Point(630, 42);
            this.cbPaisDestino.Name = "cbPaisDestino";
            this.cbPaisDestino.Size = new System.Drawing.Size(160, 22);
            this.cbPaisDestino.TabIndex = 7;
            this.cbPaisDestino.EditValueChanged += new System.EventHandler(this.cbPaisDestino_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(805, 45);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Puerto Destino";
            this.labelControl4.Click += new System.EventHandler(this.labelControl4_Click);
            // 
            // cbPuertodestino
            // 
            this.cbPuertodestino.Location = new System.Drawing.Point(900, 42);
            this.cbPuertodestino.Name = "cbPuertodestino";
            this.cbPuertodestino.Size = new System.Drawing.Size(160, 22);
            this.cbPuertodestino.TabIndex = 8;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(10, 77);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Text = "Embarcador";
            this.labelControl10.Click += new System.EventHandler(this.labelControl10_Click);
            // 
            // bEmbarcador
            // 
            this.bEmbarcador.Location = new System.Drawing.Point(100, 74);
            this.bEmbarcador.Name = "bEmbarcador";
            this.bEmbarcador.Size = new System.Drawing.Size(230, 22);
            this.bEmbarcador.TabIndex = 9;
            this.bEmbarcador.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bSuplidor_ButtonClick);
            this.bEmbarcador.EditValueChanged += new System.EventHandler(this.bEmbarcador_EditValueChanged);
            // 
            // lEmbarcador
            // 
            this.lEmbarcador.Location = new System.Drawing.Point(100, 99);
            this.lEmbarcador.Name = "lEmbarcador";
            this.lEmbarcador.Text = "";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(345, 77);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Text = "Consignatario";
            // 
            // bConsignatario
            // 
            this.bConsignatario.Location = new System.Drawing.Point(435, 74);
            this.bConsignatario.Name = "bConsignatario";
            this.bConsignatario.Size = new System.Drawing.Size(230, 22);
            this.bConsignatario.TabIndex = 10;
            this.bConsignatario.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bConsignatario_ButtonClick);
            // 
            // lConsignatario
            // 
            this.lConsignatario.Location = new System.Drawing.Point(435, 99);
            this.lConsignatario.Name = "lConsignatario";
            this.lConsignatario.Text = "";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(680, 77);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Text = "Notificar";
            // 
            // bNotificar
            // 
            this.bNotificar.Location = new System.Drawing.Point(740, 74);
            this.bNotificar.Name = "bNotificar";
            this.bNotificar.Size = new System.Drawing.Size(230, 22);
            this.bNotificar.TabIndex = 11;
            // 
            // lNotificacion
            // 
            this.lNotificacion.Location = new System.Drawing.Point(740, 99);
            this.lNotificacion.Name = "lNotificacion";
            this.lNotificacion.Text = "";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(10, 123);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Text = "Fecha";
            // 
            // dateEdit1
            // 
            this.dateEdit1.Location = new System.Drawing.Point(100, 120);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(120, 22);
            this.dateEdit1.TabIndex = 12;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(235, 123);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Text = "Fecha Arribo";
            // 
            // dateEdit2
            // 
            this.dateEdit2.Location = new System.Drawing.Point(320, 120);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Size = new System.Drawing.Size(120, 22);
            this.dateEdit2.TabIndex = 13;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(460, 123);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Text = "Referencia";
            // 
            // teReferencia1
            // 
            this.teReferencia1.Location = new System.Drawing.Point(535, 120);
            this.teReferencia1.Name = "teReferencia1";
            this.teReferencia1.Size = new System.Drawing.Size(435, 60);
            this.teReferencia1.TabIndex = 14;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(10, 157);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Text = "Valija";
            this.labelControl9.Click += new System.EventHandler(this.labelControl9_Click);
            // 
            // tbTracking
            // 
            this.tbTracking.Font = new System.Drawing.Font("Tahoma", 14F);
            this.tbTracking.Location = new System.Drawing.Point(100, 150);
            this.tbTracking.Name = "tbTracking";
            this.tbTracking.Size = new System.Drawing.Size(340, 30);
            this.tbTracking.TabIndex = 15;
            this.tbTracking.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTracking_KeyDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gridControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridControl2);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.gridControl3);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Size = new System.Drawing.Size(1200, 400);
            this.splitContainer1.SplitterDistance = 800;
            this.splitContainer1.TabIndex = 1;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridControl1_EmbeddedNavigator_ButtonClick);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.Click += new System.EventHandler(this.gridControl1_Click);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn10,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn2});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView1_CustomDrawCell);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Valija";
            this.gridColumn1.FieldName = "Numero";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 150;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Sello";
            this.gridColumn3.FieldName = "Sello1";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 120;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Peso";
            this.gridColumn4.FieldName = "Peso";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Peso Valija";
            this.gridColumn10.FieldName = "PesoF";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 4;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Tipo";
            this.gridColumn5.FieldName = "Tipo";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Cantidad";
            this.gridColumn6.FieldName = "Cantidad";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Quitar";
            this.gridColumn2.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gridColumn2.FieldName = "gridColumn2";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 7;
            this.gridColumn2.Width = 50;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(396, 22);
            this.panel2.TabIndex = 0;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 4);
            this.label2.Name = "label2";
            this.label2.Text = "Servicios";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.TabIndex = 1;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14});
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Servicio";
            this.gridColumn12.FieldName = "nombre";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowEdit = false;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 0;
            this.gridColumn12.Width = 180;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Cantidad";
            this.gridColumn13.FieldName = "Cantidad";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 1;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Precio";
            this.gridColumn14.FieldName = "Precio";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(396, 22);
            this.panel3.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 4);
            this.label3.Name = "label3";
            this.label3.Text = "PMC";
            // 
            // gridControl3
            // 
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridControl3.MainView = this.gridView3;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.Size = new System.Drawing.Size(396, 140);
            this.gridControl3.TabIndex = 3;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7});
            this.gridView3.GridControl = this.gridControl3;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "PMC";
            this.gridColumn7.FieldName = "Numero";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.lError);
            this.panelControl4.Controls.Add(this.labelControl7);
            this.panelControl4.Controls.Add(this.lvalijas);
            this.panelControl4.Controls.Add(this.labelControl2);
            this.panelControl4.Controls.Add(this.lPaquetes);
            this.panelControl4.Controls.Add(this.labelControl20);
            this.panelControl4.Controls.Add(this.lPesoem);
            this.panelControl4.Controls.Add(this.lTransaccionID);
            this.panelControl4.Controls.Add(this.lEstatus);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1200, 70);
            this.panelControl4.TabIndex = 2;
            // 
            // lError
            // 
            this.lError.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lError.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lError.Location = new System.Drawing.Point(10, 5);
            this.lError.Name = "lError";
            this.lError.Size = new System.Drawing.Size(1100, 30);
            this.lError.Text = "";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(10, 45);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Text = "Valijas:";
            this.labelControl7.Click += new System.EventHandler(this.labelControl7_Click);
            this.labelControl7.Click += new System.EventHandler(this.labelControl7_Click_1);
            // 
            // lvalijas
            // 
            this.lvalijas.Location = new System.Drawing.Point(60, 45);
            this.lvalijas.Name = "lvalijas";
            this.lvalijas.Text = "0";
            this.lvalijas.Click += new System.EventHandler(this.lvalijas_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(130, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Paquetes:";
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // lPaquetes
            // 
            this.lPaquetes.Location = new System.Drawing.Point(195, 45);
            this.lPaquetes.Name = "lPaquetes";
            this.lPaquetes.Text = "0";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(270, 45);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Text = "Peso (KG):";
            this.labelControl20.Click += new System.EventHandler(this.labelControl20_Click);
            // 
            // lPesoem
            // 
            this.lPesoem.Location = new System.Drawing.Point(340, 45);
            this.lPesoem.Name = "lPesoem";
            this.lPesoem.Text = "0";
            // 
            // lTransaccionID
            // 
            this.lTransaccionID.Location = new System.Drawing.Point(430, 45);
            this.lTransaccionID.Name = "lTransaccionID";
            this.lTransaccionID.Text = "";
            // 
            // lEstatus
            // 
            this.lEstatus.Location = new System.Drawing.Point(530, 45);
            this.lEstatus.Name = "lEstatus";
            this.lEstatus.Text = "A";
            this.lEstatus.Visible = false;
            // 
            // coEmbarque
            // 
            this.ClientSize = new System.Drawing.Size(1200, 750);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "coEmbarque";
            this.Ribbon = this.ribbonControl1;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "SALIDA DE EMBARQUE";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.coEmbarque_FormClosed);
            this.Load += new System.EventHandler(this.coEmpaque_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
    }
}
