/*
 * Shows report definitions by ReportName, Created and Updated in a grid and opens
 * AddOrUpdateReportDefinition to add or edit one. LoadData awaits the view model's
 * GetReportDefinitions with the API address from the settings, binds the list and refreshes the
 * grid. It runs on load and after a confirmed edit. An added definition is only put into the local
 * list and displayed.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewReportDefinitions : XtraForm
    {
        private ViewReportDefinitionsViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcReportDefinitions = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvReportDefinitions = new DevExpress.XtraGrid.Views.Grid.GridView();
        /// <summary>
        /// Binding to the item type lets the grid build its columns before the first fetch
        /// completes.
        /// </summary>
        private BindingSource bsReportDefinitions = new BindingSource { DataSource = typeof(ReportDefinitionViewModel) };
        private SimpleButton btnAddReportDefinition = new SimpleButton { Text = "Add Report Definition" };
        private SimpleButton btnUpdateReportDefinition = new SimpleButton { Text = "Update Report Definition" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewReportDefinitions()
        {
            ListScreenLayout.Build(this, "Report Definitions", gcReportDefinitions, gvReportDefinitions, bsReportDefinitions, btnAddReportDefinition, btnUpdateReportDefinition, progressPanel1, "ReportName", "Created", "Updated");
            btnAddReportDefinition.Click += btnAddReportDefinition_Click;
            btnUpdateReportDefinition.Click += btnUpdateReportDefinition_Click;
            Load += ViewReportDefinitions_Load;
            _vm = new ViewReportDefinitionsViewModel();
        }

        /// <summary>
        /// Event handlers must return void, so awaiting the load makes this handler async void.
        /// </summary>
        private async void ViewReportDefinitions_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            progressPanel1.Show();
            await _vm.GetReportDefinitions(Properties.Settings.Default.API_URI);
            bsReportDefinitions.DataSource = _vm.ReportDefinitions;
            gvReportDefinitions.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddReportDefinition_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateReportDefinition frm = new AddOrUpdateReportDefinition())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result adds. The new item is appended straight to the view
                    // model's list, so the grid needs RefreshData to show it.
                    _vm.ReportDefinitions.Add(new ReportDefinitionViewModel(frm.ResultingReportDefinition));
                    gvReportDefinitions.RefreshData();
                }
            }
        }

        private async void btnUpdateReportDefinition_Click(object sender, EventArgs e)
        {
            int rowHandle = gvReportDefinitions.FocusedRowHandle;
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            var selected = _vm.ReportDefinitions[gvReportDefinitions.GetDataSourceRowIndex(rowHandle)];

            using (AddOrUpdateReportDefinition frm = new AddOrUpdateReportDefinition(selected))
            {
                // After an update the whole list is fetched again from the API.
                if (frm.ShowDialog() == DialogResult.OK)
                    await LoadData();
            }
        }
    }
}
