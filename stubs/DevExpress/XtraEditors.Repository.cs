// Stand-in for DevExpress DevExpress.XtraEditors.Repository (not served here): editor settings objects (Properties) that the WinForms editors and grid columns read; lookups answer from their bound rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Data
{
    /// <summary>Reads rows and fields (DataTable nulls stay DBNull) of any WinForms-style data source (DataTable/DataView/DataSet/BindingSource/IList/IEnumerable).</summary>
    internal static class DxData
    {
        public static IList Rows(object ds)
        {
            if (ds is DataSet set) ds = set.Tables.Count > 0 ? set.Tables[0] : null;
            if (ds is DataTable t) return t.DefaultView;
            if (ds is IList l) return l;
            if (ds is IListSource ls) return ls.GetList();
            if (ds is IEnumerable e && !(ds is string)) return e.Cast<object>().ToList();
            return new object[0];
        }
        public static object Field(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            object v;
            if (row is DataRowView rv) v = rv.Row.Table.Columns.Contains(member) ? rv[member] : null;
            else if (row is DataRow r) v = r.Table.Columns.Contains(member) ? r[member] : null;
            else { var p = TypeDescriptor.GetProperties(row).Find(member, true); v = p != null ? p.GetValue(row) : row.GetType().GetField(member)?.GetValue(row); }
            return v;
        }
        public static PropertyDescriptorCollection Properties(object ds)
        {
            var rows = Rows(ds);
            var props = ListBindingHelper.GetListItemProperties(rows);
            return props.Count == 0 && rows.Count > 0 && rows[0] != null ? TypeDescriptor.GetProperties(rows[0]) : props;
        }
        public static string[] Members(object ds) => Properties(ds).Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
        /// <summary>Key equality that tolerates "5" vs 5 (callers pass keys as text).</summary>
        public static bool Same(object a, object b)
        {
            if (a is DBNull) a = null; if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            if (a is string sa && b is string sb) return false;
            if (decimal.TryParse(Convert.ToString(a, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out var da)
                && decimal.TryParse(Convert.ToString(b, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out var db)) return da == db;
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture).Trim(), Convert.ToString(b, CultureInfo.InvariantCulture).Trim(), StringComparison.Ordinal);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool ro; string nullText = "";
        internal event Action Changed;
        internal int InitLevel;
        public RepositoryItem()
        {
            Appearance.Changed = OnChanged;
        }
        protected internal void OnChanged() { if (InitLevel == 0) Changed?.Invoke(); }
        public string Name { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public string NullText { get => nullText; set { nullText = value ?? ""; OnChanged(); } }
        public bool ReadOnly { get => ro; set { ro = value; OnChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public int EditValueChangedDelay { get; set; }
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        internal void RaiseChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);
        internal void RaiseChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        public virtual string GetDisplayText(object value) => value == null || value is DBNull ? "" : Convert.ToString(value);
        public virtual void BeginInit() => InitLevel++;
        public virtual void EndInit() { if (InitLevel > 0 && --InitLevel == 0) OnChanged(); }
        public void BeginUpdate() => InitLevel++;
        public void EndUpdate() { if (InitLevel > 0 && --InitLevel == 0) OnChanged(); }
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) => base.AddRange(items);
        public RepositoryItem this[string name] => Find(i => i.Name == name);
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; CharacterCasing casing; char pwd; bool sysPwd;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public Mask.MaskSettings MaskSettings { get; } = new Mask.MaskSettings();
        public bool UseMaskAsDisplayFormat { get; set; }
        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
        public CharacterCasing CharacterCasing { get => casing; set { casing = value; OnChanged(); } }
        public char PasswordChar { get => pwd; set { pwd = value; OnChanged(); } }
        public bool UseSystemPasswordChar { get => sysPwd; set { sysPwd = value; OnChanged(); } }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public HorzAlignment HAlignment { get; set; }
        /// <summary>
        /// In this stub, display text comes only from DisplayFormat: the mask is never applied,
        /// even when UseMaskAsDisplayFormat is true. In DevExpress, that setting formats the shown
        /// value through the mask.
        /// </summary>
        public override string GetDisplayText(object value) => value == null || value is DBNull ? "" : DisplayFormat.Format(value);
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public RepositoryItemButtonEdit() { if (DefaultButton is ButtonPredefines k) Buttons.Add(new EditorButton(k)); Buttons.Changed = OnChanged; }
        protected virtual ButtonPredefines? DefaultButton => ButtonPredefines.Ellipsis;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => style; set { style = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>
        /// Both events fire together here, in that order, sharing one args object. In DevExpress,
        /// ButtonPressed fires when the button is pushed down and ButtonClick fires only after it
        /// is released.
        /// </summary>
        internal void RaiseButtonClick(object sender, EditorButton b) { var e = new ButtonPressedEventArgs(b); ButtonPressed?.Invoke(sender, e); ButtonClick?.Invoke(sender, e); }
        /// <summary>Designer code re-adds the buttons it wants, so the default one goes when initialization starts.</summary>
        public override void BeginInit() { if (InitLevel == 0) Buttons.Clear(); base.BeginInit(); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines? DefaultButton => ButtonPredefines.Combo;
        public int PopupWidth { get; set; }
        public PopupWidthMode PopupWidthMode { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public bool ShowDropDown { get; set; } = true;
        public bool ImmediatePopup { get; set; }
        public Size PopupFormMinSize { get; set; }
        public Size PopupFormSize { get; set; }
        public event ClosedEventHandler Closed;
        public event EventHandler Popup;
        internal void RaiseClosed(object s, PopupCloseMode m) => Closed?.Invoke(s, new ClosedEventArgs(m));
        internal void RaisePopup(object s) => Popup?.Invoke(s, EventArgs.Empty);
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.Changed = OnChanged; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelected(object s) { SelectedIndexChanged?.Invoke(s, EventArgs.Empty); SelectedValueChanged?.Invoke(s, EventArgs.Empty); }
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines? DefaultButton => ButtonPredefines.Combo;
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        public bool AllowNullInput { get; set; }
        internal decimal Clamp(decimal v) => MinValue == MaxValue ? v : Math.Max(MinValue, Math.Min(MaxValue, v));
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public RepositoryItemTimeEdit() { DisplayFormat.FormatString = "HH:mm:ss"; EditFormat.FormatString = "HH:mm:ss"; DisplayFormat.FormatType = EditFormat.FormatType = FormatType.DateTime; }
        public int TimeEditStyle { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { DisplayFormat.FormatType = EditFormat.FormatType = FormatType.DateTime; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;
        internal string DisplayPattern => string.IsNullOrEmpty(DisplayFormat.FormatString) ? "d" : DisplayFormat.FormatString;
        public override string GetDisplayText(object value) => value is DateTime d ? d.ToString(DisplayPattern) : base.GetDisplayText(value);
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public int LinesCount { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check";
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public bool AllowGrayed { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode mode;
        public PictureSizeMode SizeMode { get => mode; set { mode = value; OnChanged(); } }
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool ShowZoomSubMenu { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed = OnChanged; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
        public bool ShowLabels { get; set; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit { }

    /// <summary>Lookup settings: rows come from DataSource, the key from ValueMember, the shown text from DisplayMember.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object ds; string display = "", value = "";
        public object DataSource { get => ds; set { ds = value; OnChanged(); } }
        public string DisplayMember { get => display; set { display = value ?? ""; OnChanged(); } }
        public string ValueMember { get => value; set { this.value = value ?? ""; OnChanged(); } }
        public bool ShowFooter { get; set; } = true;
        public bool ShowHeader { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public bool AllowNullInput { get; set; }
        internal IList Rows => Data.DxData.Rows(ds);
        internal string KeyField => string.IsNullOrEmpty(value) ? display : value;
        internal object KeyOf(object row) => Data.DxData.Field(row, KeyField);
        internal string TextOf(object row) => Convert.ToString(Data.DxData.Field(row, display));
        public object GetDataSourceRowByKeyValue(object keyValue) { foreach (var r in Rows) if (Data.DxData.Same(KeyOf(r), keyValue)) return r; return null; }
        public object GetDisplayValueByKeyValue(object keyValue) { var r = GetDataSourceRowByKeyValue(keyValue); return r == null ? null : Data.DxData.Field(r, display); }
        public object GetKeyValueByDisplayText(string displayText)
        {
            foreach (var r in Rows) if (string.Equals(TextOf(r), displayText, StringComparison.CurrentCultureIgnoreCase)) return KeyOf(r);
            return null;
        }
        public int GetDataSourceRowIndex(string fieldName, object value)
        {
            var rows = Rows;
            for (int i = 0; i < rows.Count; i++) if (Data.DxData.Same(Data.DxData.Field(rows[i], fieldName), value)) return i;
            return -1;
        }
        public object GetDataSourceValue(string fieldName, int rowIndex) { var rows = Rows; return rowIndex >= 0 && rowIndex < rows.Count ? Data.DxData.Field(rows[rowIndex], fieldName) : null; }
        public override string GetDisplayText(object keyValue) => keyValue == null || keyValue is DBNull ? "" : Convert.ToString(GetDisplayValueByKeyValue(keyValue) ?? "");
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public string KeyMember { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }
        public int DropDownRows { get; set; } = 7;
        public bool HeaderClickMode { get; set; }
        public bool CaseSensitiveSearch { get; set; }
        public event LookUpEditAutoSuggestEventHandler AutoSuggest;
        internal void RaiseAutoSuggest(object s, string text) => AutoSuggest?.Invoke(s, new LookUpEditAutoSuggestEventArgs(text));
        public void PopulateColumns() { Columns.Clear(); foreach (var m in Data.DxData.Members(DataSource)) Columns.Add(new LookUpColumnInfo(m)); }
    }

    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        public XtraGrid.Views.Grid.GridView PopupView { get; set; } = new XtraGrid.Views.Grid.GridView();
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public PopupFilterMode PopupFilterMode { get; set; }
        public bool ShowClearButton { get; set; } = true;
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase { }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
    }

    /// <summary>Checked list in a popup; the edit value is the checked values joined by SeparatorChar.</summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        object ds; string display = "", value = "";
        public RepositoryItemCheckedComboBoxEdit() { Items.Changed = OnChanged; }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public object DataSource { get => ds; set { ds = value; Fill(); } }
        public string DisplayMember { get => display; set { display = value ?? ""; Fill(); } }
        public string ValueMember { get => value; set { this.value = value ?? ""; Fill(); } }
        public char SeparatorChar { get; set; } = ',';
        public bool SelectAllItemVisible { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        void Fill()
        {
            if (ds == null) { Items.Clear(); return; }
            Items.SetSilently(Data.DxData.Rows(ds).Cast<object>().Select(r => new CheckedListBoxItem(Data.DxData.Field(r, string.IsNullOrEmpty(value) ? display : value), Convert.ToString(Data.DxData.Field(r, display)))));
            OnChanged();
        }
        internal string JoinChecked(bool descriptions) => string.Join(SeparatorChar + " ", Items.Where(i => i.CheckState == CheckState.Checked).Select(i => descriptions ? i.Description : Convert.ToString(i.Value)));
        public override string GetDisplayText(object value)
        {
            var keys = Convert.ToString(value).Split(SeparatorChar).Select(s => s.Trim()).Where(s => s.Length > 0);
            return string.Join(SeparatorChar + " ", keys.Select(k => Items.FirstOrDefault(i => Data.DxData.Same(i.Value, k))?.Description ?? k));
        }
    }
}
