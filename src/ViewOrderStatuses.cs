/*
 * Lists order statuses in a read-only grid and opens a modal dialog to add or edit one. LoadData
 * fetches them from the configured API address into the view model and binds that collection to
 * the grid. Add and update then change that collection directly and refresh the grid instead of
 * fetching again.
 */
using ClientManager.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public partial class ViewOrderStatuses : DevExpress.XtraEditors.XtraForm
    {
        private ViewOrderStatusesViewModel _vm;

        public ViewOrderStatuses()
        {
            InitializeComponent();
            _vm = new ViewOrderStatusesViewModel();
        }

        private async void ViewOrderStatuses_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            // The progress panel is shown for the whole fetch and is hidden only after the grid is
            // rebound.
            progressPanel1.Show();
            await _vm.GetOrderStatusesAsync(Properties.Settings.Default.API_URI);
            bsOrderStatus.DataSource = _vm.OrderStatuses;
            gvOrderStatuses.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddOrderStatus_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateOrderStatus frm = new AddOrUpdateOrderStatus())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _vm.OrderStatuses.Add(new OrderStatusViewModel(frm.ResultingOrderStatus));
                    gvOrderStatuses.RefreshData();
                }
            }
        }

        private void btnUpdateOrderStatus_Click(object sender, EventArgs e)
        {
            int rowHandle = gvOrderStatuses.FocusedRowHandle;
            // A negative handle means no data row has focus, as in an empty grid, so there is
            // nothing to edit.
            if (rowHandle < 0) return;

            // The view's row handle is converted to an index in the bound collection, because the
            // displayed order can differ from the collection's order once the user sorts.
            _vm.SelectedOrderStatus = _vm.OrderStatuses[gvOrderStatuses.GetDataSourceRowIndex(rowHandle)];
            if (_vm.SelectedOrderStatus == null) return;

            using (AddOrUpdateOrderStatus addOrderStatus = new AddOrUpdateOrderStatus(_vm.SelectedOrderStatus))
            {
                if (addOrderStatus.ShowDialog() == DialogResult.OK)
                {
                    // The old entry is found by Id and removed, and the result is appended, so an
                    // edited status moves to the end of the collection.
                    _vm.OrderStatuses.Remove(_vm.OrderStatuses.FirstOrDefault(i => i.Id.Equals(_vm.SelectedOrderStatus.Id)));
                    _vm.OrderStatuses.Add(new OrderStatusViewModel(addOrderStatus.ResultingOrderStatus));
                    gvOrderStatuses.RefreshData();
                }
            }
        }

        private void gvOrderStatuses_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }
    }
}
