/*
 * Shows a modal dialog that either creates a product type or edits the one passed to its
 * constructor, with Type Name as the only field. The parameterless constructor gives create mode,
 * and the other wraps the given record in the view model, whose IsUpdate flag later picks the API
 * call. The text box is bound to the view model, so the save handler only checks for a blank name
 * before it awaits the create or update call against the configured API address.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateProductType : XtraForm
    {
        /// <summary>
        /// Set by each constructor before InitializeComponent runs, because the binding step needs
        /// it to exist.
        /// </summary>
        private AddOrUpdateProductTypeViewModel _vm;

        private TextEdit txtTypeName = new TextEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// The record a create returned; an update is read back from the API by the caller.
        /// </summary>
        public ClientManager.Models.ProductType ResultingProductType { get; set; }

        public AddOrUpdateProductType()
        {
            _vm = new AddOrUpdateProductTypeViewModel();
            InitializeComponent();
        }

        public AddOrUpdateProductType(ProductTypeViewModel productType)
        {
            _vm = new AddOrUpdateProductTypeViewModel(productType);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Product Type", btnSave, btnCancel, ("Type Name", txtTypeName));
            DialogLayout.Bind(txtTypeName, _vm, "TypeName");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Reads the text box, not the view model, so a blank or all-space name is stopped
            // before any request is sent.
            if (string.IsNullOrWhiteSpace(txtTypeName.Text))
            {
                XtraMessageBox.Show("Type Name is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateProductType(Properties.Settings.Default.API_URI);
                // The reply must match exactly, surrounding double quotes included; any other
                // text, null included, counts as a failure and leaves the dialog open.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreateProductType(Properties.Settings.Default.API_URI);
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Product Type");
                    return;
                }

                // Set only on a successful create; the update branch leaves it null.
                ResultingProductType = result;
            }

            // On a form shown with ShowDialog, setting DialogResult closes the form and returns
            // this value to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
