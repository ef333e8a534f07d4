/*
 * Lists localities with abbreviation, name and shipping-taxable columns, loaded through the view
 * model from the configured API URI when the form loads. A locality added through
 * AddOrUpdateLocality is appended to the local list and the grid redrawn. An update passes the
 * focused locality to the same dialog and reloads the full list on OK.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewLocalities : XtraForm
    {
        private ViewLocalitiesViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcLocalities = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvLocalities = new DevExpress.XtraGrid.Views.Grid.GridView();
        private BindingSource bsLocalities = new BindingSource { DataSource = typeof(LocalityViewModel) };
        private SimpleButton btnAddLocality = new SimpleButton { Text = "Add Locality" };
        private SimpleButton btnUpdateLocality = new SimpleButton { Text = "Update Locality" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewLocalities()
        {
            ListScreenLayout.Build(this, "Localities", gcLocalities, gvLocalities, bsLocalities, btnAddLocality, btnUpdateLocality, progressPanel1, "Abbreviation", "Name", "ShippingIsTaxable");
            btnAddLocality.Click += btnAddLocality_Click;
            btnUpdateLocality.Click += btnUpdateLocality_Click;
            Load += ViewLocalities_Load;
            // _vm is assigned here, before Load can run LoadData.
            _vm = new ViewLocalitiesViewModel();
        }

        private async void ViewLocalities_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            progressPanel1.Show();
            // The progress panel shown just above stays up while this call runs.
            await _vm.GetLocalities(Properties.Settings.Default.API_URI);
            // Rebinding after each fetch points the grid at the list the view model holds now.
            bsLocalities.DataSource = _vm.Localities;
            gvLocalities.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddLocality_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateLocality frm = new AddOrUpdateLocality())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's ResultingLocality is wrapped in a new view model; the list is
                    // not fetched again.
                    _vm.Localities.Add(new LocalityViewModel(frm.ResultingLocality));
                    gvLocalities.RefreshData();
                }
            }
        }

        private async void btnUpdateLocality_Click(object sender, EventArgs e)
        {
            int rowHandle = gvLocalities.FocusedRowHandle;
            // Without a focused data row the handle is negative and the click does nothing.
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            _vm.SelectedLocality = _vm.Localities[gvLocalities.GetDataSourceRowIndex(rowHandle)];

            // Awaiting the reload inside the using block keeps the dialog undisposed until the
            // list has been fetched again.
            using (AddOrUpdateLocality frm = new AddOrUpdateLocality(_vm.SelectedLocality))
            {
                // After an update the whole list is fetched again from the API.
                if (frm.ShowDialog() == DialogResult.OK)
                    await LoadData();
            }
        }
    }
}
