/*
 * Drives list screens through their forms and dialogs against the service at
 * Settings.Default.API_URI. Each list Fact names a screen, its add/update dialog, the view-model
 * list property, the displayed property, the required editor, its validation message and an
 * optional boolean flag. AddAndUpdate then runs one sequence for every screen: a refused blank
 * save, a valid add, an update of the focused row, and a check through a freshly loaded screen.
 * The accounts test edits the fixture account, reloads, and swaps Settings.Default.UserToken to
 * see a refusal; the last test checks that a made-up token neither lists nor creates permissions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientManager.Properties;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWaitForm;
using Xunit;

namespace ClientManager.Tests
{
    /// <summary>
    /// In the api collection, so xUnit does not run these tests in parallel with LookupScreenTests;
    /// some tests change the shared Settings.Default token.
    /// </summary>
    [Collection("api")]
    public class ListScreenTests
    {
        /// <summary>
        /// Reads a property by name through TypeDescriptor so rows of any view-model type can be
        /// compared; a missing property gives a null descriptor and the GetValue call then throws
        /// NullReferenceException.
        /// </summary>
        private static object Value(object row, string property) => TypeDescriptor.GetProperties(row)[property].GetValue(row);

        /// <summary>
        /// The job of a list screen: it loads what the stand-in holds; Add with the required name
        /// blank is refused with its message, then creates a record that shows in the list;
        /// Update changes the focused record, as a fresh load of the list shows.
        /// </summary>
        private static void AddAndUpdate<TScreen, TDialog>(string list, string shown, string required, string message, string flag = null)
            where TScreen : Form, new() where TDialog : Form
        {
            Ui.Run(async () =>
            {
                // Collecting starts before the screen opens so a box raised during load is counted
                // too; the final Assert.Single then proves the blank-name refusal was the only
                // message of the whole run.
                var messages = Ui.CollectMessages();
                var screen = new TScreen();
                screen.Show();
                // Load counts as finished once progressPanel1 is hidden; reading the list or grid
                // earlier could see it empty.
                await Ui.Until(() => !Ui.Get<ProgressPanel>(screen, "progressPanel1").Visible);
                var vm = Ui.Get<object>(screen, "_vm");
                // The list is read through a delegate on every use rather than held, so a
                // collection the view model replaces after a save is still seen.
                Func<IList> rows = () => (IList)vm.GetType().GetProperty(list).GetValue(vm);
                // Six hex digits of a new Guid make the name unique per run, e.g. "ViewLayouts
                // 3f9a1c", so Single finds only the record added here.
                var name = typeof(TScreen).Name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
                // The grid view is found by scanning the screen's private instance fields; Single
                // throws if a screen holds no GridView field or more than one.
                var view = screen.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Select(f => f.GetValue(screen)).OfType<GridView>().Single();
                // The button suffix is the dialog type name minus its prefix: AddOrUpdateLayout
                // gives "Layout", so btnAddLayout_Click and btnUpdateLayout_Click are raised.
                string key = typeof(TDialog).Name.Substring("AddOrUpdate".Length);

                // The handler is registered before the click that opens the dialog, so it can act
                // on the dialog when it appears.
                Ui.WhenShown<TDialog>(dialog =>
                {
                    // Saving first with the required editor empty must be refused; the same dialog
                    // is then filled in and saved, and the assertion after the click expects that
                    // refusal as the only message so far.
                    Ui.Raise(dialog, "btnSave_Click");
                    Ui.Type(Ui.Get<TextEdit>(dialog, required), name);
                    // Screens with no flag pass null and skip this; otherwise the check box "chk"
                    // plus the flag is ticked and the same-named property is checked on the added
                    // row.
                    if (flag != null) Ui.Get<CheckEdit>(dialog, "chk" + flag).Checked = true;
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(screen, "btnAdd" + key + "_Click");
                // A one-element array proves the blank save gave exactly one message and the valid
                // save gave none.
                Assert.Equal(new[] { message }, messages);
                var added = rows().Cast<object>().Single(r => (string)Value(r, shown) == name);
                if (flag != null) Assert.True((bool)Value(added, flag));
                // Each visible handle is mapped to its data-source index, proving the new record
                // is displayed in the grid and not only held in the view model.
                Assert.Contains(Enumerable.Range(0, view.RowCount), h => rows()[view.GetDataSourceRowIndex(h)] == added);

                // Focus is set by row handle, found through the data-source index, because a
                // sorted grid can show rows in a different order from the list.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => rows()[view.GetDataSourceRowIndex(h)] == added);
                Ui.WhenShown<TDialog>(dialog =>
                {
                    // The update dialog must open filled with the focused record's name, showing
                    // it edits that record.
                    Assert.Equal(name, Ui.Get<TextEdit>(dialog, required).Text);
                    Ui.Type(Ui.Get<TextEdit>(dialog, required), name + " changed");
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(screen, "btnUpdate" + key + "_Click");
                // The new name is awaited rather than asserted at once, giving the list time to be
                // refreshed after the dialog closes.
                await Ui.Until(() => rows().Cast<object>().Any(r => (string)Value(r, shown) == name + " changed"));

                // A second screen loads its own view model, so the check reads what the service
                // stored instead of the first screen's in-memory rows.
                var fresh = new TScreen();
                fresh.Show();
                var freshVm = Ui.Get<object>(fresh, "_vm");
                await Ui.Until(() => !Ui.Get<ProgressPanel>(fresh, "progressPanel1").Visible);
                var stored = ((IList)freshVm.GetType().GetProperty(list).GetValue(freshVm)).Cast<object>().Select(r => (string)Value(r, shown)).ToList();
                Assert.Contains(name + " changed", stored);
                // The old name must be gone, so the update changed the record rather than adding
                // another.
                Assert.DoesNotContain(name, stored);
                Assert.Single(messages);
            });
        }

        /// <summary>
        /// Arguments run: list property, displayed property, required editor, expected message,
        /// optional flag; the editor name need not follow the property, as Return_reasons shows
        /// with txtDescription for ReasonDescription.
        /// </summary>
        [Fact]
        public void App_permissions() => AddAndUpdate<ViewAppPermissions, AddOrUpdateAppPermission>("AppPermissions", "Display", "txtAppPermission", "Permission Name is required", "IsBeta");

        [Fact]
        public void Layouts() => AddAndUpdate<ViewLayouts, AddOrUpdateLayout>("Layouts", "LayoutName", "txtLayoutName", "Layout Name is required");

        [Fact]
        public void Localities() => AddAndUpdate<ViewLocalities, AddOrUpdateLocality>("Localities", "Name", "txtName", "Name is required", "ShippingIsTaxable");

        [Fact]
        public void Printer_types() => AddAndUpdate<ViewPrinterTypes, AddOrUpdatePrinterType>("PrinterTypes", "TypeName", "txtTypeName", "Type Name is required", "IsEnabled");

        [Fact]
        public void Product_statuses() => AddAndUpdate<ViewProductStatuses, AddOrUpdateProductStatus>("ProductStatuses", "Name", "txtName", "Name is required", "AllowOnSales");

        [Fact]
        public void Product_types() => AddAndUpdate<ViewProductTypes, AddOrUpdateProductType>("ProductTypes", "TypeName", "txtTypeName", "Type Name is required");

        [Fact]
        public void Quantity_changed_reasons() => AddAndUpdate<ViewQtyChangedReasons, AddOrUpdateQtyChangedReason>("QtyChangeReasons", "Name", "txtName", "Name is required");

        [Fact]
        public void Quantity_types() => AddAndUpdate<ViewQuantityTypes, AddOrUpdateQuantityType>("QuantityTypes", "QtyName", "txtQtyName", "Quantity Name is required");

        [Fact]
        public void Report_definitions() => AddAndUpdate<ViewReportDefinitions, AddOrUpdateReportDefinition>("ReportDefinitions", "ReportName", "txtReportName", "Report Name is required");

        [Fact]
        public void Return_reasons() => AddAndUpdate<ViewReturnReasons, AddOrUpdateReturnReason>("ReturnReasons", "ReasonDescription", "txtDescription", "Reason Description is required");

        [Fact]
        public void Return_types() => AddAndUpdate<ViewReturnTypes, AddOrUpdateReturnType>("ReturnTypes", "Name", "txtName", "Name is required");

        [Fact]
        public void Tender_types() => AddAndUpdate<ViewTenderTypes, AddOrUpdateTenderType>("TenderTypes", "Name", "txtName", "Name is required");

        /// <summary>
        /// The flag here is Inactive, so the added transaction type is expected to be stored with
        /// Inactive set.
        /// </summary>
        [Fact]
        public void Transaction_types() => AddAndUpdate<ViewTransactionTypes, AddOrUpdateTransactionType>("TransactionTypes", "Display", "txtDisplay", "Display is required", "Inactive");

        [Fact]
        public void Accounts_edit_the_focused_account_and_an_unauthorized_save_says_so()
        {
            Ui.Run(async () =>
            {
                var messages = Ui.CollectMessages();
                var screen = new ViewAccounts();
                screen.Show();
                // The screen counts as loaded once txtFirstName holds text, as this test waits on
                // the editors rather than on grid rows.
                await Ui.Until(() => Ui.Get<TextEdit>(screen, "txtFirstName").Text != "");
                Assert.Equal("Admin", Ui.Get<LookUpEdit>(screen, "lookupRole").Text);
                var group = Ui.Get<GroupControl>(screen, "groupAccount");
                // Each editor's rectangle is mapped through screen coordinates into groupAccount's
                // client area; Contains needs full containment, and a failure names the editor
                // that sticks out.
                foreach (var editor in new[] { "txtTitle", "txtFirstName", "txtLastName", "lookupRole" }.Select(n => Ui.Get<Control>(screen, n)))
                    Assert.True(group.ClientRectangle.Contains(group.RectangleToClient(editor.RectangleToScreen(editor.ClientRectangle))), editor.Name);

                Ui.Get<TextEdit>(screen, "txtFirstName").EditValue = "Ada";
                // The role is set as the number 1, which the reloaded account must then hold in
                // Role.
                Ui.Get<LookUpEdit>(screen, "lookupRole").EditValue = 1;
                Ui.Raise(screen, "btnSaveAccount_Click");
                await Ui.Until(() => messages.Count == 1);
                Assert.Equal("Account Saved", messages[0]);
                // A separate view model fetches the accounts again, so the values checked are the
                // stored ones.
                var stored = new ViewAccountsViewModel();
                await stored.GetAccounts();
                Assert.Equal("Ada", stored.Accounts.Single(a => a.Email == ApiFixture.Email).FirstName);
                Assert.Equal(1, stored.Accounts.Single(a => a.Email == ApiFixture.Email).Role);

                // After Reload Accounts the editors edit the reloaded account, and a save shows in the grid.
                var vm = Ui.Get<ViewAccountsViewModel>(screen, "_vm");
                // The old account object is kept: the wait ends only when Accounts no longer holds
                // it and the panel is hidden, proving the reload replaced the items.
                var before = vm.Accounts.Single(a => a.Email == ApiFixture.Email);
                Ui.Raise(screen, "btnReload_Click");
                await Ui.Until(() => vm.Accounts.Count > 0 && !vm.Accounts.Contains(before) && !Ui.Get<ProgressPanel>(screen, "progressPanel1").Visible);
                Ui.Get<TextEdit>(screen, "txtTitle").EditValue = "Prof";
                Ui.Raise(screen, "btnSaveAccount_Click");
                await Ui.Until(() => messages.Count == 2);
                // The rows are read from the DataGridView inside gcAccounts; its current row must
                // show the new title, so after a reload the save updates the row the editors edit.
                var table = Ui.Get<DevExpress.XtraGrid.GridControl>(screen, "gcAccounts").Controls.OfType<DataGridView>().Single();
                Assert.Equal("Prof", table.CurrentRow.Cells["Title"].Value);

                // The real token is kept so it can be put back once the refused save has reported.
                var token = Settings.Default.UserToken;
                Settings.Default.UserToken = "made-up";
                Ui.Raise(screen, "btnSaveAccount_Click");
                await Ui.Until(() => messages.Count == 3);
                Settings.Default.UserToken = token;
                Assert.Equal("Unauthorized", messages[2]);

                // An account the service does not hold is not reported as saved.
                Assert.Equal("NotFound", await vm.SaveAccountAsync(new AccountViewModel(new ClientManager.Models.Account { Id = 999 })));
            });
        }

        [Fact]
        public async Task App_permissions_are_neither_listed_nor_created_with_a_token_the_service_did_not_issue()
        {
            // The settings are shared across tests, so the finally block puts the real token back
            // even when an assertion fails.
            var token = Settings.Default.UserToken;
            Settings.Default.UserToken = "made-up";
            try
            {
                var list = new ViewAppPermissionsViewModel();
                await list.GetAppPermissionsAsync(Settings.Default.API_URI);
                // A refused list call leaves AppPermissions empty rather than throwing.
                Assert.Empty(list.AppPermissions);
                // A refused create returns null instead of a record.
                Assert.Null(await new AddOrUpdateAppPermissionViewModel { Display = "Refused" }.CreateAppPermission(Settings.Default.API_URI));
            }
            finally
            {
                Settings.Default.UserToken = token;
            }
        }
    }
}
