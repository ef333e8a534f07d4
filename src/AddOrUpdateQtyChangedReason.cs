/*
 * Shows a modal dialog that either creates a quantity changed reason or edits the one passed in,
 * with Name, Description and Enum Value boxes bound to the view model. The chosen constructor
 * fixes the mode, and the view model's IsUpdate flag later picks the update or create call in the
 * save handler. Only Name is checked for a blank value before the request is sent. Nothing is sent
 * when the user cancels.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateQtyChangedReason : XtraForm
    {
        /// <summary>
        /// Each constructor creates this before InitializeComponent, since every Bind call there
        /// passes it.
        /// </summary>
        private AddOrUpdateQtyChangedReasonViewModel _vm;

        private TextEdit txtName = new TextEdit();
        private TextEdit txtDescription = new TextEdit();
        private TextEdit txtEnumValue = new TextEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// The record a create returned; an update is read back from the API by the caller.
        /// </summary>
        public ClientManager.Models.QtyChangedReason ResultingQtyChangedReason { get; set; }

        public AddOrUpdateQtyChangedReason()
        {
            _vm = new AddOrUpdateQtyChangedReasonViewModel();
            InitializeComponent();
        }

        public AddOrUpdateQtyChangedReason(QtyChangedReasonViewModel qtyChangedReason)
        {
            _vm = new AddOrUpdateQtyChangedReasonViewModel(qtyChangedReason);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Quantity Changed Reason", btnSave, btnCancel, ("Name", txtName), ("Description", txtDescription), ("Enum Value", txtEnumValue));
            DialogLayout.Bind(txtName, _vm, "Name");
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
            // Description and Enum Value are not checked, so either may be left empty.
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                XtraMessageBox.Show("Name is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateQtyChangedReason(Properties.Settings.Default.API_URI);
                // Only this exact text, quotes included, is taken as a successful update; null or
                // any other reply shows the error and keeps the dialog open.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreateQtyChangedReason(Properties.Settings.Default.API_URI);
                // A null reply or an id of zero or less means no record was created.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Quantity Changed Reason");
                    return;
                }

                // Left null after an update; only a create fills it.
                ResultingQtyChangedReason = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
