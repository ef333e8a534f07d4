/*
 * Shows tender types by Name in a grid, with buttons that open AddOrUpdateTenderType to add or
 * update one. LoadData awaits the view model's fetch from the API address in the settings, binds
 * the list and refreshes the grid. It runs when the form loads and after each confirmed update.
 * Adds are shown from the local list alone, without a new fetch.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewTenderTypes : XtraForm
    {
        /// <summary>
        /// Owns the list the grid shows; the add handler appends to it and the update handler
        /// indexes into it.
        /// </summary>
        private ViewTenderTypesViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcTenderTypes = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvTenderTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
        private BindingSource bsTenderTypes = new BindingSource { DataSource = typeof(TenderTypeViewModel) };
        private SimpleButton btnAddTenderType = new SimpleButton { Text = "Add Tender Type" };
        private SimpleButton btnUpdateTenderType = new SimpleButton { Text = "Update Tender Type" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewTenderTypes()
        {
            ListScreenLayout.Build(this, "Tender Types", gcTenderTypes, gvTenderTypes, bsTenderTypes, btnAddTenderType, btnUpdateTenderType, progressPanel1, "Name");
            btnAddTenderType.Click += btnAddTenderType_Click;
            btnUpdateTenderType.Click += btnUpdateTenderType_Click;
            Load += ViewTenderTypes_Load;
            _vm = new ViewTenderTypesViewModel();
        }

        private async void ViewTenderTypes_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            // The panel is shown for the fetch and hidden after the grid has been refreshed from
            // the new data source.
            progressPanel1.Show();
            await _vm.GetTenderTypesAsync(Properties.Settings.Default.API_URI);
            bsTenderTypes.DataSource = _vm.TenderTypes;
            gvTenderTypes.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddTenderType_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateTenderType frm = new AddOrUpdateTenderType())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The list is changed directly rather than through the binding source, so
                    // RefreshData is called to redraw the grid.
                    _vm.TenderTypes.Add(new TenderTypeViewModel(frm.ResultingTenderType));
                    gvTenderTypes.RefreshData();
                }
            }
        }

        private async void btnUpdateTenderType_Click(object sender, EventArgs e)
        {
            // If the grid is sorted by Name, the top row has handle 0 but may be list item 2;
            // GetDataSourceRowIndex gives that 2.
            int rowHandle = gvTenderTypes.FocusedRowHandle;
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            _vm.SelectedTenderType = _vm.TenderTypes[gvTenderTypes.GetDataSourceRowIndex(rowHandle)];

            using (AddOrUpdateTenderType frm = new AddOrUpdateTenderType(_vm.SelectedTenderType))
            {
                // After an update the whole list is fetched again from the API.
                if (frm.ShowDialog() == DialogResult.OK)
                    await LoadData();
            }
        }
    }
}
