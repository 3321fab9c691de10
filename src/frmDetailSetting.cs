/*
 * Edits one third-party platform record: header fields for platform, description, type, keys and
 * shop id, plus two grids of options fetched for that record. Load fills both lookups with a blank
 * first row, loads the record and its options through initControlData, and only then wires the
 * lookup handlers and runs the platform handler once, so the enable, read-only and key-field rules
 * match the loaded values. Option Data values are turned into display form when loaded
 * (SetBillOptionData) and back into stored form when saved (SetSaveOptionData). The form title
 * also acts as the mode flag: "新增" means a new record with a fresh GUID, and any other title
 * reuses the selected row's AutoID. Saving commits pending grid edits, runs the header, option and
 * uniqueness checks, then sends one DataSet of three tables to the save agent and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Torvoza.Kingshop.ThirdPlatformManagementSetting
{
    public partial class frmDetailSetting : Torvoza.Controls.Form
    {
        public frmDetailSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Expected to be assigned before Load runs: null opens the form for a new record,
        /// otherwise the row must carry the AutoID, PlatformName, PlatformDesc, PlatformType,
        /// AppKey, AppSecret, SessionKey and ShopID columns, which this form reads. After a
        /// successful save it is replaced by the row that was sent.
        /// </summary>
        public System.Data.DataRow _drRowSelected = null;
        /// <summary>
        /// Holds the ThirdPlatformOptions and ThirdPlatformCustomisationOptions tables and, when
        /// the agent returns it, OptionsComboList. Every initControlData call replaces it, and both
        /// grids bind straight to its tables, so grid edits land in these rows.
        /// </summary>
        public System.Data.DataSet _DsMain = null;
        private void frmDetailSetting_Load(object sender, EventArgs e)
        {
            // The grid handlers are attached here rather than in the designer; both
            // DataSourceChanged handlers must be in place before initControlData binds the grids,
            // or the column captions, hidden columns and width limits would not be applied on
            // first load.
            gvOptions.CustomRowCellEdit += gvOptions_CustomRowCellEdit;
            gvOptions.FocusedRowChanged += GvOptions_FocusedRowChanged;
            dgOptions.DataSourceChanged += new EventHandler(dgOptions_DataSourceChanged);
            dgCustomisationOptions.DataSourceChanged += new EventHandler(dgCustomisationOptions_DataSourceChanged);
            // The title set here is what btnNew_ItemClick and CheckSave later test to tell a new
            // record from an edit.
            if (_drRowSelected == null)
            {
                this.Text = "新增";
            }
            else
            {
                this.Text = "修改";
            }
            // Platform choices come from base data rows of the
            // ThirdPlatformManagement_PlatformName module, and Code becomes the lookup value.
            var dtPlatform = Torvoza.Kingshop.Agent.KS2_Commons.GetCustomTableColumns("KS2_BaseData", "ModuleName", "ThirdPlatformManagement_PlatformName", "Code,Name").Result.Tables[0];
            var newRowPlatform = dtPlatform.NewRow();
            // A blank Code/Name row is put at position 0 so ItemIndex 0 means "nothing chosen";
            // the platform handler relies on this when it resets the type lookup to 0.
            newRowPlatform["Code"] = "";
            newRowPlatform["Name"] = "";
            dtPlatform.Rows.InsertAt(newRowPlatform, 0);
            luePlatform.Properties.DataSource = dtPlatform;
            luePlatform.Properties.DisplayMember ="Name";
            luePlatform.Properties.ValueMember = "Code";
            luePlatform.Properties.PopulateColumns();
            luePlatform.Properties.ShowHeader = false;
            // Hides the first populated column so only the display text shows, without a header,
            // in the popup.
            luePlatform.Properties.Columns[0].Visible = false;
            // Keeps the popup roughly as wide as the editor, 15 pixels narrower.
            luePlatform.Properties.PopupFormMinSize = new System.Drawing.Size(luePlatform.Size.Width - 15, 0);

            luePlatform.ItemIndex = 0;
            // Type choices come from the ThirdPlatformManagement_PlatformType module; after the
            // blank row, ItemIndex 1 and 2 are the first and second returned rows, so
            // luePlatform_EditValueChanged depends on the order of that result.
            var dtPlatformType = Torvoza.Kingshop.Agent.KS2_Commons.GetCustomTableColumns("KS2_BaseData", "ModuleName", "ThirdPlatformManagement_PlatformType", "Code,Name").Result.Tables[0];
            var newRowPlatformType = dtPlatformType.NewRow();
            newRowPlatformType["Code"] = "";
            newRowPlatformType["Name"] = "";
            dtPlatformType.Rows.InsertAt(newRowPlatformType, 0);
            luePlatformType.Properties.DataSource = dtPlatformType;
            luePlatformType.Properties.DisplayMember = "Name";
            luePlatformType.Properties.ValueMember = "Code";
            luePlatformType.Properties.PopulateColumns();
            luePlatformType.Properties.ShowHeader = false;
            luePlatformType.Properties.Columns[0].Visible = false;

            luePlatformType.Properties.PopupFormMinSize = new System.Drawing.Size(luePlatformType.Size.Width - 15, 0);
            luePlatformType.ItemIndex = 0;

            // Runs before the lookup handlers are attached, so filling the controls from the
            // record here does not yet run the enable and key-field rules.
            initControlData(_drRowSelected);

            // From here on, value changes made by Cancel (initControlData again) also run these
            // handlers.
            luePlatform.EditValueChanged += luePlatform_EditValueChanged;
            luePlatformType.EditValueChanged += luePlatformType_EditValueChanged;
            // With no platform, the type cannot be chosen; the handler call below repeats this
            // rule and also resets the type to the blank row.
            if (string.IsNullOrWhiteSpace(Torvoza.Core.ConvertService.ConvertToString(luePlatform.EditValue)))
            {
                luePlatformType.Enabled = false;
            }
            // Type code "0" locks all three key fields at first; the type handler then re-enables
            // the session key for one specific platform code.
            if (Torvoza.Core.ConvertService.ConvertToString(luePlatformType.EditValue)=="0")
            {
                txtAppKey.Enabled = false;
                txtAppSecret.Enabled = false;
                txtSessionKey.Enabled = false;
            }
            // Applies the platform rules once for the loaded value, which also runs the type
            // handler and so rewrites the key text boxes from _drRowSelected.
            luePlatform_EditValueChanged(null, null);
        }

        /// <summary>
        /// Sets the key fields from the type value. Example: type "0" shows the literal "********"
        /// in AppKey and AppSecret and locks them. Any other value, including the blank type,
        /// unlocks all three and reloads them from the selected row, showing a stored "********" as
        /// empty, so a new record starts with three empty boxes.
        /// </summary>
        private void luePlatformType_EditValueChanged(object sender, EventArgs e)
        {
            if (Torvoza.Core.ConvertService.ConvertToString(luePlatformType.EditValue) == "0")
            {
                txtAppKey.Enabled = false;
                txtAppSecret.Enabled = false;
                // Only for this platform code does type "0" keep the session key editable and show
                // its stored value, or empty for a new record.
                if (Torvoza.Core.ConvertService.ConvertToString(luePlatform.EditValue).Equals("TmallGlobal", StringComparison.InvariantCultureIgnoreCase))
                {
                    txtSessionKey.Enabled = true;
                    txtSessionKey.Text= _drRowSelected == null ? string.Empty : Torvoza.Core.ConvertService.ConvertToString(_drRowSelected["SessionKey"]);
                }
                else
                {
                    txtSessionKey.Enabled = false;
                    // For other platforms the session key is shown as the same literal as the
                    // other two keys and cannot be changed.
                    txtSessionKey.Text = "********";
                }
            
                txtAppKey.Text = "********";
                txtAppSecret.Text = "********";
            }
            else
            {
                txtAppKey.Enabled = true;
                txtAppSecret.Enabled = true;
                txtSessionKey.Enabled = true;
                txtAppKey.Text = _drRowSelected == null ? "" : (Torvoza.Core.ConvertService.ConvertToString(_drRowSelected["AppKey"]) == "********" ? "" : Torvoza.Core.ConvertService.ConvertToString(_drRowSelected["AppKey"]));
                txtAppSecret.Text = _drRowSelected == null ? "" : (Torvoza.Core.ConvertService.ConvertToString(_drRowSelected["AppSecret"]) == "********" ? "" : Torvoza.Core.ConvertService.ConvertToString(_drRowSelected["AppSecret"]));
                txtSessionKey.Text = _drRowSelected == null ? "" : (Torvoza.Core.ConvertService.ConvertToString(_drRowSelected["SessionKey"]) == "********" ? "" : Torvoza.Core.ConvertService.ConvertToString(_drRowSelected["SessionKey"]));
            }
        }

        /// <summary>
        /// Applies platform rules to the type lookup. ReadOnly is cleared first so every branch
        /// starts from an editable type and only the branches that force a type lock it again.
        /// </summary>
        private void luePlatform_EditValueChanged(object sender, EventArgs e)
        {
            luePlatformType.ReadOnly = false;
            if (string.IsNullOrWhiteSpace(Torvoza.Core.ConvertService.ConvertToString(luePlatform.EditValue)))
            {
                luePlatformType.Enabled = false;
                // Setting ItemIndex 0 picks the blank row inserted in Load, so the type value
                // becomes the empty Code.
                luePlatformType.ItemIndex = 0;
            }
            else
            {
                luePlatformType.Enabled = true;
                string platform = Torvoza.Core.ConvertService.ConvertToString(luePlatform.EditValue).Trim();
                // For this platform code the type stays editable, and only a new record gets the
                // default of the first returned type; an edited record keeps its saved type.
                if (platform.Equals("youzan", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (_drRowSelected == null) luePlatformType.ItemIndex = 1;
                }
                else if(new string[] { "inno","shuyun", "shopify", "xiangzhengwcm", "xiangzhenggmc","tnf","d2" }.Contains(platform, StringComparer.InvariantCultureIgnoreCase))
                {
                    luePlatformType.ItemIndex = 2;
                    luePlatformType.ReadOnly = true;
                }
                else {
                    // Every other non-empty platform is forced to the first returned type row and
                    // cannot be changed.
                    luePlatformType.ItemIndex = 1;
                    luePlatformType.ReadOnly = true;
                }
                // Called directly so the key fields are refreshed even when assigning ItemIndex
                // left the type value unchanged and no change event was raised.
                luePlatformType_EditValueChanged(null, null);
            }
        }

        /// <summary>
        /// Save flow; order matters: editors are posted, the data is validated, the main row and
        /// option tables are built, the save agent is called, and only then does the form switch to
        /// edit mode and close.
        /// </summary>
        private void btnNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // PostEditor writes a cell that is still being edited into its DataRow; without it the
            // last typed option value would be missed by CheckOptionsSave and SetSaveOptionData.
            gvOptions.PostEditor();
            gvCustomisationOptions.PostEditor();
            if (!CheckSave()) return;
            // SaveDataSet gets three tables in order: the main row here, then the option rows and
            // the custom option copy added by SetSaveOptionData.
            System.Data.DataSet SaveDataSet = new System.Data.DataSet();
            System.Data.DataTable dtMain = new System.Data.DataTable();
            SaveDataSet.Tables.Add(dtMain); 
            //列
            dtMain.Columns.Add("AutoID", typeof(string));
            dtMain.Columns.Add("PlatformName", typeof(string));
            dtMain.Columns.Add("PlatformDesc", typeof(string));
            // PlatformType is an int column, so the lookup's string Code is converted before
            // storing it.
            dtMain.Columns.Add("PlatformType", typeof(int));
            dtMain.Columns.Add("AppKey", typeof(string));
            dtMain.Columns.Add("AppSecret", typeof(string));
            dtMain.Columns.Add("SessionKey", typeof(string));
            dtMain.Columns.Add("ShopID", typeof(string));
            dtMain.Columns.Add("Operator", typeof(string));
            var row = dtMain.NewRow();

            // A new record gets a fresh GUID string as AutoID; an edit reuses the selected row's
            // AutoID, which SetSaveOptionData then copies into every option row.
            if (this.Text == "新增")
            {
                row["AutoID"]=Guid.NewGuid().ToString();
            }
            else
            {
                row["AutoID"]= _drRowSelected["AutoID"];
            }
            row["PlatformName"] = Torvoza.Core.ConvertService.ConvertToString(luePlatform.EditValue);
            row["PlatformDesc"] = txtPlatformDesc.Text;
            row["PlatformType"] = Torvoza.Core.ConvertService.ConvertToInt(luePlatformType.EditValue);
            // The key boxes are saved as shown, so for type "0" the literal "********" texts set
            // by the type handler are what gets stored.
            row["AppKey"] = txtAppKey.Text;
            row["AppSecret"] = txtAppSecret.Text;
            row["SessionKey"] = txtSessionKey.Text;
            row["ShopID"] = txtShopID.Text;
            row["Operator"] = Torvoza.Common.GlobalObject.UserID;
            dtMain.Rows.Add(row);
            SetSaveOptionData(SaveDataSet);
            Torvoza.Fgs.Agent.ThirdPlatformManagementSetting.Save(SaveDataSet, Torvoza.Common.GlobalObject.UserID);
            // The saved row becomes the selected row so later reads of _drRowSelected see the
            // values just written.
            _drRowSelected = row;
            Torvoza.Eip.BusinessCommon.ShowMessage("保存成功", "");
            this.Text = "修改";
            this.Close();
        }

        private void btnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter does not close the form.
            if (DevExpress.XtraEditors.XtraMessageBox.Show("确认关闭？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        private void btn_Cancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // On Yes, every field and both option grids are reloaded from _drRowSelected and a
            // fresh agent query, discarding unsaved edits; for a new record this returns to the
            // blank defaults.
            if (DevExpress.XtraEditors.XtraMessageBox.Show("确认撤销？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                initControlData(this._drRowSelected);
            }
        }
        /// <summary>
        /// Fills every control from a record row, or clears them for a new record when the row is
        /// null. Options are always fetched again: an empty AutoID is passed for a new record,
        /// otherwise the record's own options are read.
        /// </summary>
        private void initControlData(System.Data.DataRow dr)
        {
            string AutoID = dr == null ? string.Empty : Torvoza.Core.ConvertService.ConvertToString(dr["AutoID"]);
            _DsMain = Torvoza.Kingshop.Agent.KS2_OptionsProcess.SelectThirdPlatformOptions(AutoID);
            // Must run before binding so ComboBox values already have their "index - caption"
            // display form when the grid first shows them.
            SetBillOptionData();
            // Columns are reordered before the tables are bound, since the grid builds its columns
            // from the table's column order at bind time.
            _DsMain.Tables["ThirdPlatformOptions"].Columns["Description"].SetOrdinal(_DsMain.Tables["ThirdPlatformOptions"].Columns["Data"].Ordinal + 1); //Description列改到Data列后
            
            dgOptions.DataSource = _DsMain.Tables["ThirdPlatformOptions"];

            _DsMain.Tables["ThirdPlatformCustomisationOptions"].Columns["Data"].SetOrdinal(_DsMain.Tables["ThirdPlatformCustomisationOptions"].Columns["Name"].Ordinal + 1); //Data列改到Name列后
            _DsMain.Tables["ThirdPlatformCustomisationOptions"].Columns["Description"].SetOrdinal(_DsMain.Tables["ThirdPlatformCustomisationOptions"].Columns["Data"].Ordinal + 1); //Description列改到Data列后
            dgCustomisationOptions.DataSource = _DsMain.Tables["ThirdPlatformCustomisationOptions"];
            // Option defaults are set only for a new record; an edited record keeps the values it
            // was stored with.
            if (dr == null)
            {
                luePlatform.EditValue = "";
                txtPlatformDesc.Text = "";
                luePlatformType.EditValue = "";
                txtAppKey.Text = "";
                txtAppSecret.Text = "";
                txtSessionKey.Text = "";
                txtShopID.Text = "";
                //设置默认选项参数
                SetOptionDefaultData();
            }
            else
            {
                luePlatform.EditValue = Torvoza.Core.ConvertService.ConvertToString(dr["PlatformName"]);
                txtPlatformDesc.Text = Torvoza.Core.ConvertService.ConvertToString(dr["PlatformDesc"]);
                // PlatformType is stored as an int but is read back as a string, matching the
                // lookup's string Code values.
                luePlatformType.EditValue = Torvoza.Core.ConvertService.ConvertToString(dr["PlatformType"]);
                txtAppKey.Text = Torvoza.Core.ConvertService.ConvertToString(dr["AppKey"]);
                txtAppSecret.Text = Torvoza.Core.ConvertService.ConvertToString(dr["AppSecret"]);
                txtSessionKey.Text = Torvoza.Core.ConvertService.ConvertToString(dr["SessionKey"]);
                txtShopID.Text = Torvoza.Core.ConvertService.ConvertToString(dr["ShopID"]);
            }
        }


        /// <summary>
        /// Validates in order and stops at the first failure, showing its message. Platform,
        /// description and type are always required; type "1" also requires AppKey, AppSecret,
        /// SessionKey and ShopID. Option rules follow, and the database duplicate checks run last.
        /// </summary>
        private bool CheckSave()
        {
            if (string.IsNullOrWhiteSpace(Torvoza.Core.ConvertService.ConvertToString(luePlatform.EditValue)))
            {
                Torvoza.Eip.BusinessCommon.ShowMessage("平台不能为空", "");
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtPlatformDesc.Text))
            {
                Torvoza.Eip.BusinessCommon.ShowMessage("平台描述不能为空", "");
                return false;
            }
            if (string.IsNullOrWhiteSpace(Torvoza.Core.ConvertService.ConvertToString(luePlatformType.EditValue)))
            {
                Torvoza.Eip.BusinessCommon.ShowMessage("类型不能为空", "");
                return false;
            }
            // Only type code "1" makes the key and shop fields required; type "0" and other codes
            // pass these checks with empty boxes.
            if (Torvoza.Core.ConvertService.ConvertToString(luePlatformType.EditValue) == "1" && string.IsNullOrWhiteSpace(txtAppKey.Text))
            {
                Torvoza.Eip.BusinessCommon.ShowMessage("AppKey不能为空", "");
                return false;
            }
            if (Torvoza.Core.ConvertService.ConvertToString(luePlatformType.EditValue) == "1" && string.IsNullOrWhiteSpace(txtAppSecret.Text))
            {
                Torvoza.Eip.BusinessCommon.ShowMessage("AppSecret不能为空", "");
                return false;
            }
            if (Torvoza.Core.ConvertService.ConvertToString(luePlatformType.EditValue) == "1" && string.IsNullOrWhiteSpace(txtSessionKey.Text))
            {
                Torvoza.Eip.BusinessCommon.ShowMessage("SessionKey不能为空", "");
                return false;
            }
            if (Torvoza.Core.ConvertService.ConvertToString(luePlatformType.EditValue) == "1" && string.IsNullOrWhiteSpace(txtShopID.Text))
            {
                Torvoza.Eip.BusinessCommon.ShowMessage("店铺id不能为空", "");
                return false;
            }
            if (!CheckOptionsSave())
            {
                return false;
            }
            // With type "1" and a session key other than "1", a clash is any stored record with
            // the same SessionKey, or with the same non-empty ShopID. In edit mode the record's
            // own AutoID is excluded so it does not clash with itself.
            if (Torvoza.Core.ConvertService.ConvertToString(luePlatformType.EditValue) == "1" && txtSessionKey.Text.Trim() != "1")
            {//前端授权不判断重复性
                // Single quotes in the typed values are doubled because they are placed inside
                // quoted literals of the filter text passed to GetTableData.
                System.Data.DataTable dt = Torvoza.Fgs.Agent.Generic.GetTableData("ThirdPlatformManagement", "AutoID",
                    string.Format(" AND (ISNULL(SessionKey,'') = '{0}' OR (ISNULL(ShopID,'') <> '' AND ISNULL(ShopID,'') = '{1}') ){2}", txtSessionKey.Text.Replace("'", "''"), txtShopID.Text.Replace("'", "''"), this.Text == "新增" ? "" : " AND AutoID <> '" + Torvoza.Core.ConvertService.ConvertToString(_drRowSelected["AutoID"]).Replace("'", "''") + "'")).Tables[0]; 
                if (dt != null && dt.Rows.Count>0)
                {
                    Torvoza.Eip.BusinessCommon.ShowMessage("授权重复，请检查！", "");
                    return false;
                }
            }
            else if(!string.IsNullOrWhiteSpace(txtShopID.Text))
            {
                System.Data.DataTable dt = Torvoza.Fgs.Agent.Generic.GetTableData("ThirdPlatformManagement", "AutoID",
                    string.Format(" AND (ISNULL(ShopID,'') = '{0}' ){1}", txtShopID.Text.Replace("'", "''"), this.Text == "新增" ? "" : " AND AutoID <> '" + Torvoza.Core.ConvertService.ConvertToString(_drRowSelected["AutoID"]).Replace("'", "''") + "'")).Tables[0];
                if (dt != null && dt.Rows.Count > 0)
                {
                    Torvoza.Eip.BusinessCommon.ShowMessage("店铺id重复，请检查！", "");
                    return false;
                }
            }
            return true; 
        }


        #region Options

        /// <summary>
        /// Checks options before saving. For example, a member grade owner value of "1 - X" with
        /// the push-history flag true gives (true)==(true) and fails; the defaults from
        /// SetOptionDefaultData ("0 - …" and true) give false==true and pass. It also drops fully
        /// blank custom rows and rejects an empty or repeated Name.
        /// </summary>
        private bool CheckOptionsSave()
        {
            var rows = _DsMain.Tables["ThirdPlatformOptions"].AsEnumerable();
            //会员等级主体方判断
            string value = Torvoza.Core.ConvertService.ConvertToString(rows.Where(x => Torvoza.Core.ConvertService.ConvertToString(x["Name"]).Trim().Equals("Third_VipGradeSubject", StringComparison.OrdinalIgnoreCase)).FirstOrDefault()?["Data"]);
            // Strips the display caption from the combo value. Example: "1 - X" gives IndexOf 1,
            // so Substring(0, 2) yields "1 " before the int conversion; a missing option row
            // yields an empty string.
            if (value.Contains(" - "))
            {
                value = value.Substring(0, value.IndexOf(" - ") + 1);
            }
            var VipGradeSubject = Torvoza.Core.ConvertService.ConvertToInt(value);
            //线上不计算积分判断
            var IsPushHistoricalSalesOrders = Torvoza.Core.ConvertService.ConvertToBool(rows.Where(x => Torvoza.Core.ConvertService.ConvertToString(x["Name"]).Trim().Equals("Third_PushHistoricalSalesOrders", StringComparison.OrdinalIgnoreCase)).FirstOrDefault()?["Data"]);
            if ( (VipGradeSubject == 1) == (IsPushHistoricalSalesOrders))
            {
                Torvoza.Eip.BusinessCommon.ShowMessage("【会员等级主体方】与【线上不计算积分】设置异常，请检查！", "");
                gvOptions.Focus();
                return false;
            }
            System.Data.DataTable dt = _DsMain.Tables["ThirdPlatformCustomisationOptions"];
            // Runs backwards because Delete on a newly added row removes it from the collection at
            // once, which would shift the indices of rows not yet visited in a forward loop.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                System.Data.DataRow dr = dt.Rows[i];
                if (dr.RowState == System.Data.DataRowState.Deleted || dr.RowState == System.Data.DataRowState.Detached) continue;
                string Name = Torvoza.Core.ConvertService.ConvertToString(dr["Name"]);
                string Data = Torvoza.Core.ConvertService.ConvertToString(dr["Data"]);
                string Description = Torvoza.Core.ConvertService.ConvertToString(dr["Description"]);
                // A row with Name, Data and Description all empty is treated as an unused new line
                // and dropped rather than reported.
                if (string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(Data) && string.IsNullOrEmpty(Description))
                {
                    dr.Delete();
                    continue;
                }
                if (string.IsNullOrEmpty(Name))
                {
                    Torvoza.Eip.BusinessCommon.ShowMessage("自定义选项不能为空，请检查！", "");
                    return false;
                }
            }
            // AcceptChanges removes the rows marked deleted, so Rows.Count below counts only the
            // rows that remain.
            dt.AcceptChanges();
            // Names are compared after Trim and ToLower, so "Code" and " code" count as
            // duplicates.
            if (dt.AsEnumerable().Select(x => Torvoza.Core.ConvertService.ConvertToString(x["Name"]).Trim().ToLower()).Distinct().Count() != dt.Rows.Count)
            {
                Torvoza.Eip.BusinessCommon.ShowMessage("自定义选项重复，请检查！", "");
                gvCustomisationOptions.Focus();
                return false;
            }
            return true;
        }




        /// <summary>
        /// Picks the Data cell editor from the row's ControlType. The three combo types share
        /// repositoryItemComboBox1, whose items GvOptions_FocusedRowChanged refills for the focused
        /// row, so the list always belongs to that row. Unknown types keep the grid's default
        /// editor.
        /// </summary>
        private void gvOptions_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName.Equals("Data", StringComparison.OrdinalIgnoreCase))
            {
                var controlType = Torvoza.Core.ConvertService.ConvertToString(gvOptions.GetRowCellValue(e.RowHandle, "ControlType"));
                switch (controlType)
                {
                    case "ComboBox":
                        e.RepositoryItem = this.repositoryItemComboBox1;
                        break;
                    case "CheckBox":
                        e.RepositoryItem = this.repositoryItemCheckEdit1;
                        break;
                    case "File":
                        e.RepositoryItem = this.rItemButtonEditFile;
                        break;
                    case "Path":
                        e.RepositoryItem = this.rItemButtonEditPath;
                        break;
                    case "ComboBox2":
                        e.RepositoryItem = this.repositoryItemComboBox1;
                        break;
                    case "ComboBoxCheckList":
                        e.RepositoryItem = this.repositoryItemCheckedComboBoxEdit1;
                        break;
                    case "DateEdit":
                        e.RepositoryItem = this.repositoryItemDateEdit1;
                        break;
                    case "ComboBox3":
                        e.RepositoryItem = this.repositoryItemComboBox1;
                        break;
                    case "TimeEdit":
                        e.RepositoryItem = this.rItemButtonEditTime;
                        break;
                    case "SpinEdit":
                        e.RepositoryItem = this.repositoryItemSpinEdit1;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on every rebinding. It hides the key, Name and ControlType columns, makes Caption
        /// and Description read-only so only Data can be edited, then best-fits the columns and
        /// keeps Data between 75 and 150 pixels.
        /// </summary>
        private void dgOptions_DataSourceChanged(object sender, EventArgs e)
        {
            if (dgOptions.DataSource != null)
            {
                gvOptions.Columns["ThirdPlatformManagementAutoID"].Visible = false;
                gvOptions.Columns["Name"].Visible = false;
                gvOptions.Columns["ControlType"].Visible = false;
                gvOptions.Columns["Caption"].OptionsColumn.AllowEdit = false;
                gvOptions.Columns["Description"].OptionsColumn.AllowEdit = false;
                gvOptions.Columns["Caption"].Caption = "选项";
                gvOptions.Columns["Data"].Caption = "   值   ";
                gvOptions.Columns["Description"].Caption = "说明";
                Torvoza.Common.GenericCommon.GridViewBestFitColumns(gvOptions);
                int intMinWidth = 75, intMaxWidth = 150;
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gvOptions.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Where(x => new string[] { "Data" }.Contains(x.FieldName)))
                {
                    // Example: a best-fit width of 220 becomes 150 and one of 40 becomes 75;
                    // widths between stay as fitted.
                    if (col.Width > intMaxWidth)
                    {
                        col.Width = intMaxWidth;
                    }
                    else if (col.Width < intMinWidth)
                    {
                        col.Width = intMinWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Same treatment for the custom options grid: the AutoID and DisplayIndex columns, which
        /// SetSaveOptionData fills when saving, are hidden and the Data width is kept between 75
        /// and 150 pixels.
        /// </summary>
        private void dgCustomisationOptions_DataSourceChanged(object sender, EventArgs e)
        {
            if (dgCustomisationOptions.DataSource != null)
            {
                gvCustomisationOptions.Columns["AutoID"].Visible = false;
                gvCustomisationOptions.Columns["DisplayIndex"].Visible = false;
                gvCustomisationOptions.Columns["Name"].Caption = "选项";
                gvCustomisationOptions.Columns["Data"].Caption = "   值   ";
                gvCustomisationOptions.Columns["Description"].Caption = "说明";
                Torvoza.Common.GenericCommon.GridViewBestFitColumns(gvCustomisationOptions);
                int intMinWidth = 75, intMaxWidth = 150;
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gvCustomisationOptions.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Where(x => new string[] { "Data" }.Contains(x.FieldName)))
                {
                    if (col.Width > intMaxWidth)
                    {
                        col.Width = intMaxWidth;
                    }
                    else if (col.Width < intMinWidth)
                    {
                        col.Width = intMinWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Converts stored option values to display form after loading: CheckBox data becomes a
        /// bool for the check editor. A ComboBox index becomes "index - caption" from the
        /// OptionsComboList row with the same Name and ListIndex; for example "2" becomes "2 -
        /// &lt;caption&gt;". Empty values, values with no matching list row and a missing list
        /// table are left as they are.
        /// </summary>
        private void SetBillOptionData()
        {
            var rows = _DsMain.Tables["OptionsComboList"]?.AsEnumerable();
            foreach (System.Data.DataRow drProp in _DsMain.Tables["ThirdPlatformOptions"].Rows)
            {
                var ControlType = Torvoza.Core.ConvertService.ConvertToString(drProp["ControlType"]);
                if (ControlType.Equals("CheckBox", StringComparison.OrdinalIgnoreCase))
                {
                    drProp["Data"] = Torvoza.Core.ConvertService.ConvertToBool(drProp["Data"]);
                }
                else if (ControlType.Equals("ComboBox", StringComparison.OrdinalIgnoreCase))
                {
                    var value = Torvoza.Core.ConvertService.ConvertToString(drProp["Data"]);
                    if (value != "")
                    {
                        var select = rows?.Where(x => Torvoza.Core.ConvertService.ConvertToString(x["Name"]).Trim().Equals(Torvoza.Core.ConvertService.ConvertToString(drProp["Name"]).Trim(), StringComparison.OrdinalIgnoreCase) && Torvoza.Core.ConvertService.ConvertToInt(x["ListIndex"]) == Torvoza.Core.ConvertService.ConvertToInt(value));
                        if (select != null && select.Any())
                        {
                            drProp["Data"] = value + " - " + select.FirstOrDefault()["ListCaption"]?.ToString();
                        }

                    }
                }
            }

        }
        /// <summary>
        /// Builds the option tables for saving from _DsMain and also writes the converted values
        /// back into _DsMain's own rows. dsSave must already hold the main row, whose AutoID is
        /// copied into every option row.
        /// </summary>
        private void SetSaveOptionData(System.Data.DataSet dsSave)
        {
            System.Data.DataTable dtMain = dsSave.Tables[0];
            var autoId = Torvoza.Core.ConvertService.ConvertToString(dtMain.Rows[0]["AutoID"]);

            // Clone copies only the schema, so Data can be switched to string while the clone has
            // no rows and every converted value fits.
            System.Data.DataTable dtOptions = _DsMain.Tables["ThirdPlatformOptions"].Clone();
            dtOptions.Columns["Data"].DataType = typeof(string);
            foreach (System.Data.DataRow drOption in _DsMain.Tables["ThirdPlatformOptions"].Rows)
            {
                drOption["ThirdPlatformManagementAutoID"] = autoId;
                var controlType = Torvoza.Core.ConvertService.ConvertToString(drOption["ControlType"]);
                var value = Torvoza.Core.ConvertService.ConvertToString(drOption["Data"]);
                if (controlType.Equals("CheckBox", StringComparison.OrdinalIgnoreCase))
                {
                    // Check values are stored as "1" or "0"; any other text is kept unchanged.
                    if (value.Equals("True", StringComparison.OrdinalIgnoreCase))
                    {
                        value = "1";
                    }
                    else if (value.Equals("False", StringComparison.OrdinalIgnoreCase))
                    {
                        value = "0";
                    }
                }
                else if (controlType.Equals("ComboBox", StringComparison.OrdinalIgnoreCase) && value.Contains(" - "))
                {
                    // Example: "3 - Caption" gives IndexOf 1 and Substring(0, 2) = "3 "; the Trim
                    // below leaves "3". For "12 - Caption" the result is "12".
                    value = value.Substring(0, value.IndexOf(" - ") + 1);
                }
                else if (controlType.Equals("File", StringComparison.OrdinalIgnoreCase))
                {
                    if (value.ToLower().Contains("\\sound\\"))
                    {
                        // Keeps the path from the Sound folder on. Example:
                        // "C:\App\Sound\ding.wav" becomes "\Sound\ding.wav"; a path with no Sound
                        // folder is kept whole.
                        int index = value.IndexOf("\\Sound\\", StringComparison.OrdinalIgnoreCase);
                        value = value.Substring(index);
                    }
                }
                else if (controlType.Equals("ComboBox3", StringComparison.OrdinalIgnoreCase))
                {
                    // ComboBox3 items are bare file names taken from the local Sound folder. They
                    // are prefixed so they are stored in the same "\Sound\name" form as File
                    // options; an empty value stays empty.
                    if (!string.IsNullOrWhiteSpace(value) && !value.ToLower().Contains("\\sound\\"))
                    {
                        value = "\\Sound\\" + value;
                    }
                }
                else if (controlType.Equals("TimeEdit", StringComparison.OrdinalIgnoreCase))
                {
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        // Times are saved as 24-hour "HH:mm", matching the editor's mask; an empty
                        // value stays empty.
                        value = Torvoza.Core.ConvertService.ConvertToDateTime(value).ToString("HH:mm");
                    }
                }
                drOption["Data"] = value.Trim();
                // Only the record key, Name and Data are filled in the saved option rows; the
                // other cloned columns stay null.
                System.Data.DataRow dr = dtOptions.NewRow();
                dr["ThirdPlatformManagementAutoID"] = autoId;
                dr["Name"] = drOption["Name"];
                dr["Data"] = Torvoza.Core.ConvertService.ConvertToString(drOption["Data"]);
                dtOptions.Rows.Add(dr);
            }

            dsSave.Tables.Add(dtOptions);
            // DisplayIndex is 1-based and follows the current row order, so the first remaining
            // row gets 1. Each row's AutoID field is set to the main record's AutoID.
            for (int i = 1; i <= _DsMain.Tables["ThirdPlatformCustomisationOptions"].Rows.Count; i++)
            {
                System.Data.DataRow row = _DsMain.Tables["ThirdPlatformCustomisationOptions"].Rows[i - 1];
                row["AutoID"] = autoId;
                row["Name"] = Torvoza.Core.ConvertService.ConvertToString(row["Name"]).Trim();
                row["Data"] = Torvoza.Core.ConvertService.ConvertToString(row["Data"]).Trim();
                row["Description"] = Torvoza.Core.ConvertService.ConvertToString(row["Description"]).Trim();
                row["DisplayIndex"] = i;
            }
            // AcceptChanges marks every row unchanged before the copy, so the saved table carries
            // current values without pending row states.
            _DsMain.Tables["ThirdPlatformCustomisationOptions"].AcceptChanges();
            dsSave.Tables.Add(_DsMain.Tables["ThirdPlatformCustomisationOptions"].Copy());


        }

        /// <summary>
        /// Defaults for a new record: four named options are switched on, and the member grade
        /// owner option gets the OptionsComboList entry with ListIndex 0 in "0 - caption" form.
        /// Options missing from the table are skipped, and the combo default is left unset when no
        /// index-0 entry exists.
        /// </summary>
        private void SetOptionDefaultData()
        {

            if (_DsMain.Tables["ThirdPlatformOptions"] != null)
            {
                var rows = _DsMain.Tables["ThirdPlatformOptions"].AsEnumerable();
                //设定默认选项参数
                var selects = rows.Where(x => new string[] {"PriorityDockingOnlineData","Third_PushSalesOrders", "Third_PushHistoricalSalesOrders", "Third_PushReturnSaleCanReturnCoupons" }.Contains(Torvoza.Core.ConvertService.ConvertToString(x["Name"]).Trim(), StringComparer.OrdinalIgnoreCase));
                foreach (var item in selects)
                {
                    item["Data"] =true;
                }
                var rowsComboList = _DsMain.Tables["OptionsComboList"]?.AsEnumerable();
                selects = rows.Where(x => new string[] { "Third_VipGradeSubject" }.Contains(Torvoza.Core.ConvertService.ConvertToString(x["Name"]).Trim(), StringComparer.OrdinalIgnoreCase));
                foreach (var item in selects)
                {
                    var selectsComboList = rowsComboList?.Where(s => Torvoza.Core.ConvertService.ConvertToString(s["Name"]).Trim().Equals(Torvoza.Core.ConvertService.ConvertToString(item["Name"]).Trim(), StringComparison.OrdinalIgnoreCase) && Torvoza.Core.ConvertService.ConvertToInt(s["ListIndex"]) == 0);
                    if (selectsComboList != null && selectsComboList.Any())
                    {
                        item["Data"] = "0" + " - " + selectsComboList.FirstOrDefault()["ListCaption"]?.ToString();
                    }
                }
               
            }
        }
        /// <summary>
        /// Refills the shared combo editors for the focused row, since several rows with different
        /// lists share one repository item. It runs only when the grid is bound and a data row is
        /// focused.
        /// </summary>
        private void GvOptions_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (gvOptions.GridControl.DataSource != null)
            {
                DataRow drProp = gvOptions.GetFocusedDataRow();
                if (drProp == null)
                {
                    return;
                }
                var rows = _DsMain.Tables["OptionsComboList"]?.AsEnumerable();
                string controlType = Torvoza.Core.ConvertService.ConvertToString(drProp["ControlType"]);
                var name = Torvoza.Core.ConvertService.ConvertToString(drProp["Name"]).Trim();
                //设置CheckedComboBoxEdit的items
                if (controlType.Equals("ComboBox", StringComparison.OrdinalIgnoreCase))
                {
                    repositoryItemComboBox1.Items.Clear();
                    var selects = rows?.Where(x => Torvoza.Core.ConvertService.ConvertToString(x["Name"]).Trim().Equals(name, StringComparison.OrdinalIgnoreCase));
                    if (selects!=null && selects.Any())
                    {
                        foreach (System.Data.DataRow dr in selects)
                        {
                            // Items use the "index - caption" form, the same text
                            // SetBillOptionData gives stored values, so the current value matches
                            // an item and the index can be cut off again when saving.
                            repositoryItemComboBox1.Items.Add(string.Format("{0} - {1}", dr["ListIndex"], dr["ListCaption"]));
                        }
                    }
                }
                else if (controlType.Equals("ComboBox2", StringComparison.OrdinalIgnoreCase)) //没有后台值
                {
                    repositoryItemComboBox1.Items.Clear();
                    var selects = rows?.Where(x => Torvoza.Core.ConvertService.ConvertToString(x["Name"]).Trim().Equals(name, StringComparison.OrdinalIgnoreCase));
                    if (selects != null && selects.Any())
                    {
                        foreach (System.Data.DataRow dr in selects)
                        {
                            // ComboBox2 items are bare captions, and the chosen caption itself is
                            // saved as the value.
                            repositoryItemComboBox1.Items.Add(dr["ListCaption"]);
                        }
                    }
                }
                else if (controlType.Equals("ComboBox3", StringComparison.OrdinalIgnoreCase)) //声音文件
                {
                    repositoryItemComboBox1.Items.Clear();
                    // Lists the .wav file names in the Sound folder under the current working
                    // directory.
                    string[] filename = ChannelOptionsGetFileName(true);
                    if (filename != null)
                    {
                        foreach (string item in filename)
                        {
                            repositoryItemComboBox1.Items.Add(item);
                        }
                    }
                    else
                    {
                        // A null result means the folder does not exist; this message appears each
                        // time such a row gains focus, and the item list stays empty.
                        DevExpress.XtraEditors.XtraMessageBox.Show("不存在声音文件夹（Sound）,请进行创建！");
                        return;
                    }
                }
                else if (controlType.Equals("ComboBoxCheckList", StringComparison.OrdinalIgnoreCase))
                {
                    repositoryItemCheckedComboBoxEdit1.Items.Clear();
                    var selects = rows?.Where(x => Torvoza.Core.ConvertService.ConvertToString(x["Name"]).Trim().Equals(name, StringComparison.OrdinalIgnoreCase));
                    if (selects!=null && selects.Any())
                    {
                        foreach (System.Data.DataRow dr in selects)
                        {
                            // Check-list items are bare captions from OptionsComboList for this
                            // option name.
                            repositoryItemCheckedComboBoxEdit1.Items.Add(dr["ListCaption"]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lets the user pick a file for the focused File option and writes the full chosen path
        /// into Data; SetSaveOptionData later shortens it to the part from the Sound folder on.
        /// Cancelling leaves the value unchanged.
        /// </summary>
        private void rItemButtonEditFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (gvOptions.GridControl.DataSource != null)
            {
                DataRow drProp = gvOptions.GetFocusedDataRow();
                if (drProp == null)
                {
                    return;
                }
                OpenFileDialog FileDlg = new OpenFileDialog();
                string tag_filter = string.Empty;//选项显示文件过滤
                // The optional Tag column supplies a file dialog filter string per option; without
                // the column, or with an empty Tag, no filter is set.
                if (_DsMain.Tables["ThirdPlatformOptions"].Columns.Contains("Tag"))
                {
                    tag_filter = Torvoza.Core.ConvertService.ConvertToString(drProp["Tag"]);
                }
                FileDlg.Filter = tag_filter;
                // Keeps the working directory, under which ChannelOptionsGetFileName finds the Sound
                // folder.
                FileDlg.RestoreDirectory = true;
                if (FileDlg.ShowDialog() == DialogResult.OK)
                {
                    drProp["Data"] = FileDlg.FileName;
                }
                FileDlg.Dispose();
            }
        }
        /// <summary>
        /// Lets the user pick a folder for the focused Path option and stores the selected path in
        /// Data unchanged; the option's Tag, when present, is shown as the dialog's description
        /// text.
        /// </summary>
        private void rItemButtonEditPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (gvOptions.GridControl.DataSource != null)
            {
                DataRow drProp = gvOptions.GetFocusedDataRow();
                if (drProp == null)
                {
                    return;
                }
                FolderBrowserDialog FolderDlg = new FolderBrowserDialog();
                string tag_path = string.Empty;//选项路径
                if (_DsMain.Tables["ThirdPlatformOptions"].Columns.Contains("Tag"))
                {
                    tag_path = Torvoza.Core.ConvertService.ConvertToString(drProp["Tag"]);
                }
                FolderDlg.Description = tag_path;
                FolderDlg.ShowNewFolderButton = false;
                if (FolderDlg.ShowDialog() == DialogResult.OK)
                {
                    drProp["Data"] = FolderDlg.SelectedPath;
                }
                FolderDlg.Dispose();
            }
        }
        /// <summary>
        /// Returns the names, without folder, of files in the Sound folder under the current
        /// working directory, only .wav files when Iswav is true. It returns null when the folder
        /// is missing and an empty array when the folder has no matching files, and callers tell
        /// these cases apart.
        /// </summary>
        public string[] ChannelOptionsGetFileName(bool Iswav)
        {
            List<string> aryfileName = new List<string>();
            string path = Directory.GetCurrentDirectory() + "\\Sound";
            if (!Directory.Exists(path))
                return null;
            DirectoryInfo dir = new DirectoryInfo(path);
            FileInfo[] fileInfo = Iswav ? dir.GetFiles("*.wav") : dir.GetFiles();
            foreach (FileInfo f in fileInfo)
            {
                aryfileName.Add(f.Name);
            }
            return aryfileName.ToArray();
        }
        #endregion
    }
}
