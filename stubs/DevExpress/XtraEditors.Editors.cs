// Stand-in for DevExpress DevExpress.XtraEditors editors (not served here): TextBox/CheckBox/PictureBox-based editors that keep an EditValue, raise EditValueChanging/Changed, and pop up lists, calendars and checked lists in a ToolStripDropDown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// WinForms editor controls that each host a TextBox, CheckBox, PictureBox, radio-button panel
    /// or list, and keep their value in BaseEdit's EditValue. Every change, from code or from the
    /// user, goes through SetEditValue. It raises the properties' and then the editor's Changing
    /// events, where either can cancel or replace the new value. It then stores the value,
    /// refreshes the hosted control through ShowValue and raises the Changed events. The Updating
    /// flag stops that refresh from coming back as user input. Property changes rebuild the
    /// buttons, border and display through OnPropertiesChanged, and popup editors create fresh
    /// drop-down content in a ToolStripDropDown on each ShowPopup.
    /// </summary>
    public class BaseEdit : BaseControl
    {
        object value;
        readonly RepositoryItem props;
        protected bool Updating;
        public BaseEdit() { props = CreateProperties(); props.Changed += () => OnPropertiesChanged(); }
        protected virtual RepositoryItem CreateProperties() => new RepositoryItem();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public RepositoryItem Properties => props;
        [Browsable(false)] public virtual object EditValue { get => value; set => SetEditValue(value, false); }
        public object OldEditValue { get; private set; }
        public bool IsModified { get; set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        /// <summary>Changes the value, letting EditValueChanging cancel it; returns false when cancelled.</summary>
        protected bool SetEditValue(object v, bool fromUser)
        {
            if (v is DBNull) v = null;
            if (Equals(v, value)) { if (!fromUser) ShowValue(); return true; }
            var e = new ChangingEventArgs(value, v);
            props.RaiseChanging(this, e); EditValueChanging?.Invoke(this, e);
            if (e.Cancel) { ShowValue(); return false; }
            OldEditValue = value; value = e.NewValue;
            if (fromUser) IsModified = true;
            if (!fromUser || !Equals(e.NewValue, v)) ShowValue();
            OnEditValueChanged();
            props.RaiseChanged(this); EditValueChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }
        protected virtual void OnEditValueChanged() { }
        protected void ShowValue() { if (Updating) return; Updating = true; try { UpdateDisplay(); } finally { Updating = false; } }
        protected virtual void UpdateDisplay() { }
        protected virtual void OnPropertiesChanged() { props.Appearance.ApplyTo(this); UpdateBorder(); ShowValue(); }
        public bool ReadOnly { get => props.ReadOnly; set => props.ReadOnly = value; }
        BorderStyles border;
        /// <summary>Simple style with an Appearance.BorderColor draws a 2-pixel frame in that colour; other styles keep the plain frame.</summary>
        public BorderStyles BorderStyle { get => border; set { border = value; UpdateBorder(); } }
        bool Framed => border == BorderStyles.Simple && props.Appearance.BorderColor.A > 0;
        Panel[] frame;
        /// <summary>The frame is four thin docked panels (Mono's docking ignores Padding).</summary>
        void UpdateBorder()
        {
            if (!Framed && frame == null) return;
            if (frame == null)
            {
                frame = new[] { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right }.Select(d => new Panel { Dock = d, Size = new Size(2, 2) }).ToArray();
                Controls.AddRange(frame);
            }
            foreach (var p in frame) { p.BackColor = props.Appearance.BorderColor; p.Visible = Framed; }
        }
        public override string ToString() => GetType().FullName;
        /// <summary>
        /// Only stored here, and nothing reads it, unlike DevExpress, where the menu manager
        /// supplies the editor's context menus.
        /// </summary>
        public object MenuManager { get; set; }
        public virtual void SelectAll() { }
        public virtual string DisplayText => props.GetDisplayText(value);
        public bool IsEditorActive => ContainsFocus;
        public void RefreshEditValue() => ShowValue();
        public virtual void Reset() => EditValue = null;
        /// <summary>
        /// Always returns true once the typed text is committed, unlike DevExpress, where
        /// DoValidate runs the editor's validation and returns false when the value is rejected.
        /// </summary>
        public bool DoValidate() { CommitText(); return true; }
        protected internal virtual void CommitText() { }
    }

    public class TextEdit : BaseEdit
    {
        protected readonly TextBox Box = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        public TextEdit()
        {
            Box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && !Box.Multiline) CommitText(); };
            Host(Box);
            Size = new Size(100, 20);
            Box.TextChanged += (s, e) => { if (!Updating) OnUserText(Box.Text); OnTextChanged(EventArgs.Empty); };
            Box.Leave += (s, e) => CommitText();
            Box.Click += (s, e) => { if (Properties is RepositoryItemButtonEdit b && b.TextEditStyle == TextEditStyles.DisableTextEditor && this is PopupBaseEdit p) p.ShowPopup(); };
        }
        protected override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected virtual void OnUserText(string t) => SetEditValue(t, true);
        protected override void UpdateDisplay() => Box.Text = base.Properties.GetDisplayText(EditValue);
        public override string Text { get => Box.Text; set => SetText(value); }
        protected virtual void SetText(string t) => EditValue = t;
        public override void SelectAll() => Box.SelectAll();
        public int SelectionStart { get => Box.SelectionStart; set => Box.SelectionStart = value; }
        public int SelectionLength { get => Box.SelectionLength; set => Box.SelectionLength = value; }
        public string SelectedText { get => Box.SelectedText; set => Box.SelectedText = value; }
        public void DeselectAll() => Box.DeselectAll();
        protected override void OnPropertiesChanged()
        {
            var p = Properties;
            Box.ReadOnly = p.ReadOnly || p is RepositoryItemButtonEdit b && b.TextEditStyle != TextEditStyles.Standard;
            Box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            Box.CharacterCasing = p.CharacterCasing;
            Box.UseSystemPasswordChar = p.UseSystemPasswordChar;
            Box.PasswordChar = p.PasswordChar;
            if (!p.Appearance.BackColor.IsEmpty) Box.BackColor = p.Appearance.BackColor;
            var h = p.Appearance.TextOptions.HAlignment;
            Box.TextAlign = h == Utils.HorzAlignment.Center ? HorizontalAlignment.Center : h == Utils.HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            base.OnPropertiesChanged();
        }
    }

    public class ButtonEdit : TextEdit
    {
        readonly Panel bar = new Panel { Dock = DockStyle.Right, Width = 0 };
        public ButtonEdit() { Controls.Add(bar); BuildButtons(); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        void BuildButtons()
        {
            bar.Controls.Clear();
            foreach (var b in Properties.Buttons.Where(x => x.Visible)) { var c = CreateButton(b); c.Dock = DockStyle.Right; bar.Controls.Add(c); }
            bar.Width = bar.Controls.Cast<Control>().Sum(c => c.Width);
        }
        /// <summary>A painted editor button (combo arrow, caption or image) that fits any editor height.</summary>
        protected virtual Control CreateButton(EditorButton b)
        {
            bool down = false;
            var c = new Control { Width = b.Width > 0 ? b.Width : string.IsNullOrEmpty(b.Caption) ? 20 : TextRenderer.MeasureText(b.Caption, Font).Width + 10, Enabled = b.Enabled };
            c.Paint += (s, e) =>
            {
                var r = c.ClientRectangle; var st = down ? ButtonState.Pushed : c.Enabled ? ButtonState.Normal : ButtonState.Inactive;
                if (b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown) { ControlPaint.DrawComboButton(e.Graphics, r, st); return; }
                ControlPaint.DrawButton(e.Graphics, r, st);
                if (b.ImageOptions.Image is Image img) e.Graphics.DrawImage(img, r.X + (r.Width - img.Width) / 2, r.Y + (r.Height - img.Height) / 2);
                else TextRenderer.DrawText(e.Graphics, b.Glyph, Font, r, c.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            };
            c.MouseDown += (s, e) => { down = true; c.Invalidate(); };
            c.MouseUp += (s, e) => { down = false; c.Invalidate(); if (c.ClientRectangle.Contains(e.Location) && (!ReadOnly || !(this is PopupBaseEdit))) OnEditorButtonClick(b); };
            c.Resize += (s, e) => c.Invalidate();
            return c;
        }
        protected virtual void OnEditorButtonClick(EditorButton b) => Properties.RaiseButtonClick(this, b);
        public void PerformClick(EditorButton b) => OnEditorButtonClick(b);
        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
        public event ButtonPressedEventHandler ButtonPressed { add => Properties.ButtonPressed += value; remove => Properties.ButtonPressed -= value; }
        protected override void OnPropertiesChanged() { BuildButtons(); base.OnPropertiesChanged(); }
    }

    /// <summary>Editor with a drop-down part shown in a ToolStripDropDown under it.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown drop;
        protected override RepositoryItem CreateProperties() => new RepositoryItemPopupBase();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public event ClosedEventHandler Closed;
        public event EventHandler Popup;
        public bool IsPopupOpen => drop != null && drop.Visible;
        protected virtual Control CreatePopupContent() => null;
        protected virtual void OnPopupClosed() { }
        protected int PopupWidth(int natural) => Properties.PopupWidthMode == PopupWidthMode.UseEditorWidth ? Width : Math.Max(Width, Properties.PopupWidth > 0 ? Properties.PopupWidth : natural);
        public virtual void ShowPopup()
        {
            if (IsPopupOpen || !IsHandleCreated || !Visible || ReadOnly) return;
            var c = CreatePopupContent();
            if (c == null) return;
            drop?.Dispose();
            drop = new ToolStripDropDown { AutoSize = false, Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(c) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty, Size = c.Size });
            drop.Size = new Size(c.Width + 2, c.Height + 2);
            // Every close is reported as PopupCloseMode.Normal here, while DevExpress reports the
            // actual close mode, such as Cancel when the popup is dismissed.
            drop.Closed += (s, e) => { OnPopupClosed(); Properties.RaiseClosed(this, PopupCloseMode.Normal); Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal)); };
            drop.Show(this, new Point(0, Height));
            c.Focus();
            Properties.RaisePopup(this); Popup?.Invoke(this, EventArgs.Empty);
        }
        public void ClosePopup() { if (IsPopupOpen) drop.Close(); }
        /// <summary>
        /// Same as ClosePopup in this stub, so it reports a normal close, unlike DevExpress, where
        /// CancelPopup discards the popup's changes and reports PopupCloseMode.Cancel.
        /// </summary>
        public void CancelPopup() => ClosePopup();
        protected override void OnEditorButtonClick(EditorButton b)
        {
            if (b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown) { if (IsPopupOpen) ClosePopup(); else ShowPopup(); }
            base.OnEditorButtonClick(b);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down)) { ShowPopup(); e.Handled = true; }
        }
        protected override void Dispose(bool disposing) { if (disposing) drop?.Dispose(); base.Dispose(disposing); }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        public int SelectedIndex
        {
            get { var items = Properties.Items; for (int i = 0; i < items.Count; i++) if (Equals(items[i], EditValue) || Convert.ToString(items[i]) == Convert.ToString(EditValue)) return i; return -1; }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }
        public object SelectedItem { get => SelectedIndex >= 0 ? Properties.Items[SelectedIndex] : null; set => EditValue = value; }
        int lastIndex = -1;
        protected override void OnEditValueChanged()
        {
            var i = SelectedIndex; if (i == lastIndex) return; lastIndex = i;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty); SelectedValueChanged?.Invoke(this, EventArgs.Empty); Properties.RaiseSelected(this);
        }
        protected override Control CreatePopupContent()
        {
            var lb = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
            lb.Items.AddRange(Properties.Items.ToArray());
            lb.Size = new Size(PopupWidth(Width), Math.Max(1, Math.Min(lb.Items.Count, Properties.DropDownRows)) * lb.ItemHeight + 4);
            lb.SelectedIndex = SelectedIndex;
            void Pick() { if (lb.SelectedIndex >= 0) SetEditValue(lb.SelectedItem, true); ShowValue(); ClosePopup(); }
            lb.Click += (s, e) => Pick();
            lb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Pick(); else if (e.KeyCode == Keys.Escape) ClosePopup(); };
            return lb;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Box.Multiline = true; Box.AcceptsReturn = true; Box.ScrollBars = ScrollBars.Vertical; Box.Dock = DockStyle.None; Box.Size = new Size(100, 96); Box.Dock = DockStyle.Fill; Size = new Size(100, 96); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        public string[] Lines { get => Box.Lines; set => EditValue = string.Join(Environment.NewLine, value ?? new string[0]); }
        protected override void OnPropertiesChanged() { Box.ScrollBars = Properties.ScrollBars; Box.WordWrap = Properties.WordWrap; Box.AcceptsTab = Properties.AcceptsTab; base.OnPropertiesChanged(); }
    }

    public class BaseSpinEdit : ButtonEdit
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && !ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)) { Spin(e.KeyCode == Keys.Up ? 1 : -1); e.Handled = true; }
        }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); if (!ReadOnly && ContainsFocus) Spin(Math.Sign(e.Delta)); }
        protected virtual void Spin(int dir) { }
        /// <summary>Spin editors show their Combo button as up/down arrows.</summary>
        protected override Control CreateButton(EditorButton b)
        {
            if (b.Kind != ButtonPredefines.Combo) return base.CreateButton(b);
            var p = new Control { Width = 17 };
            Rectangle Half(bool top) => top ? new Rectangle(0, 0, p.Width, p.Height / 2) : new Rectangle(0, p.Height / 2, p.Width, p.Height - p.Height / 2);
            p.Paint += (s, e) => { ControlPaint.DrawScrollButton(e.Graphics, Half(true), ScrollButton.Up, ButtonState.Normal); ControlPaint.DrawScrollButton(e.Graphics, Half(false), ScrollButton.Down, ButtonState.Normal); };
            p.MouseDown += (s, e) => { if (!ReadOnly) Spin(e.Y < p.Height / 2 ? 1 : -1); };
            p.Resize += (s, e) => p.Invalidate();
            return p;
        }
    }

    /// <summary>Numeric editor; EditValue is a decimal (0 by default).</summary>
    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit() { EditValue = 0m; }
        protected override RepositoryItem CreateProperties() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public decimal Value { get => ToDecimal(EditValue) ?? 0m; set => EditValue = value; }
        static decimal? ToDecimal(object v)
        {
            if (v == null) return null;
            if (v is string s) return decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) || decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : (decimal?)null;
            try { return Convert.ToDecimal(v, CultureInfo.CurrentCulture); } catch (Exception) { return null; }
        }
        protected override void OnUserText(string t)
        {
            if (string.IsNullOrWhiteSpace(t)) { SetEditValue(Properties.AllowNullInput ? null : (object)0m, true); return; }
            var d = ToDecimal(t);
            if (d.HasValue) SetEditValue(d.Value, true);
        }
        protected override void SetText(string t) { var d = ToDecimal(t); EditValue = d.HasValue ? d.Value : string.IsNullOrWhiteSpace(t) ? 0m : EditValue; ShowValue(); }
        protected internal override void CommitText()
        {
            var v = ToDecimal(EditValue);
            if (v.HasValue && Properties.Clamp(v.Value) != v.Value) EditValue = Properties.Clamp(v.Value); else ShowValue();
        }
        protected override void Spin(int dir) { EditValue = Properties.Clamp(Value + dir * Properties.Increment); SelectAll(); }
        protected override void UpdateDisplay() => Box.Text = EditValue is IFormattable f && !string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) && !ContainsFocus ? f.ToString(Properties.DisplayFormat.FormatString, null) : Convert.ToString(EditValue);
    }

    /// <summary>Date editor: text box parsed on commit, calendar in the popup; EditValue is a DateTime or null.</summary>
    public class DateEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        protected override void OnUserText(string t) { }
        DateTime? Parse(string t)
        {
            t = (t ?? "").Trim();
            var f = Properties.EditFormat.FormatString;
            if (!string.IsNullOrEmpty(f) && DateTime.TryParseExact(t, f, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d)) return d;
            if (DateTime.TryParseExact(t, Properties.DisplayPattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return DateTime.TryParse(t, out d) ? d : (DateTime?)null;
        }
        protected internal override void CommitText()
        {
            if (string.IsNullOrWhiteSpace(Box.Text)) SetEditValue(null, true);
            else { var d = Parse(Box.Text); if (d.HasValue) SetEditValue(d.Value, true); }
            ShowValue();
        }
        protected override void SetText(string t) { EditValue = string.IsNullOrWhiteSpace(t) ? null : Parse(t) ?? (object)t; }
        protected override Control CreatePopupContent()
        {
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d && d > cal.MinDate && d < cal.MaxDate) cal.SetDate(d);
            cal.DateSelected += (s, e) => { var old = EditValue is DateTime o ? o.TimeOfDay : TimeSpan.Zero; SetEditValue(e.Start.Date + old, true); ShowValue(); ClosePopup(); };
            return cal;
        }
    }

    /// <summary>Time editor; EditValue is a DateTime whose time part is edited.</summary>
    public class TimeEdit : BaseSpinEdit
    {
        public TimeEdit() { EditValue = DateTime.Today; }
        protected override RepositoryItem CreateProperties() => new RepositoryItemTimeEdit();
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
        public DateTime Time { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        protected override void OnUserText(string t) { }
        protected internal override void CommitText()
        {
            var t = Box.Text.Trim();
            var f = Properties.EditFormat.FormatString;
            if ((!string.IsNullOrEmpty(f) && DateTime.TryParseExact(t, f, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d)) || DateTime.TryParse(t, out d))
                SetEditValue((EditValue is DateTime o ? o.Date : DateTime.Today) + d.TimeOfDay, true);
            ShowValue();
        }
        protected override void SetText(string t) { if (DateTime.TryParse(t, out var d)) EditValue = d; }
        /// <summary>
        /// Always steps the value by one minute per spin, unlike DevExpress's TimeEdit, which spins
        /// the hour, minute or second part under the caret.
        /// </summary>
        protected override void Spin(int dir) => EditValue = Time.AddMinutes(dir);
        protected override void UpdateDisplay() => Box.Text = EditValue is DateTime d ? d.ToString(string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) ? "HH:mm:ss" : Properties.DisplayFormat.FormatString) : Convert.ToString(EditValue);
    }

    public class CheckEdit : BaseEdit
    {
        readonly CheckBox cb = new CheckBox();
        public CheckEdit()
        {
            Host(cb); Size = new Size(75, 20);
            cb.CheckStateChanged += (s, e) => { if (!Updating) SetEditValue(cb.CheckState == CheckState.Indeterminate ? Properties.ValueGrayed : cb.Checked ? Properties.ValueChecked : Properties.ValueUnchecked, true); };
            EditValue = false;
        }
        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public bool Checked { get => EditValue is bool b ? b : EditValue != null && DxData.Same(EditValue, Properties.ValueChecked); set => EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; }
        public CheckState CheckState { get => Checked ? CheckState.Checked : EditValue == null || Equals(EditValue, Properties.ValueGrayed) && Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked; set => Checked = value == CheckState.Checked; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        protected override void OnEditValueChanged() { CheckedChanged?.Invoke(this, EventArgs.Empty); CheckStateChanged?.Invoke(this, EventArgs.Empty); }
        public override string Text { get => Properties?.Caption ?? ""; set { if (Properties != null) Properties.Caption = value; } }
        protected override void UpdateDisplay() { cb.Checked = Checked; cb.Text = Properties.Caption; }
        protected override void OnPropertiesChanged() { cb.AutoCheck = !ReadOnly; base.OnPropertiesChanged(); }
    }

    public class PictureEdit : BaseEdit
    {
        readonly PictureBox pb = new PictureBox { SizeMode = PictureBoxSizeMode.Normal, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        public PictureEdit() { Host(pb); Size = new Size(100, 96); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        public Image Image { get => pb.Image; set => EditValue = value; }
        protected override void UpdateDisplay()
        {
            var v = EditValue;
            if (v is byte[] bytes && bytes.Length > 0) try { pb.Image = Image.FromStream(new MemoryStream(bytes)); } catch (ArgumentException) { pb.Image = null; }
            else pb.Image = v as Image;
        }
        protected override void OnPropertiesChanged()
        {
            var m = Properties.SizeMode;
            pb.SizeMode = m == PictureSizeMode.Zoom || m == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : m == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.StretchImage;
            base.OnPropertiesChanged();
        }
    }

    public class RadioGroup : BaseEdit
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { WrapContents = true };
        public RadioGroup() { Host(panel); Size = new Size(100, 96); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public event EventHandler SelectedIndexChanged;
        int index = -1;
        /// <summary>Kept apart from EditValue, since designer items often all carry a null value.</summary>
        public int SelectedIndex
        {
            get => index;
            set
            {
                var items = Properties.Items;
                if (value < 0 || value >= items.Count) value = -1;
                bool changed = value != index; index = value;
                if (!SetEditValue(value >= 0 ? items[value].Value : null, false) || !changed) return;
                ShowValue(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        protected override void OnEditValueChanged()
        {
            var items = Properties.Items;
            if (index >= 0 && index < items.Count && Equals(items[index].Value, EditValue)) return;
            index = items.Select(i => i.Value).ToList().IndexOf(EditValue);
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnPropertiesChanged()
        {
            panel.Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                var it = Properties.Items[i]; int n = i;
                var rb = new RadioButton { Text = it.Description, AutoSize = true, Enabled = it.Enabled && !ReadOnly };
                rb.CheckedChanged += (s, e) => { if (!Updating && rb.Checked) SelectedIndex = n; };
                panel.Controls.Add(rb);
            }
            base.OnPropertiesChanged();
        }
        protected override void UpdateDisplay() { for (int i = 0; i < panel.Controls.Count; i++) ((RadioButton)panel.Controls[i]).Checked = i == index; }
    }

    /// <summary>Lookup: EditValue is the key (ValueMember) of a bound row, the text shows its DisplayMember; the popup lists the rows.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemLookUpEditBase();
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        protected override void UpdateDisplay() => Box.Text = EditValue == null ? "" : Properties.GetDisplayText(EditValue);
        protected override void OnUserText(string t)
        {
            if (!ContainsFocus) return;
            var key = Properties.GetKeyValueByDisplayText(t);
            if (key != null && !DxData.Same(key, EditValue)) { SetEditValue(key, true); }
        }
        protected internal override void CommitText()
        {
            var t = Box.Text;
            if (t.Length == 0) SetEditValue(null, true);
            else { var key = Properties.GetKeyValueByDisplayText(t); if (key != null) SetEditValue(key, true); }
            ShowValue();
        }
        protected override void SetText(string t)
        {
            var key = string.IsNullOrEmpty(t) ? null : Properties.GetKeyValueByDisplayText(t);
            if (key != null || string.IsNullOrEmpty(t)) EditValue = key;
        }
        public int ItemIndex
        {
            get { var rows = Properties.Rows; for (int i = 0; i < rows.Count; i++) if (EditValue != null && DxData.Same(Properties.KeyOf(rows[i]), EditValue)) return i; return -1; }
            set { var rows = Properties.Rows; EditValue = value >= 0 && value < rows.Count ? Properties.KeyOf(rows[value]) : null; }
        }
        public object GetSelectedDataRow() => EditValue == null ? null : Properties.GetDataSourceRowByKeyValue(EditValue);
        public object GetColumnValue(string fieldName) => DxData.Field(GetSelectedDataRow(), fieldName);
        protected override void OnPropertiesChanged()
        {
            var src = new AutoCompleteStringCollection();
            try { src.AddRange(Properties.Rows.Cast<object>().Select(Properties.TextOf).Where(s => !string.IsNullOrEmpty(s)).ToArray()); } catch (Exception) { }
            Box.AutoCompleteCustomSource = src;
            Box.AutoCompleteSource = AutoCompleteSource.CustomSource;
            Box.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            base.OnPropertiesChanged();
        }
        protected virtual string[] PopupFields() => new[] { Properties.DisplayMember };
        protected virtual bool SearchBox => false;
        protected virtual string PopupCaption(string field) => field;
        protected override Control CreatePopupContent()
        {
            var fields = PopupFields();
            var grid = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, Dock = DockStyle.Fill, BackgroundColor = SystemColors.Window, BorderStyle = System.Windows.Forms.BorderStyle.None, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, ColumnHeadersVisible = fields.Length > 1 && Properties.ShowHeader };
            foreach (var f in fields) grid.Columns.Add(f, PopupCaption(f));
            var rows = Properties.Rows;
            void Fill(string filter)
            {
                grid.Rows.Clear();
                for (int i = 0; i < rows.Count; i++)
                {
                    var cells = fields.Select(f => (object)Convert.ToString(DxData.Field(rows[i], f))).ToArray();
                    if (!string.IsNullOrEmpty(filter) && !cells.Any(c => ((string)c).IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0)) continue;
                    grid.Rows[grid.Rows.Add(cells)].Tag = i;
                }
                SelectCurrent();
            }
            void SelectCurrent()
            {
                foreach (DataGridViewRow r in grid.Rows)
                    if (EditValue != null && DxData.Same(Properties.KeyOf(rows[(int)r.Tag]), EditValue)) { grid.CurrentCell = r.Cells[0]; r.Selected = true; return; }
            }
            Fill(null);
            grid.VisibleChanged += (s, e) => { if (grid.Visible) SelectCurrent(); };
            void Pick() { if (grid.CurrentRow?.Tag is int i) SetEditValue(Properties.KeyOf(rows[i]), true); ShowValue(); ClosePopup(); }
            grid.CellClick += (s, e) => { if (e.RowIndex >= 0) Pick(); };
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { Pick(); e.Handled = true; } else if (e.KeyCode == Keys.Escape) ClosePopup(); };
            var host = new Panel { Size = new Size(PopupWidth(Math.Max(Width, fields.Length * 120)), Math.Min(Math.Max(rows.Count, 1), 10) * 22 + (fields.Length > 1 ? 24 : 2) + (SearchBox ? 24 : 0)) };
            host.Controls.Add(grid);
            if (SearchBox)
            {
                var find = new TextBox { Dock = DockStyle.Top };
                find.TextChanged += (s, e) => Fill(find.Text);
                find.KeyDown += (s, e) => { if (e.KeyCode == Keys.Down) grid.Focus(); else if (e.KeyCode == Keys.Enter) Pick(); };
                host.Controls.Add(find);
            }
            return host;
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        protected override string[] PopupFields() { var c = Properties.Columns.Where(x => x.Visible).Select(x => x.FieldName).ToArray(); return c.Length > 0 ? c : base.PopupFields(); }
        protected override void OnUserText(string t) { base.OnUserText(t); if (ContainsFocus) Properties.RaiseAutoSuggest(this, t); }
        protected override string PopupCaption(string field) => Properties.Columns[field]?.Caption ?? field;
        public event LookUpEditAutoSuggestEventHandler AutoSuggest { add => Properties.AutoSuggest += value; remove => Properties.AutoSuggest -= value; }
    }

    public class GridLookUpEditBase : LookUpEditBase
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemGridLookUpEditBase();
        public new RepositoryItemGridLookUpEditBase Properties => (RepositoryItemGridLookUpEditBase)base.Properties;
        protected override string[] PopupFields()
        {
            var c = Properties.PopupView?.Columns.Where(x => x.Visible && !string.IsNullOrEmpty(x.FieldName)).OrderBy(x => x.VisibleIndex).Select(x => x.FieldName).ToArray();
            return c != null && c.Length > 0 ? c : base.PopupFields();
        }
        protected override string PopupCaption(string field) => Properties.PopupView?.Columns.ColumnByFieldName(field)?.Caption ?? field;
    }

    public class SearchLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemSearchLookUpEdit();
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
        protected override bool SearchBox => true;
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        protected override Control CreatePopupContent() => Properties.PopupControl;
    }

    /// <summary>Checked list in a popup; EditValue is the checked values joined by "SeparatorChar ".</summary>
    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        public CheckedComboBoxEdit() { Properties.Items.CheckChanged += ItemsChanged; Box.ReadOnly = true; }
        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        void ItemsChanged() { if (!Updating) SetEditValue(Properties.JoinChecked(false), true); }
        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); Box.ReadOnly = true; }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); if (!ReadOnly) ShowPopup(); }
        protected override void OnUserText(string t) { }
        public void SetEditValue(object value) => EditValue = value;
        public void CheckAll() { Updating = true; Properties.Items.ForEach(i => i.CheckState = CheckState.Checked); Updating = false; ItemsChanged(); }
        public void SetAllItemsCheckState(CheckState s) { Updating = true; Properties.Items.ForEach(i => i.CheckState = s); Updating = false; ItemsChanged(); }
        protected override void UpdateDisplay()
        {
            var sep = Properties.SeparatorChar;
            var keys = Convert.ToString(EditValue).Split(sep).Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            foreach (var i in Properties.Items) i.CheckState = keys.Any(k => DxData.Same(i.Value, k)) ? CheckState.Checked : CheckState.Unchecked;
            Box.Text = Properties.GetDisplayText(EditValue);
        }
        protected override Control CreatePopupContent()
        {
            var list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
            foreach (var i in Properties.Items) list.Items.Add(i, i.CheckState == CheckState.Checked);
            list.Size = new Size(PopupWidth(Width), Math.Max(1, Math.Min(list.Items.Count, 10)) * list.ItemHeight + 6);
            list.ItemCheck += (s, e) => { ((CheckedListBoxItem)list.Items[e.Index]).CheckState = e.NewValue; };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) ClosePopup(); };
            return list;
        }
    }

    public class BaseListBoxControl : BaseStyleControl
    {
        protected readonly ListBox List = new ListBox { IntegralHeight = false };
        public BaseListBoxControl() { Host(List); List.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e); }
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex { get => List.SelectedIndex; set => List.SelectedIndex = value; }
        public object SelectedItem { get => List.SelectedItem; set => List.SelectedItem = value; }
        public object DataSource { get => List.DataSource; set => List.DataSource = value; }
        public string DisplayMember { get => List.DisplayMember; set => List.DisplayMember = value; }
        public string ValueMember { get => List.ValueMember; set => List.ValueMember = value; }
        public object SelectedValue { get => List.SelectedValue; set => List.SelectedValue = value; }
        public int ItemCount => List.Items.Count;
    }

    public class ListBoxControl : BaseListBoxControl
    {
        public ListBoxControl() { Items.Changed = () => { List.BeginUpdate(); List.Items.Clear(); List.Items.AddRange(Items.ToArray()); List.EndUpdate(); }; }
        public ListBoxItemCollection Items { get; } = new ListBoxItemCollection();
    }

    /// <summary>Search box that filters its Client (a grid control) on each change.</summary>
    public class SearchControl : TextEdit
    {
        public Control Client { get; set; }
        public new RepositoryItemTextEdit Properties => base.Properties;
        protected override void OnEditValueChanged() => (Client as XtraGrid.GridControl)?.ApplyFindFilter(Text);
    }
}
