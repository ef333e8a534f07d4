/*
 * Creates or edits an inventory group's name, store data, phone, region and address in a modal
 * dialog. The constructor chosen decides whether the view model is in update mode, and that mode
 * sets the window title and picks the API call. Fields are bound straight to the view model. After
 * a successful save the group the service returned is exposed to the caller.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateInventoryGroup : XtraForm
    {
        private AddOrUpdateInventoryGroupViewModel _vm;

        private TextEdit txtInventoryGroupName = new TextEdit();
        private TextEdit txtStoreNumber = new TextEdit();
        private TextEdit txtAbbreviatedName = new TextEdit();
        private TextEdit txtWorkstationPrefix = new TextEdit();
        private TextEdit txtPhone = new TextEdit();
        private TextEdit txtRegionName = new TextEdit();
        private TextEdit txtAddress1 = new TextEdit();
        private TextEdit txtAddress2 = new TextEdit();
        private TextEdit txtCity = new TextEdit();
        private TextEdit txtState = new TextEdit();
        private TextEdit txtZip = new TextEdit();
        private TextEdit txtCountry = new TextEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// Set only after a successful save, from the record returned by either the create or the
        /// update call; it stays null after a cancel or an error.
        /// </summary>
        public ClientManager.Models.InventoryGroup ResultingInventoryGroup { get; set; }

        /// <summary>
        /// New group for the given company and client.
        /// </summary>
        public AddOrUpdateInventoryGroup(int companyId, string clientId)
        {
            _vm = new AddOrUpdateInventoryGroupViewModel(companyId, clientId);
            InitializeComponent();
        }

        /// <summary>
        /// Existing group; IsUpdate becomes true.
        /// </summary>
        public AddOrUpdateInventoryGroup(InventoryGroupViewModel inventoryGroup)
        {
            // Must come before InitializeComponent, which reads _vm.IsUpdate for the title and
            // binds to _vm.
            _vm = new AddOrUpdateInventoryGroupViewModel(inventoryGroup);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, _vm.IsUpdate ? "Update Inventory Group" : "Add Inventory Group", btnSave, btnCancel,
                ("Inventory Group Name", txtInventoryGroupName), ("Store Number", txtStoreNumber), ("Abbreviated Name", txtAbbreviatedName),
                ("Workstation Prefix", txtWorkstationPrefix), ("Phone", txtPhone), ("Region Name", txtRegionName),
                ("Address 1", txtAddress1), ("Address 2", txtAddress2), ("City", txtCity), ("State", txtState),
                ("Zip", txtZip), ("Country", txtCountry));
            DialogLayout.Bind(txtInventoryGroupName, _vm, "InventoryGroupName");
            DialogLayout.Bind(txtStoreNumber, _vm, "StoreNumber");
            DialogLayout.Bind(txtAbbreviatedName, _vm, "AbbreviatedName");
            DialogLayout.Bind(txtWorkstationPrefix, _vm, "WorkstationPrefix");
            DialogLayout.Bind(txtPhone, _vm, "Phone");
            DialogLayout.Bind(txtRegionName, _vm, "RegionName");
            DialogLayout.Bind(txtAddress1, _vm, "Address1");
            DialogLayout.Bind(txtAddress2, _vm, "Address2");
            DialogLayout.Bind(txtCity, _vm, "City");
            DialogLayout.Bind(txtState, _vm, "State");
            DialogLayout.Bind(txtZip, _vm, "Zip");
            DialogLayout.Bind(txtCountry, _vm, "Country");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Only the group name is required, and a whitespace-only name counts as empty.
            if (string.IsNullOrWhiteSpace(txtInventoryGroupName.Text))
            {
                XtraMessageBox.Show("Inventory Group Name is required");
                return;
            }

            // Both calls give null when the service did not take the group.
            var result = _vm.IsUpdate
                ? await _vm.UpdateInventoryGroup(Properties.Settings.Default.API_URI)
                : await _vm.CreateInventoryGroup(Properties.Settings.Default.API_URI);
            if (result == null)
            {
                XtraMessageBox.Show("Error saving Inventory Group");
                return;
            }

            // Stored before DialogResult is set, so a caller that sees OK can read it right away.
            ResultingInventoryGroup = result;
            DialogResult = DialogResult.OK;
        }
    }
}
