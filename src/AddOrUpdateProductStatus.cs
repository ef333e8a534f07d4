/*
 * Creates or edits a product status in a modal dialog: its name, its description, an Inactive flag
 * and six flags for the order and transfer kinds where the status is allowed. Every control is
 * bound to a view model property, so Save only checks the name and sends the view model to the
 * API. Only a create sets ResultingProductStatus.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateProductStatus : XtraForm
    {
        private AddOrUpdateProductStatusViewModel _vm;

        private TextEdit txtName = new TextEdit();
        private TextEdit txtDescription = new TextEdit();
        private CheckEdit chkInactive = new CheckEdit();
        private CheckEdit chkAllowOnNormalPO = new CheckEdit();
        private CheckEdit chkAllowOnSalesPO = new CheckEdit();
        private CheckEdit chkAllowOnSales = new CheckEdit();
        private CheckEdit chkAllowOnSalesOrder = new CheckEdit();
        private CheckEdit chkAllowOnServiceOrder = new CheckEdit();
        private CheckEdit chkAllowOnTransfer = new CheckEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// The record a create returned; an update is read back from the API by the caller.
        /// </summary>
        public ClientManager.Models.ProductStatus ResultingProductStatus { get; set; }

        /// <summary>
        /// New status; Save creates it.
        /// </summary>
        public AddOrUpdateProductStatus()
        {
            _vm = new AddOrUpdateProductStatusViewModel();
            InitializeComponent();
        }

        /// <summary>
        /// Existing status; Save updates it.
        /// </summary>
        public AddOrUpdateProductStatus(ProductStatusViewModel productStatus)
        {
            _vm = new AddOrUpdateProductStatusViewModel(productStatus);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Product Status", btnSave, btnCancel, ("Name", txtName), ("Description", txtDescription), ("", chkInactive), ("", chkAllowOnNormalPO), ("", chkAllowOnSalesPO), ("", chkAllowOnSales), ("", chkAllowOnSalesOrder), ("", chkAllowOnServiceOrder), ("", chkAllowOnTransfer));
            chkInactive.Properties.Caption = "Inactive";
            chkAllowOnNormalPO.Properties.Caption = "Allow On Normal PO";
            chkAllowOnSalesPO.Properties.Caption = "Allow On Sales PO";
            chkAllowOnSales.Properties.Caption = "Allow On Sales";
            chkAllowOnSalesOrder.Properties.Caption = "Allow On Sales Order";
            chkAllowOnServiceOrder.Properties.Caption = "Allow On Service Order";
            chkAllowOnTransfer.Properties.Caption = "Allow On Transfer";
            DialogLayout.Bind(txtName, _vm, "Name");
            DialogLayout.Bind(txtDescription, _vm, "Description");
            DialogLayout.Bind(chkInactive, _vm, "Inactive");
            DialogLayout.Bind(chkAllowOnNormalPO, _vm, "AllowOnNormalPO");
            DialogLayout.Bind(chkAllowOnSalesPO, _vm, "AllowOnSalesPO");
            DialogLayout.Bind(chkAllowOnSales, _vm, "AllowOnSales");
            DialogLayout.Bind(chkAllowOnSalesOrder, _vm, "AllowOnSalesOrder");
            DialogLayout.Bind(chkAllowOnServiceOrder, _vm, "AllowOnServiceOrder");
            DialogLayout.Bind(chkAllowOnTransfer, _vm, "AllowOnTransfer");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Only the name is required; the description and all flags may stay at their defaults.
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                XtraMessageBox.Show("Name is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateProductStatusAsync(Properties.Settings.Default.API_URI);
                // The reply must exactly equal the JSON-quoted success text; any other reply keeps
                // the dialog open with an error.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreateProductStatusAsync(Properties.Settings.Default.API_URI);
                // A null result or an Id of 0 or less is reported as a failed create.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Product Status");
                    return;
                }

                // Set only here, so it stays null after an update.
                ResultingProductStatus = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
