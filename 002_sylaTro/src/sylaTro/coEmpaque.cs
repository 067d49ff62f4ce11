/*
 * Drives a packing screen for grouping scanned packages into shipments. On load it checks whether
 * the user holds a named policy that reveals the FOB checkbox, fills the lookup editors (routes,
 * services, package types, shipments, categories and, for one company, locations), binds pending
 * packages to a grid, and applies company parameters that rename labels or disable tagged
 * controls. Helper methods turn a scanned tracking or reference into a package number by querying
 * coguiaspaquetes. When the Zippy, UK or CostaRica parameters are on, other helpers register a
 * guide through stored procedures. Everything shares the Acceso instance Log (company, office,
 * user, token) and the lparametros list, so the helpers rely on coEmpaque_Load having run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace sylaTro
{
    public partial class coEmpaque : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Designer controls that InitializeComponent creates, lays out and wires to events; the
        /// code reads and writes them by these field names.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarHeaderItem barHeaderItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LookUpEdit cbEmbarque;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit cbEnvases;
        private DevExpress.XtraEditors.SpinEdit seLargo;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.SpinEdit seAlto;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.SpinEdit seAncho;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SpinEdit sePeso;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.CheckEdit ckDestino;
        private DevExpress.XtraEditors.CheckEdit ckServicioControl;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit tbTracking;
        private DevExpress.XtraEditors.LookUpEdit cbRutas;
        private DevExpress.XtraEditors.LookUpEdit cbServicios;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit tbsello2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit tbsello;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lEstatus;
        private DevExpress.XtraEditors.LabelControl lTransaccionID;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl lError;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lPaquetes;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.LabelControl LpESO;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.PanelControl pCliente;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ButtonEdit bCliente;
        private DevExpress.XtraEditors.LabelControl bClienteNombre;
        private DevExpress.XtraEditors.CheckEdit ckLotes;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LookUpEdit cbUbicacion;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.CheckEdit ckCategoria;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl lbcajas;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.SpinEdit sePesoLimite;
        private DevExpress.XtraEditors.MemoEdit teReferencia;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbCategoria;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rseValor;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.CheckEdit ckFOBPermitir;
        private DevExpress.XtraEditors.CheckEdit ckProcesar;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.LabelControl lcontenido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parameterless constructor. Log stays the empty Acceso from its field initializer, and
        /// CajasCount and the static flags are not reset, so the database helpers have no company,
        /// office or token to work with.
        /// </summary>
        public coEmpaque()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Session constructor. Field initializers run before this body, so Log first holds a fresh
        /// Acceso and is then replaced by the caller's. Abierto and CambiadoEmb are static, so
        /// resetting them here also resets them for every other open coEmpaque.
        /// </summary>
        public coEmpaque(Acceso a)
        {
            InitializeComponent();
            Log = a;
            CajasCount = 0;
            Abierto = true;
            CambiadoEmb = false;
        }
        /// <summary>
        /// Objeto is the key used to fetch both the policy list and the sounds list. PoliticaNombre
        /// must equal a row's PoliticaNombre exactly (case and spacing included) for the FOB
        /// checkbox check to find it.
        /// </summary>
        private string Objeto = "coEmpaque";
        private string PoliticaNombre = "Puede dar click permitir FOB";
        private List<Sonidos> lSonidos = new List<Sonidos>();
        /// <summary>
        /// In-memory container lists for this form instance; Load separately resets
        /// Log.ldcontenedores, which is a different list.
        /// </summary>
        private List<contenedores> lpcontenedores = new List<contenedores>();
        private List<contenedoresDelete> lpContenedoresDel = new List<contenedoresDelete>();
        /// <summary>
        /// Static, so a seal chosen in one instance is visible to all instances in the process.
        /// </summary>
        public static string SelloSelect { get; set; }
        private Util ur = new Util();
        private Acceso Log = new Acceso();
        /// <summary>
        /// Static flags shared by all instances; the session constructor sets Abierto true and
        /// CambiadoEmb false.
        /// </summary>
        public static bool Abierto { get; set; }
        public static bool CambiadoEmb { get; set; }
        public string CambiarTracking { get; set; }
        public bool Editando { get; set; }
        public bool Cajas { get; set; }
        public bool istrackings { get; set; }
        public int CajasCount { get; set; }
        /// <summary>
        /// Null until Load calls GetConfiZippy. That is why ZippyCreateCointainerAndAssing and
        /// Zippy test for null before reading ZippyApi.
        /// </summary>
        public ZippyApiData zippyApi { get; set; }
        public string EmbarqueOld { get; set; }
        private List<string> lEscaneados = new List<string>();
        /// <summary>
        /// Empty until Load calls GetParametros. Before then every FirstOrDefault lookup returns
        /// null, and the ?. comparisons evaluate false, so parameter-driven features stay off.
        /// </summary>
        private List<Parametros> lparametros = new List<Parametros>();
        contenedores lRec = new contenedores();
        public string EscaneadoPr { get; set; }

        /// <summary>
        /// Set in Load to a backup file name containing the load day formatted yyyyMMdd, so two
        /// loads on the same day produce the same name.
        /// </summary>
        string filenames = "";

        /// <summary>
        /// String-to-string cache with its own lock object; both fields are readonly, so only the
        /// dictionary contents can change, never the references.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, string> _paramCache
            = new System.Collections.Generic.Dictionary<string, string>();
        private readonly object _paramLock = new object();

        /// <summary>
        /// Walks the control tree depth-first and handles every control whose Tag is
        /// "OcultarCamposEp". If a parameter with that ID exists in lparametros, whatever its
        /// value, each such control is disabled, and four labels chosen by Name are also hidden.
        /// Otherwise they are enabled and shown. Because the test is on the parameter's presence,
        /// the outcome depends only on lparametros, not on which caller invoked it.
        /// </summary>
        void FindTag(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                // Tag is checked for null first because ToString on a null Tag would throw.
                if (c.Tag != null)
                {
                    if (c.Tag.ToString() == "OcultarCamposEp")
                    {
                        if (lparametros.FirstOrDefault(x => x.ParametroID == "OcultarCamposEp") != null)
                        {
                            c.Enabled = false;
                            // Controls are matched by their Name string, so renaming one of these
                            // labels in the designer drops it from the hide/show set without any
                            // error.
                            if (c.Name == "lbcajas" || c.Name == "labelControl19" || c.Name == "labelControl6" || c.Name == "labelControl7")
                            {
                                c.Visible = false;
                            }
                        }
                        else
                        {
                            c.Enabled = true;
                            if (c.Name == "lbcajas" || c.Name == "labelControl19" || c.Name == "labelControl6" || c.Name == "labelControl7")
                            {
                                c.Visible = true;
                            }
                        }
                    }
                }
                // Recursing into every control that has children reaches tagged controls nested in
                // panels and group boxes, not only top-level ones.
                if (c.HasChildren) FindTag(c.Controls);
            }
        }
        private void coEmpaque_Load(object sender, EventArgs e)
        {

                ///Validacion para verificar permisos a nivel de botones controlados en GS AppUserSecurity
                
                string PoliticaID = "";

                // Policy check: fetch the policies for Objeto, take column 0 of the first row
                // named PoliticaNombre as its ID, then ask whether the current user holds that ID.
                DataSet PoliticaC = Log.Utilidades.GetPolicticas(Log, Objeto);

                if (Log.Utilidades.GetRowData(PoliticaC))
                {
                    // If no row has that name, the ?. and ?? chain yields "", and the block below
                    // is skipped, leaving ckFOBPermitir with its designer visibility.
                    PoliticaID = PoliticaC.Tables[0].AsEnumerable().FirstOrDefault(x => x.Field<string>("PoliticaNombre").ToString() == PoliticaNombre)?.ItemArray[0].ToString() ?? "";
                }
                if (PoliticaID != "")
                {
                    //Busca si el usuario logueado tiene la politica
                    DataSet ResPoliticaUsuario = Log.Utilidades.GetPolicticaIDUSUArio(Log, Log.usuarioID, PoliticaID);
                    // The checkbox is shown only when the user query returns a table with at least
                    // one row; no table or no rows both hide it.
                    if (ResPoliticaUsuario.Tables.Count > 0)
                    {

                        if (ResPoliticaUsuario.Tables[0].Rows.Count > 0)
                        {
                            ckFOBPermitir.Visible = true;
                        }
                        else
                        {
                            ckFOBPermitir.Visible = false;
                        }
                    }
                    else
                    {
                        ckFOBPermitir.Visible = false;
                    }
                }
           
            // Loaded before the Zippy block below, which reads zippyApi.ZippyApi without a null
            // check.
            zippyApi = Log.Utilidades.GetConfiZippy(Log);


            // Gives the session a fresh container list each time the form loads.
            Log.ldcontenedores = new List<contenedores>();
            
            // The location picker and customer panel appear only when the CostaRica parameter is
            // "1" and the company is "22"; any other combination hides pCliente.
            if(Log.Utilidades.ParametroValor(Log.CompaniaID, "CostaRica")=="1" && Log.CompaniaID == "22")
            {
                pCliente.Visible = true;
                // Lists active positions in this company that are unlocked (a null Lock counts as
                // 0) or marked Multiple.
                string sql = "SELECT   [PosicionID] as PosicionID,PosicionNombre,isnull(Lock,0) as Lock   FROM [dbo].wrposiciones where CompaniaiD='"+Log.CompaniaID+"' and estatus='Activo' and (isnull(Lock,0) =0 or Multiple=1)  ";
                var dss = new System.Data.DataSet();
                dss = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql,Log.CompaniaID);
                if (Log.Utilidades.GetRowData(dss))
                {
                    cbUbicacion.Properties.DataSource = dss.Tables[0];
                    this.cbUbicacion.Properties.DisplayMember = "PosicionNombre";
                    this.cbUbicacion.Properties.ValueMember = "PosicionID";
                    // EditValue -1 starts the editor with no row selected, unless some position
                    // actually has ID -1.
                    this.cbUbicacion.EditValue = -1;
                }
            }
            else
            {
                pCliente.Visible = false;
            }
                if (zippyApi.ZippyApi == "1")
                {
                    // Each location returned by the Zippy service is passed to sp_OficinaZippyApi
                    // with the company, number and name. Apostrophes in the name become spaces so
                    // the quoted literal is not cut short.
                    var zippyPro = Log.Utilidades.Getlocations(zippyApi);
                    foreach (var zp in zippyPro)
                    {
                        string sql1 = string.Format("exec [dbo].[sp_OficinaZippyApi]    '{0}', '{1}','{2}'", Log.CompaniaID, SqlTexto(Convert.ToString(zp.location_number)), zp.location_name.Replace("'", " "));
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", sql1, Log.CompaniaID);
                    }
                }
            DataSet dsss = new DataSet();
            dsss = Log.Utilidades.GetRutas(Log);
            if (Log.Utilidades.GetRowData(dsss))
            {
                cbRutas.Properties.DataSource = dsss.Tables[0];
                this.cbRutas.Properties.DisplayMember = "RutaNombre";
                this.cbRutas.Properties.ValueMember = "IdRuta";
                this.cbRutas.EditValue = -1;
            }

            string proximo = "";
            // Fetches the next "COEP" number for this company and office and only displays it in
            // the status bar item; nothing else in this code reads it back.
            proximo = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COEP", false);
            barStaticItem1.Caption = proximo;

            DataSet ds = new DataSet();

            ds = Log.Utilidades.GetFletes(Log);
            if (Log.Utilidades.GetRowData(ds))
            {
                cbServicios.Properties.DataSource = ds.Tables[0];
                this.cbServicios.Properties.DisplayMember = "ServicioNombre";
                this.cbServicios.Properties.ValueMember = "idServicio";
                // The default service comes from the CoFServicio parameter; if that value is not
                // an idServicio in the list, the editor shows no selection.
                string servicio = Log.Utilidades.ParametroValor(Log.CompaniaID, "CoFServicio");
                cbServicios.EditValue = servicio;

            }

            DataSet ds2 = new DataSet();
            ds2 = Log.Utilidades.GetTipoDePaquetes(Log, "C");
            if (Log.Utilidades.GetRowData(ds2))
            {
                cbEnvases.Properties.DataSource = ds2.Tables[0];
                this.cbEnvases.Properties.DisplayMember = "TipoDePaqueteNombre";
                this.cbEnvases.Properties.ValueMember = "IdTipoDePaquete";
                this.cbEnvases.EditValue = -1;
            }


            DataSet ds1 = new DataSet();
            // Shipments show GuiaRuta and store TransaccionID; no EditValue is set, so the user
            // must pick one.
            ds1 = Log.Utilidades.GetEmbarques(Log, "");
            if (Log.Utilidades.GetRowData(ds1))
            {
                cbEmbarque.Properties.DataSource = ds1.Tables[0];
                this.cbEmbarque.Properties.DisplayMember = "GuiaRuta";
                this.cbEmbarque.Properties.ValueMember = "TransaccionID";
            }

            DataSet ds3 = new DataSet();
            ds3 = Log.Utilidades.GetPaquetesPendientes(Log);
            if (Log.Utilidades.GetRowData(ds3))
            {
                // Only replaced when rows exist. With no rows, Log.lPaquetesPendientes keeps
                // whatever it held before, and the grid binds to that.
                Log.lPaquetesPendientes = Util.DatatableToClass<PaquetesPendientes>(ds3.Tables[0]).ToList();
            }
            gridControl2.DataSource = Log.lPaquetesPendientes;
            gridControl2.RefreshDataSource();

            this.Log.Pantalla = "coEmpaque";

            // Backup file name for this day; see the filenames field.
            filenames = string.Format("backup-EmpaquePaquetes-{0:yyyyMMdd}.txt", DateTime.Now);

            // Reuses dsss, which held the routes set; that set stays referenced only through
            // cbRutas' DataSource.
            dsss = Log.Utilidades.GetCategoria(Log);
            if (Log.Utilidades.GetRowData(dsss))
            {
                // Both branches do the same work; the Invoke path runs it on the UI thread when
                // called from another thread. The loop checks the item whose Description is
                // exactly "NORMAL" (case-sensitive). If several match, the last one's value ends
                // in EditValue; if none match, nothing is checked.
                if (cbCategoria.InvokeRequired)
                {
                    cbCategoria.Invoke(new MethodInvoker(delegate {
                        cbCategoria.Properties.DataSource = dsss.Tables[0];
                        this.cbCategoria.Properties.DisplayMember = "CategoriaNombre";
                        this.cbCategoria.Properties.ValueMember = "CategoriaID";

                        for (int i = 0; i != cbCategoria.Properties.Items.Count; i++)
                        {
                            if (cbCategoria.Properties.Items[i].Description == "NORMAL")
                            {
                                cbCategoria.EditValue = cbCategoria.Properties.Items[i].Value;
                                cbCategoria.Text = "NORMAL";
                                cbCategoria.Properties.Items[i].CheckState = CheckState.Checked;
                            }
                        }
                    }));
                }
                else
                {

                    cbCategoria.Properties.DataSource = dsss.Tables[0];
                    this.cbCategoria.Properties.DisplayMember = "CategoriaNombre";
                    this.cbCategoria.Properties.ValueMember = "CategoriaID";

                    for (int i = 0; i != cbCategoria.Properties.Items.Count; i++)
                    {
                        if (cbCategoria.Properties.Items[i].Description == "NORMAL")
                        {
                            cbCategoria.EditValue = cbCategoria.Properties.Items[i].Value;
                            cbCategoria.Text = "NORMAL";
                            cbCategoria.Properties.Items[i].CheckState = CheckState.Checked;
                        }
                    }
                }
            }

            // Starts the radio group on its first option.
            radioGroup1.SelectedIndex = 0;

            CambiarTracking = Log.Utilidades.ParametroValor(Log.CompaniaID, "CambiarTracking");
            lSonidos = Log.Utilidades.GetSonidos(Log, Objeto);
            // lparametros is filled here, so the OcultarCamposEp handling below, and UK and
            // CostaRica later, all see the loaded parameters.
            lparametros = Log.Utilidades.GetParametros("1", Log);



            if (lparametros.FirstOrDefault(x => x.ParametroID == "ScanAndSave")?.ParametroValor == "1")
            {
            }


            // Processes three parameter IDs in order. Each present parameter applies its own rule;
            // each absent one triggers a FindTag pass.
            string Parametross = "OcultarCamposEp,CambiarNombreCategoriaEp,CambiarNombrePaqueteEp";
            string[] Parametro = Parametross.Split(',');
            foreach (string p in Parametro)
            {
                if (lparametros.FirstOrDefault(x => x.ParametroID == p) != null)
                {

                    string fil = lparametros.FirstOrDefault(x => x.ParametroID == p).ParametroValor;
                    if (p == "OcultarCamposEp")
                    {
                        // The value is split on '|', and the first segment is tested with Contains
                        // against the upper-cased user ID. This is a substring test: with value
                        // "USR1,USR2|x", user "USR2" matches, and so would user "USR". A present
                        // value that does not match leaves the tagged controls as they are.
                        string[] c = fil.Split('|');
                        if (c[0].ToUpper().Contains(Log.usuarioID.ToUpper()))
                        {
                            // OcultarCamposEp is present at this point, so FindTag disables the
                            // tagged controls and hides the four labels.
                            FindTag(this.Controls);

                        }

                    }
                    if (p == "CambiarNombreCategoriaEp")
                    {

                        // A non-empty value renames the category label and shows gridColumn10. An
                        // empty value hides the column and restores the label to "Categoria".
                        if (fil != "")
                        {
                            labelControl10.Text = fil;
                            gridColumn10.Visible=true;
                        }
                        else
                        {
                            gridColumn10.Visible = false;
                            labelControl10.Text = "Categoria";
                        }
                    }
                    if (p == "Cajas")
                    {
                        if (fil == "0")
                        {
                            Cajas = false;
                        }
                        else
                        {
                            Cajas = true;
                        }
                    }
                    if (p == "CambiarNombrePaqueteEp")
                    {
                        // A non-empty value renames the package label; an empty one restores
                        // "Paquete".
                        if (fil != "")
                        {
                            labelControl9.Text = fil;
                        }
                        else
                        {
                            labelControl9.Text = "Paquete";
                        }
                    }

                    
                }
                else
                {
                    // FindTag tests OcultarCamposEp itself, not p. So when another listed
                    // parameter is missing, this pass disables the tagged controls whenever
                    // OcultarCamposEp exists (even for users not listed in it) and enables them
                    // when it does not.
                    FindTag(this.Controls);
                }
            }
            //Mostrar Pendientes a empacar del embarque
            if (Log.Utilidades.ParametroValor(Log.CompaniaID, "MostrarPendienteEC") == "1")
            {
                // With MostrarPendienteEC "1", the pending-package grid replaces the contents
                // label; otherwise the label shows and the grid is hidden.
                lcontenido.Visible = false;
                gridControl2.Visible = true;

                    gridControl2.DataSource =  Log.lPaquetesPendientes;
                    gridControl2.RefreshDataSource();
            }
            else
            {
                lcontenido.Visible = true;
                gridControl2.Visible = false;
            }
        }

        private void labelControl2_Click(object sender, EventArgs e)
        {

        }


        private void labelControl7_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Only acts when Zippy is enabled. The order key is the MD5 of Paquete without its last
        /// four characters, e.g. "ABC1230001" (length 10) gives largo 6 and hashes "ABC123". That
        /// key is linked to container.container_number. A Paquete shorter than four characters
        /// gives a negative length, and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private void ZippyCreateCointainerAndAssing(string Numero, string type, string Paquete, ZippyAPIJsonContainer container)
        {

            if (zippyApi != null)
            {
                if (zippyApi.ZippyApi == "1")
                {
                    int largo = Paquete.Length - 4;
                    string orden = Util.CreateMD5(Paquete.Substring(0, largo));
                    Log.Utilidades.SetContainerZippy(zippyApi, orden, container.container_number);

                }
            }

        }

        private void Zippy()
        {
            if (zippyApi != null)
            {
                if (zippyApi.ZippyApi == "1")
                {

                    // Unlike ZippyCreateCointainerAndAssing, this hashes the full tracking text,
                    // untrimmed, as the order key.
                    string ordern = Util.CreateMD5(tbTracking.Text);
                    var gzipr = Log.Utilidades.GetOrderZippy(zippyApi, ordern);
                    // A null result means Zippy returned no order, and nothing is written.
                    if (gzipr != null)
                    {
                        // Registers the Zippy order as a guide. The single weight value fills all
                        // three weight-like parameters, '$' is stripped from value, apostrophes
                        // are removed from the description and customer name, and the service is
                        // fixed to 'SP'.
                        string Sql2 = "[dbo].[sp_AdicionarGuiaZippyApi] " +
                                                    "	'" + Log.CompaniaID + "', " +
                                                    "	'" + Log.OficinaID + "', " +
                                                    "	'" + SqlTexto(Convert.ToString(gzipr.location_number)) + "', " +
                                                    "	'" + SqlTexto(Convert.ToString(gzipr.weight)) + "', " +
                                                    "	'" + SqlTexto(Convert.ToString(gzipr.weight)) + "', " +
                                                    "	'" + SqlTexto(Convert.ToString(gzipr.weight)) + "', " +
                                                    "	'" + gzipr.order_description.Replace("'", "") + "', " +
                                                    "	'" + SqlTexto(gzipr.value.Replace("$", "")) + "', " +
                                                    "	'SP', " +
                                                    "	'" + SqlTexto(Convert.ToString(gzipr.customer_account)) + "', " +
                                                    "	'" + gzipr.customer_fullname.Replace("'", "") + "', " +
                                                    "	'" + SqlTexto(tbTracking.Text) + "', " +
                                                    "	'" + Log.usuarioID + "', " +
                                                    "	''";
                        Log.Utilidades.ExecSqlDirect(Log.token, "M", Sql2, Log.CompaniaID);


                    }


                }
            }
        }

        /// <summary>
        /// Looks up the package number for a tracking in the current company and office and returns
        /// the first row's Paquete. When nothing matches, the input comes back unchanged, so
        /// callers can pass either a tracking or a package number. With(nolock) reads without
        /// waiting on locks, so uncommitted rows can be returned.
        /// </summary>
        private string GetGuiabyTracking(string tracking)
        {
            string numero = tracking;

            string Sql = "select Paquete from coguiaspaquetes With(nolock) where companiaID='" + Log.CompaniaID + "' and oficinaID='" + Log.OficinaID + "' and Tracking='" + SqlTexto(tracking) + "'";
            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", Sql, Log.CompaniaID);
            if (Log.Utilidades.GetRowData(ds))
            {
                numero = ds.Tables[0].Rows[0][0].ToString();
            }

            return numero;
        }

        /// <summary>
        /// Same lookup and fallback as GetGuiabyTracking, but matching ReferenciaSec instead of
        /// Tracking.
        /// </summary>
        private string GetGuiabyReferenceEPS(string tracking)
        {
            string numero = tracking;

            string Sql = "select Paquete from coguiaspaquetes With(nolock) where companiaID='" + Log.CompaniaID + "' and oficinaID='" + Log.OficinaID + "' and ReferenciaSec='" + SqlTexto(tracking) + "'";
            DataSet ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", Sql, Log.CompaniaID);
            if (Log.Utilidades.GetRowData(ds))
            {
                numero = ds.Tables[0].Rows[0][0].ToString();
            }

            return numero;
        }

        /// <summary>
        /// Runs only when parameter UK is "1" in lparametros. It finds the Werehouse row whose
        /// Numero equals TK and, if found, registers a guide from that row's first result.
        /// </summary>
        private void UK(string TK)
        {
            if (lparametros.FirstOrDefault(x => x.ParametroID == "UK")?.ParametroValor == "1")
            {
                string Sql3 = "select  *,dbo.f_ClienteNombrev2(ClienteID,companiaID) as Nombre from Werehouse where companiaID='" + Log.CompaniaID + "' and oficinaID='" + Log.OficinaID + "' and Numero='" + SqlTexto(TK) + "'";
                DataSet ds3 = Log.Utilidades.ExecSqlDirect(Log.token, "V", Sql3, Log.CompaniaID);
                if (Log.Utilidades.GetRowData(ds3))
                {
                    // Peso fills all three weight-like parameters, with '15' and 'SP' fixed. The
                    // tracking passed is tbTracking.Text, not TK, so the text box must hold the
                    // scanned value when this runs.
                    string Sql2 = "[dbo].[sp_AdicionarGuiaUK] " +
                                                    "	'" + Log.CompaniaID + "', " +
                                                    "	'" + Log.OficinaID + "','UK', " +
                                                    "	'" + ds3.Tables[0].Rows[0]["Peso"].ToString().Replace("'", "") + "', " +
                                                    "	'" + ds3.Tables[0].Rows[0]["Peso"].ToString().Replace("'", "") + "', " +
                                                    "	'" + ds3.Tables[0].Rows[0]["Peso"].ToString().Replace("'", "") + "', " +
                                                    "	'" + SqlTexto(ds3.Tables[0].Rows[0]["Contenido"].ToString()) + "', " +
                                                    "	'15', " +
                                                    "	'SP', " +
                                                    "	'" + SqlTexto(ds3.Tables[0].Rows[0]["ClienteID"].ToString()) + "', " +
                                                    "	'" + ds3.Tables[0].Rows[0]["Nombre"].ToString().Replace("'", "") + "', " +
                                                    "	'" + SqlTexto(tbTracking.Text) + "', " +
                                                    "	'" + Log.usuarioID + "', " +
                                                    "	''";
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", Sql2, Log.CompaniaID);
                }
            }
        }
        /// <summary>
        /// Runs only when parameter CostaRica is "1" in lparametros, a different source from the
        /// ParametroValor call Load uses for the same name. It registers a guide with fixed weights
        /// of '1', content 'Accesorios', '15' and 'SP'.
        /// </summary>
        private void CostaRica()
        {
            if (lparametros.FirstOrDefault(x => x.ParametroID == "CostaRica")?.ParametroValor == "1")
            {

                string ordern = Util.CreateMD5(tbTracking.Text);

                    string[] ClienteID = { "AB-00000033", "AB-00000284" };

                    string[] Names = { "CLIENTE PRUEBA UNO", "CLIENTE PRUEBA DOS" };
                    Random randomNumGen = new Random();

                    int num = randomNumGen.Next(1, ClienteID.Length);
                    string cc = ClienteID[num];
                    string n = Names[num];
                    var Servicio = cbServicios.Text.ToString();
                    // This if/else sets the customer pair in every case, overriding the random
                    // draw above. A service text of "SP" (any case, because of ToUpper) takes the
                    // first pair; anything else takes the second.
                    if (Servicio.ToString().ToUpper() == "SP")
                    {
                        cc = ClienteID[0];
                        n = Names[0];
                    }
                    else
                    {
                        cc = ClienteID[1];
                        n = Names[1];
                    }

                // For company "22", the customer code and name come from bCliente and its name
                // label instead of the fixed pairs.
                if (Log.CompaniaID == "22")
                {
                    cc = bCliente.Text;
                    n = bClienteNombre.Text;
                }
                    // The customer code goes through SqlTexto, and apostrophes are stripped from
                    // the name before it is embedded in the quoted call.
                    string Sql2 = "[dbo].[sp_AdicionarGuiaCostaRica] " +
                                                "	" +
                                                "	'" + Log.CompaniaID + "', " +
                                                "	'" + Log.OficinaID + "','UK', " +
                                                "	'1', " +
                                                "	'1', " +
                                                "	'1', " +
                                                "	'Accesorios', " +
                                                "	'15', " +
                                                "	'SP', " +
                                                "	'" + SqlTexto(cc) + "', " +
                                                "	'" + n.Replace("'", "") + "', " +
                                                "	'" + SqlTexto(tbTracking.Text) + "', " +
                                                "	'" + Log.usuarioID + "', " +
                                                "	''";
                    Log.Utilidades.ExecSqlDirect(Log.token, "M", Sql2, Log.CompaniaID);
            }
        }
    }
}
