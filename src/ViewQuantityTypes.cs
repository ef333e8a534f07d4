/*
 * Shows quantity types with their QtyName, Description and EnumValue in a grid, with buttons that
 * open AddOrUpdateQuantityType to add or update one. Data reaches the grid only through LoadData.
 * It awaits the view model's fetch from the API address in the settings and then binds
 * _vm.QuantityTypes. The add button extends that list in place, while the update button reloads it
 * from the API.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewQuantityTypes : XtraForm
    {
        /// <summary>
        /// Holds the list the grid is bound to; both button handlers read and change it directly.
        /// </summary>
        private ViewQuantityTypesViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcQuantityTypes = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvQuantityTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
        private BindingSource bsQuantityTypes = new BindingSource { DataSource = typeof(QuantityTypeViewModel) };
        private SimpleButton btnAddQuantityType = new SimpleButton { Text = "Add Quantity Type" };
        private SimpleButton btnUpdateQuantityType = new SimpleButton { Text = "Update Quantity Type" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewQuantityTypes()
        {
            ListScreenLayout.Build(this, "Quantity Types", gcQuantityTypes, gvQuantityTypes, bsQuantityTypes, btnAddQuantityType, btnUpdateQuantityType, progressPanel1, "QtyName", "Description", "EnumValue");
            btnAddQuantityType.Click += btnAddQuantityType_Click;
            btnUpdateQuantityType.Click += btnUpdateQuantityType_Click;
            Load += ViewQuantityTypes_Load;
            _vm = new ViewQuantityTypesViewModel();
        }

        private async void ViewQuantityTypes_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            // The panel stays shown across the await and is hidden once the grid has been
            // refreshed.
            progressPanel1.Show();
            await _vm.GetQuantityTypesAsync(Properties.Settings.Default.API_URI);
            bsQuantityTypes.DataSource = _vm.QuantityTypes;
            gvQuantityTypes.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddQuantityType_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateQuantityType frm = new AddOrUpdateQuantityType())
            {
                // A confirmed add is shown at once by appending to the bound list and refreshing,
                // without asking the API again.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _vm.QuantityTypes.Add(new QuantityTypeViewModel(frm.ResultingQuantityType));
                    gvQuantityTypes.RefreshData();
                }
            }
        }

        private async void btnUpdateQuantityType_Click(object sender, EventArgs e)
        {
            int rowHandle = gvQuantityTypes.FocusedRowHandle;
            // A negative handle means no data row is focused, so the handler returns before
            // indexing the list.
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            _vm.SelectedQuantityType = _vm.QuantityTypes[gvQuantityTypes.GetDataSourceRowIndex(rowHandle)];

            // using disposes the dialog after ShowDialog returns, which closing a modal form does
            // not do.
            using (AddOrUpdateQuantityType frm = new AddOrUpdateQuantityType(_vm.SelectedQuantityType))
            {
                // After an update the whole list is fetched again from the API.
                if (frm.ShowDialog() == DialogResult.OK)
                    await LoadData();
            }
        }
    }
}
