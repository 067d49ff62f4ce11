// Stand-in for DevExpress DevExpress.XtraEditors.Controls / .Mask (not served here): editor buttons, item collections, column infos, enums and event args used by the WinForms editors.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Ellipsis, Glyph, Combo, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, DropDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum SearchMode { AutoComplete, AutoFilter, OnlyInPopup, AutoSearch }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode m) { CloseMode = m; }
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// Only the kind, caption, width, enabled and visible flags, left placement, image options,
        /// shortcut, tool tip and tag are kept. The four appearances, superTip and anchor are
        /// dropped here, while DevExpress uses them to paint the button and its tips.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor anchor)
        { Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageOptions = imageOptions ?? new EditorButtonImageOptions(); Shortcut = shortcut; ToolTip = toolTip; Tag = tag; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();
        public KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public int Index { get; internal set; }
        internal string Glyph => !string.IsNullOrEmpty(Caption) ? Caption : Kind == ButtonPredefines.Combo || Kind == ButtonPredefines.DropDown ? "▾" : Kind == ButtonPredefines.Search ? "?" : Kind == ButtonPredefines.Plus ? "+" : Kind == ButtonPredefines.Minus ? "-" : Kind == ButtonPredefines.Delete || Kind == ButtonPredefines.Close ? "x" : "...";
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        internal Action Changed;
        void Done() { for (int i = 0; i < Count; i++) this[i].Index = i; Changed?.Invoke(); }
        /// <summary>
        /// These methods hide the List methods rather than override them. Changes made through a
        /// List&lt;EditorButton&gt; reference, the indexer or RemoveAt therefore skip the Index
        /// renumbering and Changed, whereas the DevExpress collection reacts to every change.
        /// </summary>
        public new void Add(EditorButton b) { base.Add(b); Done(); }
        public new void AddRange(IEnumerable<EditorButton> b) { base.AddRange(b); Done(); }
        public new void Clear() { base.Clear(); Done(); }
        public new void Insert(int i, EditorButton b) { base.Insert(i, b); Done(); }
        public new bool Remove(EditorButton b) { var r = base.Remove(b); Done(); return r; }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton b) { Button = b; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : this(value, Convert.ToString(value)) { }
        public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, string description, CheckState state) { Value = value; Description = description; CheckState = state; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value, Convert.ToString(value), isChecked ? CheckState.Checked : CheckState.Unchecked) { }
        internal Action Changed;
        CheckState state;
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get => state; set { state = value; Changed?.Invoke(); } }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    public class CheckedListBoxItemCollection : List<CheckedListBoxItem>
    {
        internal Action Changed, CheckChanged;
        void Hook(CheckedListBoxItem i) => i.Changed = () => CheckChanged?.Invoke();
        public new void Add(CheckedListBoxItem i) { Hook(i); base.Add(i); Changed?.Invoke(); }
        public void Add(object value) => Add(new CheckedListBoxItem(value));
        public void Add(object value, string description) => Add(new CheckedListBoxItem(value, description));
        public void Add(object value, bool isChecked) => Add(new CheckedListBoxItem(value, isChecked));
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) Hook(i); base.AddRange(items); Changed?.Invoke(); }
        public new void Clear() { base.Clear(); Changed?.Invoke(); }
        internal void SetSilently(IEnumerable<CheckedListBoxItem> items) { base.Clear(); foreach (var i in items) { Hook(i); base.Add(i); } }
    }

    public class ComboBoxItemCollection : StandIn.DxCollection<object> { }

    public class ListBoxItemCollection : ComboBoxItemCollection { }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
    }
    public class RadioGroupItemCollection : StandIn.DxCollection<RadioGroupItem> { }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName, 0) { }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 0) { }
        public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Caption = caption; Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }
    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => Find(c => c.FieldName == fieldName);
        public void AddRange(LookUpColumnInfo[] c) => base.AddRange(c);
    }

    public class LookUpEditAutoSuggestEventArgs : EventArgs
    {
        public LookUpEditAutoSuggestEventArgs(string text) { Text = text; }
        public string Text { get; }
        public System.Threading.Tasks.Task QuerySuggestions { get; set; }
    }
    public delegate void LookUpEditAutoSuggestEventHandler(object sender, LookUpEditAutoSuggestEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public class MaskSettings
    {
        readonly System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
        public void Set(string name, object value) => values[name] = value;
        public object Get(string name) => values.TryGetValue(name, out var v) ? v : null;
        public string MaskExpression { get => Get("mask") as string; set => Set("mask", value); }
    }
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public System.Globalization.CultureInfo Culture { get; set; }
    }
}
