/*
 * Lists printer types with their name and enabled flag, fetched through the view model from the
 * configured API URI on Load. Add Printer Type opens AddOrUpdatePrinterType empty and appends the
 * dialog's ResultingPrinterType to the local list. Update Printer Type opens the dialog with the
 * focused row's entry and, on OK, reloads the list from the API. The progress panel is visible
 * only while a load runs.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewPrinterTypes : XtraForm
    {
        private ViewPrinterTypesViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcPrinterTypes = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrinterTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
        private BindingSource bsPrinterTypes = new BindingSource { DataSource = typeof(PrinterTypeViewModel) };
        private SimpleButton btnAddPrinterType = new SimpleButton { Text = "Add Printer Type" };
        private SimpleButton btnUpdatePrinterType = new SimpleButton { Text = "Update Printer Type" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewPrinterTypes()
        {
            ListScreenLayout.Build(this, "Printer Types", gcPrinterTypes, gvPrinterTypes, bsPrinterTypes, btnAddPrinterType, btnUpdatePrinterType, progressPanel1, "TypeName", "IsEnabled");
            btnAddPrinterType.Click += btnAddPrinterType_Click;
            btnUpdatePrinterType.Click += btnUpdatePrinterType_Click;
            Load += ViewPrinterTypes_Load;
            // Assigned after layout; only the Load handler and the buttons use it.
            _vm = new ViewPrinterTypesViewModel();
        }

        /// <summary>
        /// Runs the first fetch when the form loads, after the constructor has set _vm.
        /// </summary>
        private async void ViewPrinterTypes_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            progressPanel1.Show();
            await _vm.GetPrinterTypesAsync(Properties.Settings.Default.API_URI);
            // Reassigned after every fetch so the grid follows the list the view model holds.
            bsPrinterTypes.DataSource = _vm.PrinterTypes;
            gvPrinterTypes.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddPrinterType_Click(object sender, EventArgs e)
        {
            using (AddOrUpdatePrinterType frm = new AddOrUpdatePrinterType())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _vm.PrinterTypes.Add(new PrinterTypeViewModel(frm.ResultingPrinterType));
                    // Redraws the grid with the appended entry; no fetch happens.
                    gvPrinterTypes.RefreshData();
                }
            }
        }

        private async void btnUpdatePrinterType_Click(object sender, EventArgs e)
        {
            int rowHandle = gvPrinterTypes.FocusedRowHandle;
            // A negative focused handle, as in an empty grid, ends the click with nothing opened.
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            _vm.SelectedPrinterType = _vm.PrinterTypes[gvPrinterTypes.GetDataSourceRowIndex(rowHandle)];

            // The dialog stays undisposed until the awaited reload inside the block returns.
            using (AddOrUpdatePrinterType frm = new AddOrUpdatePrinterType(_vm.SelectedPrinterType))
            {
                // After an update the whole list is fetched again from the API.
                if (frm.ShowDialog() == DialogResult.OK)
                    await LoadData();
            }
        }
    }
}
