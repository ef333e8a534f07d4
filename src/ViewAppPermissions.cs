/*
 * Lists app permissions in the shared list layout and fetches them from the configured API on
 * load. Add opens AddOrUpdateAppPermission empty and Update opens it with the focused entry. On
 * OK, each changes only the in-memory list from the dialog's ResultingAppPermission: Add appends
 * it, and Update removes the entry whose Id matches and appends the new one. The list is not
 * fetched again after either.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewAppPermissions : XtraForm
    {
        private ViewAppPermissionsViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcAppPermissions = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvAppPermissions = new DevExpress.XtraGrid.Views.Grid.GridView();
        private BindingSource bsAppPermissions = new BindingSource { DataSource = typeof(AppPermissionViewModel) };
        private SimpleButton btnAddAppPermission = new SimpleButton { Text = "Add App Permission" };
        private SimpleButton btnUpdateAppPermission = new SimpleButton { Text = "Update App Permission" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewAppPermissions()
        {
            ListScreenLayout.Build(this, "App Permissions", gcAppPermissions, gvAppPermissions, bsAppPermissions, btnAddAppPermission, btnUpdateAppPermission, progressPanel1, "Display", "IsEnabled", "IsAlpha", "IsBeta", "IsProd");
            btnAddAppPermission.Click += btnAddAppPermission_Click;
            btnUpdateAppPermission.Click += btnUpdateAppPermission_Click;
            Load += ViewAppPermissions_Load;
            // Created after layout; its first use is in the Load handler.
            _vm = new ViewAppPermissionsViewModel();
        }

        private async void ViewAppPermissions_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            progressPanel1.Show();
            // The progress panel stays visible until the fetch from the configured API URI
            // finishes.
            await _vm.GetAppPermissionsAsync(Properties.Settings.Default.API_URI);
            // Reassigned after each fetch so the grid binds to the list the view model holds now.
            bsAppPermissions.DataSource = _vm.AppPermissions;
            gvAppPermissions.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddAppPermission_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateAppPermission frm = new AddOrUpdateAppPermission())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _vm.AppPermissions.Add(new AppPermissionViewModel(frm.ResultingAppPermission));
                    gvAppPermissions.RefreshData();
                }
            }
        }

        private void btnUpdateAppPermission_Click(object sender, EventArgs e)
        {
            int rowHandle = gvAppPermissions.FocusedRowHandle;
            // A negative handle means no data row is focused, as in an empty grid, so nothing
            // opens.
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            _vm.SelectedAppPermission = _vm.AppPermissions[gvAppPermissions.GetDataSourceRowIndex(rowHandle)];

            using (AddOrUpdateAppPermission frm = new AddOrUpdateAppPermission(_vm.SelectedAppPermission))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The edited entry is replaced by the dialog's result, matched by Id.
                    _vm.AppPermissions.Remove(_vm.AppPermissions.FirstOrDefault(i => i.Id.Equals(_vm.SelectedAppPermission.Id)));
                    // The result is appended, so an updated permission moves to the end of the
                    // list; if no Id matched, Remove was given null and nothing was taken out.
                    _vm.AppPermissions.Add(new AppPermissionViewModel(frm.ResultingAppPermission));
                    gvAppPermissions.RefreshData();
                }
            }
        }
    }
}
