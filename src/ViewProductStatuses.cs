/*
 * Lists product statuses in a DevExpress grid and lets the user add or edit one through the
 * AddOrUpdateProductStatus dialog. When the form loads, LoadData has the view model fetch the
 * statuses from the API address in the settings and binds the resulting list to the grid. An added
 * status is appended to that same list and shown without a new fetch. A confirmed edit fetches the
 * whole list again.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewProductStatuses : XtraForm
    {
        private ViewProductStatusesViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcProductStatuses = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvProductStatuses = new DevExpress.XtraGrid.Views.Grid.GridView();
        /// <summary>
        /// Typed to the item class so the grid has its columns before any data arrives; LoadData
        /// later points it at the fetched list.
        /// </summary>
        private BindingSource bsProductStatuses = new BindingSource { DataSource = typeof(ProductStatusViewModel) };
        private SimpleButton btnAddProductStatus = new SimpleButton { Text = "Add Product Status" };
        private SimpleButton btnUpdateProductStatus = new SimpleButton { Text = "Update Product Status" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewProductStatuses()
        {
            ListScreenLayout.Build(this, "Product Statuses", gcProductStatuses, gvProductStatuses, bsProductStatuses, btnAddProductStatus, btnUpdateProductStatus, progressPanel1, "Name", "Description", "Inactive", "AllowOnNormalPO", "AllowOnSalesPO", "AllowOnSales", "AllowOnSalesOrder", "AllowOnServiceOrder", "AllowOnTransafer");
            btnAddProductStatus.Click += btnAddProductStatus_Click;
            btnUpdateProductStatus.Click += btnUpdateProductStatus_Click;
            Load += ViewProductStatuses_Load;
            _vm = new ViewProductStatusesViewModel();
        }

        /// <summary>
        /// Event handlers must return void, so the load runs as async void and the form is shown
        /// while the fetch is still awaited.
        /// </summary>
        private async void ViewProductStatuses_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            progressPanel1.Show();
            await _vm.GetProductStatusesAsync(Properties.Settings.Default.API_URI);
            bsProductStatuses.DataSource = _vm.ProductStatuses;
            gvProductStatuses.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddProductStatus_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateProductStatus frm = new AddOrUpdateProductStatus())
            {
                // Only OK adds a row. The list is changed directly, not through the binding
                // source, so the grid is refreshed by hand.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _vm.ProductStatuses.Add(new ProductStatusViewModel(frm.ResultingProductStatus));
                    gvProductStatuses.RefreshData();
                }
            }
        }

        private async void btnUpdateProductStatus_Click(object sender, EventArgs e)
        {
            // For example, with the grid sorted by name, the top row has handle 0 but may be list
            // item 3. A negative handle means no data row is focused, so nothing is edited.
            int rowHandle = gvProductStatuses.FocusedRowHandle;
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            _vm.SelectedProductStatus = _vm.ProductStatuses[gvProductStatuses.GetDataSourceRowIndex(rowHandle)];

            using (AddOrUpdateProductStatus frm = new AddOrUpdateProductStatus(_vm.SelectedProductStatus))
            {
                // After an update the whole list is fetched again from the API.
                if (frm.ShowDialog() == DialogResult.OK)
                    await LoadData();
            }
        }
    }
}
