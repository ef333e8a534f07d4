/*
 * Backs a screen that lists companies from the web API, loads the inventory groups of a chosen
 * company and saves edits to the selected company. GetClients and GetInventoryGroupsByCompanyId
 * each clear their bound collection first. They then refill it from a private fetch method that
 * sends a bearer token read from application settings. UpdateCompany sends SelectedCompany back to
 * the API with PUT. The collections and selections are shared state bound by the view, so each
 * setter raises a change notification, and because of the Clear-then-Add order the bound lists
 * empty at once and fill in when the response arrives.
 */
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class ClientSelectionViewModel : BaseViewModel
    {
        /// <summary>
        /// Creates every bound collection except Workstations up front, so Clear and Add in the
        /// load methods never meet null; Workstations stays null until something assigns it.
        /// SelectedCompany starts as an empty CompanyViewModel with Id 0, so UpdateCompany has an
        /// object to read before the user picks a row.
        /// </summary>
        public ClientSelectionViewModel()
        {
            Companies = new ObservableCollection<CompanyViewModel>();
            InventoryGroups = new ObservableCollection<InventoryGroupViewModel>();
            SelectedCompany = new CompanyViewModel();
            OperatingVersions = new ObservableCollection<GeneralLookupViewModel>();
            // The lookup ids 1, 2 and 3 are paired with their display text here; OperatingVersion
            // holds a string, and nothing in this class maps between it and these ids.
            OperatingVersions.Add(new GeneralLookupViewModel(1,"ALPHA"));
            OperatingVersions.Add(new GeneralLookupViewModel(2, "BETA"));
            OperatingVersions.Add(new GeneralLookupViewModel(3, "PROD"));
        }
        private ObservableCollection<CompanyViewModel> _companies;
        public ObservableCollection<CompanyViewModel> Companies
        {
            get { return _companies; }
            set
            {
                _companies = value;
                NotifyPropertyChanged("Companies");
            }
        }
        /// <summary>
        /// Clears the list first, so the grid is empty while the request runs. A null result leaves
        /// it empty. A failed response or request also ends with no rows.
        /// </summary>
        internal async void GetClients()
        {
            Companies.Clear();
            try
            {
                // Being async void, the method returns to its caller at this await, so callers
                // cannot wait for the rows; Companies fills later, one Add per company, each
                // raising its own collection change for the grid.
                List<Company> companies = await GetCompanyInformation(ClientManager.Properties.Settings.Default.API_URI);
                if (companies != null)
                {
                    foreach (Company company in companies)
                    {
                        Companies.Add(new CompanyViewModel(company));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the request or from JSON parsing ends up here and is only
                // written to the console, so nothing reaches the UI.
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Unlike GetClients this returns a Task and has no catch, so a failed request or malformed
        /// JSON throws to the awaiting caller after InventoryGroups has already been cleared.
        /// </summary>
        internal async Task GetInventoryGroupsByCompanyId(int companyId)
        {
            InventoryGroups.Clear();
            List<InventoryGroup> inventoryGroups = await GetInventoryGroupsByCompanyIdFromApi(ClientManager.Properties.Settings.Default.API_URI, companyId);
            // Null comes back when the fetch returns null, which includes a response body that is
            // the JSON literal null; the list then stays empty.
            if (inventoryGroups != null)
            {
                foreach (InventoryGroup inventoryGroup in inventoryGroups)
                {
                    InventoryGroups.Add(new InventoryGroupViewModel(inventoryGroup));
                }
            }

        }

        /// <summary>
        /// Builds a new handler and client on each call and disposes both, along with the response,
        /// when the method ends, so the body has to be read before returning. The headers ask for
        /// JSON, turn off caching and carry the saved user token as a bearer token.
        /// </summary>
        private async Task<List<InventoryGroup>> GetInventoryGroupsByCompanyIdFromApi(string uri, int companyId)
        {
            using HttpClientHandler handler = new HttpClientHandler();
            using HttpClient client = new HttpClient(handler)
            {
                BaseAddress = new Uri(uri)
            };
            client.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Properties.Settings.Default.UserToken);
            // For companyId 42 this gives /InventoryGroups/by-company/42. Because the path starts
            // with a slash, it resolves from the host root of API_URI, so any path segment in the
            // base address is not kept.
            string getEndPoint = string.Format("/InventoryGroups/by-company/{0}",companyId);
            using HttpResponseMessage response = await client.GetAsync(getEndPoint);
            if (response != null)
            {
                // A 401 or any other failed status is reported as an empty list, not an error, so
                // the caller shows no locations and gets no sign that login failed.
                if (!response.IsSuccessStatusCode)
                {
                    return new List<InventoryGroup>();
                }
                // .Result blocks until the body is read; this happens inside the using scope
                // because the response is disposed when the method returns.
                string body = response.Content.ReadAsStringAsync().Result;
                // Json.NET maps a JSON array to InventoryGroup objects; a body of null yields
                // null, and a body that is not an array throws.
                var wsResponse = JsonConvert.DeserializeObject<List<InventoryGroup>>(body);
                return wsResponse;
            }
            return null;
        }

        private ObservableCollection<InventoryGroupViewModel> _inventoryGroups;
        public ObservableCollection<InventoryGroupViewModel> InventoryGroups
        {
            get { return _inventoryGroups; }
            set
            {
                _inventoryGroups = value;
                NotifyPropertyChanged("InventoryGroups");
            }
        }

        private ObservableCollection<WorkstationViewModel> _workstations;
        public ObservableCollection<WorkstationViewModel> Workstations
        {
            get { return _workstations; }
            set
            {
                _workstations = value;
                NotifyPropertyChanged("Workstations");
            }
        }


        private CompanyViewModel _selectedCompany;
        public CompanyViewModel SelectedCompany
        {
            get { return _selectedCompany; }
            set
            {
                _selectedCompany = value;
                NotifyPropertyChanged("SelectedCompany");
            }
        }
        
        private InventoryGroupViewModel _selectedInventoryGroup;
        public InventoryGroupViewModel SelectedInventoryGroup
        {
            get { return _selectedInventoryGroup; }
            set
            {
                _selectedInventoryGroup = value;
                NotifyPropertyChanged("SelectedInventoryGroup");
            }
        }

        private ObservableCollection<GeneralLookupViewModel> _operatingVersions;
        public ObservableCollection<GeneralLookupViewModel> OperatingVersions
        {
            get { return _operatingVersions; }
            set
            {
                _operatingVersions = value;
                NotifyPropertyChanged("OperatingVersions");
            }
        }
        private string _operatingVersion;
        public string OperatingVersion
        {
            get { return _operatingVersion; }
            set
            {
                _operatingVersion = value;
                NotifyPropertyChanged("OperatingVersion");
            }
        }

        /// <summary>
        /// Fetches every company visible to the current token from GET /Companies. It returns an
        /// empty list on 401 or any other failed status.
        /// </summary>
        private async Task<List<Company>> GetCompanyInformation(string uri)
        {
            // Client setup comes from HttpUtility.BuildHttpClient; only the bearer token is added
            // here, and it is read from settings on each call, so a changed token is used on the
            // next request.
            HttpClient client = Utilities.HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Properties.Settings.Default.UserToken);
            string getEndPoint = "/Companies";
            HttpResponseMessage response = await client.GetAsync(getEndPoint);
            if (response != null)
            {
                if (!response.IsSuccessStatusCode)
                {
                    return new List<Company>();
                }
                string body = response.Content.ReadAsStringAsync().Result;
                var wsResponse = JsonConvert.DeserializeObject<List<Company>>(body);
                return wsResponse;
            }
            return null;
        }

        /// <summary>
        /// Copies each editable field of SelectedCompany into a Company and sends it with PUT to
        /// /Companies/{Id}; for Id 7 the path is /Companies/7. The body is returned whatever the
        /// status code, so callers cannot tell success from failure by the return value alone.
        /// </summary>
        public async Task<string> UpdateCompany(string uri)
        {
            HttpClient client = Utilities.HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Properties.Settings.Default.UserToken);
            string postEndPoint = string.Format("/Companies/{0}",SelectedCompany.Id);
            var company = new Company();
            company.CompanyId = SelectedCompany.Id;
            company.CompanyName = SelectedCompany.CompanyName;
            company.ClientId = SelectedCompany.ClientId;
            // ConnectionString and RemoteBaseUrl are sent as they are, so null goes out as JSON
            // null; CreateCompany instead turns null into an empty string.
            company.ConnectionString = SelectedCompany.ConnectionString;
            company.Active = SelectedCompany.Active;
            company.AllowCreateInventory = SelectedCompany.AllowCreateInventory;
            company.EnableAccounting = SelectedCompany.EnableAccounting;
            company.EnableBi = SelectedCompany.EnableBi;
            company.EnableEstimates = SelectedCompany.EnableEstimates;
            company.EnableSalesOrders = SelectedCompany.EnableSalesOrders;
            company.EnableServiceOrders = SelectedCompany.EnableServiceOrders;
            company.EnableTransfers = SelectedCompany.EnableTransfers;
            company.EnableWebOrders = SelectedCompany.EnableWebOrders;
            // The view-model names ReceiveUpdates and OperationVersion map here onto the model's
            // ReceivesUpdates and OperatingVersion, the reverse of CompanyViewModel's constructor.
            company.ReceivesUpdates = SelectedCompany.ReceiveUpdates;
            company.IsLAN = SelectedCompany.IsLAN;
            company.RemoteBaseUrl = SelectedCompany.RemoteBaseUrl;
            company.OperatingVersion = SelectedCompany.OperationVersion;
            var jsonBody = JsonConvert.SerializeObject(company);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            HttpResponseMessage response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                string body = response.Content.ReadAsStringAsync().Result;
                return body;
            }
            return null;
        }
    }
}
