/*
 * Lists product types in a grid that shows their TypeName, with buttons to add or update one
 * through the AddOrUpdateProductType dialog. LoadData fetches the list through the view model from
 * the API address in the settings and binds it. It runs on load and again after each confirmed
 * update. A new type is only appended to the local list and shown, with no second fetch.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewProductTypes : XtraForm
    {
        private ViewProductTypesViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcProductTypes = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvProductTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
        private BindingSource bsProductTypes = new BindingSource { DataSource = typeof(ProductTypeViewModel) };
        private SimpleButton btnAddProductType = new SimpleButton { Text = "Add Product Type" };
        private SimpleButton btnUpdateProductType = new SimpleButton { Text = "Update Product Type" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewProductTypes()
        {
            ListScreenLayout.Build(this, "Product Types", gcProductTypes, gvProductTypes, bsProductTypes, btnAddProductType, btnUpdateProductType, progressPanel1, "TypeName");
            btnAddProductType.Click += btnAddProductType_Click;
            btnUpdateProductType.Click += btnUpdateProductType_Click;
            Load += ViewProductTypes_Load;
            // The view model is created before the form can be shown, so it exists by the time
            // Load fires and calls LoadData.
            _vm = new ViewProductTypesViewModel();
        }

        private async void ViewProductTypes_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            // The progress panel covers the whole fetch. RefreshData runs only after the binding
            // source points at the list the fetch left in the view model.
            progressPanel1.Show();
            await _vm.GetProductTypesAsync(Properties.Settings.Default.API_URI);
            bsProductTypes.DataSource = _vm.ProductTypes;
            gvProductTypes.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddProductType_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateProductType frm = new AddOrUpdateProductType())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _vm.ProductTypes.Add(new ProductTypeViewModel(frm.ResultingProductType));
                    gvProductTypes.RefreshData();
                }
            }
        }

        private async void btnUpdateProductType_Click(object sender, EventArgs e)
        {
            int rowHandle = gvProductTypes.FocusedRowHandle;
            // A negative handle means no data row has focus, for example when the grid is empty,
            // so the update does nothing.
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            _vm.SelectedProductType = _vm.ProductTypes[gvProductTypes.GetDataSourceRowIndex(rowHandle)];

            // A dialog opened with ShowDialog is not disposed when it closes, so using disposes
            // this one after its result is read.
            using (AddOrUpdateProductType frm = new AddOrUpdateProductType(_vm.SelectedProductType))
            {
                // After an update the whole list is fetched again from the API.
                if (frm.ShowDialog() == DialogResult.OK)
                    await LoadData();
            }
        }
    }
}
