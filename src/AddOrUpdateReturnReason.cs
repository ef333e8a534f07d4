/*
 * Shows a modal dialog that creates a return reason or edits the one passed in, with one required
 * description box bound to the view model. The chosen constructor sets the mode, and the save
 * handler checks the view model's IsUpdate flag to send either an update or a create to the
 * configured API address. If the call succeeds, the dialog closes with OK; otherwise it shows an
 * error and stays open.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateReturnReason : XtraForm
    {
        /// <summary>
        /// Created by each constructor before the controls are built and bound to it.
        /// </summary>
        private AddOrUpdateReturnReasonViewModel _vm;

        private TextEdit txtDescription = new TextEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// The record a create returned; an update is read back from the API by the caller.
        /// </summary>
        public ClientManager.Models.ReturnReason ResultingReturnReason { get; set; }

        public AddOrUpdateReturnReason()
        {
            _vm = new AddOrUpdateReturnReasonViewModel();
            InitializeComponent();
        }

        public AddOrUpdateReturnReason(ReturnReasonViewModel returnReason)
        {
            _vm = new AddOrUpdateReturnReasonViewModel(returnReason);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Return Reason", btnSave, btnCancel, ("Reason Description", txtDescription));
            DialogLayout.Bind(txtDescription, _vm, "Description");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // The description is the only field, so it is what gets checked for a blank value.
            if (string.IsNullOrWhiteSpace(txtDescription.Text))
            {
                XtraMessageBox.Show("Reason Description is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateReturnReason(Properties.Settings.Default.API_URI);
                // Requires this exact reply, quotes included; any other value, null included, is
                // treated as a failed update.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreateReturnReason(Properties.Settings.Default.API_URI);
                // No record, or an id of zero or less, means the reason was not created.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Return Reason");
                    return;
                }

                // Left null when an existing reason was updated.
                ResultingReturnReason = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
