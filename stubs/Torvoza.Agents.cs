// Replacement for the maker's application server and its agents (Torvoza.Kingshop.Agent,
// Torvoza.Fgs.Agent), which cannot be had: the calls that the two dialogs make. The server's
// tables are kept in one local XML data file, a DataSet written with its schema.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Torvoza.Core;

namespace Torvoza.Fgs.Agent
{
    /// <summary>The data file that stands in for the server's database.</summary>
    public static class DataStore
    {
        /// <summary>The copy beside the program, unless a test points it at its own.</summary>
        public static string FileName { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ThirdPlatformData.xml");

        internal static DataSet Load()
        {
            var store = new DataSet();
            store.ReadXml(FileName, XmlReadMode.ReadSchema);
            return store;
        }

        internal static void Write(DataSet store) => store.WriteXml(FileName, XmlWriteMode.WriteSchema);

        /// <summary>The listed columns ("*" for all) of the rows that match, in stored order.</summary>
        internal static DataSet Select(string table, string columns, Func<DataTable, IEnumerable<DataRow>> match)
        {
            var source = Load().Tables[table];
            var result = source.Clone();
            foreach (var row in match(source)) result.ImportRow(row);
            if (columns != "*") result = new DataView(result).ToTable(table, false, columns.Split(',').Select(c => c.Trim()).ToArray());
            var dataSet = new DataSet();
            dataSet.Tables.Add(result);
            return dataSet;
        }
    }

    public static class Generic
    {
        /// <summary>The filter is a condition that begins with " AND ", evaluated by DataTable.Select.</summary>
        public static DataSet GetTableData(string table, string columns, string filter)
        {
            var condition = filter.Trim();
            if (condition.StartsWith("AND ", StringComparison.OrdinalIgnoreCase)) condition = condition.Substring(4);
            return DataStore.Select(table, columns, t => t.Select(condition));
        }
    }

    public static class ThirdPlatformManagementSetting
    {
        /// <summary>
        /// Stores the record of Tables[0], its option values (Tables[1]) and its custom options
        /// (Tables[2]), each replacing what was stored under its AutoID.
        /// </summary>
        public static void Save(DataSet dataSet, string userId)
        {
            var store = DataStore.Load();
            var autoId = ConvertService.ConvertToString(dataSet.Tables[0].Rows[0]["AutoID"]);
            Replace(store.Tables["ThirdPlatformManagement"], "AutoID", autoId, dataSet.Tables[0]);
            Replace(store.Tables["ThirdPlatformOptionValues"], "ThirdPlatformManagementAutoID", autoId, dataSet.Tables[1]);
            Replace(store.Tables["ThirdPlatformCustomisationOptions"], "AutoID", autoId, dataSet.Tables[2]);
            DataStore.Write(store);
        }

        private static void Replace(DataTable table, string key, string autoId, DataTable rows)
        {
            foreach (var old in table.AsEnumerable().Where(r => ConvertService.ConvertToString(r[key]) == autoId).ToList()) table.Rows.Remove(old);
            foreach (DataRow row in rows.Rows)
            {
                var stored = table.NewRow();
                foreach (DataColumn column in table.Columns) stored[column] = row[column.ColumnName];
                table.Rows.Add(stored);
            }
        }
    }
}

namespace Torvoza.Kingshop.Agent
{
    public static class KS2_Commons
    {
        /// <summary>The listed columns of the rows of table whose column equals value.</summary>
        public static Task<DataSet> GetCustomTableColumns(string table, string column, string value, string columns)
            => Task.FromResult(Fgs.Agent.DataStore.Select(table, columns, t => t.AsEnumerable().Where(r => ConvertService.ConvertToString(r[column]) == value)));
    }

    public static class KS2_OptionsProcess
    {
        /// <summary>
        /// The option definitions with the values saved for autoId (else their defaults), the
        /// combo lists, and the custom options saved for autoId by DisplayIndex.
        /// </summary>
        public static DataSet SelectThirdPlatformOptions(string autoId)
        {
            var store = Fgs.Agent.DataStore.Load();
            // Description stands before Data, which the dialog moves it behind.
            var options = new DataTable("ThirdPlatformOptions");
            options.Columns.Add("ThirdPlatformManagementAutoID");
            options.Columns.Add("Name");
            options.Columns.Add("Caption");
            options.Columns.Add("Description");
            options.Columns.Add("Data", typeof(object));
            options.Columns.Add("ControlType");
            var values = store.Tables["ThirdPlatformOptionValues"].AsEnumerable().Where(v => ConvertService.ConvertToString(v["ThirdPlatformManagementAutoID"]) == autoId).ToList();
            foreach (DataRow definition in store.Tables["ThirdPlatformOptions"].Rows)
            {
                var saved = values.FirstOrDefault(v => ConvertService.ConvertToString(v["Name"]) == ConvertService.ConvertToString(definition["Name"]));
                options.Rows.Add(autoId, definition["Name"], definition["Caption"], definition["Description"], saved == null ? definition["Data"] : saved["Data"], definition["ControlType"]);
            }
            var custom = store.Tables["ThirdPlatformCustomisationOptions"].Clone();
            foreach (var row in store.Tables["ThirdPlatformCustomisationOptions"].AsEnumerable().Where(r => ConvertService.ConvertToString(r["AutoID"]) == autoId).OrderBy(r => ConvertService.ConvertToInt(r["DisplayIndex"]))) custom.ImportRow(row);
            var dataSet = new DataSet();
            dataSet.Tables.Add(options);
            dataSet.Tables.Add(store.Tables["OptionsComboList"].Copy());
            dataSet.Tables.Add(custom);
            return dataSet;
        }
    }
}
