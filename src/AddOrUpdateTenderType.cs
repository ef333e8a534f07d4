/*
 * Shows a modal dialog that creates or edits a tender type, using one required Name box bound to
 * the view model. The parameterless constructor gives create mode, while the other edits the given
 * tender type. At save time the view model's IsUpdate flag picks either the update or the create
 * request. The dialog closes with OK only when that request succeeds.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateTenderType : XtraForm
    {
        /// <summary>
        /// Each constructor sets this before InitializeComponent binds the name box to it.
        /// </summary>
        private AddOrUpdateTenderTypeViewModel _vm;

        private TextEdit txtName = new TextEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// The record a create returned; an update is read back from the API by the caller.
        /// </summary>
        public ClientManager.Models.TenderType ResultingTenderType { get; set; }

        public AddOrUpdateTenderType()
        {
            _vm = new AddOrUpdateTenderTypeViewModel();
            InitializeComponent();
        }

        public AddOrUpdateTenderType(TenderTypeViewModel tenderType)
        {
            _vm = new AddOrUpdateTenderTypeViewModel(tenderType);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Tender Type", btnSave, btnCancel, ("Name", txtName));
            DialogLayout.Bind(txtName, _vm, "Name");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Stops a blank or all-space name before any request is made.
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                XtraMessageBox.Show("Name is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                // These view-model methods carry an Async suffix, unlike the matching calls in the
                // other dialogs.
                var result = await _vm.UpdateTenderTypeAsync(Properties.Settings.Default.API_URI);
                // Needs this exact reply with its double quotes; anything else, null included,
                // keeps the dialog open with an error.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreateTenderTypeAsync(Properties.Settings.Default.API_URI);
                // A null reply or an id of zero or less is reported as a failed create.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Tender Type");
                    return;
                }

                // Only a create sets this, so it remains null after an update.
                ResultingTenderType = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
