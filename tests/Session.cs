using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Torvoza.Kingshop.ThirdPlatformManagementSetting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ThirdPlatformManagementSetting.Tests
{
    /// <summary>
    /// A test's own copy of the data file, its message boxes answered and recorded, and the
    /// dialogs opened as the start program opens them.
    /// </summary>
    public sealed class Session : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;

        public Session()
        {
            Directory.CreateDirectory(folder);
            Torvoza.Fgs.Agent.DataStore.FileName = Path.Combine(folder, "ThirdPlatformData.xml");
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Session).Assembly.Location), "ThirdPlatformData.xml"), Torvoza.Fgs.Agent.DataStore.FileName);
            Torvoza.Common.GlobalObject.UserID = "tester";
            XtraMessageBox.Answer = (text, caption, buttons) =>
            {
                Messages.Add(text);
                return buttons == MessageBoxButtons.OK ? DialogResult.OK : Answer;
            };
        }

        public string Folder => folder;

        public DataSet Store()
        {
            var store = new DataSet();
            store.ReadXml(Torvoza.Fgs.Agent.DataStore.FileName, XmlReadMode.ReadSchema);
            return store;
        }

        public DataRow Record(string autoId) => Torvoza.Fgs.Agent.Generic.GetTableData("ThirdPlatformManagement", "*", "").Tables[0].AsEnumerable().Single(r => (string)r["AutoID"] == autoId);

        /// <summary>Runs the action with its message box shown as a window, which is answered Yes.</summary>
        public static void AnswerInWindow(Action action)
        {
            var answer = XtraMessageBox.Answer;
            XtraMessageBox.Answer = null;
            using (var timer = new Timer { Interval = 100, Enabled = true })
            {
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().Last();
                    if (!(box is frmDetailSetting)) box.DialogResult = DialogResult.Yes;
                };
                action();
            }
            XtraMessageBox.Answer = answer;
        }

        public frmDetailSetting Open(DataRow selected = null)
        {
            var form = new frmDetailSetting { _drRowSelected = selected };
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Opens a new record, fills it, saves it and gives its AutoID.</summary>
        public string SaveNew(string platform, string sessionKey, string shopId)
        {
            var form = Open();
            Fill(form, platform, "desc", "key", "secret", sessionKey, shopId);
            Click(form, "保存");
            return (string)form._drRowSelected["AutoID"];
        }

        public static void Fill(frmDetailSetting form, string platform, string desc, string appKey, string appSecret, string sessionKey, string shopId)
        {
            Get<LookUpEdit>(form, "luePlatform").EditValue = platform;
            Get<TextEdit>(form, "txtPlatformDesc").Text = desc;
            if (appKey != null) Get<TextEdit>(form, "txtAppKey").Text = appKey;
            if (appSecret != null) Get<TextEdit>(form, "txtAppSecret").Text = appSecret;
            if (sessionKey != null) Get<TextEdit>(form, "txtSessionKey").Text = sessionKey;
            Get<TextEdit>(form, "txtShopID").Text = shopId;
        }

        /// <summary>
        /// Clicks the 选项 cell of a row of the custom options grid (the new row marked * unless
        /// given) and types the values into it, Tab between them and Enter at the end. A null
        /// value is skipped over.
        /// </summary>
        public static void TypeCustom(frmDetailSetting form, int? row, params string[] values)
        {
            var grid = Grid(form, "dgCustomisationOptions");
            ClickCell(grid, "Name", row ?? grid.NewRowIndex);
            for (var i = 0; i < values.Length; i++)
            {
                if (i > 0) Press(form, Keys.Tab);
                if (values[i] != null) Type(form, values[i]);
            }
            Press(form, Keys.Enter);
        }

        public static DataGridView Grid(frmDetailSetting form, string field) => Get<Control>(form, field).Controls.OfType<DataGridView>().Single();

        public static void ClickCell(DataGridView grid, string column, int row) => Click(grid, grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false));

        /// <summary>A click goes to the control under the mouse, as the window system sends it.</summary>
        public static void Click(Control control, Rectangle area)
        {
            var at = (area.Y + area.Height / 2) << 16 | (area.X + area.Width / 2);
            Send(control, 0x201, 1, at);
            Send(control, 0x202, 0, at);
        }

        // Keys, typed text and the mouse wheel go, as Mono sends them, to the control that holds
        // the focus, and nowhere while no control does.
        public static void Press(Form form, Keys key) => SendToFocus(form, 0x100, (int)key);

        public static void Type(Form form, string text)
        {
            foreach (var c in text)
            {
                SendToFocus(form, 0x100, char.ToUpperInvariant(c));
                SendToFocus(form, 0x102, c);
            }
        }

        public static void Wheel(Form form, int delta) => SendToFocus(form, 0x20A, delta << 16);

        private static void SendToFocus(Control control, int message, int wParam)
        {
            var focused = Focused(control);
            if (focused != null) Send(focused, message, wParam, 0);
        }

        private static Control Focused(Control control) => control.Focused ? control : control.Controls.Cast<Control>().Select(Focused).FirstOrDefault(c => c != null);

        /// <summary>As the message loop does: a key is first offered to the control's dialog keys.</summary>
        private static void Send(Control control, int message, int wParam, int lParam)
        {
            var m = Message.Create(control.Handle, message, (IntPtr)wParam, (IntPtr)lParam);
            if (message != 0x100 || !control.PreProcessMessage(ref m)) typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { m });
            Application.DoEvents();
        }

        public static T Get<T>(object form, string field) => (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        public static DataRow Option(frmDetailSetting form, string name) => form._DsMain.Tables["ThirdPlatformOptions"].AsEnumerable().Single(r => (string)r["Name"] == name);

        public static void Click(Form form, string caption) => form.Controls.OfType<BarDockControl>().SelectMany(d => d.Controls.OfType<ToolStrip>())
            .SelectMany(s => s.Items.OfType<ToolStripButton>()).First(b => b.Text.StartsWith(caption)).PerformClick();

        public void Dispose()
        {
            XtraMessageBox.Answer = null;
            Directory.Delete(folder, true);
        }
    }
}
