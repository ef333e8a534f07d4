using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.UserControls;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ClientManager.Tests
{
    /// <summary>
    /// Joining the api collection means ApiFixture has already set API_URI and UserToken before any
    /// test here runs, and all of these tests share one server and its stored companies.
    /// </summary>
    [Collection("api")]
    public class ClientInformationTests
    {
        /// <summary>
        /// The 32-hex-digit Guid client id keeps companies distinct across tests on the shared
        /// server, which is why the tests find their company by ClientId or CompanyId and never by
        /// its position in a list.
        /// </summary>
        private static async Task<Company> NewCompany(string name, bool allowCreateInventory = false)
        {
            var vm = new CreateCompanyViewModel { CompanyName = name, ClientId = Guid.NewGuid().ToString("N"), OperatingVersion = "BETA", AllowCreateInventory = allowCreateInventory };
            return await vm.CreateCompany(Settings.Default.API_URI);
        }

        /// <summary>
        /// Creates the group directly through the view model for the given company's id and client
        /// id, without going through any dialog.
        /// </summary>
        private static async Task<InventoryGroup> NewGroup(Company company, string name)
        {
            var vm = new AddOrUpdateInventoryGroupViewModel(company.CompanyId, company.ClientId) { InventoryGroupName = name };
            return await vm.CreateInventoryGroup(Settings.Default.API_URI);
        }

        /// <summary>Hosts the control, waits for the companies and picks one in the lookup.</summary>
        private static async Task<ClientSelectionControl> Pick(Company company)
        {
            var control = new ClientSelectionControl();
            Ui.Host(control);
            var vm = Ui.Get<ClientSelectionViewModel>(control, "_vm");
            // The control loads its companies asynchronously after it is hosted, so the close-up
            // is raised only once this company appears in the list.
            await Ui.Until(() => vm.Companies.Any(c => c.ClientId == company.ClientId));
            Ui.Raise(control, "lookupClient_CloseUp", new CloseUpEventArgs(company.ClientId));
            // An enabled Save button is taken as the sign that the selection has reached the
            // fields.
            await Ui.Until(() => Ui.Get<SimpleButton>(control, "btnSave").Enabled);
            return control;
        }

        [Fact]
        public void Picking_a_company_fills_its_fields_and_loads_its_inventory_groups()
        {
            Ui.Run(async () =>
            {
                var company = await NewCompany("Picked Co");
                await NewGroup(company, "North Store");
                await NewGroup(company, "South Store");
                // This group belongs to another company, so the grid is expected to hold only the
                // two groups above, which makes a RowCount of 2.
                await NewGroup(await NewCompany("Other Co"), "Elsewhere");

                var control = await Pick(company);

                Assert.Equal("Picked Co", Ui.Get<TextEdit>(control, "txtCompanyName").Text);
                Assert.Equal(company.ClientId, Ui.Get<TextEdit>(control, "txtClientId").Text);
                Assert.Equal("BETA", Ui.Get<LookUpEdit>(control, "lookupOperatingVersions").Text);
                var grid = Ui.Get<GridView>(control, "gvInventoryGroups");
                Assert.Equal(2, grid.RowCount);
                // The first group is focused once loaded, which opens its buttons.
                Assert.True(Ui.Get<SimpleButton>(control, "btnViewWorkstations").Enabled);
            });
        }

        [Fact]
        public void Saving_a_company_sends_its_edits_keeps_Allow_Create_Inventory_and_a_blank_name_is_refused()
        {
            Ui.Run(async () =>
            {
                var messages = Ui.CollectMessages();
                var company = await NewCompany("Before Save", allowCreateInventory: true);
                var control = await Pick(company);

                // A whitespace-only name is expected to be refused with a message, so exactly one
                // message is awaited before the valid save.
                Ui.Get<TextEdit>(control, "txtCompanyName").EditValue = "  ";
                Ui.Raise(control, "btnSave_Click");
                await Ui.Until(() => messages.Count == 1);
                Assert.Equal("Company Name cannot be blank", messages[0]);

                Ui.Get<TextEdit>(control, "txtCompanyName").EditValue = "After Save";
                Ui.Get<CheckEdit>(control, "chkActive").Checked = true;
                Ui.Raise(control, "btnSave_Click");
                await Ui.Until(() => messages.Count == 2);
                Assert.Equal("Company Saved Successfully!", messages[1]);

                // A new view model reads the companies back from the server, so these checks see
                // what was stored and not what the control holds.
                var reloaded = new ClientSelectionViewModel();
                reloaded.GetClients();
                await Ui.Until(() => reloaded.Companies.Any(c => c.Id == company.CompanyId));
                var saved = reloaded.Companies.Single(c => c.Id == company.CompanyId);
                Assert.Equal("After Save", saved.CompanyName);
                Assert.True(saved.Active);
                // AllowCreateInventory was set only at creation and is not touched in this test,
                // so true here shows that the save carried it over.
                Assert.True(saved.AllowCreateInventory);
            });
        }

        [Fact]
        public void The_lookup_plus_button_creates_a_company_shows_it_and_saves_its_own_values()
        {
            Ui.Run(async () =>
            {
                var messages = Ui.CollectMessages();
                var before = await NewCompany("Loaded Before Plus");
                // The picked company gets a group so that the grid later dropping to 0 rows shows
                // it now lists the new company's groups.
                await NewGroup(before, "Loaded Store");
                var control = await Pick(before);
                var clientId = Guid.NewGuid().ToString("N");
                // The handler is registered before the plus click that opens the dialog; the
                // assertions after that Raise have no wait, so they rely on the dialog being
                // filled, saved and closed within that call.
                Ui.WhenShown<CreateCompany>(dialog =>
                {
                    Ui.Get<TextEdit>(dialog, "txtCompanyName").EditValue = "Plus Co";
                    Ui.Get<TextEdit>(dialog, "txtClientId").EditValue = clientId;
                    Ui.Get<LookUpEdit>(dialog, "lookupOperatingVersions").EditValue = "PROD";
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(control, "lookupClient_Properties_ButtonClick", new ButtonPressedEventArgs(new EditorButton(ButtonPredefines.Plus)));

                var vm = Ui.Get<ClientSelectionViewModel>(control, "_vm");
                Assert.Equal("Plus Co", vm.SelectedCompany.CompanyName);
                Assert.True(vm.SelectedCompany.Id > 0);
                Assert.Equal(clientId, Ui.Get<LookUpEdit>(control, "lookupClient").EditValue);
                Assert.Equal("Plus Co", Ui.Get<LookUpEdit>(control, "lookupClient").Text);
                Assert.Equal("Plus Co", Ui.Get<TextEdit>(control, "txtCompanyName").Text);
                Assert.Equal(clientId, Ui.Get<TextEdit>(control, "txtClientId").Text);
                await Ui.Until(() => Ui.Get<GridView>(control, "gvInventoryGroups").RowCount == 0);

                Ui.Get<TextEdit>(control, "txtCompanyName").EditValue = "Plus Co Renamed";
                Ui.Raise(control, "btnSave_Click");
                await Ui.Until(() => messages.Count == 1);
                var reloaded = new ClientSelectionViewModel();
                reloaded.GetClients();
                await Ui.Until(() => reloaded.Companies.Any(c => c.ClientId == clientId));
                var saved = reloaded.Companies.Single(c => c.ClientId == clientId);
                Assert.Equal("Plus Co Renamed/PROD", saved.CompanyName + "/" + saved.OperationVersion);
                // The company selected before the plus click keeps its name, which shows that the
                // later save went to the company created through the plus button.
                Assert.Equal("Loaded Before Plus", reloaded.Companies.Single(c => c.Id == before.CompanyId).CompanyName);
            });
        }

        [Fact]
        public void An_inventory_group_is_added_and_then_updated()
        {
            Ui.Run(async () =>
            {
                var company = await NewCompany("Groups Co");
                var control = await Pick(company);
                var vm = Ui.Get<ClientSelectionViewModel>(control, "_vm");

                // As with the plus button, the assertions right after the Raise expect the dialog
                // to be handled and closed within that call.
                Ui.WhenShown<AddOrUpdateInventoryGroup>(dialog =>
                {
                    Ui.Get<TextEdit>(dialog, "txtInventoryGroupName").EditValue = "Main Street";
                    Ui.Get<TextEdit>(dialog, "txtCity").EditValue = "Springfield";
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(control, "btnAddInventoryGroup_Click");
                Assert.Equal("Springfield", vm.InventoryGroups.Single().City);
                Assert.Equal(1, Ui.Get<GridView>(control, "gvInventoryGroups").RowCount);

                Ui.WhenShown<AddOrUpdateInventoryGroup>(dialog =>
                {
                    Assert.Equal("Main Street", Ui.Get<TextEdit>(dialog, "txtInventoryGroupName").Text);
                    Ui.Get<TextEdit>(dialog, "txtInventoryGroupName").EditValue = "High Street";
                    Ui.Raise(dialog, "btnSave_Click");
                });
                Ui.Raise(control, "btnUpdateInventoryGroup_Click");
                Assert.Equal("High Street", vm.InventoryGroups.Single().Name);

                // Reloading the groups from the server makes the final checks cover the stored
                // record; an unchanged City shows that the update kept the field it did not edit.
                await vm.GetInventoryGroupsByCompanyId(company.CompanyId);
                Assert.Equal("High Street", vm.InventoryGroups.Single().Name);
                Assert.Equal("Springfield", vm.InventoryGroups.Single().City);
            });
        }

        [Fact]
        public void AWS_S3_settings_open_the_create_dialog_first_then_the_stored_settings()
        {
            Ui.Run(async () =>
            {
                var company = await NewCompany("S3 Co");
                var control = await Pick(company);

                // Each opening notes whether it edits stored settings and the bucket it shows,
                // then saves a new bucket name.
                var opened = new System.Collections.Generic.List<(bool IsUpdate, string Bucket)>();
                // There are two openings that save: the first finds no stored settings and creates
                // them, and the second edits what the first stored.
                foreach (var bucket in new[] { "first-bucket", "second-bucket" })
                {
                    Ui.WhenShown<AddOrUpdateAWSS3Settings>(dialog =>
                    {
                        opened.Add((Ui.Get<AddOrUpdateAWSS3ViewModel>(dialog, "_vm").IsUpdate, Ui.Get<TextEdit>(dialog, "txtS3BucketName").Text));
                        Ui.Get<TextEdit>(dialog, "txtS3BucketName").EditValue = bucket;
                        Ui.Raise(dialog, "btnSave_Click");
                    });
                    // The count taken before the click lets the wait tell this opening apart from
                    // earlier ones, and waiting until every such dialog is hidden keeps the next
                    // WhenShown from answering a dialog that is still closing.
                    int count = opened.Count;
                    Ui.Raise(control, "btnAWSS3Settings_Click");
                    await Ui.Until(() => opened.Count > count && Application.OpenForms.OfType<AddOrUpdateAWSS3Settings>().All(f => !f.Visible));
                }
                Ui.WhenShown<AddOrUpdateAWSS3Settings>(dialog =>
                {
                    // Only the bucket is read from this third opening; the true is written as it
                    // stands, so opened[2] is checked by its Bucket alone.
                    opened.Add((true, Ui.Get<TextEdit>(dialog, "txtS3BucketName").Text));
                    Ui.Raise(dialog, "btnCancel_Click");
                });
                Ui.Raise(control, "btnAWSS3Settings_Click");
                await Ui.Until(() => opened.Count == 3);

                Assert.Equal((false, ""), opened[0]);
                Assert.Equal((true, "first-bucket"), opened[1]);
                Assert.Equal("second-bucket", opened[2].Bucket);
            });
        }

        [Fact]
        public void The_QB_auth_config_file_has_one_entry_per_loaded_company()
        {
            Ui.Run(async () =>
            {
                var company = await NewCompany("QB Co");
                // This test needs the companies loaded but nothing picked, so it hosts the control
                // itself instead of calling Pick.
                var control = new ClientSelectionControl();
                Ui.Host(control);
                var vm = Ui.Get<ClientSelectionViewModel>(control, "_vm");
                await Ui.Until(() => vm.Companies.Any(c => c.Id == company.CompanyId));
                // A temp file name built from a new Guid keeps separate runs from reading each
                // other's output, and the test deletes the file at its end.
                var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");

                // The predicate limits the handler to a modal form, the file dialog the build step
                // shows; the handler puts the temp path in its file name box and presses its Save
                // button.
                Ui.WhenShown<Form>(dialog =>
                {
                    Ui.FileName(dialog).Text = path;
                    Ui.Press(dialog, "Save");
                }, f => f.Modal);
                control.BuildQbAuthConfigFile();

                var entries = (JArray)JObject.Parse(File.ReadAllText(path))["ClientInfo"];
                // There is one entry for each company the view model loaded, and on the shared
                // server that count can include companies created by other tests.
                Assert.Equal(vm.Companies.Count, entries.Count);
                var entry = entries.Single(e => (int)e["Id"] == company.CompanyId);
                Assert.Equal("QB Co", (string)entry["ClientName"]);
                // ClientSecret is expected to be written as an empty string for a newly created
                // company.
                Assert.Equal("", (string)entry["ClientSecret"]);
                File.Delete(path);
            });
        }
    }
}
