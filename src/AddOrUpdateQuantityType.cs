/*
 * Shows a modal dialog that creates a quantity type or edits an existing one, with Quantity Name,
 * Description and Enum Value editors bound to the view model. Which constructor is used decides
 * the mode, and the view model's IsUpdate flag routes the save to the update or the create
 * request. Quantity Name is the only required field, and a failed request leaves the dialog open.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateQuantityType : XtraForm
    {
        /// <summary>
        /// Created in each constructor ahead of InitializeComponent, which binds every editor to
        /// it.
        /// </summary>
        private AddOrUpdateQuantityTypeViewModel _vm;

        private TextEdit txtQtyName = new TextEdit();
        private TextEdit txtDescription = new TextEdit();
        private TextEdit txtEnumValue = new TextEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// The record a create returned; an update is read back from the API by the caller.
        /// </summary>
        public ClientManager.Models.QuantityType ResultingQuantityType { get; set; }

        public AddOrUpdateQuantityType()
        {
            _vm = new AddOrUpdateQuantityTypeViewModel();
            InitializeComponent();
        }

        public AddOrUpdateQuantityType(QuantityTypeViewModel quantityType)
        {
            _vm = new AddOrUpdateQuantityTypeViewModel(quantityType);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Quantity Type", btnSave, btnCancel, ("Quantity Name", txtQtyName), ("Description", txtDescription), ("Enum Value", txtEnumValue));
            DialogLayout.Bind(txtQtyName, _vm, "QtyName");
            DialogLayout.Bind(txtDescription, _vm, "Description");
            DialogLayout.Bind(txtEnumValue, _vm, "EnumValue");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Checks the control's text directly, so an all-space name is refused without calling
            // the API.
            if (string.IsNullOrWhiteSpace(txtQtyName.Text))
            {
                XtraMessageBox.Show("Quantity Name is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateQuantityType(Properties.Settings.Default.API_URI);
                // Success means this exact reply, with its surrounding double quotes; anything
                // else, null included, keeps the dialog open.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreateQuantityType(Properties.Settings.Default.API_URI);
                // A missing record or an id of zero or less is treated as a failed create.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Quantity Type");
                    return;
                }

                // Holds the new record only after a create; an update does not set it.
                ResultingQuantityType = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
