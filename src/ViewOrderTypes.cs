/*
 * Shows order types in a read-only grid sorted by ascending enum value and opens a modal dialog to
 * add or edit one. LoadData fetches the types from the configured API address into the view model
 * and binds that collection to the grid. Adding appends the dialog's result to the collection,
 * while a confirmed edit fetches the whole list again.
 */
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public partial class ViewOrderTypes : DevExpress.XtraEditors.XtraForm
    {
        private ViewOrderTypesViewModel _vm;

        public ViewOrderTypes()
        {
            InitializeComponent();
            _vm = new ViewOrderTypesViewModel();
        }

        private async void ViewOrderTypes_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            // The panel covers the fetch and rebinding, and is hidden once the grid shows the new
            // collection.
            progressPanel1.Show();
            await _vm.GetOrderTypesAsync(Properties.Settings.Default.API_URI);
            bsOrderTypes.DataSource = _vm.OrderTypes;
            gvOrderTypes.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddOrderType_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateOrderType frm = new AddOrUpdateOrderType())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _vm.OrderTypes.Add(new OrderTypeViewModel(frm.ResultingOrderType));
                    gvOrderTypes.RefreshData();
                }
            }
        }

        private void gvOrderTypes_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private async void btnUpdateOrderType_Click(object sender, EventArgs e)
        {
            int rowHandle = gvOrderTypes.FocusedRowHandle;
            // A negative handle means no data row has focus, so the edit is skipped.
            if (rowHandle < 0) return;

            // The row handle is mapped to the bound collection's index, since the grid's ascending
            // sort can put rows in a different order.
            _vm.SelectedOrderType = _vm.OrderTypes[gvOrderTypes.GetDataSourceRowIndex(rowHandle)];
            if (_vm.SelectedOrderType == null) return;

            using (AddOrUpdateOrderType addOrderType = new AddOrUpdateOrderType(_vm.SelectedOrderType))
            {
                if (addOrderType.ShowDialog() == DialogResult.OK)
                {
                    // A confirmed edit reloads the whole list from the API rather than replacing
                    // the entry in place.
                    await LoadData();
                }
            }
        }

        private void gcOrderTypes_Click(object sender, EventArgs e)
        {

        }
    }
}
