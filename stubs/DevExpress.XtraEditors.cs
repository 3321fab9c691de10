// Stand-in for DevExpress WinForms editors (DevExpress.XtraEditors, DevExpress.Utils), which no
// registry serves: the members that frmDetailSetting calls, built on System.Windows.Forms controls.
// Members that only the Designer sets hold their value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum FormatType { None, Custom }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo }

    public enum TextEditStyles { Standard, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// The kind is ignored, and RepositoryItemButtonEdit draws one "..." button whatever
        /// Buttons holds, where DevExpress draws a button for each entry, of the kind given.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }

    /// <summary>
    /// Empty here, unlike DevExpress, whose arguments name the pressed button in Button.
    /// </summary>
    public class ButtonPressedEventArgs : EventArgs { }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The editor settings of a cell. The grid shows a cell's value with Format and edits it in
    /// the control that CreateEditor makes; ReadValue takes the edited value back, or null when
    /// the text does not parse and the old value stays.
    /// </summary>
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        public bool AutoHeight { get; set; }
        public string Name { get; set; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public void BeginInit() { }
        public void EndInit() { }

        internal virtual int EditorRows => 1;
        internal virtual string Format(object value) => Convert.ToString(value);
        internal virtual Control CreateEditor(object value) => new TextBox { Text = Format(value) };
        internal virtual object ReadValue(Control editor) => Parse(editor.Text.Trim());
        internal virtual object Parse(string text) => text;
    }

    public class RepositoryItemTextEdit : RepositoryItem { }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public List<object> Items { get; } = new List<object>();
        public TextEditStyles TextEditStyle { get; set; }

        internal override Control CreateEditor(object value)
        {
            var text = Format(value);
            var pickOnly = TextEditStyle == TextEditStyles.HideTextEditor;
            var box = new ComboBox { DropDownStyle = pickOnly ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown, ItemHeight = 18 };
            box.Items.AddRange(Items.Select(Convert.ToString).ToArray());
            // A value that is not among the items still shows as it is.
            if (text != "" && !box.Items.Contains(text)) box.Items.Insert(0, text);
            box.SelectedIndex = box.Items.IndexOf(text);
            if (!pickOnly) box.Text = text;
            return box;
        }

        internal override object ReadValue(Control editor) => editor.Text;
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal static bool IsChecked(object value) => value is bool b ? b : Convert.ToString(value) == "1" || string.Equals(Convert.ToString(value), "True", StringComparison.OrdinalIgnoreCase);

        internal override Control CreateEditor(object value) => new CheckBox { Checked = IsChecked(value), CheckAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.Window };
        internal override object ReadValue(Control editor) => ((CheckBox)editor).Checked;
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public event ButtonPressedEventHandler ButtonClick;

        internal override Control CreateEditor(object value)
        {
            var panel = new Panel();
            panel.Controls.Add(new TextBox { Text = Format(value), Dock = DockStyle.Fill });
            var button = new Button { Text = "...", Dock = DockStyle.Right, Width = 24 };
            button.Click += (s, e) =>
            {
                ButtonClick?.Invoke(this, new ButtonPressedEventArgs());
                // Back to the grid, which opens the editor again on the value the handler set.
                panel.Parent?.Focus();
            };
            panel.Controls.Add(button);
            return panel;
        }

        internal override object ReadValue(Control editor) => editor.Controls[0].Text;
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItem
    {
        public List<object> Items { get; } = new List<object>();

        internal override int EditorRows => Math.Max(1, Items.Count);

        internal override Control CreateEditor(object value)
        {
            var ticked = Format(value).Split(',').Select(x => x.Trim()).ToList();
            var list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false };
            foreach (var item in Items) list.Items.Add(item, ticked.Contains(Convert.ToString(item)));
            return list;
        }

        internal override object ReadValue(Control editor) => string.Join(", ", ((CheckedListBox)editor).CheckedItems.Cast<object>());
    }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        internal override string Format(object value) => value is DateTime d ? d.ToString("yyyy-MM-dd") : base.Format(value);
        internal override object Parse(string text) => text == "" ? text : DateTime.TryParse(text, out var d) ? (object)d.Date : null;
    }

    public class RepositoryItemTimeEdit : RepositoryItem
    {
        public DevExpress.Utils.FormatInfo EditFormat { get; } = new DevExpress.Utils.FormatInfo();
        /// <summary>
        /// EditMask is held but not applied, so any text can be typed, unlike DevExpress, which
        /// holds input to the mask.
        /// </summary>
        public MaskProperties Mask { get; } = new MaskProperties();

        internal override string Format(object value) => value is DateTime ? string.Format(EditFormat.FormatString, value) : base.Format(value);
        internal override object Parse(string text) => text == "" ? text : DateTime.TryParse(text, out var d) ? (object)d : null;
    }

    public class MaskProperties
    {
        public string EditMask { get; set; }
    }

    /// <summary>
    /// Edited in a plain TextBox here, without the spin buttons that DevExpress shows.
    /// </summary>
    public class RepositoryItemSpinEdit : RepositoryItem
    {
        internal override object Parse(string text) => text == "" ? text : decimal.TryParse(text, out var n) ? (object)n : null;
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        private object dataSource;
        private string displayMember;
        internal Action Changed = delegate { };

        /// <summary>
        /// NullText is not shown: with no row chosen, the box here is blank, where DevExpress shows
        /// NullText.
        /// </summary>
        public string NullText { get; set; }
        /// <summary>
        /// ShowHeader and PopupFormMinSize are held but not applied: the drop-down here is a
        /// ComboBox with one line of text per row, where DevExpress shows the columns in a popup
        /// grid.
        /// </summary>
        public bool ShowHeader { get; set; }
        public Size PopupFormMinSize { get; set; }
        public string ValueMember { get; set; }
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
        public object DataSource { get => dataSource; set { dataSource = value; Columns.Clear(); Changed(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; Changed(); } }

        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (DataColumn column in Table.Columns) Columns.Add(new LookUpColumnInfo(column.ColumnName, Changed));
            Changed();
        }

        internal DataTable Table => DataSource as DataTable;
        internal List<DataRow> Rows => Table?.Rows.Cast<DataRow>().ToList() ?? new List<DataRow>();

        // The list shows the visible columns, or the DisplayMember before PopulateColumns.
        internal string TextOf(DataRow row) => Columns.Count == 0
            ? (DisplayMember == null ? "" : Convert.ToString(row[DisplayMember]))
            : string.Join("  ", Columns.Where(c => c.Visible).Select(c => Convert.ToString(row[c.FieldName])));
    }

    public class LookUpColumnInfo
    {
        private readonly Action changed;
        private bool visible = true;

        internal LookUpColumnInfo(string fieldName, Action changed) { FieldName = fieldName; this.changed = changed; }
        public string FieldName { get; }
        public bool Visible { get => visible; set { visible = value; changed(); } }
    }
}

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        /// <summary>
        /// Nothing set in Properties reaches the TextBox here, unlike DevExpress, whose editor
        /// applies its Properties.
        /// </summary>
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A drop-down of the rows of Properties.DataSource. EditValue is the chosen row's
    /// ValueMember; ReadOnly keeps the value from being changed while Enabled stays as set.
    /// </summary>
    public class LookUpEdit : Control
    {
        // Under Mono, a list line taller than the item height (Chinese text) is not drawn.
        private readonly ComboBox box = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, ItemHeight = 18 };
        private bool readOnly;

        public LookUpEdit()
        {
            Properties = new RepositoryItemLookUpEdit();
            Properties.Changed = Fill;
            Controls.Add(box);
            box.SelectedIndexChanged += (s, e) => EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler EditValueChanged;
        public RepositoryItemLookUpEdit Properties { get; }
        public object MenuManager { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; box.Enabled = !value; } }
        public int ItemIndex { get => box.SelectedIndex; set => box.SelectedIndex = value; }

        public object EditValue
        {
            get => ItemIndex < 0 ? null : Properties.Rows[ItemIndex][Properties.ValueMember];
            // A value that matches no row sets ItemIndex to -1, which clears the choice, so
            // EditValue then reads null; DevExpress keeps the value it was given.
            set => ItemIndex = Properties.Rows.FindIndex(r => Convert.ToString(r[Properties.ValueMember]) == Convert.ToString(value));
        }

        private void Fill()
        {
            box.Items.Clear();
            foreach (var row in Properties.Rows) box.Items.Add(Properties.TextOf(row));
        }
    }

    /// <summary>
    /// Every message box of stubs/ goes through Show, the one point that a test can answer and
    /// read without a window.
    /// </summary>
    public static class XtraMessageBox
    {
        /// <summary>Set by tests only: given text, caption and buttons, it answers in place of the window.</summary>
        public static Func<string, string, MessageBoxButtons, DialogResult> Answer { get; set; }

        public static DialogResult Show(string text) => Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            => Answer != null ? Answer(text, caption, buttons) : MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }
}
