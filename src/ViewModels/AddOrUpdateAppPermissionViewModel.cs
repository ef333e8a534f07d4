/*
 * Holds the fields of an app permission for an add or edit form: a display name plus enabled,
 * alpha, beta and prod flags. It sends them to a web service. Each property setter raises a change
 * notice through the base view model so bound controls refresh. The parameterless constructor
 * opens an empty add form, and the other copies an existing AppPermissionViewModel and sets
 * IsUpdate. CreateAppPermission posts to a create route and UpdateAppPermission puts to a route
 * keyed by Id, both with the bearer token from the saved settings.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.Utilities;
using Newtonsoft.Json;

namespace ClientManager.ViewModels
{
    public class AddOrUpdateAppPermissionViewModel : BaseViewModel
    {
        private bool _isUpdate;
        private bool _isEnabled;
        private string _display;
        private int _id;
        private bool _isProd;
        private bool _isBeta;
        private bool _isAlpha;

        public AddOrUpdateAppPermissionViewModel()
        {
            IsUpdate = false;
        }

        /// <summary>
        /// The values are copied into this object's own fields, so edits made on the form leave the
        /// passed view model unchanged.
        /// </summary>
        public AddOrUpdateAppPermissionViewModel(AppPermissionViewModel appPermission)
        {
            this.Id = appPermission.Id;
            this.Display = appPermission.Display;
            this.IsEnabled = appPermission.IsEnabled;
            this.IsAlpha = appPermission.IsAlpha;
            this.IsBeta = appPermission.IsBeta;
            this.IsProd = appPermission.IsProd;
            IsUpdate = true;
        }

        /// <summary>
        /// Stays 0 in add mode; in edit mode it forms the PUT route in UpdateAppPermission.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public string Display
        {
            get { return _display; }
            set
            {
                _display = value;
                NotifyPropertyChanged("Display");
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                NotifyPropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// IsAlpha, IsBeta and IsProd are independent flags; nothing in this class keeps them
        /// exclusive, so any mix of the three can be sent.
        /// </summary>
        public bool IsAlpha
        {
            get { return _isAlpha; }
            set
            {
                _isAlpha = value;
                NotifyPropertyChanged("IsAlpha");
            }
        }

        public bool IsBeta
        {
            get { return _isBeta; }
            set
            {
                _isBeta = value;
                NotifyPropertyChanged("IsBeta");
            }
        }

        public bool IsProd
        {
            get { return _isProd; }
            set
            {
                _isProd = value;
                NotifyPropertyChanged("IsProd");
            }
        }

        public bool IsUpdate
        {
            get { return _isUpdate; }
            set
            {
                _isUpdate = value;
                NotifyPropertyChanged("IsUpdate");
            }
        }

        /// <summary>
        /// Posts the form fields as JSON with the signed-in user's bearer token. Returns the record
        /// the service sends back, or null when no response object or a failed status came back. Id is
        /// left out so the service assigns it.
        /// </summary>
        public async Task<AppPermission> CreateAppPermission(string uri)
        {
            AppPermission appPermission = new AppPermission()
            {
                Display = this.Display,
                IsEnabled = this.IsEnabled,
                IsAlpha = this.IsAlpha,
                IsBeta = this.IsBeta,
                IsProd = this.IsProd
            };

            HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(appPermission);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            string postEndPoint = "/AppPermissions/create";
            var response = await client.PostAsync(postEndPoint, stringContent);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                AppPermission wsResponse = JsonConvert.DeserializeObject<AppPermission>(body);
                return wsResponse;
            }

            return null;
        }

        /// <summary>
        /// Sends all fields, Id included, with PUT to /AppPermissions/{Id}, for example
        /// /AppPermissions/12. The raw reply text is returned for any status, which leaves it to
        /// the caller to interpret; null comes back only when there is no response object.
        /// </summary>
        public async Task<string> UpdateAppPermission(string uri)
        {
            AppPermission appPermission = new AppPermission()
            {
                Id = this.Id,
                Display = this.Display,
                IsEnabled = this.IsEnabled,
                IsAlpha = this.IsAlpha,
                IsBeta = this.IsBeta,
                IsProd = this.IsProd
            };

            // The client comes from the shared HttpUtility helper built on the base uri, and the
            // bearer token from the saved settings is attached to it before sending.
            HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(appPermission);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");

            string postEndPoint = $"/AppPermissions/{this.Id}";
            var response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                return body;
            }

            return null;
        }
    }
}
