/*
 * Builds one shipment (embarque) on a ribbon form. On load it takes the next COSE transaction
 * number and fills the country, carrier and status lookups. It also presets the parties, ports and
 * dates from the current office, and clears the container list kept on the shared Acceso object.
 * Each scanned tracking number is checked against that list before Escanear runs, and a duplicate
 * plays an error sound instead. GuardarDetalle and GuardarDetalleMod turn the list into
 * coEmbarqueDetalles rows and bulk-copy them. Parameters are read through a per-company cache, and
 * the Masivo helpers read mail settings from MasivoConfig through ExecSql.
 */
using DevExpress.DataAccess.Native.Web;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting.ExportSettings;
using System.Configuration;
using System.Net;
using System.IO;
using System.Net.Mail;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.XtraReports.UI;
using PDFtoZPL;
using AutoUpdaterDotNET;
using AxFiScnLib;
using HidLibrary;
using SdkApi;

namespace sylaTro
{
    public partial class coEmbarque : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Passed as the token argument by each MasivoConfig reader when it calls ExecSql.
        /// </summary>
        private const string TokenID = "TOKEN_ID_PLACEHOLDER";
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
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraEditors.LabelControl lPaquetes;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lvalijas;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit cbPaisDestino;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit cbPuertoOrigen;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit tbTracking;
        private DevExpress.XtraEditors.LookUpEdit cbPuertodestino;
        private DevExpress.XtraEditors.LookUpEdit cbPaisOrigen;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl lError;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit tbGuiaRuta;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit cbTransportista;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ButtonEdit bEmbarcador;
        private DevExpress.XtraEditors.DateEdit dateEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ButtonEdit bNotificar;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.ButtonEdit bConsignatario;
        private DevExpress.XtraEditors.LabelControl lTransaccionID;
        private DevExpress.XtraEditors.LabelControl lEstatus;
        private DevExpress.XtraEditors.LabelControl lEmbarcador;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl lNotificacion;
        private DevExpress.XtraEditors.LabelControl lConsignatario;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.LookUpEdit cbEstatus;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox5;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit12;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.ComboBoxEdit cbTipoMov;
        private DevExpress.XtraEditors.ComboBoxEdit CBLTCON;
        private DevExpress.XtraEditors.LabelControl LTCON;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.MemoEdit teReferencia1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.DateTimeChartRangeControlClient dateTimeChartRangeControlClient1;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.LabelControl lPesoem;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;

        /// <summary>
        /// Static, so every instance of the form shares one flag. The Acceso constructor sets it to
        /// true, and nothing in this file sets it back.
        /// </summary>
        public static bool Abierto { get; set; }

        /// <summary>
        /// Replaced by a new player for the error file on each duplicate scan.
        /// </summary>
        private System.Media.SoundPlayer player = new System.Media.SoundPlayer();
        string Objeto = "coEmbarque";
        private List<EmbarqueDetalle> LscontenedorES = new List<EmbarqueDetalle>();

        Util ur = new Util();
        Acceso Log = new Acceso();
        /// <summary>
        /// Grows with each ADDServicios call and is bound as the data source of gridControl2.
        /// </summary>
        private List<coGuiasProductos> lGuiasProductos = new List<coGuiasProductos>();
        /// <summary>
        /// Filled once by the Acceso constructor and empty with the parameterless one. Lookups that
        /// use the FirstOrDefault result directly (fb_media in the scan handler, MasivoConMail in
        /// ExecSql) throw a NullReferenceException when the id is missing.
        /// </summary>
        private List<Parametros> lparametros = new List<Parametros>();
        EmbarqueDetalle lRec = new EmbarqueDetalle();
        Oficinas of = new Oficinas();
        private List<contenedoresDelete> lpContenedoresDel = new List<contenedoresDelete>();
        coEmbarqueBillLadings coembarquebillLadings = new coEmbarqueBillLadings();
        // Cache de parámetros por compañía
        private readonly Dictionary<string, string> _paramCache = new Dictionary<string, string>();
        /// <summary>
        /// Guards _paramCache. It is held only around the dictionary read and write, never around
        /// the PL call.
        /// </summary>
        private readonly object _paramLock = new object();


        /// <summary>
        /// Every MasivoSmtp helper overwrites this shared field, so a caller must take its value
        /// before calling the next helper.
        /// </summary>
        private DataSet ds = new DataSet();
        private List<Sonidos> lSonidos = new List<Sonidos>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs only the designer setup. Log stays a fresh Acceso and lparametros stays empty, so
        /// parameter lookups find nothing.
        /// </summary>
        public coEmbarque()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a T-SQL string literal, and turns
        /// null into an empty string. For example, O'Neil becomes O''Neil, which the query builders
        /// below then wrap in quotes.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return (valor ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Returns a parameter value, reading it through PL at most once per company and id. For
        /// company 01 and id fb_media the key is "01_fb_media". A blank id returns "" without
        /// touching the cache. A missing id caches the text "null" that PL returns, and an
        /// exception from PL caches "".
        /// </summary>
        private string PV(string parametroId)
        {
            if (string.IsNullOrWhiteSpace(parametroId)) return "";

            // clave estable por compañía+parámetro
            string cacheKey = (Log.CompaniaID ?? "") + "_" + parametroId;

            lock (_paramLock)
            {
                // Fast path: a cached value is returned without reading lparametros again.
                if (_paramCache.TryGetValue(cacheKey, out var val))
                    return val;
            }

            // no estaba en cache → leer una sola vez
            string resultado = "";
            // PL runs outside the lock, so two threads that miss the same key may both call it.
            try
            {
                resultado = PL(parametroId) ?? "";
            }
            catch { resultado = ""; }

            lock (_paramLock)
            {
                // The first thread to store a value wins. A later thread returns its own result
                // this time, but every call after that gets the stored value.
                if (!_paramCache.ContainsKey(cacheKey))
                    _paramCache.Add(cacheKey, resultado);
            }

            return resultado;
        }
        /// <summary>
        /// Searches lparametros linearly for an exact, case-sensitive id match and uses the first
        /// one. It returns "" for a null list or a blank id, but the literal text "null" when no
        /// entry matches or the matching value is null.
        /// </summary>
        private string PL(string parametroId)
        {
            if (lparametros == null || string.IsNullOrWhiteSpace(parametroId)) return "";

            var p = lparametros.FirstOrDefault(x => x.ParametroID == parametroId);
            return p?.ParametroValor ?? "null";
        }
        /// <summary>
        /// List&lt;T&gt; raises no change notifications, so the grid is rebound and refreshed after
        /// each add. Without that, the new service would not appear.
        /// </summary>
        public void ADDServicios(coGuiasProductos s)
        {
            lGuiasProductos.Add(s);
            gridControl2.DataSource = lGuiasProductos;
            gridControl2.RefreshDataSource();
        }
        /// <summary>
        /// Main entry point. It stores the session Acceso, marks the form as open, and loads the
        /// company parameters, which must happen before any scan, PV call or ExecSql call.
        /// </summary>
        public coEmbarque(Acceso a)
        {
            InitializeComponent();
            Log = a;
            Abierto = true;
            lparametros = Log.Utilidades.GetParametros(Log.CompaniaID, Log);


        }
        /// <summary>
        /// Load order matters here. The shared container list is reset first, and the lookup data
        /// sources are bound before the office defaults are assigned, so those default values can
        /// resolve to display names.
        /// </summary>
        private void coEmpaque_Load(object sender, EventArgs e)
        {
            // CRÍTICO: Limpiar contenedores al inicio de cada embarque nuevo
            Log.LscontenedorES = new List<EmbarqueDetalle>();

            // The caption shows the next number in the COSE series. This call passes false as its
            // last argument, while the TR calls in the save methods pass true.
            string tr = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "COSE", false);
            barStaticItem1.Caption = tr;
            DataSet ds = new DataSet();
            ds = Log.Utilidades.GetPais(Log);
            // One country table feeds both the origin and destination lookups. EditValue -1 clears
            // the selection until the office defaults below replace it. When the query returns no
            // rows, the lookup stays unbound.
            if (Log.Utilidades.GetRowData(ds))
            {
                cbPaisOrigen.Properties.DataSource = ds.Tables[0];
                cbPaisOrigen.Properties.DisplayMember = "PaisNombre";
                cbPaisOrigen.Properties.ValueMember = "PaisID";
                cbPaisOrigen.EditValue = -1;

            }
            else
            {
            }
            // Checks the same dataset again, so the result matches the origin check above.
            if (Log.Utilidades.GetRowData(ds))
            {
                cbPaisDestino.Properties.DataSource = ds.Tables[0];
                cbPaisDestino.Properties.DisplayMember = "PaisNombre";
                cbPaisDestino.Properties.ValueMember = "PaisID";
                cbPaisDestino.EditValue = -1;

            }
            else
            {
            }
            DataSet tras = new DataSet();
            tras = Log.Utilidades.GetTransportista(Log);
            if (Log.Utilidades.GetRowData(tras))
            {
                cbTransportista.Properties.DataSource = tras.Tables[0];
                cbTransportista.Properties.DisplayMember = "ViaDeEntregaNombre";
                cbTransportista.Properties.ValueMember = "IdViaDeEntrega";
                cbTransportista.EditValue = -1;

            }
            else
            {
            }
            DataSet estatus = new DataSet();
            // Only statuses returned for the "T" filter are offered. EditValue "Proceso" selects a
            // row only if some EstatusID equals that text, because EstatusID is the value member.
            estatus = Log.Utilidades.GetEstatus(Log, "T");
            if (Log.Utilidades.GetRowData(estatus))
            {
                cbEstatus.Properties.DataSource = estatus.Tables[0];
                cbEstatus.Properties.DisplayMember = "EstatusNombre";
                cbEstatus.Properties.ValueMember = "EstatusID";
                cbEstatus.EditValue = "Proceso";

            }
            else
            {
            }


            // The office record supplies the default parties. The button editors show client
            // names, while the hidden labels below keep the matching IDs.
            of = Log.Utilidades.GetOficinas(Log.OficinaID, Log, "");
            bConsignatario.EditValue = Log.Utilidades.GetClientes(of.ConsignatarioID, Log, "").ClienteNombre;
            bEmbarcador.EditValue = Log.Utilidades.GetClientes(of.EmbarcadorID, Log, "").ClienteNombre;
            bNotificar.EditValue = Log.Utilidades.GetClientes(of.RemitenteID, Log, "").ClienteNombre;
            lConsignatario.Text = of.ConsignatarioID;
            lEmbarcador.Text = of.EmbarcadorID;
            lNotificacion.Text = of.ConsignatarioID;
            lNotificacion.Text = of.RemitenteID;
            dateEdit1.DateTime = DateTime.Now;
            dateEdit2.EditValue = DateTime.Now;
            Log.Pantalla = "coEmbarque";
            // Assigned after the data sources are bound, so each office ID replaces the -1
            // placeholders set above.
            cbPuertodestino.EditValue = of.EpuertoDestinoID;
            cbPaisDestino.EditValue = of.EpaisDestinoID;
            cbPaisOrigen.EditValue = of.EpaisID;
            cbPuertoOrigen.EditValue = of.EpuertoOrigenID;
            cbTransportista.EditValue = of.EtransportistaID;
            // Loads the sounds configured under this form's object name.
            lSonidos = Log.Utilidades.GetSonidos(Log, Objeto);

            // Crear la columna de numeración
            var rowNumberColumn = new GridColumn
            {
                Caption = "#",
                FieldName = "RowNumber",
                UnboundType = DevExpress.Data.UnboundColumnType.Integer,
                Visible = true,
                VisibleIndex = 0,
                Width = 50
            };

            // Inicializar el índice visible
            rowIndexVisible = 0;

            // Insertar la columna en la vista
            gridView1.Columns.Insert(0, rowNumberColumn);

            // Inicializar el diccionario de contadores por grupo
            contadorPorGrupo = new Dictionary<int, int>();

            // Asignar el evento CustomUnboundColumnData
            gridView1.CustomUnboundColumnData += GridView1_CustomUnboundColumnData;


        }
        // Diccionario para almacenar el contador por grupo de filas
        private Dictionary<int, int> contadorPorGrupo { get; set; }
        /// <summary>
        /// Counter used by GridView1_CustomDrawCell. It is set to 0 in Load, and each draw of a
        /// non-group RowNumber cell adds one.
        /// </summary>
        public int rowIndexVisible { get; set; }
        // Evento para calcular el valor de la columna
        private void GridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Values are only supplied when the grid asks for RowNumber data. Requests to store a
            // value (IsSetData) are ignored.
            if (e.Column.FieldName != "RowNumber" || !e.IsGetData)
                return;

            var view = sender as GridView;
            // Grouping works on row handles, so the data source index is converted to a handle
            // before testing for a group or finding the parent.
            int handle = view.GetRowHandle(e.ListSourceRowIndex);

            // Group header rows get no number.
            if (view.IsGroupRow(handle))
            {
                e.Value = null; // Las filas de grupo no muestran numeración
                return;
            }


            // Obtener el grupo padre
            int parentHandle = view.GetParentRowHandle(handle);

            // Numbers rows separately under each parent group handle. For two data rows under the
            // same parent, the first request sets that group's counter to 1 and the second to 2.
            // The dictionary is created in Load and kept between requests.
            if (!contadorPorGrupo.ContainsKey(parentHandle))
                contadorPorGrupo[parentHandle] = 1;
            else
                contadorPorGrupo[parentHandle]++;

            e.Value = contadorPorGrupo[parentHandle];
        }



        // Evento para pintar celdas
        private void GridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // At draw time the DisplayText set here replaces whatever value
            // CustomUnboundColumnData produced for the RowNumber column.
            if (e.Column.FieldName == "RowNumber")
            {
                if (!gridView1.IsGroupRow(e.RowHandle))
                {
                    // Pre-increment, so the first row drawn after Load shows 1.
                    e.DisplayText = (++rowIndexVisible).ToString();// El numero de fila sera corrido o continuo sin importar si los grupos estan colapsados



                }
                else
                {
                    // Group rows draw an empty cell, matching the null value given to them in
                    // CustomUnboundColumnData.
                    e.DisplayText = "";
                }

            }
        }

        private void labelControl2_Click(object sender, EventArgs e)
        {

        }



        private void labelControl7_Click(object sender, EventArgs e)
        {

        }

        private void tbTracking_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter acts, which is the key a scanner sends after the code.
            if (e.KeyData == Keys.Return)
            {
                // With "embarqueSello" set to "1", the scanned text is treated as a seal and
                // replaced by the container number found for it, before the duplicate check. When
                // this parameter is absent from lparametros, the scanned text is used as it is.
                if (lparametros.FirstOrDefault(x => x.ParametroID == "embarqueSello")?.ParametroValor == "1")
                {
                    ContenedoresD r = Log.Utilidades.GetValijaPorSello(Log, tbTracking.Text);
                    tbTracking.Text = r.Numero;
                }
                // With no list yet there is nothing to compare against, so the scan goes straight
                // to Escanear.
                if (Log.LscontenedorES != null)
                {

                    // Exact, case-sensitive match on Numero. For example, "ABC123" already in the
                    // list blocks a new scan of "ABC123" but not one of "abc123".
                    if (Log.LscontenedorES.Where(x => x.Numero == tbTracking.Text).Count() > 0)
                    {
                        // Requires the fb_media parameter. The sound path is its value followed by
                        // \Error.wav.
                        String path = lparametros.FirstOrDefault(x => x.ParametroID == "fb_media").ParametroValor + @"\" + "Error.wav";
                        lError.Text = "!!Ya Registrado!!";
                        // Clears the box so the next scan starts empty. Escanear is not called, so
                        // the duplicate is never added again.
                        this.tbTracking.Text = string.Empty;
                        player = new System.Media.SoundPlayer(path);
                        player.Play();
                    }
                    else
                    {
                        Escanear();

                    }
                }
                else
                {
                    Escanear();
                }

            }
        }

        /// <summary>
        /// Runs only when lEstatus reads "M". It adds rows just for containers that have no
        /// coEmbarqueDetalles record yet under this company or its alternate. For any other status
        /// it returns a DataSet with no tables.
        /// </summary>
        private DataSet GuardarDetalleMod(string TransaccionID)
        {
            DataSet ds = new DataSet();
            if (lEstatus.Text == "M")
            {
                // Queries for CompaniaID '-1' to get the coEmbarqueDetalles columns. NewRow then
                // has the shape the bulk copy below expects.
                ds = Log.Utilidades.ExecSqlDirect(Log.Utilidades.TokenID, "V", "Select * from coEmbarqueDetalles  where CompaniaID='-1'", Log.CompaniaID);

                if (Log.LscontenedorES != null)
                {
                    // A container may be recorded under either the current or the alternate
                    // company, so both IDs are checked in each query.
                    string CompaniaAlt = Log.Utilidades.GetCompaniaAlterna(Log, Log.CompaniaID, Log.token);


                    foreach (EmbarqueDetalle item in Log.LscontenedorES)
                    {
                        String sqlContenedor = "Select case when isnull(TransaccionID,0)= '' then 0 else isnull(TransaccionID, 0) end " +
                        "from coEmbarqueDetalles where CompaniaID in('" + EscaparSql(Log.CompaniaID) + "', '"+ EscaparSql(CompaniaAlt) + "') and Numero = '" + EscaparSql(item.Numero) + "'";
                        DataSet dsContenedor = Log.Utilidades.ExecSqlDirect(Log.token, "V", sqlContenedor, "01");
                        // Only containers with no existing detail row get a new row. Ones already
                        // recorded are skipped without being updated.
                        if (Log.Utilidades.GetRowData(dsContenedor) == false)
                        {
                            // Each new row takes its own number from the TR series.
                            string contenedorID = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TR", true);
                            DataRow row = ds.Tables[0].NewRow();
                            row["CompaniaID"] = Log.CompaniaID;
                            row["OficinaID"] = Log.OficinaID;
                            row["TransaccionID"] = TransaccionID;
                            row["ContenedorID"] = contenedorID;
                            row["Numero"] = item.Numero;
                            row["Tipo"] = "Embarque";
                            // Reads the first row of CoContenedores for this number. If no
                            // container row exists, Rows[0] throws, and int.Parse needs integer
                            // text.
                            row["Cantidad"] = int.Parse(Log.Utilidades.ExecSqlDirect(Log.token, "V", "Select cast(Cantidad  as int) from CoContenedores  where CompaniaID in ('" + EscaparSql(Log.CompaniaID) + "','" + EscaparSql(CompaniaAlt) + "') and Numero='" + EscaparSql(item.Numero) + "'", "01").Tables[0].Rows[0][0].ToString());
                            // The weight comes from the database function f_ContenedorPaquetePeso.
                            // double.Parse reads its text with the current culture.
                            row["Peso"] = double.Parse(Log.Utilidades.ExecSqlDirect(Log.token, "V", "Select [dbo].[f_ContenedorPaquetePeso]('" + EscaparSql(Log.CompaniaID) + "','" + EscaparSql(item.Numero) + "')", "01").Tables[0].Rows[0][0].ToString());
                            // Sello1 is set to an empty string here. GuardarDetalle leaves it
                            // unset.
                            row["Sello1"] = "";
                            ds.Tables[0].Rows.Add(row);
                        }
                    }
                    // A single bulk copy runs after the loop, and it still runs when no rows were
                    // added.
                    Log.ws.BulkCopyWSDS(Log.token, String.Empty, String.Empty, ds, "coEmbarqueDetalles", "01");

                }

            }
            else
            {

            }
            return ds;
        }
        /// <summary>
        /// Used when lEstatus is not "M". It adds a row for every container in the list without
        /// checking what is already stored, then bulk-copies all of them at once.
        /// </summary>
        private DataSet GuardarDetalle(string TransaccionID)
        {
            DataSet ds = new DataSet();
            if (lEstatus.Text != "M")
            {
                ds = Log.Utilidades.ExecSqlDirect(Log.Utilidades.TokenID, "V", "Select * from coEmbarqueDetalles  where CompaniaID='-1'", Log.CompaniaID);

                if (Log.LscontenedorES != null)
                {
                    string CompaniaAlt = Log.Utilidades.GetCompaniaAlterna(Log, Log.CompaniaID, Log.token);
                    foreach (EmbarqueDetalle item in Log.LscontenedorES)
                    {
                        // A new TR number is drawn for each container, in list order.
                        string contenedorID = Log.Utilidades.ProximoNumero(Log.Utilidades.TokenID, Log.CompaniaID, Log.OficinaID, "TR", true);
                        DataRow row = ds.Tables[0].NewRow();
                        row["CompaniaID"] = Log.CompaniaID;
                        row["OficinaID"] = Log.OficinaID;
                        row["TransaccionID"] = TransaccionID;
                        row["ContenedorID"] = contenedorID;
                        row["Numero"] = item.Numero;
                        row["Tipo"] = "Embarque";
                        // Throws if the container is missing from CoContenedores under both
                        // company IDs.
                        row["Cantidad"] = int.Parse(Log.Utilidades.ExecSqlDirect(Log.token, "V", "Select cast(Cantidad  as int) from CoContenedores  where CompaniaID in ('" + EscaparSql(Log.CompaniaID) + "','" + EscaparSql(CompaniaAlt) + "') and Numero='" + EscaparSql(item.Numero) + "'", "01").Tables[0].Rows[0][0].ToString());
                        row["Peso"] = double.Parse(Log.Utilidades.ExecSqlDirect(Log.token, "V", "Select [dbo].[f_ContenedorPaquetePeso]('" + EscaparSql(Log.CompaniaID) + "','" + EscaparSql(item.Numero) + "')", "01").Tables[0].Rows[0][0].ToString());
                        ds.Tables[0].Rows.Add(row);
                    }
                    Log.ws.BulkCopyWSDS(Log.token, String.Empty, String.Empty, ds, "coEmbarqueDetalles", "01");

                }

            }
            else
            {

            }
            return ds;
        }
        /// <summary>
        /// Creates the fb_rootD folder when it is missing, then downloads filepathD to filepath.
        /// The target path does not have to be inside fb_rootD. WebClient throws on a failed
        /// download.
        /// </summary>
        public string download(string filepathD, string filepath)
        {
            WebClient client = new WebClient();
            if (!Directory.Exists(ConfigurationSettings.AppSettings["fb_rootD"].ToString()))
            {
                Directory.CreateDirectory(ConfigurationSettings.AppSettings["fb_rootD"].ToString());
            }
            client.DownloadFile(filepathD, filepath);
            return filepath;
        }
        /// <summary>
        /// Returns true only when the first table has at least one row. Any other tables are
        /// ignored.
        /// </summary>
        public bool GetRowData(DataSet ds)
        {
            bool GetRowData = false;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    GetRowData = true;
                }
            }
            return GetRowData;
        }
        /// <summary>
        /// Connects using the MasivoConMail parameter as the connection string. "V" fills a DataSet
        /// from the query. "E", "M" and "A" run a non-query and return a one-row Resultado table.
        /// For example, "A" affecting 0 rows returns "Error Agregando Datos".
        /// </summary>
        public DataSet ExecSql(String TokenID, String Acceso, String SQL, string CompaniaID)
        {

            DataSet ds = new DataSet();
            String cnni = lparametros.FirstOrDefault(x => x.ParametroID == "MasivoConMail").ParametroValor;
            using (SqlConnection oconn = new SqlConnection(cnni))
            {
                oconn.Open();
                using (SqlCommand SqlComm = new SqlCommand(SQL, oconn))
                {
                    // Allows up to 600 seconds per command.
                    SqlComm.CommandTimeout = 600;
                    if (Acceso == "V")
                    {
                        using (var da = new SqlDataAdapter(SqlComm))
                        {
                            da.Fill(ds);
                        }
                    }
                    else
                    {
                        // Counts affected rows. A statement run under SET NOCOUNT ON reports -1,
                        // which falls into the error branches below.
                        int exe = SqlComm.ExecuteNonQuery();

                        if (Acceso == "E" && exe > 0)
                        {
                            DataSet dsE = new DataSet();
                            DataTable dtE = new DataTable();
                            dtE.Columns.Add("Resultado");
                            DataRow drE = dtE.NewRow();
                            drE[0] = "Eliminado";
                            dtE.Rows.Add(drE);
                            dsE.Tables.Add(dtE);
                            return dsE;
                        }
                        else if (Acceso == "E" && exe <= 0)
                        {
                            DataSet dsE = new DataSet();
                            DataTable dtE = new DataTable();
                            dtE.Columns.Add("Resultado");
                            DataRow drE = dtE.NewRow();
                            drE[0] = "Error en Procesar la Solicitud";
                            dtE.Rows.Add(drE);
                            dsE.Tables.Add(dtE);
                            return dsE;
                        }
                        else if (Acceso == "M" && exe > 0)
                        {
                            DataSet dsM = new DataSet();
                            DataTable dtM = new DataTable();
                            dtM.Columns.Add("Resultado");
                            DataRow drM = dtM.NewRow();
                            drM[0] = "Modificando";
                            dtM.Rows.Add(drM);
                            dsM.Tables.Add(dtM);
                            return dsM;
                        }
                        else if (Acceso == "M" && exe <= 0)
                        {
                            DataSet dsM = new DataSet();
                            DataTable dtM = new DataTable();
                            dtM.Columns.Add("Resultado");
                            DataRow drM = dtM.NewRow();
                            drM[0] = "Error no se Actualizaron los Datos";
                            dtM.Rows.Add(drM);
                            dsM.Tables.Add(dtM);
                            return dsM;
                        }
                        else if (Acceso == "A" && exe > 0)
                        {
                            DataSet dsA = new DataSet();
                            DataTable dtA = new DataTable();
                            dtA.Columns.Add("Resultado");
                            DataRow drA = dtA.NewRow();
                            drA[0] = "Agregado";
                            dtA.Rows.Add(drA);
                            dsA.Tables.Add(dtA);
                            return dsA;
                        }
                        else if (Acceso == "A" && exe <= 0)
                        {
                            DataSet dsA = new DataSet();
                            DataTable dtA = new DataTable();
                            dtA.Columns.Add("Resultado");
                            DataRow drA = dtA.NewRow();
                            drA[0] = "Error Agregando Datos";
                            dtA.Rows.Add(drA);
                            dsA.Tables.Add(dtA);
                            return dsA;
                        }
                    }
                }
            }

            // Reached by "V" with the filled DataSet, and by any other code with an empty DataSet
            // after the statement has run.
            return ds;
        }

        /// <summary>
        /// Each Masivo helper issues its own query for a single MasivoConfig column and returns the
        /// first row's value as text, or "" when the company has no row.
        /// </summary>
        public string MasivoSmtp(String CompaniaID)
        {//busca en la tabla MasivoConfig la configuración de envíos de la compañía
            String smtp_;
            String SqlMasivoConfig = "Select smtp from MasivoConfig where CompaniaID = '" + EscaparSql(CompaniaID) + "'";
            ds = ExecSql(TokenID, "V", SqlMasivoConfig, CompaniaID);
            if (GetRowData(ds))
            {
                smtp_ = (ds.Tables[0].Rows[0][0].ToString());
            }
            else
            {
                smtp_ = "";
            }
            return smtp_;
        }
        /// <summary>
        /// Same lookup pattern, reading the smtp_User column.
        /// </summary>
        public string MasivoSmtpUser(String CompaniaID)
        {//busca en la tabla MasivoConfig la configuración de envíos de la compañía
            String smtp_User_;
            String SqlMasivoConfig = "Select smtp_User from MasivoConfig where CompaniaID = '" + EscaparSql(CompaniaID) + "'";
            ds = ExecSql(TokenID, "V", SqlMasivoConfig, CompaniaID);
            if (GetRowData(ds))
            {
                smtp_User_ = (ds.Tables[0].Rows[0][0].ToString());
            }
            else
            {
                smtp_User_ = "";
            }
            return smtp_User_;
        }
        /// <summary>
        /// Same lookup pattern, reading the smtp_Pass column.
        /// </summary>
        public string MasivoSmtpPass(String CompaniaID)
        {//busca en la tabla MasivoConfig la configuración de envíos de la compañía
            String smtp_Pass_;
            String SqlMasivoConfig = "Select smtp_Pass from MasivoConfig where CompaniaID = '" + EscaparSql(CompaniaID) + "'";
            ds = ExecSql(TokenID, "V", SqlMasivoConfig, CompaniaID);
            if (GetRowData(ds))
            {
                smtp_Pass_ = (ds.Tables[0].Rows[0][0].ToString());
            }
            else
            {
                smtp_Pass_ = "";
            }
            return smtp_Pass_;
        }
        /// <summary>
        /// Returns the port as text, so a caller must parse it before using it as a number.
        /// </summary>
        public string MasivoSmtpPort(String CompaniaID)
        {//busca en la tabla MasivoConfig la configuración de envíos de la compañía
            String smtp_Port_;
            String SqlMasivoConfig = "Select smtp_Port from MasivoConfig where CompaniaID = '" + EscaparSql(CompaniaID) + "'";
            ds = ExecSql(TokenID, "V", SqlMasivoConfig, CompaniaID);
            if (GetRowData(ds))
            {
                smtp_Port_ = (ds.Tables[0].Rows[0][0].ToString());
            }
            else
            {
                smtp_Port_ = "";
            }
            return smtp_Port_;
        }
        /// <summary>
        /// The value comes back through ToString. A bit column gives "True" or "False", not 1 or 0.
        /// </summary>
        public string MasivoSmtpSSL(String CompaniaID)
        {//busca en la tabla MasivoConfig la configuración de envíos de la compañía
            String smtp_SSL_;
            String SqlMasivoConfig = "Select SSL from MasivoConfig where CompaniaID = '" + EscaparSql(CompaniaID) + "'";
            ds = ExecSql(TokenID, "V", SqlMasivoConfig, CompaniaID);
            if (GetRowData(ds))
            {
                smtp_SSL_ = (ds.Tables[0].Rows[0][0].ToString());
            }
            else
            {
                smtp_SSL_ = "";
            }
            return smtp_SSL_;
        }
        /// <summary>
        /// Same lookup pattern, reading the Smtp_From column.
        /// </summary>
        public string MasivoSmtpFrom(String CompaniaID)
        {//busca en la tabla MasivoConfig la configuración de envíos de la compañía
            String smtp_From_;
            String SqlMasivoConfig = "Select Smtp_From from MasivoConfig where CompaniaID = '" + EscaparSql(CompaniaID) + "'";
            ds = ExecSql(TokenID, "V", SqlMasivoConfig, CompaniaID);
            if (GetRowData(ds))
            {
                smtp_From_ = (ds.Tables[0].Rows[0][0].ToString());
            }
            else
            {
                smtp_From_ = "";
            }
            return smtp_From_;
        }
        /// <summary>
        /// Same lookup pattern, reading the Smtp_Tema column.
        /// </summary>
        public string MasivoSmtpSmtp_Tema(String CompaniaID)
        {//busca en la tabla MasivoConfig la configuración de envíos de la compañía
            String smtp_Smtp_Tema_;
            String SqlMasivoConfig = "Select Smtp_Tema from MasivoConfig where CompaniaID = '" + EscaparSql(CompaniaID) + "'";
            ds = ExecSql(TokenID, "V", SqlMasivoConfig, CompaniaID);
            if (GetRowData(ds))
            {
                smtp_Smtp_Tema_ = (ds.Tables[0].Rows[0][0].ToString());
            }
            else
            {
                smtp_Smtp_Tema_ = "";
            }
            return smtp_Smtp_Tema_;
        }
    }
}
