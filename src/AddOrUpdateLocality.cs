/*
 * Creates or edits a locality, with its abbreviation, name and shipping-taxable flag, in a modal
 * dialog bound to a view model. Save requires a name, then calls the update or the create API
 * method depending on how the dialog was built. Only a successful create fills ResultingLocality.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateLocality : XtraForm
    {
        private AddOrUpdateLocalityViewModel _vm;

        private TextEdit txtAbbreviation = new TextEdit();
        private TextEdit txtName = new TextEdit();
        private CheckEdit chkShippingIsTaxable = new CheckEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// The record a create returned; an update is read back from the API by the caller.
        /// </summary>
        public ClientManager.Models.Locality ResultingLocality { get; set; }

        /// <summary>
        /// New locality; Save creates it.
        /// </summary>
        public AddOrUpdateLocality()
        {
            _vm = new AddOrUpdateLocalityViewModel();
            InitializeComponent();
        }

        /// <summary>
        /// Existing locality; Save updates it.
        /// </summary>
        public AddOrUpdateLocality(LocalityViewModel locality)
        {
            _vm = new AddOrUpdateLocalityViewModel(locality);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Locality", btnSave, btnCancel, ("Abbreviation", txtAbbreviation), ("Name", txtName), ("", chkShippingIsTaxable));
            chkShippingIsTaxable.Properties.Caption = "Shipping Is Taxable";
            DialogLayout.Bind(txtAbbreviation, _vm, "Abbreviation");
            DialogLayout.Bind(txtName, _vm, "Name");
            DialogLayout.Bind(chkShippingIsTaxable, _vm, "ShippingIsTaxable");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Only the name is required; a blank abbreviation is sent as it stands.
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                XtraMessageBox.Show("Name is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateLocalityAsync(Properties.Settings.Default.API_URI);
                // Compared with the exact JSON-quoted reply text; a null or different reply shows
                // an error and leaves the dialog open.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreateLocalityAsync(Properties.Settings.Default.API_URI);
                // A null result or an Id of 0 or less is reported as a failed create.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Locality");
                    return;
                }

                // Left null on the update path.
                ResultingLocality = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
