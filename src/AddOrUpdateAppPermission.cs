/*
 * Dialog for adding or editing one app permission: its name plus enabled, alpha, beta and prod
 * flags. The parameterless constructor starts a blank permission, while the other loads an
 * existing one's values into the controls. On Save the control values are copied into the view
 * model, which then updates or creates the permission against the configured API URI. Only a
 * successful save sets ResultingAppPermission and an OK DialogResult for the caller to read.
 */
using ClientManager.Models;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public partial class AddOrUpdateAppPermission : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the edited values between the constructor and the Save handler.
        /// </summary>
        private AddOrUpdateAppPermissionViewModel _vm;

        /// <summary>
        /// Stays null unless Save succeeds.
        /// </summary>
        public ClientManager.Models.AppPermission ResultingAppPermission { get; set; }

        public AddOrUpdateAppPermission()
        {
            InitializeComponent();
            _vm = new AddOrUpdateAppPermissionViewModel();
        }

        public AddOrUpdateAppPermission(AppPermissionViewModel appPermission)
        {
            InitializeComponent();
            _vm = new AddOrUpdateAppPermissionViewModel(appPermission);

            txtAppPermission.EditValue = _vm.Display;
            chkEnabled.Checked = _vm.IsEnabled;
            chkIsAlpha.Checked = _vm.IsAlpha;
            chkIsBeta.Checked = _vm.IsBeta;
            chkIsProd.Checked = _vm.IsProd;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name stops the save before any request is made.
            if (string.IsNullOrWhiteSpace(txtAppPermission.Text))
            {
                XtraMessageBox.Show("Permission Name is required");
                return;
            }

            _vm.Display = txtAppPermission.Text;
            _vm.IsEnabled = chkEnabled.Checked;
            _vm.IsAlpha = chkIsAlpha.Checked;
            _vm.IsBeta = chkIsBeta.Checked;
            _vm.IsProd = chkIsProd.Checked;

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateAppPermission(ClientManager.Properties.Settings.Default.API_URI);

                // The reply must equal this exact quoted text; any other reply counts as failure
                // and keeps the dialog open.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }

                // Built from the values just sent, not from the reply.
                ResultingAppPermission = new ClientManager.Models.AppPermission();
                ResultingAppPermission.Id = _vm.Id;
                ResultingAppPermission.Display = _vm.Display;
                ResultingAppPermission.IsEnabled = _vm.IsEnabled;
                ResultingAppPermission.IsAlpha = _vm.IsAlpha;
                ResultingAppPermission.IsBeta = _vm.IsBeta;
                ResultingAppPermission.IsProd = _vm.IsProd;
            }
            else
            {
                var result = await _vm.CreateAppPermission(ClientManager.Properties.Settings.Default.API_URI);

                // A null result from create means failure.
                if (result == null)
                {
                    XtraMessageBox.Show("Error creating AppPermission");
                    return;
                }

                ResultingAppPermission = result;
            }

            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
