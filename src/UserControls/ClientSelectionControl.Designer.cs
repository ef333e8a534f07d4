namespace ClientManager.UserControls
{
    partial class ClientSelectionControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientSelectionControl));
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.tablePanel3 = new DevExpress.Utils.Layout.TablePanel();
            this.groupInventoryGroups = new DevExpress.XtraEditors.GroupControl();
            this.gcInventoryGroups = new DevExpress.XtraGrid.GridControl();
            this.bsInventoryGroups = new System.Windows.Forms.BindingSource(this.components);
            this.gvInventoryGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStoreNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupClientInfo = new DevExpress.XtraEditors.GroupControl();
            this.txtClientCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.chkAllowEstimates = new DevExpress.XtraEditors.CheckEdit();
            this.btnAWSS3Settings = new DevExpress.XtraEditors.SimpleButton();
            this.lookupOperatingVersions = new DevExpress.XtraEditors.LookUpEdit();
            this.bsOperatingVersions = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtRemoteBaseUrl = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkIsLAN = new DevExpress.XtraEditors.CheckEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.chkEnableAccounting = new DevExpress.XtraEditors.CheckEdit();
            this.chkEnableTransfers = new DevExpress.XtraEditors.CheckEdit();
            this.chkEnableSalesOrders = new DevExpress.XtraEditors.CheckEdit();
            this.chkEnableWebOrders = new DevExpress.XtraEditors.CheckEdit();
            this.chkEnableWorkOrders = new DevExpress.XtraEditors.CheckEdit();
            this.chkReceiveUpdates = new DevExpress.XtraEditors.CheckEdit();
            this.chkActive = new DevExpress.XtraEditors.CheckEdit();
            this.memoConnectionString = new DevExpress.XtraEditors.MemoEdit();
            this.txtClientId = new DevExpress.XtraEditors.TextEdit();
            this.txtCompanyName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.picLogo = new DevExpress.XtraEditors.PictureEdit();
            this.btnUpdateInventoryGroup = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewWorkstations = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddInventoryGroup = new DevExpress.XtraEditors.SimpleButton();
            this.lookupClient = new DevExpress.XtraEditors.LookUpEdit();
            this.bsClients = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).BeginInit();
            this.tablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupInventoryGroups)).BeginInit();
            this.groupInventoryGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcInventoryGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInventoryGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventoryGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupClientInfo)).BeginInit();
            this.groupClientInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowEstimates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOperatingVersions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOperatingVersions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteBaseUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsLAN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableAccounting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableTransfers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableSalesOrders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableWebOrders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableWorkOrders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReceiveUpdates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoConnectionString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupClient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsClients)).BeginInit();
            this.SuspendLayout();
            // 
            // tablePanel1
            // 
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 16.7F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 43.3F)});
            this.tablePanel1.Controls.Add(this.tablePanel3);
            this.tablePanel1.Controls.Add(this.tablePanel2);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(0, 0);
            this.tablePanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(948, 644);
            this.tablePanel1.TabIndex = 0;
            // 
            // tablePanel3
            // 
            this.tablePanel1.SetColumn(this.tablePanel3, 1);
            this.tablePanel3.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tablePanel3.Controls.Add(this.groupInventoryGroups);
            this.tablePanel3.Controls.Add(this.groupClientInfo);
            this.tablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel3.Location = new System.Drawing.Point(312, 2);
            this.tablePanel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tablePanel3.Name = "tablePanel3";
            this.tablePanel1.SetRow(this.tablePanel3, 0);
            this.tablePanel3.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 160F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 178F)});
            this.tablePanel3.Size = new System.Drawing.Size(633, 640);
            this.tablePanel3.TabIndex = 1;
            // 
            // groupInventoryGroups
            // 
            this.tablePanel3.SetColumn(this.groupInventoryGroups, 0);
            this.groupInventoryGroups.Controls.Add(this.gcInventoryGroups);
            this.groupInventoryGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupInventoryGroups.Location = new System.Drawing.Point(3, 317);
            this.groupInventoryGroups.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupInventoryGroups.Name = "groupInventoryGroups";
            this.tablePanel3.SetRow(this.groupInventoryGroups, 1);
            this.groupInventoryGroups.Size = new System.Drawing.Size(627, 321);
            this.groupInventoryGroups.TabIndex = 1;
            this.groupInventoryGroups.Text = "Inventory Groups";
            // 
            // gcInventoryGroups
            // 
            this.gcInventoryGroups.DataSource = this.bsInventoryGroups;
            this.gcInventoryGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcInventoryGroups.Location = new System.Drawing.Point(2, 23);
            this.gcInventoryGroups.MainView = this.gvInventoryGroups;
            this.gcInventoryGroups.Name = "gcInventoryGroups";
            this.gcInventoryGroups.Size = new System.Drawing.Size(623, 296);
            this.gcInventoryGroups.TabIndex = 0;
            this.gcInventoryGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInventoryGroups});
            // 
            // bsInventoryGroups
            // 
            this.bsInventoryGroups.DataSource = typeof(ClientManager.ViewModels.InventoryGroupViewModel);
            // 
            // gvInventoryGroups
            // 
            this.gvInventoryGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colAddress1,
            this.colAddress2,
            this.colCity,
            this.colState,
            this.colZip,
            this.colCountry,
            this.colStoreNumber});
            this.gvInventoryGroups.GridControl = this.gcInventoryGroups;
            this.gvInventoryGroups.Name = "gvInventoryGroups";
            this.gvInventoryGroups.OptionsCustomization.AllowGroup = false;
            this.gvInventoryGroups.OptionsView.ShowGroupPanel = false;
            this.gvInventoryGroups.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvInventoryGroups_FocusedRowChanged);
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colAddress1
            // 
            this.colAddress1.FieldName = "Address1";
            this.colAddress1.Name = "colAddress1";
            this.colAddress1.OptionsColumn.AllowEdit = false;
            this.colAddress1.Visible = true;
            this.colAddress1.VisibleIndex = 1;
            // 
            // colAddress2
            // 
            this.colAddress2.FieldName = "Address2";
            this.colAddress2.Name = "colAddress2";
            this.colAddress2.OptionsColumn.AllowEdit = false;
            this.colAddress2.Visible = true;
            this.colAddress2.VisibleIndex = 2;
            // 
            // colCity
            // 
            this.colCity.FieldName = "City";
            this.colCity.Name = "colCity";
            this.colCity.OptionsColumn.AllowEdit = false;
            this.colCity.Visible = true;
            this.colCity.VisibleIndex = 3;
            // 
            // colState
            // 
            this.colState.FieldName = "State";
            this.colState.Name = "colState";
            this.colState.OptionsColumn.AllowEdit = false;
            this.colState.Visible = true;
            this.colState.VisibleIndex = 4;
            // 
            // colZip
            // 
            this.colZip.FieldName = "Zip";
            this.colZip.Name = "colZip";
            this.colZip.OptionsColumn.AllowEdit = false;
            this.colZip.Visible = true;
            this.colZip.VisibleIndex = 5;
            // 
            // colCountry
            // 
            this.colCountry.FieldName = "Country";
            this.colCountry.Name = "colCountry";
            this.colCountry.OptionsColumn.AllowEdit = false;
            this.colCountry.Visible = true;
            this.colCountry.VisibleIndex = 6;
            // 
            // colStoreNumber
            // 
            this.colStoreNumber.FieldName = "StoreNumber";
            this.colStoreNumber.Name = "colStoreNumber";
            this.colStoreNumber.OptionsColumn.AllowEdit = false;
            this.colStoreNumber.Visible = true;
            this.colStoreNumber.VisibleIndex = 7;
            // 
            // groupClientInfo
            // 
            this.tablePanel3.SetColumn(this.groupClientInfo, 0);
            this.groupClientInfo.Controls.Add(this.txtClientCode);
            this.groupClientInfo.Controls.Add(this.labelControl7);
            this.groupClientInfo.Controls.Add(this.chkAllowEstimates);
            this.groupClientInfo.Controls.Add(this.btnAWSS3Settings);
            this.groupClientInfo.Controls.Add(this.lookupOperatingVersions);
            this.groupClientInfo.Controls.Add(this.labelControl6);
            this.groupClientInfo.Controls.Add(this.txtRemoteBaseUrl);
            this.groupClientInfo.Controls.Add(this.labelControl5);
            this.groupClientInfo.Controls.Add(this.chkIsLAN);
            this.groupClientInfo.Controls.Add(this.btnSave);
            this.groupClientInfo.Controls.Add(this.chkEnableAccounting);
            this.groupClientInfo.Controls.Add(this.chkEnableTransfers);
            this.groupClientInfo.Controls.Add(this.chkEnableSalesOrders);
            this.groupClientInfo.Controls.Add(this.chkEnableWebOrders);
            this.groupClientInfo.Controls.Add(this.chkEnableWorkOrders);
            this.groupClientInfo.Controls.Add(this.chkReceiveUpdates);
            this.groupClientInfo.Controls.Add(this.chkActive);
            this.groupClientInfo.Controls.Add(this.memoConnectionString);
            this.groupClientInfo.Controls.Add(this.txtClientId);
            this.groupClientInfo.Controls.Add(this.txtCompanyName);
            this.groupClientInfo.Controls.Add(this.labelControl4);
            this.groupClientInfo.Controls.Add(this.labelControl3);
            this.groupClientInfo.Controls.Add(this.labelControl2);
            this.groupClientInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupClientInfo.Location = new System.Drawing.Point(3, 2);
            this.groupClientInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupClientInfo.Name = "groupClientInfo";
            this.tablePanel3.SetRow(this.groupClientInfo, 0);
            this.groupClientInfo.Size = new System.Drawing.Size(627, 311);
            this.groupClientInfo.TabIndex = 0;
            this.groupClientInfo.Text = "Client Info";
            // 
            // txtClientCode
            // 
            this.txtClientCode.Location = new System.Drawing.Point(401, 77);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Size = new System.Drawing.Size(166, 20);
            this.txtClientCode.TabIndex = 31;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(401, 64);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(55, 13);
            this.labelControl7.TabIndex = 32;
            this.labelControl7.Text = "Client Code";
            // 
            // chkAllowEstimates
            // 
            this.chkAllowEstimates.Location = new System.Drawing.Point(285, 224);
            this.chkAllowEstimates.Name = "chkAllowEstimates";
            this.chkAllowEstimates.Properties.Caption = "Allow Estimates";
            this.chkAllowEstimates.Size = new System.Drawing.Size(137, 20);
            this.chkAllowEstimates.TabIndex = 30;
            // 
            // btnAWSS3Settings
            // 
            this.btnAWSS3Settings.Location = new System.Drawing.Point(16, 283);
            this.btnAWSS3Settings.Name = "btnAWSS3Settings";
            this.btnAWSS3Settings.Size = new System.Drawing.Size(101, 23);
            this.btnAWSS3Settings.TabIndex = 27;
            this.btnAWSS3Settings.Text = "AWSS3 Settings";
            this.btnAWSS3Settings.Click += new System.EventHandler(this.btnAWSS3Settings_Click);
            // 
            // lookupOperatingVersions
            // 
            this.lookupOperatingVersions.Location = new System.Drawing.Point(401, 38);
            this.lookupOperatingVersions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lookupOperatingVersions.Name = "lookupOperatingVersions";
            this.lookupOperatingVersions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookupOperatingVersions.Properties.DataSource = this.bsOperatingVersions;
            this.lookupOperatingVersions.Properties.DisplayMember = "Display";
            this.lookupOperatingVersions.Properties.NullText = "";
            this.lookupOperatingVersions.Properties.ValueMember = "Display";
            this.lookupOperatingVersions.Size = new System.Drawing.Size(101, 20);
            this.lookupOperatingVersions.TabIndex = 26;
            this.lookupOperatingVersions.EditValueChanged += new System.EventHandler(this.lookupOperatingVersions_EditValueChanged);
            // 
            // bsOperatingVersions
            // 
            this.bsOperatingVersions.DataSource = typeof(ClientManager.ViewModels.GeneralLookupViewModel);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(401, 24);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(86, 13);
            this.labelControl6.TabIndex = 25;
            this.labelControl6.Text = "Operating Version";
            // 
            // txtRemoteBaseUrl
            // 
            this.txtRemoteBaseUrl.Location = new System.Drawing.Point(5, 115);
            this.txtRemoteBaseUrl.Name = "txtRemoteBaseUrl";
            this.txtRemoteBaseUrl.Size = new System.Drawing.Size(379, 20);
            this.txtRemoteBaseUrl.TabIndex = 24;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(6, 102);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(73, 13);
            this.labelControl5.TabIndex = 23;
            this.labelControl5.Text = "RemoteBaseUrl";
            // 
            // chkIsLAN
            // 
            this.chkIsLAN.Location = new System.Drawing.Point(99, 139);
            this.chkIsLAN.Name = "chkIsLAN";
            this.chkIsLAN.Properties.Caption = "Is LAN";
            this.chkIsLAN.Size = new System.Drawing.Size(75, 20);
            this.chkIsLAN.TabIndex = 22;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(401, 283);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(101, 23);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "Save Changes";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkEnableAccounting
            // 
            this.chkEnableAccounting.Location = new System.Drawing.Point(285, 197);
            this.chkEnableAccounting.Name = "chkEnableAccounting";
            this.chkEnableAccounting.Properties.Caption = "Enable Accounting";
            this.chkEnableAccounting.Size = new System.Drawing.Size(137, 20);
            this.chkEnableAccounting.TabIndex = 20;
            // 
            // chkEnableTransfers
            // 
            this.chkEnableTransfers.Location = new System.Drawing.Point(16, 250);
            this.chkEnableTransfers.Name = "chkEnableTransfers";
            this.chkEnableTransfers.Properties.Caption = "Enable Transfers";
            this.chkEnableTransfers.Size = new System.Drawing.Size(101, 20);
            this.chkEnableTransfers.TabIndex = 18;
            // 
            // chkEnableSalesOrders
            // 
            this.chkEnableSalesOrders.Location = new System.Drawing.Point(141, 250);
            this.chkEnableSalesOrders.Name = "chkEnableSalesOrders";
            this.chkEnableSalesOrders.Properties.Caption = "Enable Sales Orders";
            this.chkEnableSalesOrders.Size = new System.Drawing.Size(149, 20);
            this.chkEnableSalesOrders.TabIndex = 17;
            // 
            // chkEnableWebOrders
            // 
            this.chkEnableWebOrders.Location = new System.Drawing.Point(141, 224);
            this.chkEnableWebOrders.Name = "chkEnableWebOrders";
            this.chkEnableWebOrders.Properties.Caption = "Enable Web Orders";
            this.chkEnableWebOrders.Size = new System.Drawing.Size(136, 20);
            this.chkEnableWebOrders.TabIndex = 16;
            // 
            // chkEnableWorkOrders
            // 
            this.chkEnableWorkOrders.Location = new System.Drawing.Point(141, 197);
            this.chkEnableWorkOrders.Name = "chkEnableWorkOrders";
            this.chkEnableWorkOrders.Properties.Caption = "Enable Work Orders";
            this.chkEnableWorkOrders.Size = new System.Drawing.Size(131, 20);
            this.chkEnableWorkOrders.TabIndex = 15;
            // 
            // chkReceiveUpdates
            // 
            this.chkReceiveUpdates.Location = new System.Drawing.Point(16, 224);
            this.chkReceiveUpdates.Name = "chkReceiveUpdates";
            this.chkReceiveUpdates.Properties.Caption = "Receive Updates";
            this.chkReceiveUpdates.Size = new System.Drawing.Size(112, 20);
            this.chkReceiveUpdates.TabIndex = 13;
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(16, 197);
            this.chkActive.Name = "chkActive";
            this.chkActive.Properties.Caption = "Active";
            this.chkActive.Size = new System.Drawing.Size(75, 20);
            this.chkActive.TabIndex = 12;
            // 
            // memoConnectionString
            // 
            this.memoConnectionString.Location = new System.Drawing.Point(6, 160);
            this.memoConnectionString.Name = "memoConnectionString";
            this.memoConnectionString.Size = new System.Drawing.Size(496, 31);
            this.memoConnectionString.TabIndex = 5;
            // 
            // txtClientId
            // 
            this.txtClientId.Location = new System.Drawing.Point(5, 77);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(379, 20);
            this.txtClientId.TabIndex = 4;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(5, 38);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(379, 20);
            this.txtCompanyName.TabIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(6, 140);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(85, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Connection String";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(6, 64);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(40, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Client Id";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 24);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(75, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Company Name";
            // 
            // tablePanel2
            // 
            this.tablePanel2.AutoSize = true;
            this.tablePanel1.SetColumn(this.tablePanel2, 0);
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F)});
            this.tablePanel2.Controls.Add(this.picLogo);
            this.tablePanel2.Controls.Add(this.btnUpdateInventoryGroup);
            this.tablePanel2.Controls.Add(this.btnViewWorkstations);
            this.tablePanel2.Controls.Add(this.btnAddInventoryGroup);
            this.tablePanel2.Controls.Add(this.lookupClient);
            this.tablePanel2.Controls.Add(this.labelControl1);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(3, 2);
            this.tablePanel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel1.SetRow(this.tablePanel2, 0);
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tablePanel2.Size = new System.Drawing.Size(303, 640);
            this.tablePanel2.TabIndex = 0;
            // 
            // picLogo
            // 
            this.tablePanel2.SetColumn(this.picLogo, 0);
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLogo.EditValue = resources.GetObject("picLogo.EditValue");
            this.picLogo.Location = new System.Drawing.Point(3, 122);
            this.picLogo.Name = "picLogo";
            this.picLogo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.tablePanel2.SetRow(this.picLogo, 5);
            this.picLogo.Size = new System.Drawing.Size(297, 515);
            this.picLogo.TabIndex = 5;
            // 
            // btnUpdateInventoryGroup
            // 
            this.tablePanel2.SetColumn(this.btnUpdateInventoryGroup, 0);
            this.btnUpdateInventoryGroup.Location = new System.Drawing.Point(3, 68);
            this.btnUpdateInventoryGroup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUpdateInventoryGroup.Name = "btnUpdateInventoryGroup";
            this.tablePanel2.SetRow(this.btnUpdateInventoryGroup, 3);
            this.btnUpdateInventoryGroup.Size = new System.Drawing.Size(297, 21);
            this.btnUpdateInventoryGroup.TabIndex = 4;
            this.btnUpdateInventoryGroup.Text = "Update Selected Inventory Group";
            this.btnUpdateInventoryGroup.Click += new System.EventHandler(this.btnUpdateInventoryGroup_Click);
            // 
            // btnViewWorkstations
            // 
            this.btnViewWorkstations.Appearance.Options.UseTextOptions = true;
            this.btnViewWorkstations.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tablePanel2.SetColumn(this.btnViewWorkstations, 0);
            this.btnViewWorkstations.Location = new System.Drawing.Point(3, 93);
            this.btnViewWorkstations.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnViewWorkstations.Name = "btnViewWorkstations";
            this.tablePanel2.SetRow(this.btnViewWorkstations, 4);
            this.btnViewWorkstations.Size = new System.Drawing.Size(297, 24);
            this.btnViewWorkstations.TabIndex = 3;
            this.btnViewWorkstations.Text = "View Workstations For Selected Inventory Group";
            this.btnViewWorkstations.Click += new System.EventHandler(this.btnViewWorkstations_Click);
            // 
            // btnAddInventoryGroup
            // 
            this.tablePanel2.SetColumn(this.btnAddInventoryGroup, 0);
            this.btnAddInventoryGroup.Location = new System.Drawing.Point(3, 43);
            this.btnAddInventoryGroup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAddInventoryGroup.Name = "btnAddInventoryGroup";
            this.tablePanel2.SetRow(this.btnAddInventoryGroup, 2);
            this.btnAddInventoryGroup.Size = new System.Drawing.Size(297, 21);
            this.btnAddInventoryGroup.TabIndex = 2;
            this.btnAddInventoryGroup.Text = "Add Inventory Group";
            this.btnAddInventoryGroup.Click += new System.EventHandler(this.btnAddInventoryGroup_Click);
            // 
            // lookupClient
            // 
            this.tablePanel2.SetColumn(this.lookupClient, 0);
            this.lookupClient.Location = new System.Drawing.Point(3, 19);
            this.lookupClient.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lookupClient.Name = "lookupClient";
            this.lookupClient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.lookupClient.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CompanyName", "Company Name", 88, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RemoteBaseUrl", "RemoteBaseUrl")});
            this.lookupClient.Properties.DataSource = this.bsClients;
            this.lookupClient.Properties.DisplayMember = "CompanyName";
            this.lookupClient.Properties.NullText = "";
            this.lookupClient.Properties.ValueMember = "ClientId";
            this.lookupClient.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookupClient_Properties_ButtonClick);
            this.tablePanel2.SetRow(this.lookupClient, 1);
            this.lookupClient.Size = new System.Drawing.Size(297, 20);
            this.lookupClient.TabIndex = 1;
            this.lookupClient.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.lookupClient_CloseUp);
            // 
            // bsClients
            // 
            this.bsClients.DataSource = typeof(ClientManager.ViewModels.CompanyViewModel);
            // 
            // labelControl1
            // 
            this.tablePanel2.SetColumn(this.labelControl1, 0);
            this.labelControl1.Location = new System.Drawing.Point(3, 2);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.tablePanel2.SetRow(this.labelControl1, 0);
            this.labelControl1.Size = new System.Drawing.Size(59, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Select Client";
            // 
            // ClientSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePanel1);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ClientSelectionControl";
            this.Size = new System.Drawing.Size(948, 644);
            this.Load += new System.EventHandler(this.ClientSelectionControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel3)).EndInit();
            this.tablePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupInventoryGroups)).EndInit();
            this.groupInventoryGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcInventoryGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInventoryGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInventoryGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupClientInfo)).EndInit();
            this.groupClientInfo.ResumeLayout(false);
            this.groupClientInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowEstimates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupOperatingVersions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOperatingVersions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemoteBaseUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsLAN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableAccounting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableTransfers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableSalesOrders.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableWebOrders.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableWorkOrders.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReceiveUpdates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoConnectionString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookupClient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsClients)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraEditors.LookUpEdit lookupClient;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsClients;
        private DevExpress.XtraEditors.SimpleButton btnAddInventoryGroup;
        private DevExpress.Utils.Layout.TablePanel tablePanel3;
        private DevExpress.XtraEditors.GroupControl groupInventoryGroups;
        private DevExpress.XtraEditors.GroupControl groupClientInfo;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit memoConnectionString;
        private DevExpress.XtraEditors.TextEdit txtClientId;
        private DevExpress.XtraEditors.TextEdit txtCompanyName;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.CheckEdit chkEnableAccounting;
        private DevExpress.XtraEditors.CheckEdit chkEnableTransfers;
        private DevExpress.XtraEditors.CheckEdit chkEnableSalesOrders;
        private DevExpress.XtraEditors.CheckEdit chkEnableWebOrders;
        private DevExpress.XtraEditors.CheckEdit chkEnableWorkOrders;
        private DevExpress.XtraEditors.CheckEdit chkReceiveUpdates;
        private DevExpress.XtraEditors.CheckEdit chkActive;
        private DevExpress.XtraGrid.GridControl gcInventoryGroups;
        private System.Windows.Forms.BindingSource bsInventoryGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInventoryGroups;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn colAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colCity;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        private DevExpress.XtraGrid.Columns.GridColumn colZip;
        private DevExpress.XtraGrid.Columns.GridColumn colCountry;
        private DevExpress.XtraGrid.Columns.GridColumn colStoreNumber;
        private DevExpress.XtraEditors.SimpleButton btnViewWorkstations;
        private DevExpress.XtraEditors.CheckEdit chkIsLAN;
        private DevExpress.XtraEditors.SimpleButton btnUpdateInventoryGroup;
        private DevExpress.XtraEditors.PictureEdit picLogo;
        private DevExpress.XtraEditors.TextEdit txtRemoteBaseUrl;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit lookupOperatingVersions;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.BindingSource bsOperatingVersions;
        private DevExpress.XtraEditors.SimpleButton btnAWSS3Settings;
        private DevExpress.XtraEditors.CheckEdit chkAllowEstimates;
        private DevExpress.XtraEditors.TextEdit txtClientCode;
        private DevExpress.XtraEditors.LabelControl labelControl7;
    }
}
