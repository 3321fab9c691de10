// Replacement for the maker's client framework (Torvoza.Controls, Torvoza.Core, Torvoza.Eip,
// Torvoza.Common), which cannot be had: the members that the two dialogs call.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Torvoza.Controls
{
    public class Form : System.Windows.Forms.Form { }

    public class DevGridControl : DevExpress.XtraGrid.GridControl { }

    /// <summary>
    /// A GridView whose AllowAddRow gives a blank row at the bottom for a new row, and whose
    /// AllowDeleteRow lets the Delete key remove the focused row, asked first when
    /// ShowDeleteMessage is set.
    /// </summary>
    public class DevGridView : GridView
    {
        public bool AllowAddRow { get; set; }
        public bool AllowDeleteRow { get; set; }
        public bool ShowDeleteMessage { get; set; }

        internal override void Configure(DataGridView grid)
        {
            base.Configure(grid);
            grid.AllowUserToAddRows = AllowAddRow;
        }

        internal override void OnGridKeyDown(KeyEventArgs e)
        {
            var row = GetFocusedDataRow();
            if (e.KeyCode != Keys.Delete || !AllowDeleteRow || row == null) return;
            if (ShowDeleteMessage && XtraMessageBox.Show("确认删除？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            GridControl.Grid.CancelEdit();
            row.Delete();
        }
    }
}

namespace Torvoza.Core
{
    public static class ConvertService
    {
        public static string ConvertToString(object value) => value == null || value == DBNull.Value ? "" : value.ToString();

        public static int ConvertToInt(object value) => int.TryParse(ConvertToString(value).Trim(), out var result) ? result : 0;

        public static bool ConvertToBool(object value)
        {
            var text = ConvertToString(value).Trim();
            return text == "1" || text.Equals("True", StringComparison.OrdinalIgnoreCase);
        }

        public static DateTime ConvertToDateTime(object value) => DateTime.TryParse(ConvertToString(value), out var result) ? result : DateTime.MinValue;
    }
}

namespace Torvoza.Eip
{
    public static class BusinessCommon
    {
        public static void ShowMessage(string message, string caption) => XtraMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
    }
}

namespace Torvoza.Common
{
    public static class GlobalObject
    {
        /// <summary>The signed-in user's id, set by the host program.</summary>
        public static string UserID { get; set; }
    }

    public static class GenericCommon
    {
        /// <summary>Sizes each column of the view to its content.</summary>
        public static void GridViewBestFitColumns(GridView view) => view.BestFitColumns();
    }
}
