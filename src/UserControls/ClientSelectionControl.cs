/*
 * Lets a user pick a client company from a lookup, edit its settings in the Client Info editors,
 * and manage its inventory groups in a grid. Every handler works through one shared
 * ClientSelectionViewModel created in the constructor. Load fills and binds the company list.
 * Choosing a company, through CloseUp or the Plus button that reuses CloseUp, copies its fields
 * into the editors and loads its inventory groups. Save copies the editors back and posts the
 * company through the view model. AWSS3 settings are fetched over HTTP before a dialog opens, and
 * BuildQbAuthConfigFile exports the loaded companies to a JSON file.
 */
using ClientManager.Properties;
using ClientManager.ViewModels;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ClientManager.UserControls
{
    public partial class ClientSelectionControl : XtraUserControl
    {
        /// <summary>
        /// Shared state for every handler: the company list, the selected company, the selected
        /// inventory group, and the inventory group list the grid is bound to.
        /// </summary>
        private ClientSelectionViewModel _vm;
        public ClientSelectionControl()
        {
            InitializeComponent();
            _vm = new ClientSelectionViewModel();
            bsOperatingVersions.DataSource = _vm.OperatingVersions;
            // The action buttons start disabled. CloseUp enables Add and Save once a company is
            // loaded, and focusing a grid row enables Update and View Workstations.
            btnAddInventoryGroup.Enabled = false;
            btnSave.Enabled = false;
            btnUpdateInventoryGroup.Enabled = false;
            btnViewWorkstations.Enabled = false;
        }

        private void ClientSelectionControl_Load(object sender, EventArgs e)
        {
            // Companies is read right after GetClients returns, so the lookup is bound to whatever
            // that call has put in the list by then.
            _vm.GetClients();
            bsClients.DataSource = _vm.Companies;
            // The grid stays bound to this InventoryGroups object. Later handlers change it
            // through _vm.InventoryGroups and refresh the grid instead of rebinding.
            bsInventoryGroups.DataSource = _vm.InventoryGroups;
        }

        /// <summary>
        /// Handles the lookup's Plus button. A company created in the dialog is added to the list
        /// and selected in the lookup by its ClientId, which is the lookup's ValueMember, then
        /// shown as picking it in the lookup shows it.
        /// </summary>
        private void lookupClient_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The Combo button also raises ButtonClick, and only Plus is acted on here.
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                using (var cc = new CreateCompany())
                {
                    if (cc.ShowDialog() == DialogResult.OK)
                    {
                        var company = cc.ResultingCompany;
                        var companyViewModel = new CompanyViewModel(company);
                        _vm.Companies.Add(companyViewModel);
                        _vm.SelectedCompany = companyViewModel;
                        lookupClient.EditValue = _vm.SelectedCompany.ClientId;
                        // Passes the new ClientId as the close-up value so a created company goes
                        // through the same fill-and-load path as a picked one. CloseUp is async
                        // void, so this call returns at its first await.
                        lookupClient_CloseUp(lookupClient, new CloseUpEventArgs(_vm.SelectedCompany.ClientId));
                    }
                }
            }

        }

        /// <summary>
        /// e.Value is the lookup's ValueMember, ClientId, for the row chosen when the dropdown
        /// closed.
        /// </summary>
        private async void lookupClient_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Drops any group selected under the previous company before the new company's groups
            // load.
            _vm.SelectedInventoryGroup = null;
            var clientId = e.Value?.ToString();
            // An empty or cancelled pick leaves the editors, grid and buttons as they were.
            if (!string.IsNullOrWhiteSpace(clientId))
            {
                _vm.SelectedCompany = _vm.Companies.FirstOrDefault(i => i.ClientId.Equals(clientId));
                txtCompanyName.EditValue = _vm.SelectedCompany.CompanyName;
                txtClientId.EditValue = _vm.SelectedCompany.ClientId;
                // The Client Code box shows the company's Id, the same value used below to load
                // inventory groups.
                txtClientCode.EditValue = _vm.SelectedCompany.Id;
                memoConnectionString.EditValue = _vm.SelectedCompany.ConnectionString;
                txtRemoteBaseUrl.EditValue = _vm.SelectedCompany.RemoteBaseUrl;
                chkActive.Checked = _vm.SelectedCompany.Active;
                chkEnableAccounting.Checked = _vm.SelectedCompany.EnableAccounting;
                chkEnableSalesOrders.Checked = _vm.SelectedCompany.EnableSalesOrders;
                // The Work Orders checkbox maps to EnableServiceOrders.
                chkEnableWorkOrders.Checked = _vm.SelectedCompany.EnableServiceOrders;
                chkEnableTransfers.Checked = _vm.SelectedCompany.EnableTransfers;
                chkEnableWebOrders.Checked = _vm.SelectedCompany.EnableWebOrders;
                chkReceiveUpdates.Checked = _vm.SelectedCompany.ReceiveUpdates;
                chkAllowEstimates.Checked = _vm.SelectedCompany.EnableEstimates;
                chkIsLAN.Checked = _vm.SelectedCompany.IsLAN;
                // Matched by Display text. If no version matches, EditValue becomes null and the
                // lookup shows its empty NullText. Either way, setting it raises EditValueChanged.
                lookupOperatingVersions.EditValue = _vm.OperatingVersions.FirstOrDefault(i => i.Display.Equals(_vm.SelectedCompany.OperationVersion))?.Display;
                // Awaited so the grid is refreshed, and Add and Save are enabled, only after this
                // company's groups have loaded.
                await _vm.GetInventoryGroupsByCompanyId(_vm.SelectedCompany.Id);
                gcInventoryGroups.RefreshDataSource();
                btnAddInventoryGroup.Enabled = true;
                btnSave.Enabled = true;

            }
        }

        private void btnAddInventoryGroup_Click(object sender, EventArgs e)
        {
            // The dialog receives both the company's Id and its ClientId for the new group.
            using (var aoiu = new AddOrUpdateInventoryGroup(_vm.SelectedCompany.Id, _vm.SelectedCompany.ClientId))
            {
                if (aoiu.ShowDialog() == DialogResult.OK)
                {
                    _vm.InventoryGroups.Add(new InventoryGroupViewModel(aoiu.ResultingInventoryGroup));
                    gcInventoryGroups.RefreshDataSource();
                }
            }
        }

        private void gvInventoryGroups_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles, such as when no row is focused, change nothing, so the previous
            // selection and button states remain.
            if (e.FocusedRowHandle > -1)
            {
                // The view's row handle is converted to a list index because sorting or filtering
                // in the view can reorder rows relative to _vm.InventoryGroups.
                _vm.SelectedInventoryGroup = _vm.InventoryGroups[gvInventoryGroups.GetDataSourceRowIndex(e.FocusedRowHandle)];
                if (_vm.SelectedInventoryGroup != null)
                {
                    btnViewWorkstations.Enabled = true;
                    btnUpdateInventoryGroup.Enabled = true;
                }
                else
                {
                    btnViewWorkstations.Enabled = false;
                    btnUpdateInventoryGroup.Enabled = false;
                }
            }
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Company Name is the only field checked before saving.
            if (string.IsNullOrWhiteSpace(txtCompanyName.Text))
            {
                XtraMessageBox.Show("Company Name cannot be blank");
                return;
            }
            // The ClientId and Client Code boxes are not copied back, so edits there are not
            // saved.
            _vm.SelectedCompany.CompanyName = txtCompanyName.EditValue?.ToString();
            _vm.SelectedCompany.IsLAN = chkIsLAN.Checked;
            _vm.SelectedCompany.ReceiveUpdates = chkReceiveUpdates.Checked;
            _vm.SelectedCompany.EnableWebOrders = chkEnableWebOrders.Checked;
            _vm.SelectedCompany.EnableTransfers = chkEnableTransfers.Checked;
            _vm.SelectedCompany.EnableServiceOrders = chkEnableWorkOrders.Checked;
            _vm.SelectedCompany.EnableSalesOrders = chkEnableSalesOrders.Checked;
            _vm.SelectedCompany.ConnectionString = memoConnectionString.Text;
            _vm.SelectedCompany.EnableAccounting = chkEnableAccounting.Checked;
            _vm.SelectedCompany.EnableEstimates = chkAllowEstimates.Checked;
            _vm.SelectedCompany.Active = chkActive.Checked;
            _vm.SelectedCompany.RemoteBaseUrl = txtRemoteBaseUrl.Text;
            // Stores the lookup's visible text, which is Display, also the lookup's ValueMember.
            _vm.SelectedCompany.OperationVersion = lookupOperatingVersions.Text;

            var response = await _vm.UpdateCompany(Settings.Default.API_URI);
            // Success requires this exact body, JSON quotes included. Any other response shows the
            // failure message.
            if (response == "\"Updated Successfully\"")
            {
                XtraMessageBox.Show("Company Saved Successfully!");
            }
            else
            {
                XtraMessageBox.Show("Issue Saving!");
            }
        }

        private void btnUpdateInventoryGroup_Click(object sender, EventArgs e)
        {
            var rh = gvInventoryGroups.FocusedRowHandle;
            if (rh < 0)
            {
                XtraMessageBox.Show("No Inventory Group Selected");
                return;
            }
            // A focused handle with no data source row ends the click silently.
            var dataSourceIndex = gvInventoryGroups.GetDataSourceRowIndex(rh);
            if (dataSourceIndex < 0) return;
            _vm.SelectedInventoryGroup = _vm.InventoryGroups[dataSourceIndex];

            using (var aoiu = new AddOrUpdateInventoryGroup(_vm.SelectedInventoryGroup))
            {
                if (aoiu.ShowDialog() == DialogResult.OK)
                {
                    var updated = aoiu.ResultingInventoryGroup;
                    // Replaces the entry whose Id matches the edited group. The new view model is
                    // appended, so the edited group moves to the end of the list.
                    _vm.InventoryGroups.Remove(_vm.InventoryGroups.FirstOrDefault(i => i.Id.Equals(updated.Id)));
                    _vm.InventoryGroups.Add(new InventoryGroupViewModel(updated));
                    // Selection is cleared, but the Update and View buttons keep their enabled
                    // state until focus moves.
                    _vm.SelectedInventoryGroup = null;
                    gvInventoryGroups.RefreshData();
                }
            }
        }

        private void btnViewWorkstations_Click(object sender, EventArgs e)
        {
            // Negative when no row is focused, which makes the click do nothing.
            var rh = gvInventoryGroups.GetFocusedDataSourceRowIndex();
            if (rh < 0)
                return;
            _vm.SelectedInventoryGroup = _vm.InventoryGroups[rh];
            if (_vm.SelectedInventoryGroup == null)
            {
                XtraMessageBox.Show("No Inventory Group Selected");
                return;
            }
            using (var vw = new ViewWorkstations(_vm.SelectedInventoryGroup.ClientId, _vm.SelectedInventoryGroup.Id))
            {
                vw.ShowDialog();
            }
        }

        private void lookupOperatingVersions_EditValueChanged(object sender, EventArgs e)
        {
            // Save reads lookupOperatingVersions.Text directly rather than this value.
            _vm.OperatingVersion = lookupOperatingVersions.Text;
        }

        private async void btnAWSS3Settings_Click(object sender, EventArgs e)
        {
            if (_vm.SelectedCompany == null)
                return;
            // Null when the service reports no settings, returns a non-OK status, or the request
            // throws.
            var existing = await GetAWSS3Settings(Settings.Default.API_URI, _vm.SelectedCompany.ClientId);

            if (existing == null)
            {
                // With no existing settings, the dialog is opened to create them for the selected
                // company's Id and ClientId. Otherwise the fetched settings are passed in for
                // editing.
                using (var aouawss3 = new AddOrUpdateAWSS3Settings(_vm.SelectedCompany.Id, _vm.SelectedCompany.ClientId))
                {
                    if (aouawss3.ShowDialog() == DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else
            {
                using (var aouawss3 = new AddOrUpdateAWSS3Settings(existing))
                {
                    if (aouawss3.ShowDialog() == DialogResult.OK)
                    {

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Posts {ClientId} as JSON to /AWSS3/get-settings relative to the base URI and
        /// deserializes a 200 OK body into Models.AWSS3. Every other outcome returns null.
        /// </summary>
        private async Task<Models.AWSS3> GetAWSS3Settings(string uri, string clientId)
        {
            try
            {
                var client = Utilities.HttpUtility.BuildHttpClient(uri);
                var cidRequest = new Models.ClientIdRequest();
                cidRequest.ClientId = clientId;
                string jsonBody = Newtonsoft.Json.JsonConvert.SerializeObject(cidRequest);
                var stringContent = new System.Net.Http.StringContent(jsonBody, Encoding.UTF8, "application/json");
                var postEndPoint = $"/AWSS3/get-settings";
                var response = await client.PostAsync(postEndPoint, stringContent);
                if (response != null && response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    // .Result blocks the calling thread until the body has been read.
                    var body = response.Content.ReadAsStringAsync().Result;
                    Models.AWSS3 awss3 = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.AWSS3>(body);
                    return awss3;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the console, so the caller sees the same null as
                // a missing record.
                Console.WriteLine(ex.Message);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Produces one entry per company currently in _vm.Companies, carrying its Id and name,
        /// with ClientId and ClientSecret left empty.
        /// </summary>
        public void BuildQbAuthConfigFile()
        {
            try
            {
                var root = new RT2_5.Models.Unmapped.QbXml.QbAuthClientInfoList();
                root.ClientInfo = new List<RT2_5.Models.Unmapped.QbXml.QbAuthClientInfo>();
                foreach (var comp in _vm.Companies)
                {
                    var client = new RT2_5.Models.Unmapped.QbXml.QbAuthClientInfo()
                    {
                        Id = comp.Id,
                        ClientName = comp.CompanyName,
                        ClientId = string.Empty,
                        ClientSecret = string.Empty
                    };
                    root.ClientInfo.Add(client);

                }

                // Indented serialization keeps the file readable for editing by hand.
                string jsonValue = Newtonsoft.Json.JsonConvert.SerializeObject(root, Newtonsoft.Json.Formatting.Indented);
                using (SaveFileDialog savFileDlg = new SaveFileDialog())
                {
                    savFileDlg.Filter = "JSON|*.json";
                    savFileDlg.Title = "Select Destination";
                    // Suggests QbAuthClientInfo.json in the user's Personal folder. Cancelling the
                    // dialog writes nothing.
                    savFileDlg.FileName = "QbAuthClientInfo.json";
                    savFileDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    if (savFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        var filepath = savFileDlg.FileName;
                        System.IO.File.WriteAllText(filepath, jsonValue);

                    }
                }
            }
            catch (Exception ex)
            {

                // Failures in building, serializing or writing the file are shown in a message box
                // and not rethrown.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
