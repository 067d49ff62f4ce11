// Stand-in for DevExpress DevExpress.XtraGrid (+ .Columns, .Repository, .Views.Base, .Views.Grid, .Views.Grid.ViewInfo) (not served here): GridControl shows its DataSource in a DataGridView; GridView/GridColumn drive its columns, rows, focus and events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>Grid over a DataGridView; the MainView (a GridView) decides columns and options.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;
        public const int NewItemRowHandle = -2147483647;
        internal readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None, RowHeadersWidth = 24 };
        object dataSource; BaseView mainView;
        public GridControl() { Controls.Add(Grid); Grid.BindingContext = new BindingContext(); SetStyle(ControlStyles.Selectable, false); Grid.DataError += (s, e) => e.ThrowException = false; }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Grid.Focus(); }
        public object DataSource { get => dataSource; set { dataSource = value; Bind(); } }
        public string DataMember { get; set; }
        public BaseView MainView
        {
            get { if (mainView == null) MainView = new GridView(); return mainView; }
            set { mainView = value; if (value != null) { if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.GridControl = this; } }
        }
        internal BaseView MainViewOrNull => mainView;
        public BaseView DefaultView => MainView;
        /// <summary>
        /// The FocusedView setter ignores its value, and the getter always returns MainView. In
        /// DevExpress, assigning FocusedView moves focus to that view, such as a detail view.
        /// </summary>
        public BaseView FocusedView { get => MainView; set { } }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        /// <summary>
        /// UseEmbeddedNavigator is only stored here and no navigator is ever shown. In DevExpress,
        /// setting it to true displays the embedded data navigator below the grid.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public object ExternalRepository { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() => Grid.SuspendLayout();
        public void EndUpdate() { Grid.ResumeLayout(); Grid.Invalidate(); }
        public void ForceInitialize() { }
        /// <summary>Re-reads the data source (lists changed in place are shown again), keeping the focused row.</summary>
        public void RefreshDataSource() { var row = Grid.CurrentCell?.RowIndex ?? -1; Bind(); if (row >= 0 && MainView is ColumnView v) v.FocusedRowHandle = Math.Min(row, v.RowCount - 1); }
        internal IList Rows { get; private set; } = new object[0];
        void Bind()
        {
            var ds = dataSource;
            if (ds is DataSet set && !string.IsNullOrEmpty(DataMember) && set.Tables.Contains(DataMember)) ds = set.Tables[DataMember];
            if (Rows is IBindingList old) old.ListChanged -= RowsChanged;
            Rows = ds == null ? new object[0] : DxData.Rows(ds);
            if (Rows is IBindingList bl) bl.ListChanged += RowsChanged;
            var view = MainView as ColumnView;
            if (view != null && view.Columns.Count == 0 && ds != null && (view as GridView)?.OptionsBehavior.AutoPopulateColumns != false) view.PopulateColumns();
            Grid.DataSource = null;
            view?.BuildColumns();
            Grid.DataSource = Rows is IBindingList || Rows is DataView ? (object)Rows : new BindingSource { DataSource = Rows };
            view?.ApplyOptions();
            view?.ApplyFind();
        }
        /// <summary>Mono's DataGridView fails when a row is added to an empty bound list while its new-item row is on,
        /// so that row is switched off at once when the list empties and back on only after the add is done.</summary>
        void RowsChanged(object sender, ListChangedEventArgs e)
        {
            if (Rows.Count == 0) Grid.AllowUserToAddRows = false;
            else if (MainView is GridView v && v.WantsNewRow && !Grid.AllowUserToAddRows && Grid.IsHandleCreated) Grid.BeginInvoke((Action)v.ApplyOptions);
        }
        internal void ApplyFindFilter(string text) { if (MainView is ColumnView v) { v.FindText = text; v.ApplyFind(); } }
        /// <summary>Writes the visible rows and columns as an Excel 2003 XML workbook.</summary>
        public void ExportToXls(string filePath)
        {
            var cols = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var sb = new StringBuilder("<?xml version=\"1.0\"?><?mso-application progid=\"Excel.Sheet\"?><Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Sheet1\"><Table>");
            void Row(IEnumerable<object> cells) { sb.Append("<Row>"); foreach (var c in cells) sb.Append(c is IConvertible && !(c is string) && !(c is DateTime) && !(c is bool) && !(c is char) ? $"<Cell><Data ss:Type=\"Number\">{Convert.ToString(c, System.Globalization.CultureInfo.InvariantCulture)}</Data></Cell>" : $"<Cell><Data ss:Type=\"String\">{SecurityElement.Escape(Convert.ToString(c) ?? "")}</Data></Cell>"); sb.Append("</Row>"); }
            Row(cols.Select(c => (object)c.HeaderText));
            foreach (DataGridViewRow r in Grid.Rows) if (!r.IsNewRow && r.Visible) Row(cols.Select(c => r.Cells[c.Index].FormattedValue));
            sb.Append("</Table></Worksheet></Workbook>");
            File.WriteAllText(filePath, sb.ToString(), Encoding.UTF8);
        }
        /// <summary>
        /// ExportToXlsx writes the same Excel 2003 XML text as ExportToXls, whatever the file
        /// extension. DevExpress writes a real Open XML .xlsx package here, and a binary .xls from
        /// ExportToXls.
        /// </summary>
        public void ExportToXlsx(string filePath) => ExportToXls(filePath);
    }
}

namespace DevExpress.XtraGrid.Repository
{
    public class ViewRepositoryCollection : List<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        internal Action Changed;
        bool allowEdit = true, ro, allowFocus = true;
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Changed?.Invoke(); } }
        public bool ReadOnly { get => ro; set { ro = value; Changed?.Invoke(); } }
        public bool AllowFocus { get => allowFocus; set { allowFocus = value; Changed?.Invoke(); } }
        public bool AllowSort { get; set; } = true;
        /// <summary>
        /// AllowMove, AllowSize, AllowGroup, FixedWidth and ShowCaption are stored but never read
        /// by this stub. Columns therefore stay movable and resizable, and their captions stay
        /// shown. In DevExpress these options restrict the column.
        /// </summary>
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
    }

    public class GridColumn : Component
    {
        string caption, fieldName = "", name; int width = 75, visibleIndex = -1;
        internal ColumnView View;
        internal DataGridViewColumn Col;
        public GridColumn() { OptionsColumn.Changed = Apply; AppearanceCell.Changed = Apply; AppearanceHeader.Changed = Apply; }
        public string Name { get => name ?? ""; set => name = value; }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; View?.BuildColumns(); } }
        public string Caption { get => caption ?? fieldName; set { caption = value; Apply(); } }
        public int Width { get => width; set { width = value; Apply(); } }
        public int MinWidth { get; set; } = 20;
        /// <summary>
        /// MaxWidth is never applied to the DataGridView column here. DevExpress keeps a column at
        /// or below a nonzero MaxWidth.
        /// </summary>
        public int MaxWidth { get; set; }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; View?.Reorder(); } }
        public bool Visible { get => visibleIndex >= 0; set { if (value != Visible) VisibleIndex = value ? (View?.Columns.Max(c => c.visibleIndex) ?? -1) + 1 : -1; } }
        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        RepositoryItem edit;
        public RepositoryItem ColumnEdit { get => edit; set { edit = value; View?.BuildColumns(); } }
        UnboundColumnType unbound;
        public UnboundColumnType UnboundType { get => unbound; set { unbound = value; View?.BuildColumns(); } }
        /// <summary>
        /// UnboundExpression is only stored, and unbound values come solely from
        /// CustomUnboundColumnData. DevExpress evaluates this expression to compute the column's
        /// values.
        /// </summary>
        public string UnboundExpression { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        /// <summary>
        /// GroupIndex and SortOrder are only stored and never group or sort rows here, while in
        /// DevExpress setting them groups or sorts the view. Only GridView.SortInfo is applied, and
        /// only to a DataView that has no sort yet.
        /// </summary>
        public int GroupIndex { get; set; } = -1;
        public ColumnSortOrder SortOrder { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public ColumnView ViewOwner => View;
        public void BestFit() => Col?.DataGridView?.AutoResizeColumn(Col.Index);
        internal bool IsUnbound => unbound != UnboundColumnType.Bound;
        internal void Apply()
        {
            if (Col == null) return;
            Col.HeaderText = Caption; Col.Width = Math.Max(width, 5); (View as GridView)?.FitColumns(); Col.MinimumWidth = Math.Max(2, Math.Min(MinWidth, width));
            Col.ReadOnly = !OptionsColumn.AllowEdit || OptionsColumn.ReadOnly || Col is DataGridViewButtonColumn;
            if (AppearanceCell.Font != null) Col.DefaultCellStyle.Font = AppearanceCell.Font;
            if (!AppearanceCell.ForeColor.IsEmpty) Col.DefaultCellStyle.ForeColor = AppearanceCell.ForeColor;
            if (!AppearanceCell.BackColor.IsEmpty) Col.DefaultCellStyle.BackColor = AppearanceCell.BackColor;
            if (AppearanceHeader.Font != null) Col.HeaderCell.Style.Font = AppearanceHeader.Font;
        }
        public override string ToString() => Caption;
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder order) { Column = column; SortOrder = order; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        public void AddRange(GridColumnSortInfo[] items) => base.AddRange(items);
        public void ClearAndAddRange(GridColumnSortInfo[] items) { Clear(); AddRange(items); }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> list = new List<GridColumn>();
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView v) { view = v; }
        public int Count => list.Count;
        public GridColumn this[int i] => list[i];
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => list.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => list.FirstOrDefault(c => c.Name == name);
        public int IndexOf(GridColumn c) => list.IndexOf(c);
        public GridColumn Add() => Add(new GridColumn());
        public GridColumn Add(GridColumn c) { Insert(list.Count, c); return c; }
        public GridColumn AddField(string fieldName) => Add(new GridColumn { FieldName = fieldName });
        public GridColumn AddVisible(string fieldName) => AddVisible(fieldName, fieldName);
        public GridColumn AddVisible(string fieldName, string caption)
        {
            var c = new GridColumn { FieldName = fieldName, Caption = caption };
            Add(c); c.VisibleIndex = list.Max(x => x.VisibleIndex) + 1;
            return c;
        }
        public void AddRange(GridColumn[] cols) { foreach (var c in cols) { c.View = view; list.Add(c); } view.BuildColumns(); }
        public void Insert(int index, GridColumn c) { c.View = view; list.Insert(index, c); view.BuildColumns(); }
        public void Remove(GridColumn c) { if (list.Remove(c)) { c.View = null; view.BuildColumns(); } }
        public void Clear() { list.ForEach(c => c.View = null); list.Clear(); view.BuildColumns(); }
        public IEnumerator<GridColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public GridControl GridControl
        {
            get => grid;
            set { if (grid == value) return; grid = value; if (value != null) { if (!value.ViewCollection.Contains(this)) value.ViewCollection.Add(this); if (value.MainViewOrNull == null) value.MainView = this; Attach(value.Grid); } }
        }
        public string Name { get; set; }
        public string ViewCaption { get; set; }
        public object Tag { get; set; }
        public object DataSource => grid?.DataSource;
        protected internal virtual void Attach(DataGridView g) { }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, unlike GridControl.BeginUpdate, which
        /// suspends layout. DevExpress suppresses view repainting between these two calls.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        public virtual void RefreshData() => grid?.Grid.Refresh();
        public void LayoutChanged() => grid?.Grid.Invalidate();
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn c, int listIndex, object row, object value, bool get) { Column = c; ListSourceRowIndex = listIndex; Row = row; Value = value; IsGetData = get; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
        public object Value { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs(int row, GridColumn c, object value, string text, Rectangle bounds) { RowHandle = row; Column = c; CellValue = value; DisplayText = text; Bounds = bounds; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int row, GridColumn c, object value) { RowHandle = row; Column = c; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Column-based view: maps row handles to DataGridView rows (handle = visible row index) and fields to columns.</summary>
    public class ColumnView : BaseView
    {
        protected DataGridView G => GridControl?.Grid;
        int lastFocused = GridControl.InvalidRowHandle;
        bool building;
        internal string FindText;
        internal readonly Dictionary<GridColumn, string> AutoFilters = new Dictionary<GridColumn, string>();
        public ColumnView() { Columns = new GridColumnCollection(this); }
        public GridColumnCollection Columns { get; }
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler ColumnFilterChanged;

        /// <summary>
        /// RowCount also counts rows hidden by the find text or the auto-filter when the source is
        /// not a DataView, because those rows are only made invisible. DevExpress counts only the
        /// rows that pass the filter.
        /// </summary>
        public int RowCount => G == null ? 0 : G.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
        public int DataRowCount => RowCount;
        public int FocusedRowHandle
        {
            get => G?.CurrentCell?.RowIndex ?? GridControl.InvalidRowHandle;
            set
            {
                var g = G; if (g == null || value < 0 || value >= g.Rows.Count) return;
                var col = g.CurrentCell?.ColumnIndex ?? g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault()?.Index ?? -1;
                if (col >= 0 && g.Rows[value].Visible) { g.CurrentCell = g.Rows[value].Cells[col]; g.Rows[value].Selected = true; }
            }
        }
        public GridColumn FocusedColumn
        {
            get => Columns.FirstOrDefault(c => c.Col != null && c.Col.Index == G?.CurrentCell?.ColumnIndex);
            set { var g = G; if (g != null && value?.Col != null && value.Col.Visible && g.CurrentCell != null) g.CurrentCell = g.Rows[g.CurrentCell.RowIndex].Cells[value.Col.Index]; }
        }
        public bool IsValidRowHandle(int h) => h >= 0 && h < RowCount;
        public bool IsDataRow(int h) => IsValidRowHandle(h);
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? G.Rows[rowHandle].DataBoundItem : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        /// <summary>
        /// Row handles equal DataGridView row indexes, so GetDataSourceRowIndex and GetRowHandle
        /// return their argument unchanged. DevExpress maps handles to data source rows through its
        /// own sorting, so there the two can differ once rows are sorted.
        /// </summary>
        public int GetDataSourceRowIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? rowHandle : -1;
        public virtual int GetRowHandle(int listSourceRowIndex) => listSourceRowIndex >= 0 && listSourceRowIndex < RowCount ? listSourceRowIndex : GridControl.InvalidRowHandle;
        public object GetRowCellValue(int rowHandle, string fieldName) { var c = Columns.ColumnByFieldName(fieldName); return c != null ? GetRowCellValue(rowHandle, c) : DxData.Field(GetRow(rowHandle), fieldName); }
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null || !IsValidRowHandle(rowHandle)) return null;
            var row = GetRow(rowHandle);
            if (!column.IsUnbound) return DxData.Field(row, column.FieldName);
            var e = new CustomColumnDataEventArgs(column, rowHandle, row, null, true);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { var c = Columns.ColumnByFieldName(fieldName); return Format(c, GetRowCellValue(rowHandle, fieldName)); }
        public string GetRowCellDisplayText(int rowHandle, GridColumn c) => Format(c, GetRowCellValue(rowHandle, c));
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn c) => GetRowCellValue(FocusedRowHandle, c);
        public string GetFocusedDisplayText() => Convert.ToString(G?.CurrentCell?.FormattedValue);
        public void SetRowCellValue(int rowHandle, string fieldName, object value) { var c = Columns.ColumnByFieldName(fieldName); if (c != null) SetRowCellValue(rowHandle, c, value); else SetField(GetRow(rowHandle), fieldName, value); G?.InvalidateRow(rowHandle); }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle); if (row == null || column == null) return;
            if (column.IsUnbound) CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rowHandle, row, value, false));
            else SetField(row, column.FieldName, value);
            G?.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public void SetFocusedRowCellValue(GridColumn c, object value) => SetRowCellValue(FocusedRowHandle, c, value);
        static void SetField(object row, string field, object value)
        {
            if (row is DataRowView rv) { rv[field] = value ?? DBNull.Value; return; }
            var p = row == null ? null : TypeDescriptor.GetProperties(row).Find(field, true);
            if (p != null && !p.IsReadOnly) p.SetValue(row, value == null || p.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
        }
        public int[] GetSelectedRows() => G == null ? new int[0] : G.SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Index).OrderBy(i => i).ToArray();
        public bool IsRowSelected(int rowHandle) => IsValidRowHandle(rowHandle) && G.Rows[rowHandle].Selected;
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) G.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) G.Rows[rowHandle].Selected = false; }
        public void ClearSelection() => G?.ClearSelection();
        public void SelectAll() => G?.SelectAll();
        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = RowCount - 1;
        public void MoveNext() => FocusedRowHandle = FocusedRowHandle + 1;
        public void MovePrev() => FocusedRowHandle = FocusedRowHandle - 1;
        public void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row is DataRowView rv) rv.Delete(); else if (GridControl?.Rows is IList l && !l.IsFixedSize && !l.IsReadOnly) l.Remove(row); else return;
            GridControl.RefreshDataSource();
        }
        public void DeleteSelectedRows() { foreach (var h in GetSelectedRows().OrderByDescending(i => i)) DeleteRow(h); }
        public void ShowEditor() => G?.BeginEdit(true);
        public void CloseEditor() => G?.EndEdit();
        public void HideEditor() => G?.CancelEdit();
        public bool PostEditor() => G?.EndEdit() ?? true;
        /// <summary>
        /// UpdateCurrentRow always returns true, even if ending the edit fails. DevExpress returns
        /// false when the row could not be posted, for instance on a validation error.
        /// </summary>
        public bool UpdateCurrentRow() { var g = G; if (g == null) return true; g.EndEdit(); (g.BindingContext?[g.DataSource] as CurrencyManager)?.EndCurrentEdit(); return true; }
        public void BestFitColumns() => G?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        public void PopulateColumns()
        {
            building = true;
            try { Columns.Clear(); int i = 0; foreach (var m in DxData.Members(GridControl?.DataSource)) { var c = new GridColumn { FieldName = m, Name = "col" + m }; Columns.Add(c); c.VisibleIndex = i++; } }
            finally { building = false; }
            BuildColumns();
        }
        /// <summary>
        /// ActiveFilterString is stored but never applied to the rows. In DevExpress, assigning it
        /// filters the view.
        /// </summary>
        public string ActiveFilterString { get; set; }
        /// <summary>
        /// ClearColumnsFilter here clears only the find text and leaves the auto-filter row texts
        /// in place. DevExpress clears the column filters instead.
        /// </summary>
        public void ClearColumnsFilter() { FindText = null; ApplyFind(); }
        public override void RefreshData() { GridControl?.RefreshDataSource(); }

        static string Format(GridColumn c, object v)
        {
            if (v == null || v is DBNull) return "";
            var f = c?.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(f)) return c?.ColumnEdit != null && !(c.ColumnEdit is RepositoryItemButtonEdit) ? c.ColumnEdit.GetDisplayText(v) : Convert.ToString(v);
            try { return f.Contains("{0") ? string.Format(f, v) : v is IFormattable fm ? fm.ToString(f, null) : Convert.ToString(v); } catch (FormatException) { return Convert.ToString(v); }
        }

        /// <summary>Rebuilds the DataGridView columns from Columns (bound, unbound, button, check and lookup columns).</summary>
        internal void BuildColumns()
        {
            var g = G; if (g == null || building) return;
            g.Columns.Clear();
            var types = ColumnTypes();
            foreach (var c in Columns)
            {
                DataGridViewColumn col;
                var ed = c.ColumnEdit;
                if (ed is RepositoryItemButtonEdit be && !(ed is RepositoryItemPopupBase))
                    col = new DataGridViewButtonColumn { Text = be.Buttons.FirstOrDefault()?.Caption is string cap && cap.Length > 0 ? cap : "...", UseColumnTextForButtonValue = c.IsUnbound || be.TextEditStyle == XtraEditors.Controls.TextEditStyles.HideTextEditor };
                else if (ed is RepositoryItemCheckEdit || !c.IsUnbound && types.TryGetValue(c.FieldName, out var t) && t == typeof(bool)) col = new DataGridViewCheckBoxColumn();
                else if (ed is RepositoryItemLookUpEditBase lu) col = new DataGridViewComboBoxColumn { DataSource = DxData.Rows(lu.DataSource), DisplayMember = lu.DisplayMember, ValueMember = lu.KeyField, DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                else if (ed is RepositoryItemPictureEdit) col = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                else col = new DataGridViewTextBoxColumn();
                col.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                if (!c.IsUnbound) col.DataPropertyName = c.FieldName;
                col.Visible = c.Visible; col.Tag = c; c.Col = col;
                col.SortMode = c.OptionsColumn.AllowSort && !(col is DataGridViewButtonColumn) ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                g.Columns.Add(col);
                c.Apply();
            }
            Reorder();
            ApplyOptions();
        }
        Dictionary<string, Type> ColumnTypes()
        {
            var d = new Dictionary<string, Type>();
            if (GridControl?.Rows != null) foreach (PropertyDescriptor p in DxData.Properties(GridControl.Rows)) d[p.Name] = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            return d;
        }
        internal void Reorder()
        {
            var g = G; if (g == null) return;
            int i = 0;
            foreach (var c in Columns.Where(c => c.Col != null).OrderBy(c => c.Visible ? 0 : 1).ThenBy(c => c.VisibleIndex))
            { c.Col.Visible = c.Visible; c.Col.DisplayIndex = i++; }
        }
        protected internal virtual void ApplyOptions() { }
        internal void ApplyFind()
        {
            var g = G; if (g == null) return;
            var text = FindText ?? "";
            var filters = AutoFilters.Where(f => f.Key.View == this && f.Key.Col != null && !string.IsNullOrEmpty(f.Value)).ToList();
            if (GridControl.Rows is DataView dv)
            {
                string Like(string col, string t) => $"Convert([{col.Replace("]", "\\]")}], 'System.String') LIKE '%{t.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]")}%'";
                var parts = filters.Where(f => !f.Key.IsUnbound && dv.Table.Columns.Contains(f.Key.FieldName)).Select(f => Like(f.Key.FieldName, f.Value)).ToList();
                if (text.Length > 0) parts.Add("(" + string.Join(" OR ", dv.Table.Columns.Cast<DataColumn>().Select(c => Like(c.ColumnName, text))) + ")");
                dv.RowFilter = string.Join(" AND ", parts);
            }
            else
            {
                bool Has(object v, string t) => Convert.ToString(v).IndexOf(t, StringComparison.CurrentCultureIgnoreCase) >= 0;
                var cm = g.BindingContext != null && g.DataSource != null ? g.BindingContext[g.DataSource] as CurrencyManager : null;
                cm?.SuspendBinding();
                foreach (DataGridViewRow r in g.Rows)
                    if (!r.IsNewRow) r.Visible = (text.Length == 0 || r.Cells.Cast<DataGridViewCell>().Any(c => Has(c.FormattedValue, text))) && filters.All(f => Has(r.Cells[f.Key.Col.Index].FormattedValue, f.Value));
                cm?.ResumeBinding();
            }
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }
        protected internal override void Attach(DataGridView g)
        {
            g.CurrentCellChanged += (s, e) =>
            {
                var now = FocusedRowHandle;
                if (now == lastFocused) return;
                var prev = lastFocused; lastFocused = now;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
            };
            g.CellValueChanged += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && g.Columns[e.ColumnIndex].Tag is GridColumn c) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, c, g.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)); };
            g.CellParsing += (s, e) =>
            {
                if (e.RowIndex >= 0 && g.Columns[e.ColumnIndex].Tag is GridColumn c && c.IsUnbound)
                    CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(c, e.RowIndex, GetRow(e.RowIndex), e.Value, false));
            };
            g.CellFormatting += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(g.Columns[e.ColumnIndex].Tag is GridColumn c) || g.Rows[e.RowIndex].IsNewRow) return;
                if (c.IsUnbound && !(g.Columns[e.ColumnIndex] is DataGridViewButtonColumn b && b.UseColumnTextForButtonValue)) e.Value = GetRowCellValue(e.RowIndex, c);
                if (g.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn)
                {
                    var text = Format(c, e.Value);
                    var cd = OnCustomDrawCell(e.RowIndex, c, e.Value, text);
                    if (cd != null) { text = cd.DisplayText; cd.Appearance.ApplyToStyle(e.CellStyle); }
                    e.Value = text; e.FormattingApplied = true;
                }
            };
            g.CellContentClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && g.Columns[e.ColumnIndex] is DataGridViewButtonColumn && g.Columns[e.ColumnIndex].Tag is GridColumn c && c.ColumnEdit is RepositoryItemButtonEdit be && be.Buttons.Count > 0)
                    be.RaiseButtonClick(this, be.Buttons[0]);
            };
        }
        internal virtual RowCellCustomDrawEventArgs OnCustomDrawCell(int row, GridColumn c, object value, string text) => null;
    }
}

namespace DevExpress.Utils
{
    static class AppearanceStyleExtensions
    {
        public static void ApplyToStyle(this AppearanceObject a, DataGridViewCellStyle s)
        {
            if (a.Font != null) s.Font = a.Font;
            if (!a.ForeColor.IsEmpty) s.ForeColor = a.ForeColor;
            if (!a.BackColor.IsEmpty) s.BackColor = a.BackColor;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridOptionsView
    {
        internal Action Changed;
        bool indicator = true, headers = true, autoWidth = true; NewItemRowPosition newRow;
        /// <summary>
        /// ShowGroupPanel, ShowFooter, RowAutoHeight, the even and odd row appearance flags and the
        /// line options are stored but never drawn or applied here. DevExpress renders each of
        /// them.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        bool filterRow;
        public bool ShowAutoFilterRow { get => filterRow; set { filterRow = value; Changed?.Invoke(); } }
        public bool ShowIndicator { get => indicator; set { indicator = value; Changed?.Invoke(); } }
        public bool ShowColumnHeaders { get => headers; set { headers = value; Changed?.Invoke(); } }
        public bool ColumnAutoWidth { get => autoWidth; set { autoWidth = value; Changed?.Invoke(); } }
        public NewItemRowPosition NewItemRowPosition { get => newRow; set { newRow = value; Changed?.Invoke(); } }
        public bool ShowFooter { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowHorizontalLines { get; set; } = true;
        public bool ShowVerticalLines { get; set; } = true;
        public bool ShowViewCaption { get; set; }
    }
    public class GridOptionsBehavior
    {
        internal Action Changed;
        bool editable = true, ro; DefaultBoolean add = DefaultBoolean.Default, del = DefaultBoolean.Default;
        public bool Editable { get => editable; set { editable = value; Changed?.Invoke(); } }
        public bool ReadOnly { get => ro; set { ro = value; Changed?.Invoke(); } }
        public DefaultBoolean AllowAddRows { get => add; set { add = value; Changed?.Invoke(); } }
        public DefaultBoolean AllowDeleteRows { get => del; set { del = value; Changed?.Invoke(); } }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
    }
    public class GridOptionsSelection
    {
        internal Action Changed;
        bool multi;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool MultiSelect { get => multi; set { multi = value; Changed?.Invoke(); } }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }
    public class GridOptionsCustomization
    {
        /// <summary>
        /// None of these customization flags are read. Sorting, column moving and resizing stay
        /// governed by the DataGridView and OptionsColumn.AllowSort. DevExpress disables the
        /// matching end-user action when a flag is false.
        /// </summary>
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
    }
    public class ColumnViewOptionsFind
    {
        /// <summary>
        /// AlwaysVisible shows no find panel here; search text reaches the view only through
        /// GridControl.ApplyFindFilter. DevExpress displays the find panel when this is true.
        /// </summary>
        public bool AlwaysVisible { get; set; }
        public string FindNullPrompt { get; set; }
        public bool ShowFindButton { get; set; } = true;
    }
    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    /// <summary>The usual grid view. Grouping is not drawn: no group rows exist (IsGroupRow is false for every data row).</summary>
    public class GridView : ColumnView
    {
        public GridView() { OptionsView.Changed = OptionsBehavior.Changed = OptionsSelection.Changed = ApplyOptions; Appearance.Row.Changed = Appearance.HeaderPanel.Changed = ApplyOptions; }
        public GridView(GridControl grid) : this() { GridControl = grid; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int DetailHeight { get; set; }
        public int FixedLineWidth { get; set; }
        public int LevelIndent { get; set; }
        public int PreviewIndent { get; set; }
        public int RowHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public string GroupPanelText { get; set; }
        public int GroupCount { get; set; }
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public event RowClickEventHandler RowClick;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event KeyEventHandler KeyDown;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public bool IsGroupRow(int rowHandle) => rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && rowHandle != GridControl.NewItemRowHandle;
        public int GetParentRowHandle(int rowHandle) => GridControl.InvalidRowHandle;
        public override int GetRowHandle(int listSourceRowIndex) => base.GetRowHandle(listSourceRowIndex);
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        public void AddNewRow() { var g = G; if (g != null && g.AllowUserToAddRows) g.CurrentCell = g.Rows[g.NewRowIndex].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible); }
        public ViewInfo.GridHitInfo CalcHitInfo(Point pt)
        {
            var g = G; if (g == null) return new ViewInfo.GridHitInfo(null, GridControl.InvalidRowHandle, false, false);
            var p = g.PointToClient(GridControl.PointToScreen(pt));
            var h = g.HitTest(p.X, p.Y);
            var col = h.ColumnIndex >= 0 ? g.Columns[h.ColumnIndex].Tag as GridColumn : null;
            return new ViewInfo.GridHitInfo(col, h.RowIndex >= 0 ? h.RowIndex : GridControl.InvalidRowHandle, h.RowIndex >= 0, h.Type == DataGridViewHitTestType.Cell);
        }
        /// <summary>ColumnAutoWidth: the visible columns share the grid's width in proportion to their Width.</summary>
        internal void FitColumns()
        {
            var g = G; if (g == null || !OptionsView.ColumnAutoWidth) return;
            var cols = Columns.Where(c => c.Col != null && c.Visible).ToList();
            int total = cols.Sum(c => Math.Max(c.Width, 1));
            int avail = g.ClientSize.Width - (g.RowHeadersVisible ? g.RowHeadersWidth : 0) - (g.DisplayedRowCount(false) < g.RowCount ? SystemInformation.VerticalScrollBarWidth : 0) - 2;
            if (total <= 0 || avail <= cols.Count * 5) return;
            foreach (var c in cols) c.Col.Width = Math.Max(Math.Max(5, c.MinWidth), Math.Max(c.Width, 1) * avail / total);
        }
        internal bool WantsNewRow => G != null && !G.ReadOnly && (OptionsBehavior.AllowAddRows == DefaultBoolean.True || OptionsBehavior.AllowAddRows == DefaultBoolean.Default && OptionsView.NewItemRowPosition != NewItemRowPosition.None) && (G.DataSource as IBindingList)?.AllowNew != false;
        protected internal override void ApplyOptions()
        {
            var g = G; if (g == null) return;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            FitColumns();
            g.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            g.AllowUserToAddRows = WantsNewRow && GridControl.Rows.Count > 0;
            g.AllowUserToDeleteRows = !g.ReadOnly && OptionsBehavior.AllowDeleteRows == DefaultBoolean.True;
            g.MultiSelect = OptionsSelection.MultiSelect;
            Appearance.Row.ApplyToStyle(g.DefaultCellStyle);
            Appearance.HeaderPanel.ApplyToStyle(g.ColumnHeadersDefaultCellStyle);
            if (RowHeight > 0) g.RowTemplate.Height = RowHeight;
            var sort = SortInfo.Where(i => i.Column != null && !i.Column.IsUnbound).Select(i => $"[{i.Column.FieldName}] {(i.SortOrder == ColumnSortOrder.Descending ? "DESC" : "ASC")}").ToList();
            if (sort.Count > 0 && GridControl.Rows is DataView dv && string.IsNullOrEmpty(dv.Sort)) try { dv.Sort = string.Join(", ", sort); } catch (IndexOutOfRangeException) { }
            if (g.ReadOnly == false) foreach (var c in Columns) c.Apply();
            UpdateFilterRow();
        }
        Panel filterBar;
        /// <summary>ShowAutoFilterRow: a text box over each visible column; rows must contain every typed text.</summary>
        void UpdateFilterRow()
        {
            var g = G;
            if (!OptionsView.ShowAutoFilterRow) { if (filterBar != null) filterBar.Visible = false; return; }
            if (filterBar == null)
            {
                filterBar = new Panel { Dock = DockStyle.Top, Height = 22 };
                GridControl.Controls.Add(filterBar);
                g.ColumnWidthChanged += (s, e) => PlaceFilters(); g.ColumnDisplayIndexChanged += (s, e) => PlaceFilters();
                g.Scroll += (s, e) => PlaceFilters(); g.SizeChanged += (s, e) => PlaceFilters();
            }
            filterBar.Visible = true;
            filterBar.Controls.Clear();
            foreach (var c in Columns.Where(c => c.Col != null))
            {
                var tb = new TextBox { Tag = c, Text = AutoFilters.TryGetValue(c, out var t) ? t : "" };
                tb.TextChanged += (s, e) => { AutoFilters[c] = tb.Text; ApplyFind(); };
                filterBar.Controls.Add(tb);
            }
            PlaceFilters();
        }
        void PlaceFilters()
        {
            if (filterBar == null || !filterBar.Visible) return;
            foreach (TextBox tb in filterBar.Controls)
            {
                var col = ((GridColumn)tb.Tag).Col;
                var r = col != null && col.Index >= 0 && col.Visible ? G.GetColumnDisplayRectangle(col.Index, false) : Rectangle.Empty;
                tb.Visible = r.Width > 4; tb.SetBounds(r.X, 0, r.Width, filterBar.Height);
            }
        }
        internal override RowCellCustomDrawEventArgs OnCustomDrawCell(int row, GridColumn c, object value, string text)
        {
            if (CustomDrawCell == null) return null;
            // CustomDrawCell is raised while the cell is formatted, not while it is painted.
            // Bounds is always empty, Handled is ignored, and only DisplayText and Appearance are
            // used. In DevExpress the handler paints the cell itself when it sets Handled.
            var e = new RowCellCustomDrawEventArgs(row, c, value, text, Rectangle.Empty);
            CustomDrawCell(this, e);
            return e;
        }
        protected internal override void Attach(DataGridView g)
        {
            base.Attach(g);
            g.CellMouseClick += (s, e) => { if (e.RowIndex >= 0) RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta), e.RowIndex)); };
            g.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            g.Click += (s, e) => Click?.Invoke(this, e);
            g.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            g.HandleCreated += (s, e) => ApplyOptions();
            g.SizeChanged += (s, e) => FitColumns();
            BuildColumns();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        internal GridHitInfo(GridColumn c, int row, bool inRow, bool inCell) { Column = c; RowHandle = row; InRow = inRow; InRowCell = inCell; }
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public bool InRow { get; }
        public bool InRowCell { get; }
        public bool InColumn => Column != null && !InRow;
        public bool IsValid => true;
    }
}
