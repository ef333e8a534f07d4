/*
 * A dialog for adding or editing a workstation that works through a view model. Each constructor
 * builds the form's controls, creates the view model in add mode (from a client id and group id)
 * or in update mode (from an existing workstation), and binds the text and check boxes to its
 * properties. The trial dates are not bound. They are copied into the date pickers in update mode
 * and read back from them on Save. Save then calls update or create, and sets an OK result only
 * when the server reply shows success.
 */
using ClientManager.Models;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public partial class AddOrUpdateWorkstation : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The only state the form keeps. The bindings and the Save handler share it, so each
        /// constructor creates it before adding any binding.
        /// </summary>
        AddOrUpdateWorkstationViewModel _vm;
        /// <summary>
        /// Add mode. The trial date pickers keep the null EditValue the designer gives them.
        /// </summary>
        public AddOrUpdateWorkstation(string clientId, int invGroupId)
        {
            InitializeComponent();
            _vm = new AddOrUpdateWorkstationViewModel(clientId, invGroupId);
            txtWorkstationName.DataBindings.Add("EditValue", _vm, "WorkstationName");
            txtMachineName.DataBindings.Add("EditValue", _vm, "MachineName");
            txtLicenseToken.DataBindings.Add("EditValue", _vm, "LicenseToken");
            txtLastCommunication.DataBindings.Add("EditValue", _vm, "LastCommunicationDate");
            chkIsTrialLicense.DataBindings.Add("Checked", _vm, "IsTrialLicense");
            chkHO_Enabled.DataBindings.Add("Checked", _vm, "HO_Enabled");
            chkPOS_Enabled.DataBindings.Add("Checked", _vm, "POS_Enabled");
            chkValidLicense.DataBindings.Add("Checked", _vm, "ValidLicense");
            chkIsWebModule.DataBindings.Add("Checked", _vm, "IsWebModule");
            chkIsTablet.DataBindings.Add("Checked", _vm, "IsTablet");
        }
        /// <summary>
        /// Update mode. The view model is built from the given workstation, so the bound controls
        /// open showing its values.
        /// </summary>
        public AddOrUpdateWorkstation(WorkstationViewModel workstation)
        {
            InitializeComponent();
            _vm = new AddOrUpdateWorkstationViewModel(workstation);
            txtWorkstationName.DataBindings.Add("EditValue", _vm, "WorkstationName");
            txtMachineName.DataBindings.Add("EditValue", _vm, "MachineName");
            txtLicenseToken.DataBindings.Add("EditValue", _vm, "LicenseToken");
            txtLastCommunication.DataBindings.Add("EditValue", _vm, "LastCommunicationDate");
            chkIsTrialLicense.DataBindings.Add("Checked", _vm, "IsTrialLicense");
            chkHO_Enabled.DataBindings.Add("Checked", _vm, "HO_Enabled");
            chkPOS_Enabled.DataBindings.Add("Checked", _vm, "POS_Enabled");
            chkValidLicense.DataBindings.Add("Checked", _vm, "ValidLicense");
            chkIsWebModule.DataBindings.Add("Checked", _vm, "IsWebModule");
            chkIsTablet.DataBindings.Add("Checked", _vm, "IsTablet");

            // The dates are set once here because no binding exists for them.
            dateStart.EditValue = _vm.TrialStartDate;
            dateEnd.EditValue = _vm.TrialEndDate;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        private async void btnSave_Click(object sender, EventArgs e)
        {
            // The dates are copied back before either server call, so the request carries what the
            // pickers show.
            _vm.TrialStartDate = dateStart.DateTime;
            _vm.TrialEndDate = dateEnd.DateTime;

            // The view model's mode, fixed by the constructor that was used, picks the update or
            // create path.
            if (_vm.IsUpdate)
            {
                var response = await _vm.UpdateWorkstation();
                // Success means an exact match with the reply text, quotation marks included. Any
                // other reply leaves the dialog open.
                if (response == "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Updated Successfully");
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    XtraMessageBox.Show("Error Creating Workstation");
                }
            }
            else
            {
                var response = await _vm.CreateWorkstation();
                // A new record counts as created only when the server assigns a positive id; no
                // record, or an id of zero or less, keeps the dialog open.
                if (response?.WorkstationId > 0)
                    DialogResult = DialogResult.OK;
                else
                {
                    XtraMessageBox.Show("Error Creating Workstation");
                }
            }
        }

        /// <summary>
        /// The designer wires this to Load. It does nothing, so all setup happens in the
        /// constructors.
        /// </summary>
        private void AddOrUpdateWorkstation_Load(object sender, EventArgs e)
        {

        }

        private void chkIsWebModule_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkPOS_Enabled_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkHO_Enabled_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
