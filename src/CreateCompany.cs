/*
 * Shows a modal dialog that creates a company, with no edit mode. It collects a name, client id,
 * connection string, remote base URL and operating version, plus eleven feature check boxes, all
 * bound to one view model. The constructor does all the setup itself: it fills the version list
 * from the view model, lays out the editors, sets the check-box captions and binds each editor. On
 * save it checks only the company name, awaits a create against the configured API address, and
 * closes with OK once the reply carries a company id.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class CreateCompany : XtraForm
    {
        /// <summary>
        /// Created first in the constructor, because the lookup's data source and every binding
        /// below read from it.
        /// </summary>
        private CreateCompanyViewModel _vm;

        private TextEdit txtCompanyName = new TextEdit();
        private TextEdit txtClientId = new TextEdit();
        private MemoEdit memoConnectionString = new MemoEdit();
        private TextEdit txtRemoteBaseUrl = new TextEdit();
        /// <summary>
        /// Its list comes from the view model's OperatingVersions collection, set in the
        /// constructor.
        /// </summary>
        private LookUpEdit lookupOperatingVersions = new LookUpEdit();
        private CheckEdit chkActive = new CheckEdit();
        private CheckEdit chkIsLAN = new CheckEdit();
        private CheckEdit chkReceiveUpdates = new CheckEdit();
        private CheckEdit chkEnableAccounting = new CheckEdit();
        private CheckEdit chkEnableBi = new CheckEdit();
        private CheckEdit chkAllowEstimates = new CheckEdit();
        private CheckEdit chkEnableSalesOrders = new CheckEdit();
        private CheckEdit chkEnableWorkOrders = new CheckEdit();
        private CheckEdit chkEnableTransfers = new CheckEdit();
        private CheckEdit chkEnableWebOrders = new CheckEdit();
        private CheckEdit chkAllowCreateInventory = new CheckEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        public ClientManager.Models.Company ResultingCompany { get; set; }

        public CreateCompany()
        {
            _vm = new CreateCompanyViewModel();
            // The list is attached before the layout and bindings are set up, so the lookup
            // already has rows to match the bound OperatingVersion value against.
            lookupOperatingVersions.Properties.DataSource = _vm.OperatingVersions;
            lookupOperatingVersions.Properties.DisplayMember = "Display";
            // Display is both the shown member and the value member, so the value written to
            // OperatingVersion is the display text itself, not an id.
            lookupOperatingVersions.Properties.ValueMember = "Display";
            // Each check box gets an empty label here; the captions set below are the only text
            // shown beside them.
            DialogLayout.Build(this, "Create Company", btnSave, btnCancel,
                ("Company Name", txtCompanyName), ("Client Id", txtClientId), ("Connection String", memoConnectionString),
                ("Remote Base Url", txtRemoteBaseUrl), ("Operating Version", lookupOperatingVersions),
                ("", chkActive), ("", chkIsLAN), ("", chkReceiveUpdates), ("", chkEnableAccounting), ("", chkEnableBi),
                ("", chkAllowEstimates), ("", chkEnableSalesOrders), ("", chkEnableWorkOrders), ("", chkEnableTransfers),
                ("", chkEnableWebOrders), ("", chkAllowCreateInventory));
            // Captions go on the check boxes themselves because their layout labels are empty.
            chkActive.Properties.Caption = "Active";
            chkIsLAN.Properties.Caption = "Is LAN";
            chkReceiveUpdates.Properties.Caption = "Receive Updates";
            chkEnableAccounting.Properties.Caption = "Enable Accounting";
            chkEnableBi.Properties.Caption = "Enable BI";
            chkAllowEstimates.Properties.Caption = "Allow Estimates";
            chkEnableSalesOrders.Properties.Caption = "Enable Sales Orders";
            chkEnableWorkOrders.Properties.Caption = "Enable Work Orders";
            chkEnableTransfers.Properties.Caption = "Enable Transfers";
            chkEnableWebOrders.Properties.Caption = "Enable Web Orders";
            chkAllowCreateInventory.Properties.Caption = "Allow Create Inventory";
            // Property names are passed as strings, so the compiler does not check them; a rename
            // in the view model needs a matching change here.
            DialogLayout.Bind(txtCompanyName, _vm, "CompanyName");
            DialogLayout.Bind(txtClientId, _vm, "ClientId");
            DialogLayout.Bind(memoConnectionString, _vm, "ConnectionString");
            DialogLayout.Bind(txtRemoteBaseUrl, _vm, "RemoteBaseUrl");
            DialogLayout.Bind(lookupOperatingVersions, _vm, "OperatingVersion");
            DialogLayout.Bind(chkActive, _vm, "Active");
            DialogLayout.Bind(chkIsLAN, _vm, "IsLAN");
            DialogLayout.Bind(chkReceiveUpdates, _vm, "ReceiveUpdates");
            DialogLayout.Bind(chkEnableAccounting, _vm, "EnableAccounting");
            DialogLayout.Bind(chkEnableBi, _vm, "EnableBi");
            // The Allow Estimates box binds to EnableEstimates, so the caption and the property
            // name differ.
            DialogLayout.Bind(chkAllowEstimates, _vm, "EnableEstimates");
            DialogLayout.Bind(chkEnableSalesOrders, _vm, "EnableSalesOrders");
            // The Enable Work Orders box binds to EnableServiceOrders, so the caption and the
            // property name differ here too.
            DialogLayout.Bind(chkEnableWorkOrders, _vm, "EnableServiceOrders");
            DialogLayout.Bind(chkEnableTransfers, _vm, "EnableTransfers");
            DialogLayout.Bind(chkEnableWebOrders, _vm, "EnableWebOrders");
            DialogLayout.Bind(chkAllowCreateInventory, _vm, "AllowCreateInventory");
            // The handlers are attached last, after every editor is bound.
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Only the company name is required; client id, connection string, URL and version may
            // all be empty when the request is sent.
            if (string.IsNullOrWhiteSpace(txtCompanyName.Text))
            {
                XtraMessageBox.Show("Company Name cannot be blank");
                return;
            }

            // Awaited on the UI thread, so the result check and the dialog close below run back on
            // the form once the reply arrives.
            var result = await _vm.CreateCompany(Properties.Settings.Default.API_URI);
            // A reply without a new company id is a failed create, and the dialog stays open.
            if (result == null || result.CompanyId <= 0)
            {
                XtraMessageBox.Show("Error creating Company");
                return;
            }

            // Set only after the id check passes, so a caller that gets OK always finds a company
            // here.
            ResultingCompany = result;
            DialogResult = DialogResult.OK;
        }
    }
}
