/*
 * Creates or edits an order status, with its name and enum value, in a modal dialog bound to a
 * view model. After a successful save it always exposes a ResultingOrderStatus: the record the API
 * returned for a create, or one rebuilt from the view model for an update, because the update call
 * returns only a message.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ClientManager
{
    public class AddOrUpdateOrderStatus : XtraForm
    {
        private AddOrUpdateOrderStatusViewModel _vm;

        private TextEdit txtStatusName = new TextEdit();
        private TextEdit txtEnumValue = new TextEdit();
        private SimpleButton btnSave = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        /// <summary>
        /// Non-null whenever the dialog ends with OK, on both paths.
        /// </summary>
        public ClientManager.Models.OrderStatus ResultingOrderStatus { get; set; }

        public AddOrUpdateOrderStatus()
        {
            _vm = new AddOrUpdateOrderStatusViewModel();
            InitializeComponent();
        }

        public AddOrUpdateOrderStatus(OrderStatusViewModel orderStatus)
        {
            _vm = new AddOrUpdateOrderStatusViewModel(orderStatus);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DialogLayout.Build(this, "Order Status", btnSave, btnCancel, ("Status Name", txtStatusName), ("Enum Value", txtEnumValue));
            DialogLayout.Bind(txtStatusName, _vm, "StatusName");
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
            // Only the status name is validated; the enum value goes through as bound.
            if (string.IsNullOrWhiteSpace(txtStatusName.Text))
            {
                XtraMessageBox.Show("Status Name is required");
                return;
            }

            if (_vm.IsUpdate)
            {
                var result = await _vm.UpdateOrderStatus(Properties.Settings.Default.API_URI);
                if (result != "\"Updated Successfully\"")
                {
                    XtraMessageBox.Show("Error saving changes");
                    return;
                }

                // The update reply carries no record, so the result is copied from the view
                // model's current values.
                ResultingOrderStatus = new ClientManager.Models.OrderStatus();
                ResultingOrderStatus.Id = _vm.Id;
                ResultingOrderStatus.StatusName = _vm.StatusName;
                // decimal.ToInt32 drops the fraction toward zero, so 3.7 becomes 3 and -3.7
                // becomes -3; a value outside the int range throws OverflowException.
                ResultingOrderStatus.EnumValue = decimal.ToInt32(_vm.EnumValue);
            }
            else
            {
                var result = await _vm.CreateOrderStatus(Properties.Settings.Default.API_URI);
                // A missing record or a non-positive Id is treated as a failed create.
                if (result == null || result.Id <= 0)
                {
                    XtraMessageBox.Show("Error creating Order Status");
                    return;
                }

                ResultingOrderStatus = result;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
