/*
 * Collects the fields for a new company from a form and posts them to the web API. The bound
 * properties start at their defaults, with every flag false and every string null.
 * OperatingVersions offers the same three version choices as the company list screen.
 * CreateCompany reads the properties at the moment of the call, builds a Company from them, sends
 * it as JSON and turns a successful reply back into a Company.
 */
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class CreateCompanyViewModel : BaseViewModel
    {
        /// <summary>
        /// Only the version lookup list is filled here; ids 1 to 3 go with the display texts, while
        /// OperatingVersion keeps a string that is sent as is.
        /// </summary>
        public CreateCompanyViewModel()
        {
            OperatingVersions = new ObservableCollection<GeneralLookupViewModel>();
            OperatingVersions.Add(new GeneralLookupViewModel(1, "ALPHA"));
            OperatingVersions.Add(new GeneralLookupViewModel(2, "BETA"));
            OperatingVersions.Add(new GeneralLookupViewModel(3, "PROD"));
        }

        /// <summary>
        /// Sent unchanged, so null stays null in the JSON; only ConnectionString and RemoteBaseUrl
        /// are replaced with empty strings when null.
        /// </summary>
        private string _companyName;
        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                _companyName = value;
                NotifyPropertyChanged("CompanyName");
            }
        }

        private string _clientId;
        public string ClientId
        {
            get { return _clientId; }
            set
            {
                _clientId = value;
                NotifyPropertyChanged("ClientId");
            }
        }

        private string _connectionString;
        public string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value;
                NotifyPropertyChanged("ConnectionString");
            }
        }

        private string _remoteBaseUrl;
        public string RemoteBaseUrl
        {
            get { return _remoteBaseUrl; }
            set
            {
                _remoteBaseUrl = value;
                NotifyPropertyChanged("RemoteBaseUrl");
            }
        }

        private bool _isLAN;
        public bool IsLAN
        {
            get { return _isLAN; }
            set
            {
                _isLAN = value;
                NotifyPropertyChanged("IsLAN");
            }
        }

        /// <summary>
        /// Sent as the model's ReceivesUpdates.
        /// </summary>
        private bool _receiveUpdates;
        public bool ReceiveUpdates
        {
            get { return _receiveUpdates; }
            set
            {
                _receiveUpdates = value;
                NotifyPropertyChanged("ReceiveUpdates");
            }
        }

        /// <summary>
        /// Like every flag here, false until the form sets it, so a company created without
        /// touching it is posted with Active false.
        /// </summary>
        private bool _active;
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                NotifyPropertyChanged("Active");
            }
        }

        private bool _enableEstimates;
        public bool EnableEstimates
        {
            get { return _enableEstimates; }
            set
            {
                _enableEstimates = value;
                NotifyPropertyChanged("EnableEstimates");
            }
        }

        private bool _enableServiceOrders;
        public bool EnableServiceOrders
        {
            get { return _enableServiceOrders; }
            set
            {
                _enableServiceOrders = value;
                NotifyPropertyChanged("EnableServiceOrders");
            }
        }
        
        private bool _enableWebOrders;
        public bool EnableWebOrders
        {
            get { return _enableWebOrders; }
            set
            {
                _enableWebOrders = value;
                NotifyPropertyChanged("EnableWebOrders");
            }
        }

        private bool _enableSalesOrders;
        public bool EnableSalesOrders
        {
            get { return _enableSalesOrders; }
            set
            {
                _enableSalesOrders = value;
                NotifyPropertyChanged("EnableSalesOrders");
            }
        }

        private bool _enableTransfers;
        public bool EnableTransfers
        {
            get { return _enableTransfers; }
            set
            {
                _enableTransfers = value;
                NotifyPropertyChanged("EnableTransfers");
            }
        }

        private bool _enableBi;
        public bool EnableBi
        {
            get { return _enableBi; }
            set
            {
                _enableBi = value;
                NotifyPropertyChanged("EnableBi");
            }
        }

        private bool _allowCreateInventory;
        public bool AllowCreateInventory
        {
            get { return _allowCreateInventory; }
            set
            {
                _allowCreateInventory = value;
                NotifyPropertyChanged("AllowCreateInventory");
            }
        }

        private bool _enableAccounting;
        public bool EnableAccounting
        {
            get { return _enableAccounting; }
            set
            {
                _enableAccounting = value;
                NotifyPropertyChanged("EnableAccounting");
            }
        }


        /// <summary>
        /// Not checked against OperatingVersions; whatever string the view sets, or null, is
        /// posted.
        /// </summary>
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



        /// <summary>
        /// Posts the new company and returns the company the server sends back, which includes any
        /// id it assigns, or null when the request fails with an error status.
        /// </summary>
        public async Task<Company> CreateCompany(string uri)
        {
            using HttpClientHandler handler = new HttpClientHandler();
            using HttpClient client = new HttpClient(handler)
            {
                BaseAddress = new Uri(uri)
            };
            // A new handler and client are made for each call and disposed, along with the
            // response, when the method returns; the headers ask for JSON, turn off caching and
            // add the saved token as a bearer token.
            client.DefaultRequestHeaders.Accept.Add(
                new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Properties.Settings.Default.UserToken);
            // A fixed relative path; because it begins with a slash, it resolves from the host
            // root of uri rather than from any path in it.
            string postEndPoint = "/Companies/create-company";
            // CompanyId is not set, so it goes out with the default value of its type.
            var company = new Company();
            company.CompanyName = CompanyName;
            company.ClientId = ClientId;
            // A null connection string is sent as an empty string instead of JSON null; a form
            // left blank, for example, posts "" here.
            company.ConnectionString = ConnectionString ?? String.Empty;
            company.IsLAN = IsLAN;
            company.Active = Active;
            company.AllowCreateInventory = AllowCreateInventory;
            company.EnableBi = EnableBi;
            company.EnableEstimates = EnableEstimates;
            company.EnableSalesOrders = EnableSalesOrders;
            company.EnableServiceOrders = EnableServiceOrders;
            company.EnableTransfers = EnableTransfers;
            company.EnableWebOrders = EnableWebOrders;
            company.RemoteBaseUrl = RemoteBaseUrl ?? String.Empty;
            company.ReceivesUpdates = ReceiveUpdates;
            company.EnableAccounting = EnableAccounting;
            company.OperatingVersion = OperatingVersion;
            // Json.NET with default settings writes each Company property under its declared name,
            // with null values included.
            var jsonBody = JsonConvert.SerializeObject(company);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            using HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);
            // Any non-success status, a 400 or 401 for example, gives null with no detail, and the
            // response body is not read in that case.
            if (response != null && response.IsSuccessStatusCode)
            {
                // Read before returning because the using declaration disposes the response at the
                // end of the method.
                string body = response.Content.ReadAsStringAsync().Result;
                // A body that is the JSON literal null also yields null, which callers cannot tell
                // apart from a failed status.
                var wsResponse = JsonConvert.DeserializeObject<ClientManager.Models.Company>(body);
                return wsResponse;
            }
            return null;
        }
    }
}
