/*
 * Shows return types with EnumValue, Name and Definition in a grid and opens AddOrUpdateReturnType
 * to add or edit one. LoadData fetches the list through the view model from the API address in the
 * settings and binds it, both on load and after a confirmed edit. An added return type is put only
 * into the bound local list, and the grid is refreshed to show it.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    public class ViewReturnTypes : XtraForm
    {
        private ViewReturnTypesViewModel _vm;

        private DevExpress.XtraGrid.GridControl gcReturnTypes = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvReturnTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
        /// <summary>
        /// The item type gives the grid its columns until LoadData replaces it with the fetched
        /// list.
        /// </summary>
        private BindingSource bsReturnTypes = new BindingSource { DataSource = typeof(ReturnTypeViewModel) };
        private SimpleButton btnAddReturnType = new SimpleButton { Text = "Add Return Type" };
        private SimpleButton btnUpdateReturnType = new SimpleButton { Text = "Update Return Type" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();

        public ViewReturnTypes()
        {
            ListScreenLayout.Build(this, "Return Types", gcReturnTypes, gvReturnTypes, bsReturnTypes, btnAddReturnType, btnUpdateReturnType, progressPanel1, "EnumValue", "Name", "Definition");
            btnAddReturnType.Click += btnAddReturnType_Click;
            btnUpdateReturnType.Click += btnUpdateReturnType_Click;
            Load += ViewReturnTypes_Load;
            _vm = new ViewReturnTypesViewModel();
        }

        /// <summary>
        /// async void lets the Load event await the fetch while the form is already shown.
        /// </summary>
        private async void ViewReturnTypes_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            progressPanel1.Show();
            await _vm.GetReturnTypesAsync(Properties.Settings.Default.API_URI);
            bsReturnTypes.DataSource = _vm.ReturnTypes;
            gvReturnTypes.RefreshData();
            progressPanel1.Hide();
        }

        private void btnAddReturnType_Click(object sender, EventArgs e)
        {
            using (AddOrUpdateReturnType frm = new AddOrUpdateReturnType())
            {
                // Only OK adds a row; the list is changed directly, so the grid is refreshed by
                // hand.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _vm.ReturnTypes.Add(new ReturnTypeViewModel(frm.ResultingReturnType));
                    gvReturnTypes.RefreshData();
                }
            }
        }

        private async void btnUpdateReturnType_Click(object sender, EventArgs e)
        {
            int rowHandle = gvReturnTypes.FocusedRowHandle;
            // A negative handle means no data row has focus, for example in an empty grid.
            if (rowHandle < 0) return;

            // Row handles follow the grid's display order, so they are mapped back to the list
            // index.
            _vm.SelectedReturnType = _vm.ReturnTypes[gvReturnTypes.GetDataSourceRowIndex(rowHandle)];

            // The dialog edits the selected item. using disposes it afterwards, because a form
            // shown with ShowDialog is not disposed on close.
            using (AddOrUpdateReturnType frm = new AddOrUpdateReturnType(_vm.SelectedReturnType))
            {
                // After an update the whole list is fetched again from the API.
                if (frm.ShowDialog() == DialogResult.OK)
                    await LoadData();
            }
        }
    }
}
