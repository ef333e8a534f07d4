/*
 * Shows transaction types with EnumValue, Display and Inactive in a grid and opens
 * AddOrUpdateTransactionType to add or edit one. LoadData fetches them through the view model,
 * binds the list and refreshes the grid, both on load and after a confirmed edit. An added type is
 * appended to the bound list and displayed with no second fetch.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewTransactionTypes : XtraForm
    {
        private ViewTransactionTypesViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcTransactionTypes = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvTransactionTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
        /// <summary>
        /// Typed to the item class so the grid has its columns before the first fetch returns.
        /// </summary>
        private BindingSource bsTransactionTypes = new BindingSource { DataSource = typeof(TransactionTypeViewModel) };
        private SimpleButton btnAddTransactionType = new SimpleButton { Text = "Add Transaction Type" };
        private SimpleButton btnUpdateTransactionType = new SimpleButton { Text = "Update Transaction Type" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewTransactionTypes()
        {
            ListScreenLayout.Build(this, "Transaction Types", gcTransactionTypes, gvTransactionTypes, bsTransactionTypes, btnAddTransactionType, btnUpdateTransactionType, progressPanel1, "EnumValue", "Display", "Inactive");
            btnAddTransactionType.Click += btnAddTransactionType_Click;
            btnUpdateTransactionType.Click += btnUpdateTransactionType_Click;
            Load += ViewTransactionTypes_Load;
            _vm = new ViewTransactionTypesViewModel();
        }

        /// <summary>
        /// Event handlers return void, so awaiting the load makes this handler async void.
        /// </summary>
        private async void ViewTransactionTypes_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            progressPanel1.Show();
            // No API address is passed here; this view model's fetch takes no argument.
            await _vm.GetTransactionTypesAsync();
            bsTransactionTypes.DataSource = _vm.TransactionTypes;
            gvTransactionTypes.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddTransactionType_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateTransactionType frm = new AddOrUpdateTransactionType())
            {
                // Only an OK result adds; the new item wraps the dialog's
                // ResultingTransactionType.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _vm.TransactionTypes.Add(new TransactionTypeViewModel(frm.ResultingTransactionType));
                    gvTransactionTypes.RefreshData();
                }
            }
        }

        private async void btnUpdateTransactionType_Click(object sender, EventArgs e)
        {
            int rowHandle = gvTransactionTypes.FocusedRowHandle;
            // A negative handle means no data row is focused, so nothing is opened for editing.
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            _vm.SelectedTransactionType = _vm.TransactionTypes[gvTransactionTypes.GetDataSourceRowIndex(rowHandle)];

            // using disposes the dialog once it closes; Cancel leaves the list and grid unchanged.
            using (AddOrUpdateTransactionType frm = new AddOrUpdateTransactionType(_vm.SelectedTransactionType))
            {
                // After an update the whole list is fetched again from the API.
                if (frm.ShowDialog() == DialogResult.OK)
                    await LoadData();
            }
        }
    }
}
