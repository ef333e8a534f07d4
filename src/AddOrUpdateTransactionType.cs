/*
 * Shows a modal dialog that creates or edits a transaction type, with Display and Enum Value boxes
 * and an Inactive check box, all bound to the view model. The constructor chosen sets the mode,
 * and IsUpdate later decides whether saving sends an update or a create. Only Display is required.
 * A failed request shows an error and leaves the dialog open for another try.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateTransactionType : XtraForm
    {
        private AddOrUpdateTransactionTypeViewModel _vm;

        private TextEdit txtDisplay = new TextEdit();
        private TextEdit txtEnumValue = new TextEdit();
        /// <summary>
        /// Given an empty label in the layout; its own caption names it instead.
        /// </summary>
        private CheckEdit chkInactive = new CheckEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// The record a create returned; an update is read back from the API by the caller.
        /// </summary>
        public ClientManager.Models.TransactionType ResultingTransactionType { get; set; }

        public AddOrUpdateTransactionType()
        {
            _vm = new AddOrUpdateTransactionTypeViewModel();
            InitializeComponent();
        }

        public AddOrUpdateTransactionType(TransactionTypeViewModel transactionType)
        {
            _vm = new AddOrUpdateTransactionTypeViewModel(transactionType);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Transaction Type", btnSave, btnCancel, ("Display", txtDisplay), ("Enum Value", txtEnumValue), ("", chkInactive));
            chkInactive.Properties.Caption = "Inactive";
            DialogLayout.Bind(txtDisplay, _vm, "Display");
            DialogLayout.Bind(txtEnumValue, _vm, "EnumValue");
            DialogLayout.Bind(chkInactive, _vm, "Inactive");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += btnCancel_Click;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Enum Value and the Inactive flag are not checked; only Display must be non-blank.
            if (string.IsNullOrWhiteSpace(txtDisplay.Text))
            {
                XtraMessageBox.Show("Display is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateTransactionType(Properties.Settings.Default.API_URI);
                // Only this exact quoted reply counts as saved; any other value keeps the dialog
                // open.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreateTransactionType(Properties.Settings.Default.API_URI);
                // A null reply or an id of zero or less means nothing was created.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Transaction Type");
                    return;
                }

                // Set only on a create; left null after an update.
                ResultingTransactionType = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
