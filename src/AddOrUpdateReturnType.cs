/*
 * Shows a modal dialog that creates or edits a return type, with Name, Definition and Enum Value
 * boxes bound to the view model. The constructor used decides between a blank record and one
 * wrapped from an existing view model, and IsUpdate picks the request at save time. Only Name must
 * be filled in before a request is sent. Cancel closes the dialog without sending anything.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateReturnType : XtraForm
    {
        /// <summary>
        /// Built in each constructor before InitializeComponent, which needs it for the bindings.
        /// </summary>
        private AddOrUpdateReturnTypeViewModel _vm;

        private TextEdit txtName = new TextEdit();
        private TextEdit txtDefinition = new TextEdit();
        private TextEdit txtEnumValue = new TextEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// The record a create returned; an update is read back from the API by the caller.
        /// </summary>
        public ClientManager.Models.ReturnType ResultingReturnType { get; set; }

        public AddOrUpdateReturnType()
        {
            _vm = new AddOrUpdateReturnTypeViewModel();
            InitializeComponent();
        }

        public AddOrUpdateReturnType(ReturnTypeViewModel returnType)
        {
            _vm = new AddOrUpdateReturnTypeViewModel(returnType);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Return Type", btnSave, btnCancel, ("Name", txtName), ("Definition", txtDefinition), ("Enum Value", txtEnumValue));
            DialogLayout.Bind(txtName, _vm, "Name");
            DialogLayout.Bind(txtDefinition, _vm, "Definition");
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
            // Definition and Enum Value are sent as entered, even if empty.
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                XtraMessageBox.Show("Name is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateReturnType(Properties.Settings.Default.API_URI);
                // Success is this exact quoted text; any other reply, null included, shows the
                // error and the dialog stays open.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }
            }
            else
            {
                var result = await _vm.CreateReturnType(Properties.Settings.Default.API_URI);
                // Null or a non-positive id means the create did not produce a record.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Return Type");
                    return;
                }

                // Filled only after a create; an update leaves it null.
                ResultingReturnType = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
