/*
 * Drives the order-status, order-type, printer-type, printer-layout and database-update-script
 * screens through their forms, seeding records through the view models against
 * Settings.Default.API_URI. Open shows a screen and waits for a minimum grid row count; Focus
 * selects the row whose data-source index passes a test, because a sorted grid's handles need not
 * match list positions. The script tests cover splitting payloads into numbered pieces at GO
 * lines, encrypted storage on the service, the alpha filter, reported failures, and the
 * mass-update and export menu actions. The test that switches token and URI restores both in
 * finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace ClientManager.Tests
{
    /// <summary>
    /// Shares the api collection with ListScreenTests, so xUnit runs them one at a time while some
    /// tests change Settings.Default.
    /// </summary>
    [Collection("api")]
    public class LookupScreenTests
    {
        /// <summary>Shows a screen and waits until its load has filled the grid.</summary>
        private static async Task<GridView> Open(Form screen, string grid, int atLeast)
        {
            screen.Show();
            var view = Ui.Get<GridView>(screen, grid);
            // With atLeast 0 the wait ends at once; those callers wait on the view model instead.
            await Ui.Until(() => view.RowCount >= atLeast);
            return view;
        }

        /// <summary>
        /// The predicate receives each visible row's data-source index, so callers test the
        /// matching view-model entry; First throws if no visible row matches.
        /// </summary>
        private static void Focus(GridView view, Func<int, bool> dataIndex) =>
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => dataIndex(view.GetDataSourceRowIndex(h)));

        [Fact]
        public void Order_statuses_load_and_are_added_and_updated()
        {
            Ui.Run(async () =>
            {
                // Seeds one status so the screen has at least one row to wait for; the create's
                // result is not checked.
                await new AddOrUpdateOrderStatusViewModel { StatusName = "Open", EnumValue = 1 }.CreateOrderStatus(Settings.Default.API_URI);
                var screen = new ViewOrderStatuses();
                var view = await Open(screen, "gvOrderStatuses", 1);
                var vm = Ui.Get<ViewOrderStatusesViewModel>(screen, "_vm");

                Ui.WhenShown<AddOrUpdateOrderStatus>(dialog =>
                {
                    Ui.Type(Ui.Get<TextEdit>(dialog, "txtStatusName"), "Shipped");
                    // The enum value is typed as text and must reach the stored row as the integer
                    // 7.
                    Ui.Type(Ui.Get<TextEdit>(dialog, "txtEnumValue"), "7");
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(screen, "btnAddOrderStatus_Click");
                // The new status is read straight after the click, with no wait.
                var shipped = vm.OrderStatuses.Single(s => s.StatusName == "Shipped");
                Assert.Equal(7, shipped.EnumValue);

                Focus(view, i => vm.OrderStatuses[i] == shipped);
                Ui.WhenShown<AddOrUpdateOrderStatus>(dialog =>
                {
                    // Only the name changes, so the reload below also proves the enum value 7
                    // survived the update.
                    Ui.Type(Ui.Get<TextEdit>(dialog, "txtStatusName"), "Delivered");
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(screen, "btnUpdateOrderStatus_Click");

                // A fresh view model reloads from the service and matches by Id, so the renamed
                // record must be the same one.
                var reloaded = new ViewOrderStatusesViewModel();
                await reloaded.GetOrderStatusesAsync(Settings.Default.API_URI);
                Assert.Equal(7, reloaded.OrderStatuses.Single(s => s.Id == shipped.Id && s.StatusName == "Delivered").EnumValue);
                // The screen's list must not keep the old name beside the new one.
                Assert.DoesNotContain(vm.OrderStatuses, s => s.StatusName == "Shipped");
            });
        }

        [Fact]
        public void Order_types_show_sorted_by_enum_value_and_reload_after_an_update()
        {
            Ui.Run(async () =>
            {
                // Created in the order 30, 10, 20, so rows kept merely in creation order would
                // fail the sort check.
                foreach (var (name, value) in new[] { ("Layaway", 30), ("Sale", 10), ("Return", 20) })
                    await new AddOrUpdateOrderTypeViewModel { Description = name, EnumValue = value }.CreateOrderType(Settings.Default.API_URI);
                var screen = new ViewOrderTypes();
                var view = await Open(screen, "gvOrderTypes", 3);
                var vm = Ui.Get<ViewOrderTypesViewModel>(screen, "_vm");
                // Enum values are taken in displayed order; the list must equal its own ascending
                // sort.
                var shown = Enumerable.Range(0, view.RowCount).Select(h => vm.OrderTypes[view.GetDataSourceRowIndex(h)].EnumValue).ToList();
                Assert.Equal(shown.OrderBy(v => v), shown);

                Ui.WhenShown<AddOrUpdateOrderType>(dialog =>
                {
                    Ui.Type(Ui.Get<TextEdit>(dialog, "txtDescription"), "Special Order");
                    Ui.Type(Ui.Get<TextEdit>(dialog, "txtEnumValue"), "5");
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(screen, "btnAddOrderType_Click");
                // Enum value 5 is below 10, 20 and 30, so the new type must land in the first
                // displayed row; handle 0 is mapped to its data-source index.
                Assert.Equal("Special Order", vm.OrderTypes[view.GetDataSourceRowIndex(0)].Description);

                // The Sale row object is kept so the wait below can prove the list now holds a
                // different object for it.
                var sale = vm.OrderTypes.Single(t => t.Description == "Sale");
                Focus(view, i => vm.OrderTypes[i] == sale);
                Ui.WhenShown<AddOrUpdateOrderType>(dialog =>
                {
                    Ui.Type(Ui.Get<TextEdit>(dialog, "txtDescription"), "Cash Sale");
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(screen, "btnUpdateOrderType_Click");
                // The list is fetched again, so the row is a new view model holding the stored text.
                await Ui.Until(() => vm.OrderTypes.Any(t => t.Id == sale.Id && t.Description == "Cash Sale"));
                Assert.DoesNotContain(sale, vm.OrderTypes);
            });
        }

        [Fact]
        public void After_a_header_sort_Update_opens_the_record_of_the_row_clicked()
        {
            Ui.Run(async () =>
            {
                // Seeded in non-alphabetical order so the header sort has something to reorder.
                foreach (var name in new[] { "Thermal 80mm", "Laser A4" })
                    await new AddOrUpdatePrinterTypeViewModel { TypeName = name, IsEnabled = true }.CreatePrinterType(Settings.Default.API_URI);
                var screen = new ViewPrinterTypes();
                await Open(screen, "gvPrinterTypes", 2);
                // The grid control hosts a DataGridView; its protected OnColumnHeaderMouseClick is
                // invoked by reflection with a left click on the TypeName header (row -1), sorting
                // as a header click would.
                var table = Ui.Get<GridControl>(screen, "gcPrinterTypes").Controls.OfType<DataGridView>().Single();
                int column = table.Columns["TypeName"].Index;
                var click = new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { click });

                var shown = table.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[column].Value).ToList();
                // Rows must now appear in current-culture ascending order of TypeName.
                Assert.Equal(shown.OrderBy(n => n, StringComparer.CurrentCulture), shown);
                // The Laser A4 cell is selected by its displayed position, which after the sort
                // need not match its list position; the dialog must still open that record.
                table.CurrentCell = table.Rows[shown.IndexOf("Laser A4")].Cells[column];
                string opened = null;
                Ui.WhenShown<AddOrUpdatePrinterType>(dialog =>
                {
                    opened = Ui.Get<TextEdit>(dialog, "txtTypeName").Text;
                    // Cancel closes the dialog without saving, leaving the record unchanged.
                    Ui.Raise(dialog, "btnCancel_Click");
                });
                Ui.Raise(screen, "btnUpdatePrinterType_Click");
                Assert.Equal("Laser A4", opened);
            });
        }

        [Fact]
        public void Printer_layouts_show_their_printer_type_after_an_add_and_an_update()
        {
            Ui.Run(async () =>
            {
                // The returned records are kept for their Ids, which are the values the
                // printer-type lookup takes as EditValue.
                var receipt = await new AddOrUpdatePrinterTypeViewModel { TypeName = "Receipt", IsEnabled = true }.CreatePrinterType(Settings.Default.API_URI);
                var label = await new AddOrUpdatePrinterTypeViewModel { TypeName = "Label", IsEnabled = true }.CreatePrinterType(Settings.Default.API_URI);
                var screen = new ViewPrinterLayouts();
                var view = await Open(screen, "gvPrinterLayouts", 0);
                var vm = Ui.Get<ViewPrinterLayoutsViewModel>(screen, "_vm");

                // The async handler first waits for the lookup's data source to hold at least two
                // entries, so setting EditValue to the Receipt Id can find a match.
                Ui.WhenShown<AddOrUpdatePrinterLayout>(async dialog =>
                {
                    var lookup = Ui.Get<LookUpEdit>(dialog, "lookupPrinterType");
                    await Ui.Until(() => lookup.Properties.DataSource is System.Collections.ICollection c && c.Count >= 2);
                    Ui.Type(Ui.Get<TextEdit>(dialog, "txtName"), "80mm");
                    lookup.EditValue = receipt.Id;
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(screen, "btnAddPrinterLayout_Click");
                // The layout row must show the printer type's name, not only its Id.
                await Ui.Until(() => vm.PrinterLayouts.Any(l => l.Name == "80mm" && l.PrinterTypeName == "Receipt"));

                Focus(view, i => vm.PrinterLayouts[i].Name == "80mm");
                Ui.WhenShown<AddOrUpdatePrinterLayout>(async dialog =>
                {
                    var lookup = Ui.Get<LookUpEdit>(dialog, "lookupPrinterType");
                    // The update dialog must first show the stored type, Receipt, before it is
                    // switched to Label.
                    await Ui.Until(() => Equals(lookup.EditValue, receipt.Id));
                    lookup.EditValue = label.Id;
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(screen, "btnUpdatePrinterLayout_Click");
                await Ui.Until(() => vm.PrinterLayouts.Any(l => l.Name == "80mm" && l.PrinterTypeName == "Label"));
                // A single 80mm layout proves the update changed the record instead of adding one.
                Assert.Single(vm.PrinterLayouts, l => l.Name == "80mm");
            });
        }

        [Fact]
        public void Db_update_scripts_are_added_per_GO_batch_encrypted_shown_filtered_to_alpha_and_updated()
        {
            Ui.Run(async () =>
            {
                var messages = Ui.CollectMessages();
                var stored = new ViewDbUpdateScriptsViewModel();
                await stored.GetDbUpdateScriptsAsync(Settings.Default.API_URI);
                // The service's count before the test lets the screen's load be checked against it
                // and the additions counted from it.
                int before = stored.DbUpdateScripts.Count;
                var screen = new ViewDbUpdateScripts();
                var view = await Open(screen, "gvDatabaseUpdateScripts", 0);
                var vm = Ui.Get<ViewDbUpdateScriptsViewModel>(screen, "_vm");
                await Ui.Until(() => vm.DbUpdateScripts.Count == before);

                // Tills allows alpha and Hidden does not, so the grid is expected to show only
                // Tills pieces.
                foreach (var (name, alpha) in new[] { ("Tills", true), ("Hidden", false) })
                {
                    Ui.WhenShown<AddOrUpdateDatabaseUpdateScript>(dialog =>
                    {
                        Ui.Type(Ui.Get<TextEdit>(dialog, "txtName"), name);
                        Ui.Get<LookUpEdit>(dialog, "lookupScriptType").EditValue = 1L;
                        // For Tills only, a save is tried before the payload is typed, which must
                        // give the one "Script Payload is required" message asserted after the
                        // loop.
                        if (alpha) Ui.Raise(dialog, "btnSave_Click");
                        // Each payload holds two batches split by a GO line, so each add is
                        // expected to store two records suffixed _1 and _2.
                        Ui.Type(Ui.Get<MemoEdit>(dialog, "memoScriptPayload"), $"CREATE TABLE {name}1 (Id INT)\r\nGO\r\nCREATE TABLE {name}2 (Id INT)");
                        Ui.Get<CheckEdit>(dialog, "chkAllowAlpha").Checked = alpha;
                        Ui.Raise(dialog, "btnSave_Click");
                    });
                    Ui.Raise(screen, "btnAddDatabaseUpdateScript_Click");
                    // The wait is on the _2 piece, the last one each add produces.
                    await Ui.Until(() => vm.DbUpdateScripts.Any(s => s.Name == name + "_2"));
                }

                Assert.Equal(new[] { "Script Payload is required" }, messages);
                // Two adds of two batches each give before + 4.
                Assert.Equal(before + 4, vm.DbUpdateScripts.Count);
                var second = vm.DbUpdateScripts.Single(s => s.Name == "Tills_2");
                // Each stored piece ends with its own GO line, even the last batch, which had none
                // in the typed payload.
                Assert.Equal("CREATE TABLE Tills2 (Id INT)" + Environment.NewLine + "GO", second.ScriptPayload);
                Assert.Equal(1, second.ScriptType);
                var shown = Enumerable.Range(0, view.RowCount).Select(h => vm.DbUpdateScripts[view.GetDataSourceRowIndex(h)].Name).ToList();
                Assert.Contains("Tills_1", shown);
                // Hidden_1 is counted in the list above but not displayed, so the grid filters out
                // scripts without AllowAlpha.
                Assert.DoesNotContain("Hidden_1", shown);

                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
                    // The raw service response is fetched with the same bearer token; the payload
                    // text must not appear in it, showing the payload is stored encrypted.
                    var raw = await client.GetStringAsync(Settings.Default.API_URI + "/DbUpdateScripts");
                    Assert.DoesNotContain("Tills2", raw);
                }

                // The update dialog shows the stored type, and a save that leaves it keeps it.
                view.FocusedRowHandle = shown.IndexOf("Tills_1");
                // The lookup text is captured inside the dialog so it can be asserted after the
                // dialog closes.
                string type = null;
                Ui.WhenShown<AddOrUpdateDatabaseUpdateScript>(dialog =>
                {
                    type = Ui.Get<LookUpEdit>(dialog, "lookupScriptType").Text;
                    Ui.Type(Ui.Get<TextEdit>(dialog, "txtName"), "Tills_1 renamed");
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(screen, "btnUpdateDatabaseUpdateScript_Click");
                await Ui.Until(() => vm.DbUpdateScripts.Any(s => s.Name == "Tills_1 renamed"));
                // Type 1 shows as Table, and the rename left ScriptType at 1.
                Assert.Equal("Table", type);
                Assert.Equal(1, vm.DbUpdateScripts.Single(s => s.Name == "Tills_1 renamed").ScriptType);
            });
        }

        [Fact]
        public async Task A_db_update_script_is_cut_only_at_lines_holding_GO()
        {
            // CATEGORY contains the letters GO, so a split on any occurrence would cut the first
            // statement; splitting only at lines that are GO gives exactly two pieces.
            Assert.True(await new AddOrUpdateDbUpdateScriptViewModel { Name = "Category", ScriptType = 1, ScriptPayload = "SELECT CATEGORY FROM Items\r\nGO\r\nSELECT 1", AllowAlpha = true }
                .CreateDbUpdateScript(Settings.Default.API_URI));
            var stored = new ViewDbUpdateScriptsViewModel();
            await stored.GetDbUpdateScriptsAsync(Settings.Default.API_URI);
            var pieces = stored.DbUpdateScripts.Where(s => s.Name.StartsWith("Category")).ToList();
            Assert.Equal(new[] { "Category_1", "Category_2" }, pieces.Select(s => s.Name));
            // The first piece starts with the whole first statement, proving it was not cut inside
            // CATEGORY.
            Assert.StartsWith("SELECT CATEGORY FROM Items", pieces[0].ScriptPayload);
        }

        [Fact]
        public void Db_update_scripts_report_a_missing_payload_a_refused_batch_and_a_service_that_is_down()
        {
            // URI and token are saved outside Ui.Run so the finally block restores both for the
            // tests that follow.
            var uri = Settings.Default.API_URI;
            var token = Settings.Default.UserToken;
            try
            {
                Ui.Run(async () =>
                {
                    var messages = Ui.CollectMessages();
                    // Neither this missing payload nor the refused batch may raise a message box,
                    // since the final wait needs exactly one message, from the failed load.
                    Assert.False(await new AddOrUpdateDbUpdateScriptViewModel { Name = "NoPayload", ScriptType = 1 }.CreateDbUpdateScript(uri));
                    Settings.Default.UserToken = "made-up";
                    // The made-up token makes the service refuse the batch, and the create reports
                    // false.
                    Assert.False(await new AddOrUpdateDbUpdateScriptViewModel { Name = "Refused", ScriptType = 1, ScriptPayload = "SELECT 1\r\nGO\r\nSELECT 2" }.CreateDbUpdateScript(uri));

                    // An address the load cannot reach makes opening the screen report one
                    // message.
                    Settings.Default.API_URI = ApiFixture.Unreachable();
                    var screen = new ViewDbUpdateScripts();
                    screen.Show();
                    // The message box is modal, so the panel hides only once its loop has ended.
                    var panel = Ui.Get<DevExpress.XtraWaitForm.ProgressPanel>(screen, "progressPanel1");
                    await Ui.Until(() => messages.Count == 1 && !panel.Visible);
                });
            }
            finally
            {
                Settings.Default.API_URI = uri;
                Settings.Default.UserToken = token;
            }
        }

        [Fact]
        public void Db_update_scripts_mass_update_unchecks_from_here_up_and_exports_prod_from_here_down()
        {
            Ui.Run(async () =>
            {
                var messages = Ui.CollectMessages();
                // Created as Proc, View, Table with types 3, 2, 1, all allowed in alpha and prod,
                // each payload a single SQL comment.
                foreach (var (name, type) in new[] { ("MassProc", 3), ("MassView", 2), ("MassTable", 1) })
                    await new AddOrUpdateDbUpdateScriptViewModel { Name = name, ScriptType = type, ScriptPayload = $"-- {name}", AllowAlpha = true, AllowProd = true }
                        .CreateDbUpdateScript(Settings.Default.API_URI);
                var screen = new ViewDbUpdateScripts();
                var view = await Open(screen, "gvDatabaseUpdateScripts", 3);
                var vm = Ui.Get<ViewDbUpdateScriptsViewModel>(screen, "_vm");
                // Maps a script name to the handle of its displayed row.
                Func<string, int> handle = name => Enumerable.Range(0, view.RowCount).First(h => vm.DbUpdateScripts[view.GetDataSourceRowIndex(h)].Name == name);

                // Export runs from the focused row to the last: tables, then views, then procedures.
                view.FocusedRowHandle = handle("MassProc");
                // A unique temporary path receives the export and is deleted after the check.
                var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
                // The modal file dialog gets the path in its file-name box and is confirmed with
                // Save; the f => f.Modal filter picks it over other shown forms.
                Ui.WhenShown<Form>(dialog =>
                {
                    Ui.FileName(dialog).Text = path;
                    Ui.Press(dialog, "Save");
                }, f => f.Modal);
                Ui.Raise(screen, "exportAllProdFromHereDownToolStripMenuItem_Click");
                var nl = Environment.NewLine;
                // Expected text: each payload, a newline, GO, and a blank line between pieces,
                // from MassTable (type 1) through MassView (2) to MassProc (3).
                Assert.Equal($"-- MassTable{nl}GO{nl}{nl}-- MassView{nl}GO{nl}{nl}-- MassProc{nl}GO", File.ReadAllText(path));
                File.Delete(path);

                // Before Mass Update is started the menu item only shows its message.
                Ui.Raise(screen, "uncheckAllAllowsFromHereUpToolStripMenuItem_Click");
                await Ui.Until(() => messages.Count == 1);
                Assert.Equal("You must have started the Mass Update to use this option.", messages[0]);

                // The first click starts Mass Update and makes colAllowProd editable; the second
                // click on the same button ends it and saves, reporting Save Complete.
                Ui.Raise(screen, "btnMassUpdate_Click");
                Assert.True(Ui.Get<DevExpress.XtraGrid.Columns.GridColumn>(screen, "colAllowProd").OptionsColumn.AllowEdit);
                // Unchecking from MassView up: the reload shows MassView and MassProc lost their
                // allows while MassTable kept AllowProd.
                view.FocusedRowHandle = handle("MassView");
                Ui.Raise(screen, "uncheckAllAllowsFromHereUpToolStripMenuItem_Click");
                Ui.Raise(screen, "btnMassUpdate_Click");
                await Ui.Until(() => messages.Contains("Save Complete"));

                // Read back from the service so the checks cover the saved state rather than the
                // grid's.
                var reloaded = new ViewDbUpdateScriptsViewModel();
                await reloaded.GetDbUpdateScriptsAsync(Settings.Default.API_URI);
                Assert.False(reloaded.DbUpdateScripts.Single(s => s.Name == "MassView").AllowProd);
                Assert.False(reloaded.DbUpdateScripts.Single(s => s.Name == "MassProc").AllowAlpha);
                Assert.True(reloaded.DbUpdateScripts.Single(s => s.Name == "MassTable").AllowProd);
            });
        }
    }
}
