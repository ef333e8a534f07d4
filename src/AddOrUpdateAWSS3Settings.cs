/*
 * Edits one AWS S3 settings record in a modal DevExpress dialog. A constructor builds the view
 * model for either a new or an existing record, and InitializeComponent lays out the fields and
 * binds each one to a view model property. Typing therefore updates the view model directly, and
 * the Save handler only sends it to the API. The dialog ends with OK only after the service
 * reports success.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateAWSS3Settings : XtraForm
    {
        private AddOrUpdateAWSS3ViewModel _vm;

        private TextEdit txtAccountNumber = new TextEdit();
        private TextEdit txtAccessKey = new TextEdit();
        private TextEdit txtSecretAccessKey = new TextEdit();
        private TextEdit txtS3BucketName = new TextEdit();
        private CheckEdit chkIsDefault = new CheckEdit();
        private CheckEdit chkUseTheseCredentials = new CheckEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// Starts a blank record owned by the given company and client, so Save takes the create
        /// path.
        /// </summary>
        public AddOrUpdateAWSS3Settings(int companyId, string clientId)
        {
            _vm = new AddOrUpdateAWSS3ViewModel(companyId, clientId);
            InitializeComponent();
        }

        /// <summary>
        /// Wraps an existing record, which makes IsUpdate true and sends Save down the update path.
        /// </summary>
        public AddOrUpdateAWSS3Settings(ClientManager.Models.AWSS3 awss3)
        {
            // The view model must exist before InitializeComponent, because every binding there
            // reads from _vm.
            _vm = new AddOrUpdateAWSS3ViewModel(awss3);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "AWS S3 Settings", btnSave, btnCancel,
                ("Account Number", txtAccountNumber), ("Access Key", txtAccessKey), ("Secret Access Key", txtSecretAccessKey),
                ("S3 Bucket Name", txtS3BucketName), ("", chkIsDefault), ("", chkUseTheseCredentials));
            chkIsDefault.Properties.Caption = "Is Default";
            chkUseTheseCredentials.Properties.Caption = "Use These Credentials";
            DialogLayout.Bind(txtAccountNumber, _vm, "AccountNumber");
            DialogLayout.Bind(txtAccessKey, _vm, "AccessKey");
            DialogLayout.Bind(txtSecretAccessKey, _vm, "SecretAccessKey");
            DialogLayout.Bind(txtS3BucketName, _vm, "S3BucketName");
            DialogLayout.Bind(chkIsDefault, _vm, "IsDefault");
            DialogLayout.Bind(chkUseTheseCredentials, _vm, "UseTheseCredentials");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// No field is checked before the call, so empty values go to the API as typed.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateAWSS3(Properties.Settings.Default.API_URI);
                // The update call hands back the raw response body, so success means an exact
                // match with the JSON-quoted text including its quotes; null or any other message
                // shows an error and keeps the dialog open.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreateAWSS3(Properties.Settings.Default.API_URI);
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating AWS S3 Settings");
                    return;
                }
            }

            DialogResult = DialogResult.OK;
        }
    }
}
