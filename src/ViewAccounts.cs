/*
 * Shows accounts in the shared list layout, with the Add and Update slots used for Reload Accounts
 * and Save Account. A group of four editors sits in the left column's stretching row. Each load
 * fetches accounts through the view model, rebinds the grid and refills the editors from the
 * focused row, and focus changes refill them too, so _selectedAccount stays the shown account.
 * Save copies the editors into that account object and sends it through SaveAccountAsync.
 */
using ClientManager.Utilities;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager
{
    /// <summary>
    /// Lists the accounts; the focused account's title, names and role are edited beside the grid
    /// and saved with Save Account.
    /// </summary>
    public class ViewAccounts : XtraForm
    {
        private ViewAccountsViewModel _vm;
        /// <summary>
        /// The account the editors were last filled from, or null when no data row is focused; Save
        /// edits this object in place.
        /// </summary>
        private AccountViewModel _selectedAccount;

        private DevExpress.XtraGrid.GridControl gcAccounts = new DevExpress.XtraGrid.GridControl();
        private DevExpress.XtraGrid.Views.Grid.GridView gvAccounts = new DevExpress.XtraGrid.Views.Grid.GridView();
        /// <summary>
        /// Using a type as the data source gives the grid AccountViewModel's fields before any list
        /// is loaded.
        /// </summary>
        private BindingSource bsAccounts = new BindingSource { DataSource = typeof(AccountViewModel) };
        private SimpleButton btnReload = new SimpleButton { Text = "Reload Accounts" };
        private SimpleButton btnSaveAccount = new SimpleButton { Text = "Save Account" };
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
        private GroupControl groupAccount = new GroupControl { Text = "Selected Account", Height = 200 };
        private TextEdit txtTitle = new TextEdit();
        private TextEdit txtFirstName = new TextEdit();
        private TextEdit txtLastName = new TextEdit();
        private LookUpEdit lookupRole = new LookUpEdit();

        public ViewAccounts()
        {
            _vm = new ViewAccountsViewModel();
            // Reload takes the Add slot and Save Account the Update slot in the shared layout.
            ListScreenLayout.Build(this, "Accounts", gcAccounts, gvAccounts, bsAccounts, btnReload, btnSaveAccount, progressPanel1, "Email", "Title", "FirstName", "LastName", "Role");
            var fields = new DevExpress.Utils.Layout.TablePanel { Dock = DockStyle.Fill };
            fields.Columns.AddRange(new[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 80F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 1F) });
            Control[] editors = { txtTitle, txtFirstName, txtLastName, lookupRole };
            string[] captions = { "Title", "First Name", "Last Name", "Role" };
            for (int i = 0; i < editors.Length; i++)
            {
                fields.Rows.Add(new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 32F));
                var caption = new LabelControl { Text = captions[i], Dock = DockStyle.Fill };
                editors[i].Dock = DockStyle.Fill;
                fields.Controls.Add(caption);
                fields.Controls.Add(editors[i]);
                fields.SetRow(caption, i);
                fields.SetRow(editors[i], i);
                fields.SetColumn(editors[i], 1);
            }
            groupAccount.Dock = DockStyle.Top;
            groupAccount.Controls.Add(fields);
            // Build adds its TablePanel as the form's first control, so index 0 is that table; the
            // group goes in row 3 of the left column, the same cell as the progress panel.
            var table = (DevExpress.Utils.Layout.TablePanel)Controls[0];
            table.Controls.Add(groupAccount);
            table.SetRow(groupAccount, 3);
            // Role items show their Name and supply their Role as the lookup's EditValue, which
            // Save reads as an int.
            lookupRole.Properties.DataSource = _vm.Roles;
            lookupRole.Properties.DisplayMember = "Name";
            lookupRole.Properties.ValueMember = "Role";
            btnReload.Click += btnReload_Click;
            btnSaveAccount.Click += btnSaveAccount_Click;
            gvAccounts.FocusedRowChanged += gvAccounts_FocusedRowChanged;
            Load += ViewAccounts_Load;
        }

        private async void ViewAccounts_Load(object sender, EventArgs e)
        {
            await LoadData();
        }

        private async Task LoadData()
        {
            progressPanel1.Show();
            await _vm.GetAccounts();
            bsAccounts.DataSource = _vm.Accounts;
            gvAccounts.RefreshData();
            // The focused row number may not change on a reload, so its new account is shown here.
            gvAccounts_FocusedRowChanged(gvAccounts, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(gvAccounts.FocusedRowHandle, gvAccounts.FocusedRowHandle));
            progressPanel1.Hide();
        }

        private async void btnReload_Click(object sender, EventArgs e)
        {
            await LoadData();
        }

        /// <summary>
        /// Fills the editors from the focused account.
        /// </summary>
        private void gvAccounts_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The display handle is mapped to an index in Accounts; a negative index leaves no
            // selection and clears all four editors.
            int index = gvAccounts.GetDataSourceRowIndex(e.FocusedRowHandle);
            _selectedAccount = index < 0 ? null : _vm.Accounts[index];
            txtTitle.EditValue = _selectedAccount?.Title;
            txtFirstName.EditValue = _selectedAccount?.FirstName;
            txtLastName.EditValue = _selectedAccount?.LastName;
            lookupRole.EditValue = _selectedAccount?.Role;
        }

        private async void btnSaveAccount_Click(object sender, EventArgs e)
        {
            if (_selectedAccount == null)
            {
                XtraMessageBox.Show("No Account Selected");
                return;
            }

            _selectedAccount.Title = txtTitle.Text;
            _selectedAccount.FirstName = txtFirstName.Text;
            _selectedAccount.LastName = txtLastName.Text;
            // Role is changed only when the lookup holds an int, so an empty lookup keeps the
            // account's current role.
            if (lookupRole.EditValue is int role)
                _selectedAccount.Role = role;
            var result = await _vm.SaveAccountAsync(_selectedAccount);
            // The grid redraws with the values already written into the account above.
            gvAccounts.RefreshData();
            // "Updated" is reported as Account Saved; any other result text is shown as returned.
            XtraMessageBox.Show(result == "Updated" ? "Account Saved" : result);
        }
    }
}
