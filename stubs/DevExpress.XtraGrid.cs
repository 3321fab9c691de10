// Stand-in for the DevExpress WinForms grid (DevExpress.XtraGrid), which no registry serves: the
// members that frmDetailSetting calls, built on System.Windows.Forms.DataGridView. Members that
// only the Designer sets hold their value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>A grid bound to a DataTable through its MainView.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        private object dataSource;
        private BaseView mainView;
        internal readonly DataGridView Grid = new BoundGrid { Dock = DockStyle.Fill, AutoGenerateColumns = false, BackgroundColor = SystemColors.Window };

        public GridControl() { Controls.Add(Grid); }

        public event EventHandler DataSourceChanged;
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public BaseView MainView { get => mainView; set { mainView = value; ((GridView)value).GridControl = this; } }

        /// <summary>The view builds its columns before DataSourceChanged fires.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                (mainView as GridView)?.Bind(value as DataTable);
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Mono's grid starts its new row (marked *) with AddNew on the bound list as soon as the
        /// row is entered, and ends it with the first cell's edit, which loses what is typed. The
        /// view adds the table's row itself, when an edit begins in the new row.
        /// </summary>
        private class BoundGrid : DataGridView
        {
            protected override void OnUserAddedRow(DataGridViewRowEventArgs e) { }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private readonly DataGridViewColumn column;

        internal GridColumn(DataGridViewColumn column)
        {
            this.column = column;
            OptionsColumn = new OptionsColumn(column);
        }

        public string FieldName => column.DataPropertyName;
        public string Caption { get => column.HeaderText; set => column.HeaderText = value; }
        public bool Visible { get => column.Visible; set => column.Visible = value; }
        public int Width { get => column.Width; set => column.Width = value; }
        public OptionsColumn OptionsColumn { get; }
    }

    public class OptionsColumn
    {
        private readonly DataGridViewColumn column;

        internal OptionsColumn(DataGridViewColumn column) { this.column = column; }
        public bool AllowEdit { get => !column.ReadOnly; set => column.ReadOnly = !value; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways }

    public enum ShowFilterPanelMode { Default, Never }

    public class FocusedRowChangedEventArgs : EventArgs { }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Held so that the namespace, imported by frmDetailSetting, exists.</summary>
    public class GridHitInfo { }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(GridColumn column, int rowHandle)
        {
            Column = column;
            RowHandle = rowHandle;
        }

        public GridColumn Column { get; }
        public int RowHandle { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }

    public class GridOptionsCustomization { public bool AllowFilter { get; set; } }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowFooter { get; set; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName] => Find(c => c.FieldName == fieldName);
    }

    /// <summary>
    /// A row handle is the row's position in the bound table's DefaultView. A cell whose
    /// CustomRowCellEdit handler sets a RepositoryItem is shown and edited by that item; the
    /// others are plain text cells.
    /// </summary>
    public class GridView : BaseView
    {
        private GridControl gridControl;
        private DataTable table;
        private int focusedRowHandle = -1;
        private bool binding;
        private Control editor;
        private Action commit;

        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                Attach(value.Grid);
            }
        }

        public DataRow GetFocusedDataRow() => GetDataRow(focusedRowHandle);

        public object GetRowCellValue(int rowHandle, string fieldName) => GetDataRow(rowHandle)?[fieldName];

        /// <summary>Commits the cell being edited into its DataRow, a new row included.</summary>
        public void PostEditor()
        {
            CloseEditor();
            gridControl.Grid.EndEdit();
            if (table != null) gridControl.Grid.BindingContext[table].EndCurrentEdit();
        }

        public void Focus() => gridControl.Grid.Focus();

        internal void BestFitColumns() => gridControl.Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

        internal virtual void Configure(DataGridView grid)
        {
            grid.ReadOnly = !OptionsBehavior.Editable;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
        }

        internal virtual void OnGridKeyDown(KeyEventArgs e) { }

        internal void Bind(DataTable source)
        {
            var grid = gridControl.Grid;
            CloseEditor();
            binding = true;
            grid.DataSource = null;
            grid.Columns.Clear();
            Columns.Clear();
            Configure(grid);
            table = source;
            if (source != null)
            {
                foreach (DataColumn column in source.Columns)
                {
                    var gridColumn = new DataGridViewTextBoxColumn { Name = column.ColumnName, DataPropertyName = column.ColumnName, HeaderText = column.ColumnName, SortMode = DataGridViewColumnSortMode.NotSortable };
                    grid.Columns.Add(gridColumn);
                    Columns.Add(new GridColumn(gridColumn));
                }
                grid.DataSource = source;
            }
            binding = false;
            focusedRowHandle = -1;
            SetFocusedRow(source != null && source.DefaultView.Count > 0 ? 0 : -1);
        }

        private DataRow GetDataRow(int rowHandle) => table != null && rowHandle >= 0 && rowHandle < table.DefaultView.Count ? table.DefaultView[rowHandle].Row : null;

        private void SetFocusedRow(int rowHandle)
        {
            if (rowHandle == focusedRowHandle) return;
            focusedRowHandle = rowHandle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
        }

        private RepositoryItem ItemFor(int column, int rowHandle)
        {
            if (column < 0 || rowHandle < 0) return null;
            var args = new CustomRowCellEditEventArgs(Columns[column], rowHandle);
            CustomRowCellEdit?.Invoke(this, args);
            return args.RepositoryItem;
        }

        private void Attach(DataGridView grid)
        {
            // A click opens a cell's editor item; plain text cells begin editing on a keystroke.
            grid.CellClick += (s, e) =>
            {
                if (ItemFor(e.ColumnIndex, e.RowIndex) != null) grid.BeginEdit(false);
            };
            grid.CurrentCellChanged += (s, e) =>
            {
                if (!binding && grid.CurrentCell != null) SetFocusedRow(grid.CurrentCell.RowIndex);
            };
            grid.KeyDown += (s, e) => OnGridKeyDown(e);
            // Mono focuses a clicked grid only while its form holds the focus, which it no longer
            // does once a message box, or a cell's editing control that had the focus, has closed.
            grid.MouseDown += (s, e) => grid.Focus();
            // An open editor stays where it was drawn, so on a scroll it is closed, its value kept,
            // and the grid takes back its focus.
            grid.Scroll += (s, e) =>
            {
                if (editor == null) return;
                CloseEditor();
                grid.Focus();
            };
            grid.CellBeginEdit += (s, e) =>
            {
                if (e.RowIndex == grid.NewRowIndex)
                {
                    // The new row's edit moves to a row added to the table, in its place.
                    e.Cancel = true;
                    table.Rows.Add(table.NewRow());
                    grid.CurrentCell = grid[e.ColumnIndex, e.RowIndex];
                    grid.BeginEdit(true);
                    return;
                }
                var item = ItemFor(e.ColumnIndex, e.RowIndex);
                if (item == null) return;
                e.Cancel = true;
                ShowEditor(item, e.ColumnIndex, e.RowIndex);
            };
            grid.CellFormatting += (s, e) =>
            {
                var item = ItemFor(e.ColumnIndex, e.RowIndex);
                if (item == null) return;
                e.Value = item.Format(e.Value);
                e.FormattingApplied = true;
            };
            grid.CellPainting += (s, e) =>
            {
                if (!(ItemFor(e.ColumnIndex, e.RowIndex) is RepositoryItemCheckEdit)) return;
                e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0);
                var size = Math.Min(13, e.CellBounds.Height - 2);
                var state = RepositoryItemCheckEdit.IsChecked(e.Value) ? ButtonState.Checked : ButtonState.Normal;
                ControlPaint.DrawCheckBox(e.Graphics, e.CellBounds.X + (e.CellBounds.Width - size) / 2, e.CellBounds.Y + (e.CellBounds.Height - size) / 2, size, size, state);
                e.Handled = true;
            };
        }

        private void ShowEditor(RepositoryItem item, int column, int rowHandle)
        {
            var grid = gridControl.Grid;
            var row = GetDataRow(rowHandle);
            if (row == null) return;
            CloseEditor();
            var field = Columns[column].FieldName;
            var box = item.CreateEditor(row[field]);
            var bounds = grid.GetCellDisplayRectangle(column, rowHandle, false);
            box.SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height * item.EditorRows);
            var initial = item.ReadValue(box);
            editor = box;
            commit = () =>
            {
                var value = item.ReadValue(box);
                if (value != null && !Equals(value, initial)) row[field] = value;
            };
            box.Leave += (s, e) => grid.BeginInvoke((Action)(() => { if (editor == box) CloseEditor(); }));
            grid.Controls.Add(box);
            box.Focus();
        }

        private void CloseEditor()
        {
            if (editor == null) return;
            var box = editor;
            editor = null;
            commit();
            box.Parent?.Controls.Remove(box);
            box.Dispose();
        }
    }
}
