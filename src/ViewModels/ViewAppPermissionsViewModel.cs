/*
 * Loads application permissions from the web API into a bindable list and tracks which one is
 * selected. GetAppPermissionsAsync builds a client for the given base URI and attaches the saved
 * user token as a bearer header. It then empties the list, sends a GET to /AppPermissions and
 * wraps each returned record in an AppPermissionViewModel.
 */
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ClientManager.Properties;

namespace ClientManager.ViewModels
{
    public class ViewAppPermissionsViewModel: BaseViewModel
    {
        // ATTRIBUTES
        private ObservableCollection<AppPermissionViewModel> _appPermissions;
        private AppPermissionViewModel _selectedAppPermission;

        // CONSTRUCTORS
        #region
        public ViewAppPermissionsViewModel()
        {
            // Created once here; later loads clear and refill this same instance, so the
            // AppPermissions notification is not raised on reload.
            this.AppPermissions = new ObservableCollection<AppPermissionViewModel>();
        }
        #endregion

        // PROPERTIES
        public ObservableCollection<AppPermissionViewModel> AppPermissions
        {
            get { return _appPermissions; }
            set { _appPermissions = value; this.NotifyPropertyChanged("AppPermissions"); }
        }
        public AppPermissionViewModel SelectedAppPermission
        {
            get { return _selectedAppPermission; }
            set { _selectedAppPermission = value; this.NotifyPropertyChanged("SelectedAppPermission"); }
        }

        // METHODS

        // GETS API APP PERMISSIONS COLLECTION AND LOADS AppPermissions PROPERTY
        public async Task GetAppPermissionsAsync(string uri)
        {
            HttpClient client = HttpUtility.BuildHttpClient(uri);
            // ADDING TOKEN TO AUTHORIZATION HEADER
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            string postEndPoint = $"/AppPermissions";

            // Clearing before the await means the list is already empty while the request runs,
            // and it stays empty if GetAsync throws.
            AppPermissions.Clear();
            var response = await client.GetAsync(postEndPoint);

            // Any non-success status, such as 401 for a missing or expired token, skips loading
            // and leaves the list empty without raising an error.
            if (response != null && response.IsSuccessStatusCode)
            {
                // The body is expected to be a JSON array of permissions. A failed status leaves
                // the list empty, and so does an empty body.
                string body = response.Content.ReadAsStringAsync().Result;
                var appPermissions = JsonConvert.DeserializeObject<List<AppPermission>>(body);

                foreach (var result in appPermissions ?? new List<AppPermission>())
                {
                    this.AppPermissions.Add(new AppPermissionViewModel(result));
                }
            }
        }


    }
}
