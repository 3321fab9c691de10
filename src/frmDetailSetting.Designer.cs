namespace Torvoza.Kingshop.ThirdPlatformManagementSetting
{
    partial class frmDetailSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailSetting));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rItemButtonEditFile = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rItemButtonEditPath = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.rItemButtonEditTime = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.luePlatformType = new DevExpress.XtraEditors.LookUpEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnNew = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Cancel = new DevExpress.XtraBars.BarButtonItem();
            this.btnExit = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.luePlatform = new DevExpress.XtraEditors.LookUpEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPlatformDesc = new DevExpress.XtraEditors.TextEdit();
            this.txtAppKey = new DevExpress.XtraEditors.TextEdit();
            this.txtAppSecret = new DevExpress.XtraEditors.TextEdit();
            this.txtSessionKey = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.txtShopID = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl10 = new DevExpress.XtraEditors.GroupControl();
            this.dgOptions = new DevExpress.XtraGrid.GridControl();
            this.gvOptions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dgCustomisationOptions = new Torvoza.Controls.DevGridControl();
            this.gvCustomisationOptions = new Torvoza.Controls.DevGridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).BeginInit();
            this.groupControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePlatformType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePlatform.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlatformDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppSecret.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSessionKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShopID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemButtonEditFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemButtonEditPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemButtonEditTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCustomisationOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustomisationOptions)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 31);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 379F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 379F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(690, 509);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.groupControl10, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.dgOptions, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.luePlatformType, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.luePlatform, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label5, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label6, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtPlatformDesc, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtAppKey, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtAppSecret, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtSessionKey, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtShopID, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(684, 503);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // luePlatformType
            // 
            this.luePlatformType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.luePlatformType.Location = new System.Drawing.Point(524, 3);
            this.luePlatformType.MenuManager = this.barManager1;
            this.luePlatformType.Name = "luePlatformType";
            this.luePlatformType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luePlatformType.Properties.NullText = "";
            this.luePlatformType.Size = new System.Drawing.Size(157, 20);
            this.luePlatformType.TabIndex = 38;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNew,
            this.btnExit,
            this.btn_Cancel});
            this.barManager1.MaxItemId = 3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(233, 138);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNew, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_Cancel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnExit, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawBorder = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.Text = "Tools";
            // 
            // btnNew
            // 
            this.btnNew.Caption = "保存(&S)";
            this.btnNew.Glyph = ((System.Drawing.Image)(resources.GetObject("btnNew.Glyph")));
            this.btnNew.Id = 1;
            this.btnNew.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnNew.LargeGlyph")));
            this.btnNew.Name = "btnNew";
            this.btnNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNew_ItemClick);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Caption = "撤销(&C)";
            this.btn_Cancel.Id = 4;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Cancel_ItemClick);
            // 
            // btnExit
            // 
            this.btnExit.Caption = "关闭(&X)";
            this.btnExit.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExit.Glyph")));
            this.btnExit.Id = 6;
            this.btnExit.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnExit.LargeGlyph")));
            this.btnExit.Name = "btnExit";
            this.btnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExit_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(690, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 540);
            this.barDockControlBottom.Size = new System.Drawing.Size(690, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 509);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(690, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 509);
            // 
            // luePlatform
            // 
            this.luePlatform.Dock = System.Windows.Forms.DockStyle.Fill;
            this.luePlatform.Location = new System.Drawing.Point(58, 3);
            this.luePlatform.MenuManager = this.barManager1;
            this.luePlatform.Name = "luePlatform";
            this.luePlatform.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luePlatform.Properties.NullText = "";
            this.luePlatform.Size = new System.Drawing.Size(155, 20);
            this.luePlatform.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "平台";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(219, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 30);
            this.label2.TabIndex = 1;
            this.label2.Text = "平台描述";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(451, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 30);
            this.label3.TabIndex = 2;
            this.label3.Text = "类型";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 30);
            this.label4.TabIndex = 3;
            this.label4.Text = "AppKey";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(219, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 30);
            this.label5.TabIndex = 4;
            this.label5.Text = "AppSecret";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(451, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 30);
            this.label6.TabIndex = 5;
            this.label6.Text = "SessionKey";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPlatformDesc
            // 
            this.txtPlatformDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPlatformDesc.Location = new System.Drawing.Point(290, 3);
            this.txtPlatformDesc.Name = "txtPlatformDesc";
            this.txtPlatformDesc.Size = new System.Drawing.Size(155, 20);
            this.txtPlatformDesc.TabIndex = 37;
            // 
            // txtAppKey
            // 
            this.txtAppKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAppKey.Location = new System.Drawing.Point(58, 33);
            this.txtAppKey.Name = "txtAppKey";
            this.txtAppKey.Size = new System.Drawing.Size(155, 20);
            this.txtAppKey.TabIndex = 39;
            // 
            // txtAppSecret
            // 
            this.txtAppSecret.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAppSecret.Location = new System.Drawing.Point(290, 33);
            this.txtAppSecret.Name = "txtAppSecret";
            this.txtAppSecret.Size = new System.Drawing.Size(155, 20);
            this.txtAppSecret.TabIndex = 40;
            // 
            // txtSessionKey
            // 
            this.txtSessionKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSessionKey.Location = new System.Drawing.Point(524, 33);
            this.txtSessionKey.Name = "txtSessionKey";
            this.txtSessionKey.Size = new System.Drawing.Size(157, 20);
            this.txtSessionKey.TabIndex = 41;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(3, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 30);
            this.label7.TabIndex = 42;
            this.label7.Text = "店铺id";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtShopID
            // 
            this.txtShopID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtShopID.Location = new System.Drawing.Point(58, 63);
            this.txtShopID.Name = "txtShopID";
            this.txtShopID.Size = new System.Drawing.Size(155, 20);
            this.txtShopID.TabIndex = 43;
            // 
            // dgOptions
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.dgOptions, 6);
            this.dgOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgOptions.Location = new System.Drawing.Point(3, 93);
            this.dgOptions.MainView = this.gvOptions;
            this.dgOptions.Name = "dgOptions";
            this.dgOptions.Size = new System.Drawing.Size(678, 262);
            this.dgOptions.TabIndex = 44;
            this.dgOptions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOptions});
            // 
            // gvOptions
            // 
            this.gvOptions.GridControl = this.dgOptions;
            this.gvOptions.Name = "gvOptions";
            this.gvOptions.OptionsBehavior.Editable = true;
            this.gvOptions.OptionsCustomization.AllowFilter = false;
            this.gvOptions.OptionsView.ColumnAutoWidth = false;
            this.gvOptions.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvOptions.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvOptions.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // rItemButtonEditFile
            // 
            this.rItemButtonEditFile.AutoHeight = false;
            this.rItemButtonEditFile.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rItemButtonEditFile.Name = "rItemButtonEditFile";
            this.rItemButtonEditFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rItemButtonEditFile_ButtonClick);
            // 
            // rItemButtonEditPath
            // 
            this.rItemButtonEditPath.AutoHeight = false;
            this.rItemButtonEditPath.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rItemButtonEditPath.Name = "rItemButtonEditPath";
            this.rItemButtonEditPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rItemButtonEditPath_ButtonClick);
            // 
            // repositoryItemCheckedComboBoxEdit1
            // 
            this.repositoryItemCheckedComboBoxEdit1.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            // 
            // rItemButtonEditTime
            // 
            this.rItemButtonEditTime.AutoHeight = false;
            this.rItemButtonEditTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemButtonEditTime.EditFormat.FormatString = "{0:HH:mm}";
            this.rItemButtonEditTime.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.rItemButtonEditTime.Mask.EditMask = "HH:mm";
            this.rItemButtonEditTime.Name = "rItemButtonEditTime";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // groupControl10
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.groupControl10, 6);
            this.groupControl10.Controls.Add(this.tableLayoutPanel3);
            this.groupControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl10.Location = new System.Drawing.Point(3, 361);
            this.groupControl10.Name = "groupControl10";
            this.groupControl10.Size = new System.Drawing.Size(678, 139);
            this.groupControl10.TabIndex = 46;
            this.groupControl10.Text = "自定义选项";
            // 
            // dgCustomisationOptions
            // 
            this.dgCustomisationOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCustomisationOptions.Location = new System.Drawing.Point(3, 3);
            this.dgCustomisationOptions.MainView = this.gvCustomisationOptions;
            this.dgCustomisationOptions.Name = "dgCustomisationOptions";
            this.dgCustomisationOptions.Size = new System.Drawing.Size(668, 109);
            this.dgCustomisationOptions.TabIndex = 46;
            this.dgCustomisationOptions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCustomisationOptions});
            // 
            // gvCustomisationOptions
            // 
            this.gvCustomisationOptions.AllowAddRow = true;
            this.gvCustomisationOptions.AllowDeleteRow = true;
            this.gvCustomisationOptions.ShowDeleteMessage = true;
            this.gvCustomisationOptions.GridControl = this.dgCustomisationOptions;
            this.gvCustomisationOptions.Name = "gvCustomisationOptions";
            this.gvCustomisationOptions.OptionsBehavior.Editable = true;
            this.gvCustomisationOptions.OptionsCustomization.AllowFilter = false;
            this.gvCustomisationOptions.OptionsView.ColumnAutoWidth = false;
            this.gvCustomisationOptions.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvCustomisationOptions.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvCustomisationOptions.OptionsView.ShowGroupPanel = false;
            this.gvCustomisationOptions.OptionsView.ShowFooter = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.dgCustomisationOptions, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 22);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(674, 115);
            this.tableLayoutPanel3.TabIndex = 47;
            // 
            // frmDetailSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(690, 540);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmDetailSetting";
            this.Text = "新增";
            this.Load += new System.EventHandler(this.frmDetailSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).EndInit();
            this.groupControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePlatformType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePlatform.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlatformDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAppSecret.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSessionKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShopID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemButtonEditFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemButtonEditPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemButtonEditTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCustomisationOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustomisationOptions)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnNew;
        private DevExpress.XtraBars.BarButtonItem btnExit;
        private DevExpress.XtraBars.BarButtonItem btn_Cancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.LookUpEdit luePlatform;
        private DevExpress.XtraEditors.LookUpEdit luePlatformType;
        private DevExpress.XtraEditors.TextEdit txtPlatformDesc;
        private DevExpress.XtraEditors.TextEdit txtAppKey;
        private DevExpress.XtraEditors.TextEdit txtAppSecret;
        private DevExpress.XtraEditors.TextEdit txtSessionKey;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.TextEdit txtShopID;
        private DevExpress.XtraGrid.GridControl dgOptions;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOptions;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rItemButtonEditFile;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rItemButtonEditPath;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit rItemButtonEditTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private Torvoza.Controls.DevGridControl dgCustomisationOptions;
        private Torvoza.Controls.DevGridView gvCustomisationOptions;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    }
}
