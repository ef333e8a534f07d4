/*
 * Creates or edits an order type, with its description and enum value, in a modal dialog bound to
 * a view model. Save requires a description and then calls the API. On success it always exposes a
 * ResultingOrderType: the returned record for a create, or a copy rebuilt from the view model for
 * an update.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateOrderType : XtraForm
    {
        private AddOrUpdateOrderTypeViewModel _vm;

        private TextEdit txtDescription = new TextEdit();
        private TextEdit txtEnumValue = new TextEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// Non-null whenever the dialog ends with OK.
        /// </summary>
        public ClientManager.Models.OrderType ResultingOrderType { get; set; }

        public AddOrUpdateOrderType()
        {
            _vm = new AddOrUpdateOrderTypeViewModel();
            InitializeComponent();
        }

        public AddOrUpdateOrderType(OrderTypeViewModel orderType)
        {
            _vm = new AddOrUpdateOrderTypeViewModel(orderType);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Order Type", btnSave, btnCancel, ("Description", txtDescription), ("Enum Value", txtEnumValue));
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
            // A whitespace-only description counts as missing.
            if (string.IsNullOrWhiteSpace(txtDescription.Text))
            {
                XtraMessageBox.Show("Description is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateOrderType(Properties.Settings.Default.API_URI);
                // Success is an exact match with the JSON-quoted reply text.
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }

                // The update returns only text, so the view model's values stand in for the saved
                // record.
                ResultingOrderType = new ClientManager.Models.OrderType();
                ResultingOrderType.Id = _vm.Id;
                ResultingOrderType.Description = _vm.Description;
                // Truncates toward zero, for example 2.9 becomes 2, and throws if the value does
                // not fit in an int.
                ResultingOrderType.EnumValue = decimal.ToInt32(_vm.EnumValue);
            }
            else
            {
                var result = await _vm.CreateOrderType(Properties.Settings.Default.API_URI);
                // Null or an Id of 0 or less means the create failed.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Order Type");
                    return;
                }

                ResultingOrderType = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
