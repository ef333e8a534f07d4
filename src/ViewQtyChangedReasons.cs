/*
 * Shows the quantity changed reasons with their Name, Description and EnumValue in a grid, and
 * opens AddOrUpdateQtyChangedReason to add or edit one. The view model fetches the list from the
 * API address in the settings. LoadData binds it and refreshes the grid, both when the form loads
 * and after an edit is confirmed. Adding instead appends the dialog's result to the bound list, so
 * no fetch happens.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewQtyChangedReasons : XtraForm
    {
        private ViewQtyChangedReasonsViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcQtyChangedReasons = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvQtyChangedReasons = new DevExpress.XtraGrid.Views.Grid.GridView();
        /// <summary>
        /// Setting the item type first lets the grid lay out its columns while there is still no
        /// list.
        /// </summary>
        private BindingSource bsQtyChangedReasons = new BindingSource { DataSource = typeof(QtyChangedReasonViewModel) };
        private SimpleButton btnAddQtyChangedReason = new SimpleButton { Text = "Add Quantity Changed Reason" };
        private SimpleButton btnUpdateQtyChangedReason = new SimpleButton { Text = "Update Quantity Changed Reason" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewQtyChangedReasons()
        {
            ListScreenLayout.Build(this, "Quantity Changed Reasons", gcQtyChangedReasons, gvQtyChangedReasons, bsQtyChangedReasons, btnAddQtyChangedReason, btnUpdateQtyChangedReason, progressPanel1, "Name", "Description", "EnumValue");
            btnAddQtyChangedReason.Click += btnAddQtyChangedReason_Click;
            btnUpdateQtyChangedReason.Click += btnUpdateQtyChangedReason_Click;
            Load += ViewQtyChangedReasons_Load;
            _vm = new ViewQtyChangedReasonsViewModel();
        }

        /// <summary>
        /// async void is needed to await inside an event handler; the form stays usable while the
        /// fetch runs.
        /// </summary>
        private async void ViewQtyChangedReasons_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            progressPanel1.Show();
            await _vm.GetQuantityChangedReasons(Properties.Settings.Default.API_URI);
            bsQtyChangedReasons.DataSource = _vm.QtyChangeReasons;
            gvQtyChangedReasons.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddQtyChangedReason_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateQtyChangedReason frm = new AddOrUpdateQtyChangedReason())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's ResultingQtyChangedReason is wrapped in a new view model item;
                    // a cancelled dialog adds nothing.
                    _vm.QtyChangeReasons.Add(new QtyChangedReasonViewModel(frm.ResultingQtyChangedReason));
                    gvQtyChangedReasons.RefreshData();
                }
            }
        }

        private async void btnUpdateQtyChangedReason_Click(object sender, EventArgs e)
        {
            // With the grid sorted by Description, the first visible row has handle 0 even when it
            // is item 5 of the list.
            int rowHandle = gvQtyChangedReasons.FocusedRowHandle;
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            _vm.SelectedQtyChangedReason = _vm.QtyChangeReasons[gvQtyChangedReasons.GetDataSourceRowIndex(rowHandle)];

            // The selected item is passed to the dialog to edit; a Cancel result leaves the list
            // and grid as they were.
            using (AddOrUpdateQtyChangedReason frm = new AddOrUpdateQtyChangedReason(_vm.SelectedQtyChangedReason))
            {
                // After an update the whole list is fetched again from the API.
                if (frm.ShowDialog() == DialogResult.OK)
                    await LoadData();
            }
        }
    }
}
