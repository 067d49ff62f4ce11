/*
 * Drives a receiving window with two sides: a left grid lists saved receptions for a date range,
 * and a right-hand form captures a new one with carrier data, consignee, service type, package
 * rows and a camera photo of the carrier's document. The constructor loads the lookups from the
 * database and resets the form. Saving validates the form, calls a stored procedure with the rows
 * as a table-valued parameter, renames the temp photo to the returned tracking, uploads it as an
 * attachment and opens a print preview. The package rows live in _detalles, which is bound to the
 * detail grid, and the photo state lives in _fotoDocumento and _rutaFotoTemporal, which
 * LiberarFotoDocumento releases on reset and on close. Saved receptions can be reprinted from the
 * database or have their attachments opened from the list grid.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Camera;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using RecepcionMiami;
using sylaTro;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RecepcionMiami
{
    public partial class FrmRecepcionMiami : XtraForm
    {
        /// <summary>
        /// Snapshot of one saved reception for reprinting. ConsultarRecepcionParaImprimir fills it
        /// from the reception header, the company row and the detail rows, and its fields are then
        /// handed one by one to RptRecepcionMiami.
        /// </summary>
        public class RecepcionImpresion
        {
            public string Tracking { get; set; }
            public DateTime Fecha { get; set; }
            public string Suplidor { get; set; }
            public string NombreTransportista { get; set; }
            public string Consignatario { get; set; }
            public string Telefono { get; set; }
            public string ProductoID { get; set; }
            public string ProductoNombre { get; set; }

            /// <summary>
            /// Company contact fields come from dbo.Compania, selected by the session's company ID
            /// rather than by the reception row.
            /// </summary>
            public string DireccionCompania { get; set; }
            public string TelefonoCompania { get; set; }
            public string PaginaWeb { get; set; }
            public string CorreoCompania { get; set; }
            /// <summary>
            /// Raw logo bytes, null when the column is DBNull. ConvertirLogo turns them into an
            /// image and returns null for null or empty arrays.
            /// </summary>
            public byte[] CompaniaLogo { get; set; }

            /// <summary>
            /// Created non-null so detail rows can be appended directly while reading. A reception
            /// with no detail rows keeps an empty list.
            /// </summary>
            public List<RecepcionDetalle> Detalles { get; set; } = new List<RecepcionDetalle>();
        }

        /// <summary>
        /// Package types (Clase, Descripcion) loaded once by CargarTiposEmpaque. The table backs
        /// the detail grid's lookup and is searched by ObtenerDescripcionTipoEmpaque when the
        /// preview is built. It stays an empty table if loading fails.
        /// </summary>
        private DataTable _tiposEmpaque;
        public static bool Abierto { get; internal set; }
        /// <summary>
        /// System parameters read once in the constructor. PL searches this list by ParametroID.
        /// </summary>
        List<Parametros> lparametros = new List<Parametros>();
        /// <summary>
        /// Connection used for the lookups, the list and saving. Reprinting and the attachment
        /// upload use the connection string from parameter MasivoConADLocal instead.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// Memo of PV results keyed "&lt;CompaniaID&gt;_&lt;ParametroID&gt;", guarded by
        /// _paramLock.
        /// </summary>
        private readonly Dictionary<string, string> _paramCache = new Dictionary<string, string>();
        private readonly object _paramLock = new object();
        /// <summary>
        /// Package rows of the reception being edited, bound to gridControlDetalle. NuevaRecepcion
        /// and btnEliminar keep at least one row in it.
        /// </summary>
        private readonly BindingList<RecepcionDetalle> _detalles = new BindingList<RecepcionDetalle>();
        /// <summary>
        /// Replaced by the constructor's argument before any use.
        /// </summary>
        private Acceso Log = new Acceso();
        /// <summary>
        /// Resized photo owned by the form. The picture editor shows a separate copy, and
        /// LiberarFotoDocumento disposes both.
        /// </summary>
        private Image _fotoDocumento;
        /// <summary>
        /// Path of the JPEG written for the current photo. After a save it points to the file
        /// renamed to the tracking. btnGuardar treats a blank path or a missing file as no photo.
        /// </summary>
        private string _rutaFotoTemporal;
        /// <summary>
        /// Result of the last successful save. It is null until then and again after
        /// NuevaRecepcion, and btnImprimir refuses to preview while it is null.
        /// </summary>
        private ResultadoRecepcion _ultimaRecepcion;

        /// <summary>
        /// Order matters here. The controls must exist before configuration, and the connection
        /// string and parameters must be read before any query. ConfigurarGrid binds _detalles
        /// before NuevaRecepcion adds the first empty row, and both date filters are set to today
        /// before CargarRecepciones reads them. CargarRecepciones is async void, so the constructor
        /// returns before the list is filled.
        /// </summary>
        public FrmRecepcionMiami(Acceso acceso)
        {
            InitializeComponent();
            Log = acceso;
            _connectionString = Log.Utilidades.ParametroValor(Log.CompaniaID, "ContString");
            lparametros = Log.Utilidades.GetParametros("1", Log);
            ConfigurarFormulario();
            ConfigurarGrid();
            ConfigurarGridRecepciones();
            ConfigurarCodigoBarra();
            CargarTiposServicios();
            CargarTiposEmpaque();
            CargarConsignatarios();
            NuevaRecepcion();
            dateFechaDesde.EditValue = DateTime.Now;
            dateFechaHasta.EditValue = DateTime.Now;
            CargarRecepciones();
        }

        /// <summary>
        /// Loads every row of CABULTOS, with no company filter, ordered by description, then
        /// attaches the result as the lookup editor for the TipoEmpaque column. Errors are shown
        /// and not rethrown, so the form still opens.
        /// </summary>
        private void CargarTiposEmpaque()
        {
            try
            {
                // The table is created before the query, so a failed load leaves an empty table.
                // The package column then keeps its default editor, and
                // ObtenerDescripcionTipoEmpaque falls back to the raw code.
                _tiposEmpaque = new DataTable();

                using SqlConnection connection = new SqlConnection(_connectionString);

                using SqlCommand command = new SqlCommand(@"
            SELECT
                Clase,
                Descripcion
            FROM CABULTOS WITH (NOLOCK)
            ORDER BY Descripcion;", connection);

                using SqlDataAdapter adapter = new SqlDataAdapter(command);
                // Fill opens and closes the connection itself when the connection is closed.
                adapter.Fill(_tiposEmpaque);

                ConfigurarColumnaTipoEmpaque();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("No fue posible cargar los tipos de empaque.\n\n" + ex.Message,
                    "Tipo de empaque",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a lookup editor so the TipoEmpaque cell stores Clase while showing Descripcion.
        /// It binds the editor to the column and creates the column if the grid lacks it.
        /// </summary>
        private void ConfigurarColumnaTipoEmpaque()
        {
            RepositoryItemLookUpEdit lookup = new RepositoryItemLookUpEdit();
            lookup.Name = "repositoryItemTipoEmpaque";
            lookup.DataSource = _tiposEmpaque;
            lookup.ValueMember = "Clase";
            lookup.DisplayMember = "Descripcion";
            lookup.NullText = "Seleccione...";
            lookup.ShowHeader = true;
            lookup.ShowFooter = false;
            lookup.Columns.Clear();

            lookup.Columns.Add(new LookUpColumnInfo("Clase", "Código", 80));
            lookup.Columns.Add(new LookUpColumnInfo("Descripcion", "Tipo de empaque", 220));
            // AutoComplete lets the user type the start of a description to select it.
            lookup.SearchMode = SearchMode.AutoComplete;
            lookup.TextEditStyle = TextEditStyles.Standard;

            gridControlDetalle.RepositoryItems.Add(lookup);

            GridColumn column = gridViewDetalle.Columns.ColumnByFieldName("TipoEmpaque");

            if (column == null)
            {
                column = gridViewDetalle.Columns.AddVisible("TipoEmpaque", "TIPO EMPAQUE");
            }

            column.ColumnEdit = lookup;
            column.Caption = "TIPO EMPAQUE";
            column.Visible = true;
            // Index 3 matches the order set by ConfigurarGrid: quantity, description, WR, then
            // package type.
            column.VisibleIndex = 3;
            column.Width = 180;
            column.OptionsColumn.AllowEdit = true;
            column.OptionsColumn.ReadOnly = false;
        }

        /// <summary>
        /// Date, time and tracking are read-only because NuevaRecepcion fills them with the current
        /// moment and a save fills them from the stored procedure's result. Imprimir starts
        /// disabled until a save succeeds.
        /// </summary>
        private void ConfigurarFormulario()
        {
            dtFecha.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            dtFecha.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            dtFecha.Properties.ReadOnly = true;

            timeHora.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            timeHora.Properties.EditFormat.FormatString = "HH:mm:ss";
            timeHora.Properties.ReadOnly = true;

            txtTracking.Properties.ReadOnly = true;

            pictureEditDocumento.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // With the context menu off, a photo can only come in through the two camera buttons.
            // Both route through TomarFotoDocumento, which creates the temp file that saving
            // requires.
            pictureEditDocumento.Properties.ShowMenu = false;
            lblEstadoDocumento.Text = "Documento pendiente";
            btnImprimir.Enabled = false;
        }

        /// <summary>
        /// Fills the service lookup with the company's products whose category, as returned by
        /// dbo.f_ProductoCategoriaID, equals '01'. Both the selected ProductoID and the shown
        /// ProductoNombre are saved. On failure a message is shown and the lookup stays empty, so
        /// validation blocks saving.
        /// </summary>
        private void CargarTiposServicios()
        {
            try
            {
                DataTable tablaServicios = new DataTable();

                using SqlConnection connection = new SqlConnection(_connectionString);

                using SqlCommand command = new SqlCommand(@"SELECT ProductoID, ProductoNombre
                                     FROM Productos WITH (NOLOCK)
                                     WHERE CompaniaID = @CompaniaID
                                       AND dbo.f_ProductoCategoriaID(ProductoID, CompaniaID) = '01'
                                     ORDER BY ProductoNombre;", connection);

                using SqlDataAdapter adapter = new SqlDataAdapter(command);
                // The parameter is added after the adapter is built. The adapter holds this same
                // command object, so the parameter is present when Fill runs.
                command.Parameters.Add("@CompaniaID", SqlDbType.VarChar, 50).Value = Log.CompaniaID;
                adapter.Fill(tablaServicios);

                lueTipoServicio.Properties.DataSource = tablaServicios;
                lueTipoServicio.Properties.ValueMember = "ProductoID";
                lueTipoServicio.Properties.DisplayMember = "ProductoNombre";
                lueTipoServicio.Properties.NullText = "Seleccione el tipo de servicio";
                lueTipoServicio.Properties.ShowFooter = false;
                lueTipoServicio.Properties.ShowHeader = true;
                lueTipoServicio.Properties.SearchMode = SearchMode.AutoComplete;
                lueTipoServicio.Properties.Columns.Clear();
                lueTipoServicio.Properties.Columns.Add(new LookUpColumnInfo("ProductoID", "Código", 80));
                lueTipoServicio.Properties.Columns.Add(new LookUpColumnInfo("ProductoNombre", "Tipo de servicio", 240));
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("No fue posible cargar los tipos de servicio.\n\n" + ex.Message, "Tipo de servicio", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the company's clients into the consignee search lookup. ClienteID is the stored
        /// value, and the combined "ID | Name" text is what the editor shows. With StartsWith
        /// filtering, typed text is matched against the start of that shown text. The popup's
        /// auto-filter row can also filter by the name column.
        /// </summary>
        private void CargarConsignatarios()
        {
            try
            {
                DataTable tablaConsignatarios = new DataTable();

                using SqlConnection connection = new SqlConnection(_connectionString);

                using SqlCommand command = new SqlCommand(@"
                    SELECT
                        ClienteID,
                        ClienteNombre,
                        ClienteID + ' | ' + ClienteNombre AS ClienteMostrar
                    FROM Clientes WITH (NOLOCK)
                    WHERE CompaniaID = @CompaniaID
                    ORDER BY ClienteNombre;", connection);

                using SqlDataAdapter adapter = new SqlDataAdapter(command);
                command.Parameters.Add("@CompaniaID", SqlDbType.VarChar, 50).Value = Log.CompaniaID;
                adapter.Fill(tablaConsignatarios);

                txtConsignatario.Properties.DataSource = tablaConsignatarios;
                txtConsignatario.Properties.ValueMember = "ClienteID";
                txtConsignatario.Properties.DisplayMember = "ClienteMostrar";
                txtConsignatario.Properties.NullText = "Escriba el codigo o nombre del cliente...";
                txtConsignatario.Properties.TextEditStyle = TextEditStyles.Standard;
                txtConsignatario.Properties.PopupFilterMode = PopupFilterMode.StartsWith;

                searchViewConsignatario.Columns.Clear();
                searchViewConsignatario.Columns.AddVisible("ClienteID", "Codigo").Width = 120;
                searchViewConsignatario.Columns.AddVisible("ClienteNombre", "Nombre del cliente").Width = 300;
                searchViewConsignatario.OptionsView.ShowGroupPanel = false;
                searchViewConsignatario.OptionsView.ShowAutoFilterRow = true;
                searchViewConsignatario.OptionsBehavior.Editable = false;
                searchViewConsignatario.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
                searchViewConsignatario.OptionsSelection.EnableAppearanceFocusedCell = false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("No fue posible cargar los consignatarios.\n\n" + ex.Message,
                    "Consignatarios", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the selected ClienteID, or an empty string when nothing is selected. This value
        /// is what gets saved as the consignee.
        /// </summary>
        private string ObtenerConsignatarioID()
        {
            return Convert.ToString(txtConsignatario.EditValue)?.Trim() ?? string.Empty;
        }

        /// <summary>
        /// Returns the shown "ID | Name" text. It is used only for the print preview, not for
        /// saving.
        /// </summary>
        private string ObtenerConsignatarioMostrar()
        {
            return txtConsignatario.Text?.Trim() ?? string.Empty;
        }

        private string ObtenerProductoID()
        {
            return Convert.ToString(lueTipoServicio.EditValue)?.Trim() ?? string.Empty;
        }

        private string ObtenerProductoNombre()
        {
            return lueTipoServicio.Text?.Trim() ?? string.Empty;
        }

        /// <summary>
        /// The lines below index columns by name after _detalles is bound. Cantidad, Descripcion,
        /// WR and TipoEmpaque must all exist as columns at that point, or the indexer returns null
        /// and setting the property throws.
        /// </summary>
        private void ConfigurarGrid()
        {
            gridControlDetalle.DataSource = _detalles;
            // A new-item row at the bottom lets rows be added by typing, as well as through
            // btnAgregar.
            gridViewDetalle.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gridViewDetalle.OptionsView.ShowGroupPanel = false;
            gridViewDetalle.OptionsView.ShowIndicator = false;
            gridViewDetalle.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            gridViewDetalle.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;

            gridViewDetalle.Columns["Cantidad"].Caption = "QTY";
            gridViewDetalle.Columns["Descripcion"].Caption = "DETALLE Y/O DESCRIPCIÓN";
            gridViewDetalle.Columns["WR"].Caption = "WR";
            gridViewDetalle.Columns["TipoEmpaque"].Caption = "TIPO EMPAQUE";

            gridViewDetalle.Columns["Cantidad"].VisibleIndex = 0;
            gridViewDetalle.Columns["Descripcion"].VisibleIndex = 1;
            gridViewDetalle.Columns["WR"].VisibleIndex = 2;
            gridViewDetalle.Columns["TipoEmpaque"].VisibleIndex = 3;

            gridViewDetalle.Columns["Cantidad"].Width = 70;
            gridViewDetalle.Columns["Descripcion"].Width = 400;
            gridViewDetalle.Columns["WR"].Width = 130;
            gridViewDetalle.Columns["TipoEmpaque"].Width = 180;
        }

        /// <summary>
        /// Editable stays on because the attachment and print button columns need in-place editors
        /// to receive clicks; the data columns turn editing off one by one. The search box is
        /// linked to this grid and filters it.
        /// </summary>
        private void ConfigurarGridRecepciones()
        {
            gridViewRecepciones.OptionsView.ShowGroupPanel = false;
            gridViewRecepciones.OptionsView.ShowIndicator = false;
            gridViewRecepciones.OptionsBehavior.Editable = true;
            gridViewRecepciones.OptionsBehavior.ReadOnly = false;
            gridViewRecepciones.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridViewRecepciones.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridViewRecepciones.OptionsView.ColumnAutoWidth = false;
            searchControlRecepciones.Client = gridControlRecepciones;
            ConfigurarColumnaAdjunto();
            ConfigurarColumnaImprimir();
            ConfigurarColumnasDatos();
        }

        /// <summary>
        /// Adds an unbound "Ver adjunto" button column at position 0; clicking it opens the focused
        /// reception's attachments. HideTextEditor shows only the button. UnboundType gives the
        /// column a value type even though no field in the data matches it.
        /// </summary>
        private void ConfigurarColumnaAdjunto()
        {
            RepositoryItemButtonEdit repositoryItemVerAdjunto = new RepositoryItemButtonEdit
            {
                Name = "repositoryItemVerAdjunto",
                TextEditStyle = TextEditStyles.HideTextEditor
            };

            repositoryItemVerAdjunto.Buttons.Clear();
            repositoryItemVerAdjunto.Buttons.Add(new EditorButton(ButtonPredefines.Glyph)
            {
                Caption = "Ver adjunto"
            });
            repositoryItemVerAdjunto.ButtonClick += repositoryItemVerAdjunto_ButtonClick;

            gridControlRecepciones.RepositoryItems.Add(repositoryItemVerAdjunto);

            GridColumn columnaAdjunto = gridViewRecepciones.Columns.ColumnByFieldName("VerAdjunto");

            if (columnaAdjunto == null)
            {
                columnaAdjunto = gridViewRecepciones.Columns.AddVisible("VerAdjunto", "Adjunto");
            }

            columnaAdjunto.UnboundType = DevExpress.Data.UnboundColumnType.String;
            columnaAdjunto.ColumnEdit = repositoryItemVerAdjunto;
            columnaAdjunto.OptionsColumn.AllowEdit = true;
            columnaAdjunto.OptionsColumn.ReadOnly = false;
            // ShowAlways draws the button on every row, not only on the focused one.
            columnaAdjunto.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            columnaAdjunto.Width = 105;
            columnaAdjunto.VisibleIndex = 0;
        }

        /// <summary>
        /// Uses the same pattern to add an "Imprimir" button column at position 1, which reprints
        /// the focused reception from the database.
        /// </summary>
        private void ConfigurarColumnaImprimir()
        {
            RepositoryItemButtonEdit repositoryItemImprimir = new RepositoryItemButtonEdit
            {
                Name = "repositoryItemImprimir",
                TextEditStyle = TextEditStyles.HideTextEditor
            };

            repositoryItemImprimir.Buttons.Clear();
            repositoryItemImprimir.Buttons.Add(new EditorButton(ButtonPredefines.Glyph)
            {
                Caption = "Imprimir"
            });

            // Removing the handler before adding it leaves exactly one subscription.
            repositoryItemImprimir.ButtonClick -= repositoryItemImprimir_ButtonClick;
            repositoryItemImprimir.ButtonClick += repositoryItemImprimir_ButtonClick;

            gridControlRecepciones.RepositoryItems.Add(repositoryItemImprimir);

            GridColumn columnaImprimir =
                gridViewRecepciones.Columns.ColumnByFieldName("Imprimir");

            if (columnaImprimir == null)
            {
                columnaImprimir = gridViewRecepciones.Columns.AddVisible("Imprimir", "Reporte");
            }

            columnaImprimir.UnboundType = DevExpress.Data.UnboundColumnType.String;
            columnaImprimir.ColumnEdit = repositoryItemImprimir;
            columnaImprimir.OptionsColumn.AllowEdit = true;
            columnaImprimir.OptionsColumn.ReadOnly = false;
            columnaImprimir.OptionsColumn.AllowFocus = true;
            columnaImprimir.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            columnaImprimir.Width = 95;
            columnaImprimir.VisibleIndex = 1;
        }

        /// <summary>
        /// Uses the Tracking value of the focused row. A blank tracking shows a warning instead of
        /// printing.
        /// </summary>
        private void repositoryItemImprimir_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            string tracking = Convert.ToString(gridViewRecepciones.GetFocusedRowCellValue("Tracking"));

            if (string.IsNullOrWhiteSpace(tracking))
            {
                XtraMessageBox.Show(
                    "No se encontró el tracking seleccionado.",
                    "Impresión",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            ImprimirRecepcionPorTracking(tracking);
        }

        /// <summary>
        /// This method shows the wait form unless imprimirseSeleccionada already shows it. cargaIniciada ensures
        /// this method closes its own form only if the preview has not already closed it, and the
        /// empty catch absorbs errors from closing twice.
        /// </summary>
        private void ImprimirRecepcionPorTracking(string tracking)
        {
            bool cargaIniciada = false;
            try
            {
                if (SplashScreenManager.Default == null)
                    SplashScreenManager.ShowDefaultWaitForm("Espere", "Preparando el reporte");
                cargaIniciada = true;
                // Reads the header and rows from the database, so the report reflects what was
                // stored rather than what the form currently shows.
                RecepcionImpresion recepcion = ConsultarRecepcionParaImprimir(tracking);

                if (recepcion == null)
                    throw new InvalidOperationException(
                        "No se encontró la recepción seleccionada.");

                // The company name comes from Log.Utilidades, while the other company fields come
                // from the query.
                RptRecepcionMiami reporte = new RptRecepcionMiami(
                recepcion.Tracking,
                recepcion.Fecha,
                recepcion.Suplidor,
                recepcion.NombreTransportista,
                recepcion.Consignatario,
                recepcion.Telefono,
                recepcion.ProductoNombre,
                recepcion.Detalles,
                ConvertirLogo(recepcion.CompaniaLogo),
                recepcion.PaginaWeb,
                recepcion.CorreoCompania,
                Log.Utilidades.CompaniaNombre(Log.CompaniaID),
                recepcion.DireccionCompania,
                recepcion.TelefonoCompania);

                // Closed before the modal preview opens. Clearing cargaIniciada keeps finally from
                // closing the wait form again.
                SplashScreenManager.CloseDefaultWaitForm();
                cargaIniciada = false;
                using ReportPrintTool printTool = new ReportPrintTool(reporte, false);
                // The using declaration disposes the print tool when the preview dialog returns.
                printTool.ShowRibbonPreviewDialog();
            }
            catch (Exception ex)
            {
                // Both a missing reception (the exception thrown above) and database errors end
                // here, and the message shows the error text.
                XtraMessageBox.Show("No fue posible generar el reporte.\n\n" + ex.Message,
                "Impresión",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            }
            finally
            {
                if (cargaIniciada)
                {
                    try
                    {
                        SplashScreenManager.CloseDefaultWaitForm();
                    }
                    catch
                    {
                        // No-op.
                    }
                }
            }
        }

        /// <summary>
        /// Runs two queries on one open connection: the header joined to the company row, then the
        /// detail rows in DetalleID order. It returns null when no reception has the tracking and
        /// skips the detail query in that case. It uses the MasivoConADLocal connection string from
        /// PV, not _connectionString. If that parameter is blank, opening the connection throws and
        /// ImprimirRecepcionPorTracking shows the error.
        /// </summary>
        private RecepcionImpresion ConsultarRecepcionParaImprimir(string tracking)
        {
            RecepcionImpresion recepcion = null;
            string connectionString = PV("MasivoConADLocal");

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                // The Compania join is matched only by @CompaniaID. A header therefore comes back
                // only if the session's company row exists, and that company's contact data is
                // attached to whichever reception has the tracking.
                string sqlEncabezado = @"SELECT
    R.Tracking,
    R.Fecha,
    R.SuplidorTransportista,
    R.NombreCompleto,
    R.Consignatario,
    R.Telefono,
    R.ProductoID,
    R.ProductoNombre,

    C.Logo as CompaniaLogo,
    C.Direccion AS DireccionCompania,
    C.Telefono AS TelefonoCompania,
    C.Web as PaginaWeb,
    C.Email AS CorreoCompania

FROM dbo.RecepcionMiami R
INNER JOIN dbo.Compania C
    ON C.CompaniaID = @CompaniaID

WHERE R.Tracking = @Tracking;";

                using (SqlCommand command = new SqlCommand(sqlEncabezado, connection))
                {
                    command.Parameters.Add("@Tracking", SqlDbType.VarChar, 60).Value = tracking;
                    command.Parameters.Add("@CompaniaID", SqlDbType.VarChar, 30).Value = Log.CompaniaID;

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // Only the first matching row is used.
                        if (reader.Read())
                        {
                            recepcion = new RecepcionImpresion
                            {
                                Tracking = Convert.ToString(reader["Tracking"]),
                                Fecha = Convert.ToDateTime(reader["Fecha"]),
                                Suplidor = Convert.ToString(reader["SuplidorTransportista"]),
                                NombreTransportista = Convert.ToString(reader["NombreCompleto"]),
                                Consignatario = Convert.ToString(reader["Consignatario"]),
                                Telefono = Convert.ToString(reader["Telefono"]),
                                ProductoID = Convert.ToString(reader["ProductoID"]),
                                ProductoNombre = Convert.ToString(reader["ProductoNombre"]),

                                DireccionCompania = Convert.ToString(reader["DireccionCompania"]),
                                TelefonoCompania = Convert.ToString(reader["TelefonoCompania"]),
                                PaginaWeb = Convert.ToString(reader["PaginaWeb"]),
                                CorreoCompania = Convert.ToString(reader["CorreoCompania"]),
                                CompaniaLogo = reader["CompaniaLogo"] == DBNull.Value
                                    ? null
                                    : (byte[])reader["CompaniaLogo"]
                            };
                        }
                    }
                }

                if (recepcion == null)
                    return null;

                // The package type name comes from CABULTOS when the code is found there.
                // Otherwise ISNULL over the left join falls back to the stored code itself.
                string sqlDetalle = @"SELECT
                  D.Cantidad,
                  D.Descripcion,
                  D.WR,
                  D.TipoEmpaque,
                  ISNULL(CB.Descripcion, D.TipoEmpaque) AS TipoEmpaqueNombre
              FROM dbo.RecepcionMiamiDetalle D
              INNER JOIN dbo.RecepcionMiami R
                  ON R.RecepcionID = D.RecepcionID
              LEFT JOIN dbo.CABULTOS CB WITH (NOLOCK)
                  ON CB.Clase = D.TipoEmpaque
              WHERE R.Tracking = @Tracking
              ORDER BY D.DetalleID;";

                using (SqlCommand command = new SqlCommand(sqlDetalle, connection))
                {
                    command.Parameters.Add("@Tracking", SqlDbType.VarChar, 30)
                           .Value = tracking;

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Convert.ToInt32 throws on a DBNull quantity, while Convert.ToString
                            // turns DBNull into an empty string.
                            recepcion.Detalles.Add(new RecepcionDetalle
                            {
                                Cantidad = Convert.ToInt32(reader["Cantidad"]),
                                Descripcion = Convert.ToString(reader["Descripcion"]),
                                WR = Convert.ToString(reader["WR"]),
                                TipoEmpaque = Convert.ToString(reader["TipoEmpaque"]),
                                TipoEmpaqueNombre = Convert.ToString(reader["TipoEmpaqueNombre"])
                            });
                        }
                    }
                }
            }

            return recepcion;
        }

        /// <summary>
        /// Adds Tracking and Fecha at positions 2 and 3, after the two button columns. Both are
        /// read-only and unfocusable, so clicks never open an editor on them.
        /// </summary>
        private void ConfigurarColumnasDatos()
        {
            GridColumn columnaTracking = gridViewRecepciones.Columns.ColumnByFieldName("Tracking");

            if (columnaTracking == null)
            {
                columnaTracking = gridViewRecepciones.Columns.AddVisible("Tracking", "Tracking");
            }

            columnaTracking.OptionsColumn.AllowEdit = false;
            columnaTracking.OptionsColumn.ReadOnly = true;
            columnaTracking.OptionsColumn.AllowFocus = false;
            columnaTracking.VisibleIndex = 2;
            columnaTracking.Width = 190;

            GridColumn columnaFecha = gridViewRecepciones.Columns.ColumnByFieldName("Fecha");

            if (columnaFecha == null)
            {
                columnaFecha = gridViewRecepciones.Columns.AddVisible("Fecha", "Fecha");
            }

            columnaFecha.OptionsColumn.AllowEdit = false;
            columnaFecha.OptionsColumn.ReadOnly = true;
            columnaFecha.OptionsColumn.AllowFocus = false;
            columnaFecha.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // ConfigurarColumnasRecepciones sets this column's format to "dd/MM/yyyy HH:mm" after
            // each load, replacing this one.
            columnaFecha.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm:ss tt";
            columnaFecha.VisibleIndex = 3;
            columnaFecha.Width = 160;
        }

        /// <summary>
        /// Queries spRecepcionMiamiConsultar for the company and the date range, binds the result
        /// and updates the count label. Because it is async void, callers (the constructor, Buscar
        /// and the save flow) continue before the list is filled. Errors cannot reach the caller,
        /// so they are caught and shown here.
        /// </summary>
        private async void CargarRecepciones()
        {
            try
            {
                using SqlConnection connection = new SqlConnection(_connectionString);

                using SqlCommand command = new SqlCommand("dbo.spRecepcionMiamiConsultar", connection);
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.Add("@CompaniaID", SqlDbType.VarChar, 50).Value = Log.CompaniaID;
                // Only the date part of each picker is sent, as SQL date values.
                command.Parameters.Add("@FechaDesde", SqlDbType.Date).Value = dateFechaDesde.DateTime.Date;
                command.Parameters.Add("@FechaHasta", SqlDbType.Date).Value = dateFechaHasta.DateTime.Date;

                await connection.OpenAsync();

                DataTable tabla = new DataTable();

                using (SqlDataReader reader = await command.ExecuteReaderAsync())
                {
                    tabla.Load(reader);
                }

                // Binding a fresh table replaces the previous result. Captions and widths are
                // applied afterwards, and ConfigurarColumnaRecepcion skips any field the view has
                // no column for.
                gridControlRecepciones.DataSource = tabla;
                ConfigurarColumnasRecepciones();
                // For example, a table with 3 rows shows "3 recepcion(es)".
                lblCantidadRecepciones.Text = tabla.Rows.Count + " recepcion(es)";
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("No fue posible cargar las recepciones.\n\n" + ex.Message, "Recepciones", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Re-applies captions, widths and formats after every load, then puts the attachment
        /// button back in the first position.
        /// </summary>
        private void ConfigurarColumnasRecepciones()
        {
            ConfigurarColumnaRecepcion("Tracking", "Tracking", 180);
            ConfigurarColumnaRecepcion("Fecha", "Fecha", 130, "dd/MM/yyyy HH:mm");
            ConfigurarColumnaRecepcion("Consignatario", "Consignatario", 170);
            ConfigurarColumnaRecepcion("NombreCompleto", "Transportista", 160);
            ConfigurarColumnaRecepcion("SuplidorTransportista", "Suplidor", 150);
            ConfigurarColumnaRecepcion("ProductoNombre", "Tipo de servicio", 170);
            GridColumn columnaAdjunto = gridViewRecepciones.Columns.ColumnByFieldName("VerAdjunto");

            if (columnaAdjunto != null)
            {
                columnaAdjunto.VisibleIndex = 0;
            }
        }

        /// <summary>
        /// Does nothing when the column is absent. A non-blank format marks the column as date-time
        /// with that format string; for example, "dd/MM/yyyy HH:mm" shows an afternoon time as
        /// 14:05.
        /// </summary>
        private void ConfigurarColumnaRecepcion(string fieldName, string caption, int width, string format = null)
        {
            GridColumn column = gridViewRecepciones.Columns.ColumnByFieldName(fieldName);

            if (column == null)
                return;

            column.Caption = caption;
            column.Width = width;
            column.OptionsColumn.AllowEdit = false;

            if (!string.IsNullOrWhiteSpace(format))
            {
                column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                column.DisplayFormat.FormatString = format;
            }
        }

        private void btnBuscarRecepciones_Click(object sender, EventArgs e)
        {
            CargarRecepciones();
        }

        private void repositoryItemVerAdjunto_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            AbrirAdjuntosRecepcionSeleccionada();
        }

        /// <summary>
        /// Converts the mouse position to grid coordinates and hit-tests it, ignoring double-clicks
        /// outside rows. On the Imprimir column it reprints, and on any other column it opens the
        /// attachments. The two conditions exclude each other, so one double-click triggers only
        /// one action.
        /// </summary>
        private void gridViewRecepciones_DoubleClick(object sender, EventArgs e)
        {
            Point pointInGrid = gridControlRecepciones.PointToClient(Control.MousePosition);

            GridHitInfo hitInfo = gridViewRecepciones.CalcHitInfo(pointInGrid);
            if (!hitInfo.InRow && !hitInfo.InRowCell)
                return;
            if (hitInfo.Column != null &&
            hitInfo.Column.FieldName == "Imprimir")
            {
                imprimirseSeleccionada();
            }

            if (hitInfo.Column != null &&
            hitInfo.Column.FieldName != "Imprimir")
            {
                AbrirAdjuntosRecepcionSeleccionada();
            }
        }

        /// <summary>
        /// Reprints the focused row, showing its own wait form before delegating. The finally
        /// closes the wait form again, and the empty catch absorbs the error when
        /// ImprimirRecepcionPorTracking has already closed it.
        /// </summary>
        private void imprimirseSeleccionada()
        {
            int rowHandle = gridViewRecepciones.FocusedRowHandle;

            if (rowHandle < 0)
                return;

            string tracking = Convert.ToString(gridViewRecepciones.GetRowCellValue(rowHandle, "Tracking"));

            if (string.IsNullOrWhiteSpace(tracking))
            {
                XtraMessageBox.Show("El registro seleccionado no tiene un tracking valido.", "Adjuntos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            try
            {
                SplashScreenManager.ShowDefaultWaitForm("Espere", "Cargando los Datos");
                ImprimirRecepcionPorTracking(tracking);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("No fue posible cargar los adjuntos.\n\n" + ex.Message, "Adjuntos", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                try
                {
                    SplashScreenManager.CloseDefaultWaitForm();
                }
                catch
                {
                    // No-op.
                }
            }
        }

        /// <summary>
        /// Opens the attachments of the focused reception in a flyout. The control is built while a
        /// wait form shows, and the wait form closes in finally before the flyout appears. A
        /// construction error returns early, so the flyout never opens without a control.
        /// </summary>
        private void AbrirAdjuntosRecepcionSeleccionada()
        {
            int rowHandle = gridViewRecepciones.FocusedRowHandle;

            if (rowHandle < 0)
                return;

            string tracking = Convert.ToString(
                gridViewRecepciones.GetRowCellValue(rowHandle, "Tracking"));

            if (string.IsNullOrWhiteSpace(tracking))
            {
                XtraMessageBox.Show(
                    "El registro seleccionado no tiene un tracking valido.",
                    "Adjuntos",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            sylaTro.ucAdjuntos ucAdjuntos = null;

            try
            {
                SplashScreenManager.ShowDefaultWaitForm("Espere", "Cargando los Datos");

                ucAdjuntos = new ucAdjuntos(
                    Log,
                    tracking
                );
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                    "No fue posible cargar los adjuntos.\n\n" + ex.Message,
                    "Adjuntos",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return;
            }
            finally
            {
                try
                {
                    SplashScreenManager.CloseDefaultWaitForm();
                }
                catch
                {
                    // No-op.
                }
            }

            // Reached only when ucAdjuntos was created without error.
            FlyoutDialog.Show(this, ucAdjuntos);
        }

        /// <summary>
        /// Uses Code 128, and AutoModule scales the bar width to fit the control. The text under
        /// the bars is the tracking, set after a save and cleared by NuevaRecepcion.
        /// </summary>
        private void ConfigurarCodigoBarra()
        {
            barCodeControlTracking.Symbology = new Code128Generator();
            barCodeControlTracking.AutoModule = true;
            barCodeControlTracking.ShowText = true;
            barCodeControlTracking.HorizontalAlignment = DevExpress.Utils.HorzAlignment.Center;
            barCodeControlTracking.VerticalAlignment = DevExpress.Utils.VertAlignment.Center;
        }

        /// <summary>
        /// Resets the entry form to a blank reception stamped with the current date and time.
        /// Exactly one empty detail row is added, so the grid always has a row to type into.
        /// _ultimaRecepcion is cleared and Imprimir is disabled. LiberarFotoDocumento disposes the
        /// photo and deletes its file, so a new reception needs a new photo.
        /// </summary>
        private void NuevaRecepcion()
        {
            dtFecha.EditValue = DateTime.Now.Date;
            timeHora.EditValue = DateTime.Now;
            txtTracking.Text = string.Empty;
            barCodeControlTracking.Text = string.Empty;
            txtSuplidor.Text = string.Empty;
            txtNombreCompleto.Text = string.Empty;
            txtConsignatario.EditValue = null;
            txtTelefono.Text = string.Empty;
            lueTipoServicio.EditValue = null;

            _detalles.Clear();
            _detalles.Add(new RecepcionDetalle());

            _ultimaRecepcion = null;
            btnImprimir.Enabled = false;

            LiberarFotoDocumento();
            lblEstadoDocumento.Text = "Documento pendiente";
            txtSuplidor.Focus();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            NuevaRecepcion();
        }

        /// <summary>
        /// Appends an empty row and opens the quantity editor on it. The new row's handle is Count
        /// - 1; for example, with 2 existing rows the new row is handle 2.
        /// </summary>
        private void btnAgregar_Click(object sender, EventArgs e)
        {
            _detalles.Add(new RecepcionDetalle());
            gridViewDetalle.FocusedRowHandle = _detalles.Count - 1;
            gridViewDetalle.FocusedColumn = gridViewDetalle.Columns["Cantidad"];
            gridViewDetalle.ShowEditor();
        }

        /// <summary>
        /// Removes the focused row object from _detalles, and the BindingList updates the grid.
        /// Negative handles, such as the new-item row, and rows that are not RecepcionDetalle are
        /// ignored. The last remaining row cannot be removed.
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            int rowHandle = gridViewDetalle.FocusedRowHandle;

            if (rowHandle < 0)
                return;

            if (!(gridViewDetalle.GetRow(rowHandle) is RecepcionDetalle detalle))
                return;

            if (_detalles.Count == 1)
            {
                XtraMessageBox.Show("Debe conservar al menos una fila.", "Recepcion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            _detalles.Remove(detalle);
        }

        private void btnTomarFoto_Click(object sender, EventArgs e)
        {
            TomarFotoDocumento();
        }

        private void btnRepetirFoto_Click(object sender, EventArgs e)
        {
            TomarFotoDocumento();
        }

        /// <summary>
        /// Opens the camera dialog and, when a picture is taken, copies it, shrinks it to fit
        /// 1600×1200, stores it as the current photo and writes it to a temp JPEG. The old photo is
        /// released only after resizing succeeds, so a cancel or a capture or resize failure leaves
        /// the old photo in place. Returns true only when a photo was stored, which btnGuardar uses
        /// to decide whether to continue.
        /// </summary>
        private bool TomarFotoDocumento()
        {
            try
            {
                TakePictureDialog takePictureDialog = new TakePictureDialog();
                DialogResult dialogResult = takePictureDialog.ShowDialog();

                if (dialogResult != DialogResult.OK || takePictureDialog.Image == null)
                    return false;

                Bitmap fotoOptimizada;
                // Copying into a Bitmap owned by this method leaves the dialog's image alone; the
                // copy is disposed once it has been resized.
                using (Bitmap original = new Bitmap(takePictureDialog.Image))
                {
                    fotoOptimizada = RedimensionarImagen(original, 1600, 1200);
                }

                LiberarFotoDocumento();

                _fotoDocumento = fotoOptimizada;
                // The editor gets its own copy, so _fotoDocumento and the displayed image can be
                // disposed separately.
                pictureEditDocumento.Image = new Bitmap(_fotoDocumento);
                _rutaFotoTemporal = CrearArchivoTemporalDocumento(_fotoDocumento);
                lblEstadoDocumento.Text = "Documento capturado";

                return true;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("No fue posible acceder a la cámara.\n\n" + ex.Message,
                    "Cámara",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Save flow: validate, make sure a photo file exists (offering the camera if not), save
        /// through the stored procedure, rename the photo to the tracking and upload it. It then
        /// shows the tracking, enables Imprimir, reloads the list and opens the preview. The button
        /// is disabled across the awaits, so a second click cannot start a second save. finally
        /// re-enables it on every path after that point.
        /// </summary>
        private async void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!ValidarFormulario())
                return;
            if (string.IsNullOrWhiteSpace(_rutaFotoTemporal) || !File.Exists(_rutaFotoTemporal))
            {
                DialogResult respuesta = XtraMessageBox.Show(
                    "Debe tomar una fotografia de la licencia o documento del transportista antes de guardar.\n\nDesea abrir la camara ahora?",
                    "Documento requerido",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);

                // Continues only when the user agrees and a photo is actually captured. Declining,
                // or cancelling the camera, leaves the form unchanged.
                if (respuesta != DialogResult.Yes || !TomarFotoDocumento())
                    return;
            }

            btnGuardar.Enabled = false;

            try
            {
                ResultadoRecepcion resultado = await GuardarRecepcionAsync();

                // The rename happens after the database save because the file name is the tracking
                // the save returns.
                string rutaFinal = RenombrarFotoConTracking(
                    _rutaFotoTemporal,
                    resultado.Tracking);

                string resultadoImagen = GuardarDocumentoTransportista(
                    resultado.Tracking,
                    rutaFinal);

                // A non-blank string from GuardarDocumentoTransportista stops the flow here. The
                // reception already exists in the database at this point, but the form fields are
                // not updated and the list is not reloaded.
                if (!string.IsNullOrWhiteSpace(resultadoImagen))
                    throw new InvalidOperationException(
                        "La recepcion fue creada, pero el servicio de adjuntos no devolvio respuesta.");

                _ultimaRecepcion = resultado;
                txtTracking.Text = resultado.Tracking;
                barCodeControlTracking.Text = resultado.Tracking;
                dtFecha.EditValue = resultado.Fecha.Date;
                timeHora.EditValue = resultado.Fecha;
                btnImprimir.Enabled = true;

                XtraMessageBox.Show(
                    "Recepcion guardada correctamente.\n\nTracking: " + resultado.Tracking,
                    "Recepcion Miami",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                // CargarRecepciones is async void, so the preview opens without waiting for the
                // list.
                CargarRecepciones();
                VistaPrevia(resultado);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                    "No fue posible completar el guardado.\n\n" + ex.Message,
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                btnGuardar.Enabled = true;
            }
        }

        /// <summary>
        /// Previews the last save again through VistaPrevia, which reads the form's current fields
        /// and rows.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (_ultimaRecepcion == null)
            {
                XtraMessageBox.Show("Primero debe guardar la recepcion.", "Impresion", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            VistaPrevia(_ultimaRecepcion);
        }

        /// <summary>
        /// Checks, in order, the service type, the consignee, that at least one row exists, and
        /// each row's quantity, description and package type. The first failure shows a message and
        /// returns false.
        /// </summary>
        private bool ValidarFormulario()
        {
            // Commits any in-progress cell edit into _detalles first. Without this, a value still
            // in the editor would be missed by these checks and by CrearTablaDetalle.
            gridViewDetalle.CloseEditor();
            gridViewDetalle.UpdateCurrentRow();

            if (lueTipoServicio.EditValue == null || string.IsNullOrWhiteSpace(Convert.ToString(lueTipoServicio.EditValue)))
            {
                XtraMessageBox.Show("Debe seleccionar el tipo de servicio.", "Validación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lueTipoServicio.Focus();
                return false;
            }

            if (txtConsignatario.EditValue == null || string.IsNullOrWhiteSpace(Convert.ToString(txtConsignatario.EditValue)))
            {
                XtraMessageBox.Show("Debe seleccionar un consignatario valido.", "Validación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtConsignatario.Focus();
                txtConsignatario.ShowPopup();
                return false;
            }

            if (_detalles.Count == 0)
            {
                XtraMessageBox.Show("Debe agregar al menos un detalle.", "Validación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Stops at the first bad row, so only one problem is reported per attempt.
            foreach (RecepcionDetalle detalle in _detalles)
            {
                if (detalle.Cantidad <= 0)
                {
                    XtraMessageBox.Show("La cantidad debe ser mayor que cero.", "Validación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(detalle.Descripcion))
                {
                    XtraMessageBox.Show("Cada fila debe tener una descripción.", "Validación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // Together these checks make Descripcion and TipoEmpaque non-blank, which
                // CrearTablaDetalle relies on when it calls Trim.
                if (string.IsNullOrWhiteSpace(detalle.TipoEmpaque))
                {
                    XtraMessageBox.Show("Debe seleccionar el tipo de empaque en todas las filas.",
                        "Validación",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sends the header fields and the rows to spRecepcionMiamiGuardar, then reads the first
        /// result row for the new ID, tracking and server time. The procedure must return a row
        /// with RecepcionID, Tracking and Fecha, or an exception is thrown.
        /// </summary>
        private async Task<ResultadoRecepcion> GuardarRecepcionAsync()
        {
            DataTable detalle = CrearTablaDetalle();

            using SqlConnection connection = new SqlConnection(_connectionString);
            using SqlCommand command = new SqlCommand("dbo.spRecepcionMiamiGuardar", connection);
            command.CommandType = CommandType.StoredProcedure;
            // Optional text fields go through ObtenerValor, so blank entries are stored as NULL.
            // The consignee and product values have already been checked non-blank by
            // ValidarFormulario.
            command.Parameters.Add("@SuplidorTransportista", SqlDbType.VarChar, 150).Value = ObtenerValor(txtSuplidor.Text);
            command.Parameters.Add("@NombreCompleto", SqlDbType.VarChar, 150).Value = ObtenerValor(txtNombreCompleto.Text);
            command.Parameters.Add("@Consignatario", SqlDbType.VarChar, 150).Value = ObtenerConsignatarioID();
            command.Parameters.Add("@Telefono", SqlDbType.VarChar, 30).Value = ObtenerValor(txtTelefono.Text);
            command.Parameters.Add("@ProductoID", SqlDbType.VarChar, 50).Value = ObtenerProductoID();
            command.Parameters.Add("@ProductoNombre", SqlDbType.VarChar, 150).Value = ObtenerProductoNombre();
            command.Parameters.Add("@UsuarioID", SqlDbType.VarChar, 50).Value = Log.usuarioID;

            // Structured marks the DataTable as a table-valued parameter of type
            // dbo.RecepcionMiamiDetalleType. Its columns are sent by position, so the column order
            // in CrearTablaDetalle must match the type.
            SqlParameter parameter = command.Parameters.AddWithValue("@Detalles", detalle);
            parameter.SqlDbType = SqlDbType.Structured;
            parameter.TypeName = "dbo.RecepcionMiamiDetalleType";
            await connection.OpenAsync();
            using SqlDataReader reader = await command.ExecuteReaderAsync();

            if (!await reader.ReadAsync())
                throw new InvalidOperationException(
                    "SQL Server no devolvio el tracking generado.");

            return new ResultadoRecepcion
            {
                RecepcionID = Convert.ToInt64(reader["RecepcionID"]),
                Tracking = Convert.ToString(reader["Tracking"]),
                Fecha = Convert.ToDateTime(reader["Fecha"])
            };
        }

        /// <summary>
        /// Builds an attachment record holding the photo bytes and hands it to
        /// Log.Utilidades.GuardarImage with the MasivoConADLocal connection string. The return
        /// value goes back unchanged to btnGuardar. The tracking is stored in ClienteID, and
        /// ucAdjuntos is likewise opened with the tracking.
        /// </summary>
        private string GuardarDocumentoTransportista(string tracking, string rutaImagen)
        {
            if (!File.Exists(rutaImagen))
                throw new FileNotFoundException(
                    "No se encontro la fotografia del documento.",
                    rutaImagen);

            // Invariant culture gives the same yyyy-MM-dd text whatever the machine's regional
            // settings. The same string fills both Fecha and FechaISO.
            string fechaActual = DateTime.Now.ToString(
                "yyyy-MM-dd",
                CultureInfo.InvariantCulture);

            tbAdjuntos adjunto = new tbAdjuntos
            {
                AdjuntoID = Guid.NewGuid().ToString(),
                ClienteID = tracking,
                CompaniaID = Log.CompaniaID,
                Descripcion = "Licencia o documento del transportista - " + tracking,
                Fecha = fechaActual,
                FechaISO = fechaActual,
                FileExt = Path.GetExtension(rutaImagen),
                ObjetoID = "RecepcionMiami",
                url = File.ReadAllBytes(rutaImagen)
            };
            string cadenaPOAdicional = PV("MasivoConADLocal");

            return Log.Utilidades.GuardarImage(
                Log.CompaniaID,
                adjunto,
                Log.usuarioID,
                cadenaPOAdicional);
        }

        /// <summary>
        /// Builds the rows for the table-valued parameter in the order Cantidad, Descripcion, WR,
        /// TipoEmpaque. Text is trimmed, and a blank WR becomes NULL; for example, WR "  " becomes
        /// DBNull while " A1 " becomes "A1".
        /// </summary>
        private DataTable CrearTablaDetalle()
        {
            DataTable tabla = new DataTable();
            tabla.Columns.Add("Cantidad", typeof(int));
            tabla.Columns.Add("Descripcion", typeof(string));
            tabla.Columns.Add("WR", typeof(string));
            tabla.Columns.Add("TipoEmpaque", typeof(string));

            foreach (RecepcionDetalle detalle in _detalles)
            {
                tabla.Rows.Add(
                    detalle.Cantidad,
                    detalle.Descripcion.Trim(),
                    string.IsNullOrWhiteSpace(detalle.WR) ? (object)DBNull.Value : detalle.WR.Trim(),
                    detalle.TipoEmpaque.Trim());
            }

            return tabla;
        }

        /// <summary>
        /// Maps null, empty or whitespace text to DBNull.Value and otherwise returns the trimmed
        /// text; for example, " 555 " becomes "555".
        /// </summary>
        private static object ObtenerValor(string texto)
        {
            return string.IsNullOrWhiteSpace(texto) ? DBNull.Value : (object)texto.Trim();
        }

        /// <summary>
        /// Copies the decoded image into a new Bitmap because an image read with Image.FromStream
        /// needs its stream to stay open. The copy stays valid after both the stream and the
        /// original are disposed. Null or empty bytes give null.
        /// </summary>
        private static Image ConvertirLogo(byte[] logoBytes)
        {
            if (logoBytes == null || logoBytes.Length == 0)
                return null;

            using MemoryStream stream = new MemoryStream(logoBytes);
            using Image original = Image.FromStream(stream);
            return new Bitmap(original);
        }

        /// <summary>
        /// Builds the receipt from the saved tracking and time plus the form's current fields and
        /// rows, with company data fetched through Log.Utilidades. Rows are copied with
        /// TipoEmpaqueNombre filled from the loaded package types, so _detalles itself is not
        /// changed.
        /// </summary>
        private void VistaPrevia(ResultadoRecepcion resultado)
        {
            Image logo = ConvertirLogo(Log.Utilidades.CompaniaLogo(Log.CompaniaID));
            string web = Log.Utilidades.CompaniaWeb(Log.CompaniaID);
            string mail = Log.Utilidades.CompaniaEmail(Log.CompaniaID);
            string compania = Log.Utilidades.CompaniaNombre(Log.CompaniaID);
            string direccion = Log.Utilidades.CompaniaDireccion(Log.CompaniaID);
            string telefono = Log.Utilidades.CompaniaTelefono(Log.CompaniaID);


            RptRecepcionMiami reporte = new RptRecepcionMiami(
                resultado.Tracking,
                resultado.Fecha,
                txtSuplidor.Text.Trim(),
                txtNombreCompleto.Text.Trim(),
                ObtenerConsignatarioMostrar(),
                txtTelefono.Text.Trim(),
                ObtenerProductoNombre(),
                _detalles.Select(x => new RecepcionDetalle
                {
                    Cantidad = x.Cantidad,
                    Descripcion = x.Descripcion,
                    WR = x.WR,
                    TipoEmpaque = x.TipoEmpaque,
                    TipoEmpaqueNombre = ObtenerDescripcionTipoEmpaque(x.TipoEmpaque)
                }).ToList(),
                logo,
                web,
                mail,
                compania,
                direccion,
                telefono
            );

            using ReportPrintTool printTool = new ReportPrintTool(reporte, false);
            printTool.ShowRibbonPreviewDialog();
        }

        /// <summary>
        /// Resolves a package code to its description using _tiposEmpaque. It returns "" for a
        /// blank code, and falls back to the trimmed code when the table is empty, the code is not
        /// found or the description is blank.
        /// </summary>
        private string ObtenerDescripcionTipoEmpaque(string clase)
        {
            if (string.IsNullOrWhiteSpace(clase))
                return string.Empty;

            if (_tiposEmpaque == null || _tiposEmpaque.Rows.Count == 0)
                return clase.Trim();

            // Single quotes are doubled for the DataTable.Select filter syntax; for example, code
            // A'B becomes the filter Clase = 'A''B'.
            string valor = clase.Trim().Replace("'", "''");

            DataRow[] rows = _tiposEmpaque.Select($"Clase = '{valor}'");

            if (rows.Length == 0)
                return clase.Trim();

            string descripcion = Convert.ToString(rows[0]["Descripcion"]);
            return string.IsNullOrWhiteSpace(descripcion)
                ? clase.Trim()
                : descripcion.Trim();
        }

        /// <summary>
        /// Scales the image down to fit within the limits, keeping the aspect ratio, and never
        /// scales up. For example, 3200×2400 gives scale 0.5 and 1600×1200; 4000×1000 gives
        /// min(0.4, 1.2) = 0.4 and 1600×400; 800×600 keeps scale 1. Max(1, …) keeps very thin
        /// images at least one pixel, so 10000×1 gives 1600×1.
        /// </summary>
        private static Bitmap RedimensionarImagen(Image original, int anchoMaximo, int altoMaximo)
        {
            double escala = Math.Min(
                1d,
                Math.Min(
                    (double)anchoMaximo / original.Width,
                    (double)altoMaximo / original.Height));

            int nuevoAncho = Math.Max(1, (int)(original.Width * escala));
            int nuevoAlto = Math.Max(1, (int)(original.Height * escala));

            // 24-bit RGB has no alpha channel; the white fill below gives any transparent parts of
            // the source a white background before the JPEG is written.
            Bitmap optimizado = new Bitmap(
                nuevoAncho,
                nuevoAlto,
                System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            using Graphics graphics = Graphics.FromImage(optimizado);
            graphics.Clear(Color.White);
            graphics.InterpolationMode =
                InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(
                original,
                0,
                0,
                nuevoAncho,
                nuevoAlto);

            return optimizado;
        }

        /// <summary>
        /// Writes the image as JPEG into a RecepcionMiami subfolder of the user's temp folder,
        /// creating the folder if it is missing. The file name uses a GUID ("N" gives 32 hex digits
        /// without dashes), so captures never collide.
        /// </summary>
        private static string CrearArchivoTemporalDocumento(Image imagen)
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "RecepcionMiami");
            Directory.CreateDirectory(carpeta);

            string ruta = Path.Combine(
                carpeta,
                "Documento_" + Guid.NewGuid().ToString("N") + ".jpg");

            imagen.Save(ruta, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ruta;
        }

        /// <summary>
        /// Moves the file to &lt;same folder&gt;\&lt;tracking&gt;.jpg; for example, tracking T1
        /// gives …\RecepcionMiami\T1.jpg. It points _rutaFotoTemporal at the new path so later
        /// cleanup deletes the renamed file. An existing file with the same name is deleted first
        /// because File.Move throws when the destination exists.
        /// </summary>
        private string RenombrarFotoConTracking(string rutaActual, string tracking)
        {
            string carpeta = Path.GetDirectoryName(rutaActual);
            string rutaDestino = Path.Combine(carpeta, tracking + ".jpg");

            if (File.Exists(rutaDestino))
                File.Delete(rutaDestino);

            File.Move(rutaActual, rutaDestino);
            _rutaFotoTemporal = rutaDestino;

            return rutaDestino;
        }

        /// <summary>
        /// Disposes the displayed copy and the owned photo, then deletes the temp file. Deletion
        /// errors are swallowed, and the path is cleared either way. It is called before a new
        /// photo is stored, by NuevaRecepcion and on close.
        /// </summary>
        private void LiberarFotoDocumento()
        {
            if (pictureEditDocumento.Image != null)
            {
                // The editor is cleared before the image is disposed, so it never paints a
                // disposed image.
                Image imagen = pictureEditDocumento.Image;
                pictureEditDocumento.Image = null;
                imagen.Dispose();
            }

            if (_fotoDocumento != null)
            {
                _fotoDocumento.Dispose();
                _fotoDocumento = null;
            }

            if (!string.IsNullOrWhiteSpace(_rutaFotoTemporal) &&
                File.Exists(_rutaFotoTemporal))
            {
                try
                {
                    File.Delete(_rutaFotoTemporal);
                }
                catch
                {
                    // No impedir el cierre por un archivo temporal bloqueado.
                }
            }

            _rutaFotoTemporal = null;
        }

        /// <summary>
        /// Releases the photo and its temp file when the window closes.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            LiberarFotoDocumento();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Returns a company-scoped system parameter, cached per form under the key
        /// "&lt;CompaniaID&gt;_&lt;parametroId&gt;"; for example, company A and MasivoConADLocal
        /// give "A_MasivoConADLocal". The lookup runs outside the lock, so two callers may both
        /// compute the value, and the first to store it wins. Failures and missing parameters are
        /// cached as "", so later calls do not retry.
        /// </summary>
        private string PV(string parametroId)
        {
            if (string.IsNullOrWhiteSpace(parametroId))
                return "";

            string llave = Log.CompaniaID + "_" + parametroId;

            lock (_paramLock)
            {
                if (_paramCache.TryGetValue(llave, out string cacheado))
                    return cacheado;
            }

            string valor = "";

            try
            {
                valor = PL(parametroId) ?? "";
            }
            catch
            {
                valor = "";
            }

            lock (_paramLock)
            {
                if (!_paramCache.ContainsKey(llave))
                    _paramCache.Add(llave, valor);
            }

            return valor;
        }

        /// <summary>
        /// Finds the first entry in lparametros with the given ParametroID and returns its value.
        /// It returns "" when the list is null, the ID is blank, nothing matches or the value is
        /// null.
        /// </summary>
        private string PL(string parametroId)
        {
            if (lparametros == null || string.IsNullOrWhiteSpace(parametroId))
                return "";

            Parametros parametro =
                lparametros.FirstOrDefault(x => x.ParametroID == parametroId);

            return parametro?.ParametroValor ?? "";
        }
    }
}
