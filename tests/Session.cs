using System;
using System.Collections.Generic;
using System.Data;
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

        public static DataRow AddCustom(frmDetailSetting form, string name, string data)
        {
            var table = form._DsMain.Tables["ThirdPlatformCustomisationOptions"];
            var row = table.NewRow();
            row["Name"] = name;
            row["Data"] = data;
            table.Rows.Add(row);
            return row;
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
