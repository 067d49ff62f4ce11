namespace RecepcionMiami
{
    partial class FrmRecepcionMiami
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
            this.components = new System.ComponentModel.Container();
            this.splitContainerPrincipal = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelListaSuperior = new DevExpress.XtraEditors.PanelControl();
            this.lblCantidadRecepciones = new DevExpress.XtraEditors.LabelControl();
            this.btnBuscarRecepciones = new DevExpress.XtraEditors.SimpleButton();
            this.dateFechaHasta = new DevExpress.XtraEditors.DateEdit();
            this.lblHasta = new DevExpress.XtraEditors.LabelControl();
            this.dateFechaDesde = new DevExpress.XtraEditors.DateEdit();
            this.lblDesde = new DevExpress.XtraEditors.LabelControl();
            this.searchControlRecepciones = new DevExpress.XtraEditors.SearchControl();
            this.lblTituloLista = new DevExpress.XtraEditors.LabelControl();
            this.gridControlRecepciones = new DevExpress.XtraGrid.GridControl();
            this.gridViewRecepciones = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.scrollPanelDerecho = new DevExpress.XtraEditors.XtraScrollableControl();
            this.panelBotones = new DevExpress.XtraEditors.PanelControl();
            this.btnImprimir = new DevExpress.XtraEditors.SimpleButton();
            this.btnGuardar = new DevExpress.XtraEditors.SimpleButton();
            this.btnNuevo = new DevExpress.XtraEditors.SimpleButton();
            this.groupDetalle = new DevExpress.XtraEditors.GroupControl();
            this.btnEliminar = new DevExpress.XtraEditors.SimpleButton();
            this.btnAgregar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlDetalle = new DevExpress.XtraGrid.GridControl();
            this.gridViewDetalle = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupDocumento = new DevExpress.XtraEditors.GroupControl();
            this.lblEstadoDocumento = new DevExpress.XtraEditors.LabelControl();
            this.btnRepetirFoto = new DevExpress.XtraEditors.SimpleButton();
            this.btnTomarFoto = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEditDocumento = new DevExpress.XtraEditors.PictureEdit();
            this.groupDatos = new DevExpress.XtraEditors.GroupControl();
            this.txtTelefono = new DevExpress.XtraEditors.TextEdit();
            this.lblTelefono = new DevExpress.XtraEditors.LabelControl();
            this.lueTipoServicio = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTipoServicio = new DevExpress.XtraEditors.LabelControl();
            this.txtConsignatario = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchViewConsignatario = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblConsignatario = new DevExpress.XtraEditors.LabelControl();
            this.txtNombreCompleto = new DevExpress.XtraEditors.TextEdit();
            this.lblNombreCompleto = new DevExpress.XtraEditors.LabelControl();
            this.txtSuplidor = new DevExpress.XtraEditors.TextEdit();
            this.lblSuplidor = new DevExpress.XtraEditors.LabelControl();
            this.timeHora = new DevExpress.XtraEditors.TimeEdit();
            this.lblHora = new DevExpress.XtraEditors.LabelControl();
            this.dtFecha = new DevExpress.XtraEditors.DateEdit();
            this.lblFecha = new DevExpress.XtraEditors.LabelControl();
            this.panelEncabezado = new DevExpress.XtraEditors.PanelControl();
            this.barCodeControlTracking = new DevExpress.XtraEditors.BarCodeControl();
            this.txtTracking = new DevExpress.XtraEditors.TextEdit();
            this.lblTracking = new DevExpress.XtraEditors.LabelControl();
            this.lblTituloFormulario = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPrincipal.Panel1)).BeginInit();
            this.splitContainerPrincipal.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPrincipal.Panel2)).BeginInit();
            this.splitContainerPrincipal.Panel2.SuspendLayout();
            this.splitContainerPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelListaSuperior)).BeginInit();
            this.panelListaSuperior.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateFechaHasta.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFechaHasta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFechaDesde.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFechaDesde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchControlRecepciones.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRecepciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRecepciones)).BeginInit();
            this.scrollPanelDerecho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBotones)).BeginInit();
            this.panelBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetalle)).BeginInit();
            this.groupDetalle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDocumento)).BeginInit();
            this.groupDocumento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditDocumento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDatos)).BeginInit();
            this.groupDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefono.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTipoServicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignatario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchViewConsignatario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCompleto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuplidor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeHora.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFecha.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFecha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelEncabezado)).BeginInit();
            this.panelEncabezado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTracking.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerPrincipal
            // 
            this.splitContainerPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPrincipal.Location = new System.Drawing.Point(0, 0);
            this.splitContainerPrincipal.Name = "splitContainerPrincipal";
            this.splitContainerPrincipal.Panel1.Controls.Add(this.gridControlRecepciones);
            this.splitContainerPrincipal.Panel1.Controls.Add(this.panelListaSuperior);
            this.splitContainerPrincipal.Panel1.MinSize = 430;
            this.splitContainerPrincipal.Panel2.Controls.Add(this.scrollPanelDerecho);
            this.splitContainerPrincipal.Panel2.MinSize = 650;
            this.splitContainerPrincipal.Size = new System.Drawing.Size(1460, 900);
            this.splitContainerPrincipal.SplitterPosition = 540;
            this.splitContainerPrincipal.TabIndex = 0;
            // 
            // panelListaSuperior
            // 
            this.panelListaSuperior.Controls.Add(this.lblCantidadRecepciones);
            this.panelListaSuperior.Controls.Add(this.btnBuscarRecepciones);
            this.panelListaSuperior.Controls.Add(this.dateFechaHasta);
            this.panelListaSuperior.Controls.Add(this.lblHasta);
            this.panelListaSuperior.Controls.Add(this.dateFechaDesde);
            this.panelListaSuperior.Controls.Add(this.lblDesde);
            this.panelListaSuperior.Controls.Add(this.searchControlRecepciones);
            this.panelListaSuperior.Controls.Add(this.lblTituloLista);
            this.panelListaSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelListaSuperior.Location = new System.Drawing.Point(0, 0);
            this.panelListaSuperior.Name = "panelListaSuperior";
            this.panelListaSuperior.Size = new System.Drawing.Size(540, 150);
            this.panelListaSuperior.TabIndex = 0;
            // 
            // lblTituloLista
            // 
            this.lblTituloLista.Appearance.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblTituloLista.Appearance.Options.UseFont = true;
            this.lblTituloLista.Location = new System.Drawing.Point(16, 14);
            this.lblTituloLista.Name = "lblTituloLista";
            this.lblTituloLista.Size = new System.Drawing.Size(231, 30);
            this.lblTituloLista.Text = "Recepciones realizadas";
            // 
            // searchControlRecepciones
            // 
            this.searchControlRecepciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.searchControlRecepciones.Location = new System.Drawing.Point(16, 54);
            this.searchControlRecepciones.Name = "searchControlRecepciones";
            this.searchControlRecepciones.Properties.NullValuePrompt = "Buscar tracking, consignatario o transportista...";
            this.searchControlRecepciones.Size = new System.Drawing.Size(508, 24);
            this.searchControlRecepciones.TabIndex = 0;
            // 
            // lblDesde
            // 
            this.lblDesde.Location = new System.Drawing.Point(16, 93);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Size = new System.Drawing.Size(34, 13);
            this.lblDesde.Text = "Desde";
            // 
            // dateFechaDesde
            // 
            this.dateFechaDesde.EditValue = null;
            this.dateFechaDesde.Location = new System.Drawing.Point(16, 111);
            this.dateFechaDesde.Name = "dateFechaDesde";
            this.dateFechaDesde.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFechaDesde.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFechaDesde.Size = new System.Drawing.Size(125, 22);
            this.dateFechaDesde.TabIndex = 1;
            // 
            // lblHasta
            // 
            this.lblHasta.Location = new System.Drawing.Point(154, 93);
            this.lblHasta.Name = "lblHasta";
            this.lblHasta.Size = new System.Drawing.Size(30, 13);
            this.lblHasta.Text = "Hasta";
            // 
            // dateFechaHasta
            // 
            this.dateFechaHasta.EditValue = null;
            this.dateFechaHasta.Location = new System.Drawing.Point(154, 111);
            this.dateFechaHasta.Name = "dateFechaHasta";
            this.dateFechaHasta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFechaHasta.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateFechaHasta.Size = new System.Drawing.Size(125, 22);
            this.dateFechaHasta.TabIndex = 2;
            // 
            // btnBuscarRecepciones
            // 
            this.btnBuscarRecepciones.Location = new System.Drawing.Point(292, 108);
            this.btnBuscarRecepciones.Name = "btnBuscarRecepciones";
            this.btnBuscarRecepciones.Size = new System.Drawing.Size(96, 28);
            this.btnBuscarRecepciones.TabIndex = 3;
            this.btnBuscarRecepciones.Text = "Buscar";
            this.btnBuscarRecepciones.Click += new System.EventHandler(this.btnBuscarRecepciones_Click);
            // 
            // lblCantidadRecepciones
            // 
            this.lblCantidadRecepciones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCantidadRecepciones.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblCantidadRecepciones.Appearance.Options.UseFont = true;
            this.lblCantidadRecepciones.Appearance.Options.UseTextOptions = true;
            this.lblCantidadRecepciones.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblCantidadRecepciones.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCantidadRecepciones.Location = new System.Drawing.Point(398, 112);
            this.lblCantidadRecepciones.Name = "lblCantidadRecepciones";
            this.lblCantidadRecepciones.Size = new System.Drawing.Size(126, 20);
            this.lblCantidadRecepciones.Text = "0 recepción(es)";
            // 
            // gridControlRecepciones
            // 
            this.gridControlRecepciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlRecepciones.Location = new System.Drawing.Point(0, 150);
            this.gridControlRecepciones.MainView = this.gridViewRecepciones;
            this.gridControlRecepciones.Name = "gridControlRecepciones";
            this.gridControlRecepciones.Size = new System.Drawing.Size(540, 750);
            this.gridControlRecepciones.TabIndex = 1;
            this.gridControlRecepciones.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRecepciones});
            // 
            // gridViewRecepciones
            // 
            this.gridViewRecepciones.GridControl = this.gridControlRecepciones;
            this.gridViewRecepciones.Name = "gridViewRecepciones";
            this.gridViewRecepciones.OptionsView.ShowAutoFilterRow = true;
            this.gridViewRecepciones.OptionsView.ShowGroupPanel = false;
            this.gridViewRecepciones.RowHeight = 30;
            this.gridViewRecepciones.DoubleClick += new System.EventHandler(this.gridViewRecepciones_DoubleClick);
            // 
            // scrollPanelDerecho
            // 
            this.scrollPanelDerecho.Controls.Add(this.panelBotones);
            this.scrollPanelDerecho.Controls.Add(this.groupDetalle);
            this.scrollPanelDerecho.Controls.Add(this.groupDocumento);
            this.scrollPanelDerecho.Controls.Add(this.groupDatos);
            this.scrollPanelDerecho.Controls.Add(this.panelEncabezado);
            this.scrollPanelDerecho.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanelDerecho.Location = new System.Drawing.Point(0, 0);
            this.scrollPanelDerecho.Name = "scrollPanelDerecho";
            this.scrollPanelDerecho.Size = new System.Drawing.Size(908, 900);
            this.scrollPanelDerecho.TabIndex = 0;
            // 
            // panelEncabezado
            // 
            this.panelEncabezado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEncabezado.Controls.Add(this.barCodeControlTracking);
            this.panelEncabezado.Controls.Add(this.txtTracking);
            this.panelEncabezado.Controls.Add(this.lblTracking);
            this.panelEncabezado.Controls.Add(this.lblTituloFormulario);
            this.panelEncabezado.Location = new System.Drawing.Point(14, 12);
            this.panelEncabezado.Name = "panelEncabezado";
            this.panelEncabezado.Size = new System.Drawing.Size(874, 130);
            this.panelEncabezado.TabIndex = 0;
            // 
            // lblTituloFormulario
            // 
            this.lblTituloFormulario.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblTituloFormulario.Appearance.Options.UseFont = true;
            this.lblTituloFormulario.Location = new System.Drawing.Point(18, 14);
            this.lblTituloFormulario.Name = "lblTituloFormulario";
            this.lblTituloFormulario.Size = new System.Drawing.Size(200, 32);
            this.lblTituloFormulario.Text = "Nueva recepción";
            // 
            // lblTracking
            // 
            this.lblTracking.Location = new System.Drawing.Point(20, 66);
            this.lblTracking.Name = "lblTracking";
            this.lblTracking.Size = new System.Drawing.Size(43, 13);
            this.lblTracking.Text = "Tracking";
            // 
            // txtTracking
            // 
            this.txtTracking.Location = new System.Drawing.Point(20, 84);
            this.txtTracking.Name = "txtTracking";
            this.txtTracking.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold);
            this.txtTracking.Properties.Appearance.Options.UseFont = true;
            this.txtTracking.Size = new System.Drawing.Size(300, 26);
            this.txtTracking.TabIndex = 0;
            // 
            // barCodeControlTracking
            // 
            this.barCodeControlTracking.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.barCodeControlTracking.Location = new System.Drawing.Point(397, 16);
            this.barCodeControlTracking.Name = "barCodeControlTracking";
            this.barCodeControlTracking.Padding = new System.Windows.Forms.Padding(10, 2, 10, 0);
            this.barCodeControlTracking.ShowText = true;
            this.barCodeControlTracking.Size = new System.Drawing.Size(458, 96);
            this.barCodeControlTracking.TabIndex = 1;
            // 
            // groupDatos
            // 
            this.groupDatos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupDatos.Controls.Add(this.lueTipoServicio);
            this.groupDatos.Controls.Add(this.lblTipoServicio);
            this.groupDatos.Controls.Add(this.txtTelefono);
            this.groupDatos.Controls.Add(this.lblTelefono);
            this.groupDatos.Controls.Add(this.txtConsignatario);
            this.groupDatos.Controls.Add(this.lblConsignatario);
            this.groupDatos.Controls.Add(this.txtNombreCompleto);
            this.groupDatos.Controls.Add(this.lblNombreCompleto);
            this.groupDatos.Controls.Add(this.txtSuplidor);
            this.groupDatos.Controls.Add(this.lblSuplidor);
            this.groupDatos.Controls.Add(this.timeHora);
            this.groupDatos.Controls.Add(this.lblHora);
            this.groupDatos.Controls.Add(this.dtFecha);
            this.groupDatos.Controls.Add(this.lblFecha);
            this.groupDatos.Location = new System.Drawing.Point(14, 152);
            this.groupDatos.Name = "groupDatos";
            this.groupDatos.Size = new System.Drawing.Size(874, 238);
            this.groupDatos.TabIndex = 1;
            this.groupDatos.Text = "Datos del transportista y consignatario";
            // 
            // lblFecha
            // 
            this.lblFecha.Location = new System.Drawing.Point(20, 36);
            this.lblFecha.Text = "Fecha";
            // 
            // dtFecha
            // 
            this.dtFecha.Location = new System.Drawing.Point(20, 54);
            this.dtFecha.Name = "dtFecha";
            this.dtFecha.Size = new System.Drawing.Size(140, 22);
            this.dtFecha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFecha.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // 
            // lblHora
            // 
            this.lblHora.Location = new System.Drawing.Point(178, 36);
            this.lblHora.Text = "Hora";
            // 
            // timeHora
            // 
            this.timeHora.Location = new System.Drawing.Point(178, 54);
            this.timeHora.Name = "timeHora";
            this.timeHora.Size = new System.Drawing.Size(120, 22);
            this.timeHora.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // 
            // lblSuplidor
            // 
            this.lblSuplidor.Location = new System.Drawing.Point(20, 91);
            this.lblSuplidor.Text = "Suplidor / transportista";
            // 
            // txtSuplidor
            // 
            this.txtSuplidor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSuplidor.Location = new System.Drawing.Point(20, 109);
            this.txtSuplidor.Name = "txtSuplidor";
            this.txtSuplidor.Size = new System.Drawing.Size(405, 22);
            // 
            // lblNombreCompleto
            // 
            this.lblNombreCompleto.Location = new System.Drawing.Point(446, 91);
            this.lblNombreCompleto.Text = "Nombre del transportista";
            // 
            // txtNombreCompleto
            // 
            this.txtNombreCompleto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNombreCompleto.Location = new System.Drawing.Point(446, 109);
            this.txtNombreCompleto.Name = "txtNombreCompleto";
            this.txtNombreCompleto.Size = new System.Drawing.Size(408, 22);
            // 
            // lblConsignatario
            // 
            this.lblConsignatario.Location = new System.Drawing.Point(20, 141);
            this.lblConsignatario.Text = "Consignatario";
            // 
            // txtConsignatario
            // 
            this.txtConsignatario.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignatario.Location = new System.Drawing.Point(20, 159);
            this.txtConsignatario.Name = "txtConsignatario";
            this.txtConsignatario.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtConsignatario.Properties.NullText = "Escriba el codigo o nombre del cliente...";
            this.txtConsignatario.Properties.PopupView = this.searchViewConsignatario;
            this.txtConsignatario.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.txtConsignatario.Size = new System.Drawing.Size(566, 22);
            this.txtConsignatario.TabIndex = 5;
            // 
            // searchViewConsignatario
            // 
            this.searchViewConsignatario.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchViewConsignatario.Name = "searchViewConsignatario";
            this.searchViewConsignatario.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchViewConsignatario.OptionsView.ShowAutoFilterRow = true;
            this.searchViewConsignatario.OptionsView.ShowGroupPanel = false;
            // 
            // lblTelefono
            // 
            this.lblTelefono.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTelefono.Location = new System.Drawing.Point(606, 141);
            this.lblTelefono.Text = "Teléfono";
            // 
            // txtTelefono
            // 
            this.txtTelefono.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTelefono.Location = new System.Drawing.Point(606, 159);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(248, 22);
            // 
            // lblTipoServicio
            // 
            this.lblTipoServicio.Location = new System.Drawing.Point(20, 191);
            this.lblTipoServicio.Name = "lblTipoServicio";
            this.lblTipoServicio.Size = new System.Drawing.Size(83, 13);
            this.lblTipoServicio.Text = "Tipo de servicio";
            // 
            // lueTipoServicio
            // 
            this.lueTipoServicio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lueTipoServicio.Location = new System.Drawing.Point(20, 209);
            this.lueTipoServicio.Name = "lueTipoServicio";
            this.lueTipoServicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTipoServicio.Properties.NullText = "Seleccione el tipo de servicio";
            this.lueTipoServicio.Properties.ShowFooter = false;
            this.lueTipoServicio.Size = new System.Drawing.Size(834, 22);
            this.lueTipoServicio.TabIndex = 7;
            // 
            // groupDocumento
            // 
            this.groupDocumento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupDocumento.Controls.Add(this.lblEstadoDocumento);
            this.groupDocumento.Controls.Add(this.btnRepetirFoto);
            this.groupDocumento.Controls.Add(this.btnTomarFoto);
            this.groupDocumento.Controls.Add(this.pictureEditDocumento);
            this.groupDocumento.Location = new System.Drawing.Point(14, 400);
            this.groupDocumento.Name = "groupDocumento";
            this.groupDocumento.Size = new System.Drawing.Size(874, 200);
            this.groupDocumento.TabIndex = 2;
            this.groupDocumento.Text = "Licencia o documento del transportista (archivo interno)";
            // 
            // pictureEditDocumento
            // 
            this.pictureEditDocumento.Location = new System.Drawing.Point(20, 34);
            this.pictureEditDocumento.Name = "pictureEditDocumento";
            this.pictureEditDocumento.Properties.NullText = "Sin fotografía";
            this.pictureEditDocumento.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditDocumento.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditDocumento.Size = new System.Drawing.Size(310, 150);
            this.pictureEditDocumento.TabIndex = 0;
            // 
            // btnTomarFoto
            // 
            this.btnTomarFoto.Location = new System.Drawing.Point(354, 54);
            this.btnTomarFoto.Name = "btnTomarFoto";
            this.btnTomarFoto.Size = new System.Drawing.Size(150, 36);
            this.btnTomarFoto.TabIndex = 1;
            this.btnTomarFoto.Text = "Tomar fotografía";
            this.btnTomarFoto.Click += new System.EventHandler(this.btnTomarFoto_Click);
            // 
            // btnRepetirFoto
            // 
            this.btnRepetirFoto.Location = new System.Drawing.Point(354, 102);
            this.btnRepetirFoto.Name = "btnRepetirFoto";
            this.btnRepetirFoto.Size = new System.Drawing.Size(150, 36);
            this.btnRepetirFoto.TabIndex = 2;
            this.btnRepetirFoto.Text = "Repetir fotografía";
            this.btnRepetirFoto.Click += new System.EventHandler(this.btnRepetirFoto_Click);
            // 
            // lblEstadoDocumento
            // 
            this.lblEstadoDocumento.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblEstadoDocumento.Appearance.Options.UseFont = true;
            this.lblEstadoDocumento.Location = new System.Drawing.Point(354, 157);
            this.lblEstadoDocumento.Name = "lblEstadoDocumento";
            this.lblEstadoDocumento.Size = new System.Drawing.Size(151, 19);
            this.lblEstadoDocumento.Text = "Documento pendiente";
            // 
            // groupDetalle
            // 
            this.groupDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupDetalle.Controls.Add(this.btnEliminar);
            this.groupDetalle.Controls.Add(this.btnAgregar);
            this.groupDetalle.Controls.Add(this.gridControlDetalle);
            this.groupDetalle.Location = new System.Drawing.Point(14, 610);
            this.groupDetalle.Name = "groupDetalle";
            this.groupDetalle.Size = new System.Drawing.Size(874, 260);
            this.groupDetalle.TabIndex = 3;
            this.groupDetalle.Text = "Detalle de la recepción";
            // 
            // gridControlDetalle
            // 
            this.gridControlDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlDetalle.Location = new System.Drawing.Point(20, 34);
            this.gridControlDetalle.MainView = this.gridViewDetalle;
            this.gridControlDetalle.Name = "gridControlDetalle";
            this.gridControlDetalle.Size = new System.Drawing.Size(834, 174);
            this.gridControlDetalle.TabIndex = 0;
            this.gridControlDetalle.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDetalle});
            // 
            // gridViewDetalle
            // 
            this.gridViewDetalle.GridControl = this.gridControlDetalle;
            this.gridViewDetalle.Name = "gridViewDetalle";
            this.gridViewDetalle.OptionsView.ShowGroupPanel = false;
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(20, 218);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(115, 30);
            this.btnAgregar.TabIndex = 1;
            this.btnAgregar.Text = "Agregar fila";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(145, 218);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(115, 30);
            this.btnEliminar.TabIndex = 2;
            this.btnEliminar.Text = "Eliminar fila";
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // panelBotones
            // 
            this.panelBotones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBotones.Controls.Add(this.btnImprimir);
            this.panelBotones.Controls.Add(this.btnGuardar);
            this.panelBotones.Controls.Add(this.btnNuevo);
            this.panelBotones.Location = new System.Drawing.Point(14, 880);
            this.panelBotones.Name = "panelBotones";
            this.panelBotones.Size = new System.Drawing.Size(874, 58);
            this.panelBotones.TabIndex = 4;
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new System.Drawing.Point(16, 12);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(120, 34);
            this.btnNuevo.TabIndex = 0;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuardar.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Appearance.Options.UseFont = true;
            this.btnGuardar.Location = new System.Drawing.Point(614, 10);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(120, 38);
            this.btnGuardar.TabIndex = 1;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImprimir.Location = new System.Drawing.Point(742, 10);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(116, 38);
            this.btnImprimir.TabIndex = 2;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // FrmRecepcionMiami
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1460, 900);
            this.Controls.Add(this.splitContainerPrincipal);
            this.MinimumSize = new System.Drawing.Size(1200, 760);
            this.Name = "FrmRecepcionMiami";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recepción Miami";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPrincipal.Panel1)).EndInit();
            this.splitContainerPrincipal.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPrincipal.Panel2)).EndInit();
            this.splitContainerPrincipal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPrincipal)).EndInit();
            this.splitContainerPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelListaSuperior)).EndInit();
            this.panelListaSuperior.ResumeLayout(false);
            this.panelListaSuperior.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateFechaHasta.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFechaHasta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFechaDesde.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFechaDesde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchControlRecepciones.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRecepciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRecepciones)).EndInit();
            this.scrollPanelDerecho.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBotones)).EndInit();
            this.panelBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupDetalle)).EndInit();
            this.groupDetalle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDocumento)).EndInit();
            this.groupDocumento.ResumeLayout(false);
            this.groupDocumento.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditDocumento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDatos)).EndInit();
            this.groupDatos.ResumeLayout(false);
            this.groupDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefono.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTipoServicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchViewConsignatario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignatario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCompleto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuplidor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeHora.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFecha.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFecha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelEncabezado)).EndInit();
            this.panelEncabezado.ResumeLayout(false);
            this.panelEncabezado.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTracking.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerPrincipal;
        private DevExpress.XtraEditors.PanelControl panelListaSuperior;
        private DevExpress.XtraEditors.SearchControl searchControlRecepciones;
        private DevExpress.XtraEditors.DateEdit dateFechaDesde;
        private DevExpress.XtraEditors.DateEdit dateFechaHasta;
        private DevExpress.XtraEditors.SimpleButton btnBuscarRecepciones;
        private DevExpress.XtraEditors.LabelControl lblCantidadRecepciones;
        private DevExpress.XtraGrid.GridControl gridControlRecepciones;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRecepciones;
        private DevExpress.XtraEditors.XtraScrollableControl scrollPanelDerecho;
        private DevExpress.XtraEditors.PanelControl panelEncabezado;
        private DevExpress.XtraEditors.LabelControl lblTituloFormulario;
        private DevExpress.XtraEditors.LabelControl lblTracking;
        private DevExpress.XtraEditors.TextEdit txtTracking;
        private DevExpress.XtraEditors.BarCodeControl barCodeControlTracking;
        private DevExpress.XtraEditors.GroupControl groupDatos;
        private DevExpress.XtraEditors.DateEdit dtFecha;
        private DevExpress.XtraEditors.TimeEdit timeHora;
        private DevExpress.XtraEditors.TextEdit txtSuplidor;
        private DevExpress.XtraEditors.TextEdit txtNombreCompleto;
        private DevExpress.XtraEditors.SearchLookUpEdit txtConsignatario;
        private DevExpress.XtraGrid.Views.Grid.GridView searchViewConsignatario;
        private DevExpress.XtraEditors.TextEdit txtTelefono;
        private DevExpress.XtraEditors.LookUpEdit lueTipoServicio;
        private DevExpress.XtraEditors.LabelControl lblTipoServicio;
        private DevExpress.XtraEditors.GroupControl groupDocumento;
        private DevExpress.XtraEditors.PictureEdit pictureEditDocumento;
        private DevExpress.XtraEditors.LabelControl lblEstadoDocumento;
        private DevExpress.XtraEditors.SimpleButton btnTomarFoto;
        private DevExpress.XtraEditors.SimpleButton btnRepetirFoto;
        private DevExpress.XtraEditors.GroupControl groupDetalle;
        private DevExpress.XtraGrid.GridControl gridControlDetalle;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDetalle;
        private DevExpress.XtraEditors.SimpleButton btnAgregar;
        private DevExpress.XtraEditors.SimpleButton btnEliminar;
        private DevExpress.XtraEditors.PanelControl panelBotones;
        private DevExpress.XtraEditors.SimpleButton btnNuevo;
        private DevExpress.XtraEditors.SimpleButton btnGuardar;
        private DevExpress.XtraEditors.SimpleButton btnImprimir;
        private DevExpress.XtraEditors.LabelControl lblTituloLista;
        private DevExpress.XtraEditors.LabelControl lblDesde;
        private DevExpress.XtraEditors.LabelControl lblHasta;
        private DevExpress.XtraEditors.LabelControl lblFecha;
        private DevExpress.XtraEditors.LabelControl lblHora;
        private DevExpress.XtraEditors.LabelControl lblSuplidor;
        private DevExpress.XtraEditors.LabelControl lblNombreCompleto;
        private DevExpress.XtraEditors.LabelControl lblConsignatario;
        private DevExpress.XtraEditors.LabelControl lblTelefono;
    }
}
