namespace sylaTro
{
    partial class coEmpaque
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tbsello = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tbsello2 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbEmbarque = new DevExpress.XtraEditors.LookUpEdit();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbServicios = new DevExpress.XtraEditors.LookUpEdit();
            this.ckServicioControl = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cbRutas = new DevExpress.XtraEditors.LookUpEdit();
            this.ckDestino = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.cbCategoria = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.ckCategoria = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.cbEnvases = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.sePeso = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.seAncho = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.seAlto = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.seLargo = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.teReferencia = new DevExpress.XtraEditors.MemoEdit();
            this.pCliente = new DevExpress.XtraEditors.PanelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.bCliente = new DevExpress.XtraEditors.ButtonEdit();
            this.bClienteNombre = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.cbUbicacion = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.tbTracking = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.ckProcesar = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.ckLotes = new DevExpress.XtraEditors.CheckEdit();
            this.ckFOBPermitir = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lcontenido = new DevExpress.XtraEditors.LabelControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lError = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lPaquetes = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.LpESO = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.lbcajas = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lTransaccionID = new DevExpress.XtraEditors.LabelControl();
            this.lEstatus = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rseValor = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.pCliente.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.popupContainerControl1.SuspendLayout();
            this.popupControlContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
            this.barButtonItem11,
            this.barStaticItem1,
            this.barStaticItem2});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 14;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.Size = new System.Drawing.Size(1200, 96);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Click += new System.EventHandler(this.ribbonControl1_Click);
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
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Guardar e Imprimir";
            this.barButtonItem4.Id = 4;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Editar";
            this.barButtonItem5.Id = 5;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Cargar Backup";
            this.barButtonItem6.Id = 6;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Maritimo";
            this.barButtonItem7.Id = 7;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Escaneo Multiple";
            this.barButtonItem8.Id = 8;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem8_ItemClick);
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Trackings";
            this.barButtonItem9.Id = 9;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem9_ItemClick);
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "Cargos";
            this.barButtonItem10.Id = 10;
            this.barButtonItem10.Name = "barButtonItem10";
            this.barButtonItem10.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem10_ItemClick);
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Confirmar Despacho";
            this.barButtonItem11.Id = 11;
            this.barButtonItem11.Name = "barButtonItem11";
            this.barButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem11_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "barStaticItem1";
            this.barStaticItem1.Id = 12;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "Limpiar";
            this.barStaticItem2.Id = 13;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStaticItem2_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Valijas";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem4);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem5);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem3);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Valija";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem6);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem8);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem9);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem7);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem10);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem11);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Herramientas";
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
            this.panelControl1.Controls.Add(this.tbsello);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.tbsello2);
            this.panelControl1.Controls.Add(this.simpleButton6);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.cbEmbarque);
            this.panelControl1.Controls.Add(this.simpleButton5);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.cbServicios);
            this.panelControl1.Controls.Add(this.ckServicioControl);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.cbRutas);
            this.panelControl1.Controls.Add(this.ckDestino);
            this.panelControl1.Controls.Add(this.labelControl10);
            this.panelControl1.Controls.Add(this.cbCategoria);
            this.panelControl1.Controls.Add(this.ckCategoria);
            this.panelControl1.Controls.Add(this.labelControl12);
            this.panelControl1.Controls.Add(this.cbEnvases);
            this.panelControl1.Controls.Add(this.labelControl15);
            this.panelControl1.Controls.Add(this.sePeso);
            this.panelControl1.Controls.Add(this.labelControl16);
            this.panelControl1.Controls.Add(this.seAncho);
            this.panelControl1.Controls.Add(this.labelControl17);
            this.panelControl1.Controls.Add(this.seAlto);
            this.panelControl1.Controls.Add(this.labelControl18);
            this.panelControl1.Controls.Add(this.seLargo);
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Controls.Add(this.teReferencia);
            this.panelControl1.Controls.Add(this.pCliente);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.tbTracking);
            this.panelControl1.Controls.Add(this.radioGroup1);
            this.panelControl1.Controls.Add(this.ckProcesar);
            this.panelControl1.Controls.Add(this.checkEdit1);
            this.panelControl1.Controls.Add(this.ckLotes);
            this.panelControl1.Controls.Add(this.ckFOBPermitir);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1200, 196);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 13);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "Sello";
            this.labelControl5.Click += new System.EventHandler(this.labelControl5_Click);
            // 
            // tbsello
            // 
            this.tbsello.Location = new System.Drawing.Point(100, 10);
            this.tbsello.Name = "tbsello";
            this.tbsello.Size = new System.Drawing.Size(150, 22);
            this.tbsello.TabIndex = 0;
            this.tbsello.EditValueChanged += new System.EventHandler(this.tbsello_EditValueChanged);
            this.tbsello.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbsello_KeyDown);
            this.tbsello.Leave += new System.EventHandler(this.tbsello_Leave);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(265, 13);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Text = "Sello 2";
            // 
            // tbsello2
            // 
            this.tbsello2.Location = new System.Drawing.Point(320, 10);
            this.tbsello2.Name = "tbsello2";
            this.tbsello2.Size = new System.Drawing.Size(120, 22);
            this.tbsello2.TabIndex = 1;
            // 
            // simpleButton6
            // 
            this.simpleButton6.Location = new System.Drawing.Point(450, 9);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(100, 24);
            this.simpleButton6.TabIndex = 2;
            this.simpleButton6.Text = "Cambiar Sello";
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(565, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Master";
            // 
            // cbEmbarque
            // 
            this.cbEmbarque.Location = new System.Drawing.Point(620, 10);
            this.cbEmbarque.Name = "cbEmbarque";
            this.cbEmbarque.Size = new System.Drawing.Size(230, 22);
            this.cbEmbarque.TabIndex = 3;
            this.cbEmbarque.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cbEmbarque_Closed);
            this.cbEmbarque.EditValueChanged += new System.EventHandler(this.cbEmbarque_EditValueChanged);
            this.cbEmbarque.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbEmbarque_EditValueChanging);
            this.cbEmbarque.Leave += new System.EventHandler(this.cbEmbarque_Leave);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(860, 9);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(110, 24);
            this.simpleButton5.TabIndex = 4;
            this.simpleButton5.Text = "Remover Master";
            this.simpleButton5.Visible = false;
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(10, 45);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Servicio";
            this.labelControl3.Click += new System.EventHandler(this.labelControl3_Click);
            // 
            // cbServicios
            // 
            this.cbServicios.Location = new System.Drawing.Point(100, 42);
            this.cbServicios.Name = "cbServicios";
            this.cbServicios.Size = new System.Drawing.Size(150, 22);
            this.cbServicios.TabIndex = 5;
            this.cbServicios.EditValueChanged += new System.EventHandler(this.cbServicios_EditValueChanged);
            // 
            // ckServicioControl
            // 
            this.ckServicioControl.Location = new System.Drawing.Point(255, 42);
            this.ckServicioControl.Name = "ckServicioControl";
            this.ckServicioControl.Properties.Caption = "Validar";
            this.ckServicioControl.Size = new System.Drawing.Size(70, 20);
            this.ckServicioControl.TabIndex = 6;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(335, 45);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "Destino";
            this.labelControl4.Click += new System.EventHandler(this.labelControl4_Click);
            // 
            // cbRutas
            // 
            this.cbRutas.Location = new System.Drawing.Point(400, 42);
            this.cbRutas.Name = "cbRutas";
            this.cbRutas.Size = new System.Drawing.Size(150, 22);
            this.cbRutas.TabIndex = 7;
            this.cbRutas.EditValueChanged += new System.EventHandler(this.cbRutas_EditValueChanged);
            // 
            // ckDestino
            // 
            this.ckDestino.Location = new System.Drawing.Point(555, 42);
            this.ckDestino.Name = "ckDestino";
            this.ckDestino.Properties.Caption = "Validar";
            this.ckDestino.Size = new System.Drawing.Size(70, 20);
            this.ckDestino.TabIndex = 8;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(635, 45);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Text = "Categoria";
            // 
            // cbCategoria
            // 
            this.cbCategoria.Location = new System.Drawing.Point(710, 42);
            this.cbCategoria.Name = "cbCategoria";
            this.cbCategoria.Size = new System.Drawing.Size(170, 22);
            this.cbCategoria.TabIndex = 9;
            // 
            // ckCategoria
            // 
            this.ckCategoria.Location = new System.Drawing.Point(885, 42);
            this.ckCategoria.Name = "ckCategoria";
            this.ckCategoria.Properties.Caption = "Validar";
            this.ckCategoria.Size = new System.Drawing.Size(70, 20);
            this.ckCategoria.TabIndex = 10;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(10, 77);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Text = "Envase";
            // 
            // cbEnvases
            // 
            this.cbEnvases.Location = new System.Drawing.Point(100, 74);
            this.cbEnvases.Name = "cbEnvases";
            this.cbEnvases.Size = new System.Drawing.Size(150, 22);
            this.cbEnvases.TabIndex = 11;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(265, 77);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Text = "Peso";
            // 
            // sePeso
            // 
            this.sePeso.Location = new System.Drawing.Point(320, 74);
            this.sePeso.Name = "sePeso";
            this.sePeso.Size = new System.Drawing.Size(80, 22);
            this.sePeso.TabIndex = 12;
            this.sePeso.EditValueChanged += new System.EventHandler(this.sePeso_EditValueChanged);
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(410, 77);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Text = "Ancho";
            // 
            // seAncho
            // 
            this.seAncho.Location = new System.Drawing.Point(455, 74);
            this.seAncho.Name = "seAncho";
            this.seAncho.Size = new System.Drawing.Size(70, 22);
            this.seAncho.TabIndex = 13;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(535, 77);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Text = "Alto";
            // 
            // seAlto
            // 
            this.seAlto.Location = new System.Drawing.Point(570, 74);
            this.seAlto.Name = "seAlto";
            this.seAlto.Size = new System.Drawing.Size(70, 22);
            this.seAlto.TabIndex = 14;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(650, 77);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Text = "Largo";
            // 
            // seLargo
            // 
            this.seLargo.Location = new System.Drawing.Point(695, 74);
            this.seLargo.Name = "seLargo";
            this.seLargo.Size = new System.Drawing.Size(70, 22);
            this.seLargo.TabIndex = 15;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(10, 109);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Text = "Referencia";
            // 
            // teReferencia
            // 
            this.teReferencia.Location = new System.Drawing.Point(100, 106);
            this.teReferencia.Name = "teReferencia";
            this.teReferencia.Size = new System.Drawing.Size(450, 40);
            this.teReferencia.TabIndex = 16;
            // 
            // pCliente
            // 
            this.pCliente.Controls.Add(this.labelControl13);
            this.pCliente.Controls.Add(this.bCliente);
            this.pCliente.Controls.Add(this.bClienteNombre);
            this.pCliente.Controls.Add(this.labelControl20);
            this.pCliente.Controls.Add(this.cbUbicacion);
            this.pCliente.Location = new System.Drawing.Point(565, 102);
            this.pCliente.Name = "pCliente";
            this.pCliente.Size = new System.Drawing.Size(420, 62);
            this.pCliente.TabIndex = 17;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(5, 8);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Text = "Cliente";
            // 
            // bCliente
            // 
            this.bCliente.Location = new System.Drawing.Point(70, 5);
            this.bCliente.Name = "bCliente";
            this.bCliente.Size = new System.Drawing.Size(120, 22);
            this.bCliente.TabIndex = 0;
            this.bCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bCliente_KeyDown);
            // 
            // bClienteNombre
            // 
            this.bClienteNombre.Location = new System.Drawing.Point(195, 8);
            this.bClienteNombre.Name = "bClienteNombre";
            this.bClienteNombre.Text = "";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(5, 36);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Text = "Ubicacion";
            // 
            // cbUbicacion
            // 
            this.cbUbicacion.Location = new System.Drawing.Point(70, 33);
            this.cbUbicacion.Name = "cbUbicacion";
            this.cbUbicacion.Size = new System.Drawing.Size(150, 22);
            this.cbUbicacion.TabIndex = 1;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(10, 162);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Text = "Paquete";
            // 
            // tbTracking
            // 
            this.tbTracking.Font = new System.Drawing.Font("Tahoma", 14F);
            this.tbTracking.Location = new System.Drawing.Point(100, 154);
            this.tbTracking.Name = "tbTracking";
            this.tbTracking.Size = new System.Drawing.Size(300, 30);
            this.tbTracking.TabIndex = 18;
            this.tbTracking.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTracking_KeyDown);
            // 
            // radioGroup1
            // 
            this.radioGroup1.Location = new System.Drawing.Point(410, 152);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Agregar"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Eliminar")});
            this.radioGroup1.Size = new System.Drawing.Size(200, 32);
            this.radioGroup1.TabIndex = 19;
            // 
            // ckProcesar
            // 
            this.ckProcesar.Location = new System.Drawing.Point(620, 146);
            this.ckProcesar.Name = "ckProcesar";
            this.ckProcesar.Properties.Caption = "Procesar tracking";
            this.ckProcesar.Size = new System.Drawing.Size(180, 20);
            this.ckProcesar.TabIndex = 20;
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(620, 168);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Todos los paquetes de la guia";
            this.checkEdit1.Size = new System.Drawing.Size(180, 20);
            this.checkEdit1.TabIndex = 21;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged_1);
            // 
            // ckLotes
            // 
            this.ckLotes.Location = new System.Drawing.Point(810, 146);
            this.ckLotes.Name = "ckLotes";
            this.ckLotes.Properties.Caption = "Lotes";
            this.ckLotes.Size = new System.Drawing.Size(110, 20);
            this.ckLotes.TabIndex = 22;
            // 
            // ckFOBPermitir
            // 
            this.ckFOBPermitir.Location = new System.Drawing.Point(810, 168);
            this.ckFOBPermitir.Name = "ckFOBPermitir";
            this.ckFOBPermitir.Properties.Caption = "Permitir FOB";
            this.ckFOBPermitir.Size = new System.Drawing.Size(110, 20);
            this.ckFOBPermitir.TabIndex = 23;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn6,
            this.gridColumn10,
            this.gridColumn5});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "#";
            this.gridColumn2.FieldName = "Cont";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 40;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Paquete";
            this.gridColumn1.FieldName = "Paquete";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 180;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Peso";
            this.gridColumn3.FieldName = "Peso";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Cliente";
            this.gridColumn6.FieldName = "ClienteID";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Contenido";
            this.gridColumn10.FieldName = "Contenido";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 4;
            this.gridColumn10.Width = 200;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = " ";
            this.gridColumn5.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gridColumn5.FieldName = "gridColumn5";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 40;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridControl2);
            this.panel1.Controls.Add(this.lcontenido);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 400);
            this.panel1.TabIndex = 2;
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.TabIndex = 0;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // lcontenido
            // 
            this.lcontenido.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lcontenido.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcontenido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcontenido.Name = "lcontenido";
            this.lcontenido.Text = "";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lError);
            this.panel5.Controls.Add(this.labelControl2);
            this.panel5.Controls.Add(this.lPaquetes);
            this.panel5.Controls.Add(this.labelControl11);
            this.panel5.Controls.Add(this.LpESO);
            this.panel5.Controls.Add(this.labelControl19);
            this.panel5.Controls.Add(this.lbcajas);
            this.panel5.Controls.Add(this.labelControl7);
            this.panel5.Controls.Add(this.labelControl6);
            this.panel5.Controls.Add(this.lTransaccionID);
            this.panel5.Controls.Add(this.lEstatus);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1200, 70);
            this.panel5.TabIndex = 3;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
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
            this.lError.TextChanged += new System.EventHandler(this.lError_TextChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Paquetes:";
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click_1);
            // 
            // lPaquetes
            // 
            this.lPaquetes.Location = new System.Drawing.Point(75, 45);
            this.lPaquetes.Name = "lPaquetes";
            this.lPaquetes.Text = "0";
            this.lPaquetes.Click += new System.EventHandler(this.lPaquetes_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(140, 45);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Text = "Peso:";
            // 
            // LpESO
            // 
            this.LpESO.Location = new System.Drawing.Point(180, 45);
            this.LpESO.Name = "LpESO";
            this.LpESO.Text = "0";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(260, 45);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Tag = "OcultarCamposEp";
            this.labelControl19.Text = "Cajas:";
            // 
            // lbcajas
            // 
            this.lbcajas.Location = new System.Drawing.Point(305, 45);
            this.lbcajas.Name = "lbcajas";
            this.lbcajas.Tag = "OcultarCamposEp";
            this.lbcajas.Text = "0";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(370, 45);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Tag = "OcultarCamposEp";
            this.labelControl7.Text = "Valijas en el master:";
            this.labelControl7.Click += new System.EventHandler(this.labelControl7_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(490, 45);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Tag = "OcultarCamposEp";
            this.labelControl6.Text = "0";
            // 
            // lTransaccionID
            // 
            this.lTransaccionID.Location = new System.Drawing.Point(560, 45);
            this.lTransaccionID.Name = "lTransaccionID";
            this.lTransaccionID.Text = "";
            // 
            // lEstatus
            // 
            this.lEstatus.Location = new System.Drawing.Point(660, 45);
            this.lEstatus.Name = "lEstatus";
            this.lEstatus.Text = "A";
            this.lEstatus.Visible = false;
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.memoEdit1);
            this.popupContainerControl1.Controls.Add(this.simpleButton1);
            this.popupContainerControl1.Controls.Add(this.simpleButton2);
            this.popupContainerControl1.Location = new System.Drawing.Point(300, 200);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(420, 300);
            this.popupContainerControl1.TabIndex = 4;
            this.popupContainerControl1.Visible = false;
            // 
            // memoEdit1
            // 
            this.memoEdit1.Location = new System.Drawing.Point(5, 5);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Size = new System.Drawing.Size(410, 255);
            this.memoEdit1.TabIndex = 0;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(230, 268);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(90, 24);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "Procesar";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(325, 268);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(90, 24);
            this.simpleButton2.TabIndex = 2;
            this.simpleButton2.Text = "Cerrar";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.Controls.Add(this.gridControl3);
            this.popupControlContainer1.Controls.Add(this.simpleButton3);
            this.popupControlContainer1.Controls.Add(this.simpleButton4);
            this.popupControlContainer1.Location = new System.Drawing.Point(300, 200);
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(520, 340);
            this.popupControlContainer1.TabIndex = 5;
            this.popupControlContainer1.Visible = false;
            // 
            // gridControl3
            // 
            this.gridControl3.Location = new System.Drawing.Point(5, 5);
            this.gridControl3.MainView = this.gridView3;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rseValor});
            this.gridControl3.Size = new System.Drawing.Size(510, 295);
            this.gridControl3.TabIndex = 0;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9});
            this.gridView3.GridControl = this.gridControl3;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Producto";
            this.gridColumn7.FieldName = "ProductoID";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Nombre";
            this.gridColumn8.FieldName = "ProductoNombre";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn8.Width = 200;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Precio";
            this.gridColumn9.ColumnEdit = this.rseValor;
            this.gridColumn9.FieldName = "Precio";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            // 
            // rseValor
            // 
            this.rseValor.Name = "rseValor";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(330, 308);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(90, 24);
            this.simpleButton3.TabIndex = 1;
            this.simpleButton3.Text = "Agregar";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(425, 308);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(90, 24);
            this.simpleButton4.TabIndex = 2;
            this.simpleButton4.Text = "Cancelar";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // coEmpaque
            // 
            this.ClientSize = new System.Drawing.Size(1200, 750);
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.popupControlContainer1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "coEmpaque";
            this.Ribbon = this.ribbonControl1;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "VALIJAS";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.coEmpaque_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.coEmpaque_FormClosed);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.coEmpaque_FormClosed_1);
            this.Load += new System.EventHandler(this.coEmpaque_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.pCliente.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.popupContainerControl1.ResumeLayout(false);
            this.popupControlContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
    }
}
