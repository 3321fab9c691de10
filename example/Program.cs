// The start: does the host program's part in opening the two dialogs, and no more.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Torvoza.Kingshop.ThirdPlatformManagementSetting;

namespace ThirdPlatformManagementSetting.Example
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Stands for sign-in.
            Torvoza.Common.GlobalObject.UserID = Environment.UserName;
            if (args.Length == 2 && args[0] == "authorize")
            {
                // The using block disposes the form once the dialog closes, whatever the result.
                using (var form = new frmAuthorize(args[1]))
                {
                    // The dialog is shown only when RefreshHtml returns true, and the session key
                    // is printed only on OK; any other outcome prints nothing and still exits with
                    // 0.
                    if (form.RefreshHtml() && form.ShowDialog() == DialogResult.OK)
                    {
                        Console.WriteLine(form.currentPlatformInfo.SessionKey);
                    }
                }
                return 0;
            }
            DataRow selected = null;
            if (args.Length == 2 && args[0] == "edit")
            {
                var records = Torvoza.Fgs.Agent.Generic.GetTableData("ThirdPlatformManagement", "*", "").Tables[0];
                // Loads every ThirdPlatformManagement row and takes the first whose AutoID, read
                // as a string, equals the argument exactly; if none matches, the program exits
                // with 1.
                selected = records.AsEnumerable().FirstOrDefault(r => Torvoza.Core.ConvertService.ConvertToString(r["AutoID"]) == args[1]);
                if (selected == null)
                {
                    Console.Error.WriteLine("No record with AutoID " + args[1]);
                    return 1;
                }
            }
            else if (args.Length != 0)
            {
                Console.Error.WriteLine("Usage: [edit AUTOID | authorize PLATFORMCODE]");
                return 2;
            }
            // With no arguments, selected stays null and the dialog opens with no row.
            using (var form = new frmDetailSetting { _drRowSelected = selected })
            {
                form.ShowDialog();
                // The dialog replaces _drRowSelected with the row it saved.
                if (form._drRowSelected != selected)
                {
                    // Nothing is printed when the dialog left the same row reference in place.
                    Console.WriteLine(form._drRowSelected["AutoID"]);
                }
            }
            return 0;
        }
    }
}
