/*
 * Lists layouts with columns for layout name, report display name and control name, fetched from
 * the configured API on load. Add opens AddOrUpdateLayout empty and appends its ResultingLayout to
 * the local list. Update opens the same dialog with the focused layout and, on OK, fetches the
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
    public class ViewLayouts : XtraForm
    {
        private ViewLayoutsViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcLayouts = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvLayouts = new DevExpress.XtraGrid.Views.Grid.GridView();
        private BindingSource bsLayouts = new BindingSource { DataSource = typeof(LayoutViewModel) };
        private SimpleButton btnAddLayout = new SimpleButton { Text = "Add Layout" };
        private SimpleButton btnUpdateLayout = new SimpleButton { Text = "Update Layout" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewLayouts()
        {
            ListScreenLayout.Build(this, "Layouts", gcLayouts, gvLayouts, bsLayouts, btnAddLayout, btnUpdateLayout, progressPanel1, "LayoutName", "ReportDisplayName", "ControlName");
            btnAddLayout.Click += btnAddLayout_Click;
            btnUpdateLayout.Click += btnUpdateLayout_Click;
            Load += ViewLayouts_Load;
            // Created after layout; first used by the Load handler.
            _vm = new ViewLayoutsViewModel();
        }

        private async void ViewLayouts_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            // Shown before the fetch and hidden once the fetch and the rebind are done.
            progressPanel1.Show();
            await _vm.GetLayoutsAsync(Properties.Settings.Default.API_URI);
            // Reassigned after each fetch, so the grid binds to the list the view model holds
            // after the call.
            bsLayouts.DataSource = _vm.Layouts;
            gvLayouts.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddLayout_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateLayout frm = new AddOrUpdateLayout())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Only the local list grows; nothing is fetched after an add.
                    _vm.Layouts.Add(new LayoutViewModel(frm.ResultingLayout));
                    gvLayouts.RefreshData();
                }
            }
        }

        private async void btnUpdateLayout_Click(object sender, EventArgs e)
        {
            int rowHandle = gvLayouts.FocusedRowHandle;
            // A negative handle means no data row is focused, so the dialog is not opened.
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            _vm.SelectedLayout = _vm.Layouts[gvLayouts.GetDataSourceRowIndex(rowHandle)];

            // The dialog is disposed only after the reload awaited inside this block completes.
            using (AddOrUpdateLayout frm = new AddOrUpdateLayout(_vm.SelectedLayout))
            {
                // After an update the whole list is fetched again from the API.
                if (frm.ShowDialog() == DialogResult.OK)
                    await LoadData();
            }
        }
    }
}
