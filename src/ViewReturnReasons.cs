/*
 * Shows return reasons by their ReasonDescription in a grid, with add and update buttons that open
 * AddOrUpdateReturnReason. On load, and again after a confirmed update, LoadData has the view
 * model fetch the reasons from the API address in the settings and binds the list. A newly added
 * reason is appended to that list and displayed without a fetch.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewReturnReasons : XtraForm
    {
        private ViewReturnReasonsViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcReturnReasons = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvReturnReasons = new DevExpress.XtraGrid.Views.Grid.GridView();
        private BindingSource bsReturnReasons = new BindingSource { DataSource = typeof(ReturnReasonViewModel) };
        private SimpleButton btnAddReturnReason = new SimpleButton { Text = "Add Return Reason" };
        private SimpleButton btnUpdateReturnReason = new SimpleButton { Text = "Update Return Reason" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewReturnReasons()
        {
            ListScreenLayout.Build(this, "Return Reasons", gcReturnReasons, gvReturnReasons, bsReturnReasons, btnAddReturnReason, btnUpdateReturnReason, progressPanel1, "ReasonDescription");
            btnAddReturnReason.Click += btnAddReturnReason_Click;
            btnUpdateReturnReason.Click += btnUpdateReturnReason_Click;
            Load += ViewReturnReasons_Load;
            // Created in the constructor, before Load can fire, so LoadData finds the view model
            // in place.
            _vm = new ViewReturnReasonsViewModel();
        }

        private async void ViewReturnReasons_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            // The panel covers the await. The data source is reassigned after each fetch, so the
            // grid binds to the list as it is then.
            progressPanel1.Show();
            await _vm.GetReturnReasonsAsync(Properties.Settings.Default.API_URI);
            bsReturnReasons.DataSource = _vm.ReturnReasons;
            gvReturnReasons.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddReturnReason_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateReturnReason frm = new AddOrUpdateReturnReason())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's ResultingReturnReason is wrapped in a new view model item;
                    // Cancel adds nothing.
                    _vm.ReturnReasons.Add(new ReturnReasonViewModel(frm.ResultingReturnReason));
                    gvReturnReasons.RefreshData();
                }
            }
        }

        private async void btnUpdateReturnReason_Click(object sender, EventArgs e)
        {
            // With the grid sorted, the focused top row has handle 0 yet may be list item 4. A
            // negative handle means no data row, so the handler stops.
            int rowHandle = gvReturnReasons.FocusedRowHandle;
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            _vm.SelectedReturnReason = _vm.ReturnReasons[gvReturnReasons.GetDataSourceRowIndex(rowHandle)];

            using (AddOrUpdateReturnReason frm = new AddOrUpdateReturnReason(_vm.SelectedReturnReason))
            {
                // After an update the whole list is fetched again from the API.
                if (frm.ShowDialog() == DialogResult.OK)
                    await LoadData();
            }
        }
    }
}
