/*
 * Exercises the workstation screen of one inventory group against the service. Each test first
 * creates a company and a group through their view models. It then shows ViewWorkstations and
 * presses its buttons by reflection, while WhenShown fills and saves the add-or-update dialog and
 * Until polls the screen's view model for the result. The first test covers listing, adding,
 * renaming and clearing the machine name, and the second saves a workstation whose machine name
 * was left empty.
 */
using System.Linq;
using System.Threading.Tasks;
using ClientManager.Properties;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace ClientManager.Tests
{
    [Collection("api")]
    public class WorkstationTests
    {
        [Fact]
        public void Workstations_of_a_group_are_listed_added_updated_and_their_registration_cleared()
        {
            Ui.Run(async () =>
            {
                var messages = Ui.CollectMessages();
                var company = await new CreateCompanyViewModel { CompanyName = "Ws Co", ClientId = "ws-client" }.CreateCompany(Settings.Default.API_URI);
                var group = await new AddOrUpdateInventoryGroupViewModel(company.CompanyId, company.ClientId) { InventoryGroupName = "Ws Store" }.CreateInventoryGroup(Settings.Default.API_URI);
                var other = await new AddOrUpdateInventoryGroupViewModel(company.CompanyId, company.ClientId) { InventoryGroupName = "Other Store" }.CreateInventoryGroup(Settings.Default.API_URI);
                // The workstation goes into a second group, so the empty grid below shows that the
                // screen lists only its own group's workstations.
                await new AddOrUpdateWorkstationViewModel(company.ClientId, other.Id) { WorkstationName = "Not Here" }.CreateWorkstation();

                var screen = new ViewWorkstations(company.ClientId, group.Id);
                screen.Show();
                var vm = Ui.Get<ViewWorkstationsViewModel>(screen, "_vm");
                var grid = Ui.Get<GridView>(screen, "gvWorkstations");
                // This is a fixed pause because a row count of zero cannot be waited for: it
                // already holds before loading finishes.
                await Task.Delay(300);
                Assert.Equal(0, grid.RowCount);

                // Registered before the click, so the dialog is handled even if the click does not
                // return while the dialog stays open.
                Ui.WhenShown<AddOrUpdateWorkstation>(dialog =>
                {
                    Ui.Type(Ui.Get<TextEdit>(dialog, "txtWorkstationName"), "Till 1");
                    Ui.Type(Ui.Get<TextEdit>(dialog, "txtMachineName"), "MACHINE-1");
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(screen, "btnAddWorkstation_Click");
                await Ui.Until(() => grid.RowCount == 1);
                Assert.Equal("Till 1/MACHINE-1", vm.Workstations.Single().WorkstationName + "/" + vm.Workstations.Single().MachineName);

                Ui.WhenShown<AddOrUpdateWorkstation>(dialog =>
                {
                    Ui.Type(Ui.Get<TextEdit>(dialog, "txtWorkstationName"), "Till One");
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(screen, "btnUpdateWorkstation_Click");
                // Waiting on the count as well means that an update which added a second row,
                // instead of renaming this one, would time out.
                await Ui.Until(() => vm.Workstations.Count == 1 && vm.Workstations[0].WorkstationName == "Till One");
                // Single throws unless exactly one message box appeared, so adding showed none and
                // the rename showed only this one.
                Assert.Equal("Updated Successfully", messages.Single());

                Ui.Raise(screen, "btnClearMachineName_Click");
                await Ui.Until(() => vm.Workstations.Count == 1 && vm.Workstations[0].MachineName == null);
                Assert.Equal("Till One", vm.Workstations[0].WorkstationName);
            });
        }

        [Fact]
        public void A_workstation_added_with_Machine_Name_left_empty_is_saved()
        {
            Ui.Run(async () =>
            {
                var company = await new CreateCompanyViewModel { CompanyName = "Empty Co", ClientId = "empty-client" }.CreateCompany(Settings.Default.API_URI);
                var group = await new AddOrUpdateInventoryGroupViewModel(company.CompanyId, company.ClientId) { InventoryGroupName = "Empty Store" }.CreateInventoryGroup(Settings.Default.API_URI);
                var screen = new ViewWorkstations(company.ClientId, group.Id);
                screen.Show();
                var vm = Ui.Get<ViewWorkstationsViewModel>(screen, "_vm");

                Ui.WhenShown<AddOrUpdateWorkstation>(dialog =>
                {
                    Ui.Type(Ui.Get<TextEdit>(dialog, "txtWorkstationName"), "Till 2");
                    // Leave throws where validation keeps the focus, so this checks that an empty
                    // machine name is accepted.
                    Ui.Leave(Ui.Get<TextEdit>(dialog, "txtMachineName"));
                    Ui.Get<CheckEdit>(dialog, "chkHO_Enabled").Checked = true;
                    Ui.Leave(Ui.Get<CheckEdit>(dialog, "chkHO_Enabled"));
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(screen, "btnAddWorkstation_Click");
                await Ui.Until(() => vm.Workstations.Count == 1);
                // An empty string here, unlike the null that the clear button leaves in the first
                // test.
                Assert.Equal("", vm.Workstations[0].MachineName);
                Assert.True(vm.Workstations[0].HO_Enabled);
            });
        }
    }
}
