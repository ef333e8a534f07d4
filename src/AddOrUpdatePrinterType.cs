/*
 * Creates or edits a printer type, with its name and enabled flag, in a modal dialog bound to a
 * view model. Save requires a type name, then calls the update or the create API method depending
 * on the constructor used. Only a successful create publishes the returned record.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdatePrinterType : XtraForm
    {
        private AddOrUpdatePrinterTypeViewModel _vm;

        private TextEdit txtTypeName = new TextEdit();
        private CheckEdit chkIsEnabled = new CheckEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// The record a create returned; an update is read back from the API by the caller.
        /// </summary>
        public ClientManager.Models.PrinterType ResultingPrinterType { get; set; }

        /// <summary>
        /// New printer type; Save creates it.
        /// </summary>
        public AddOrUpdatePrinterType()
        {
            _vm = new AddOrUpdatePrinterTypeViewModel();
            InitializeComponent();
        }

        /// <summary>
        /// Existing printer type; Save updates it.
        /// </summary>
        public AddOrUpdatePrinterType(PrinterTypeViewModel printerType)
        {
            _vm = new AddOrUpdatePrinterTypeViewModel(printerType);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Printer Type", btnSave, btnCancel, ("Type Name", txtTypeName), ("", chkIsEnabled));
            chkIsEnabled.Properties.Caption = "Is Enabled";
            DialogLayout.Bind(txtTypeName, _vm, "TypeName");
            DialogLayout.Bind(chkIsEnabled, _vm, "IsEnabled");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Checked on the control text; a whitespace-only name is rejected before any API call.
            if (string.IsNullOrWhiteSpace(txtTypeName.Text))
            {
                XtraMessageBox.Show("Type Name is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdatePrinterType(Properties.Settings.Default.API_URI);
                // Anything but the exact JSON-quoted success text, null included, counts as a
                // failed update.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreatePrinterType(Properties.Settings.Default.API_URI);
                // A missing record or a non-positive Id is treated as a failed create.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Printer Type");
                    return;
                }

                // Stays null on the update path.
                ResultingPrinterType = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
