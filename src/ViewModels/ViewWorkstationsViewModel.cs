/*
 * Fetches the workstations for one client and inventory group and exposes them as bindable view
 * models. The two identifiers are fixed when the view model is constructed. GetWorkstationsAsync
 * goes through the private fetch method, which posts the identifiers as a JSON body along with the
 * stored bearer token. It then refills the existing Workstations collection in place, so bound
 * views update through collection events.
 */
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class ViewWorkstationsViewModel : BaseViewModel
    {
        private ObservableCollection<WorkstationViewModel> _workstations;
        /// <summary>
        /// Set only in the constructor and sent in every request body, so querying another client
        /// or group needs a new instance.
        /// </summary>
        private string _clientId;
        private int _invGroupId;
        private WorkstationViewModel _selectedWorkstation;

        public ViewWorkstationsViewModel(string clientId, int invGroupId)
        {
            Workstations = new ObservableCollection<WorkstationViewModel>();
            _clientId = clientId;
            _invGroupId = invGroupId;
        }

        public ObservableCollection<WorkstationViewModel> Workstations
        {
            get => _workstations;
            set
            {
                _workstations = value;
                NotifyPropertyChanged(nameof(Workstations));
            }
        }

        public WorkstationViewModel SelectedWorkstation
        {
            get => _selectedWorkstation;
            set
            {
                _selectedWorkstation = value;
                NotifyPropertyChanged(nameof(SelectedWorkstation));
            }
        }

        public async Task GetWorkstationsAsync()
        {
            List<Workstation> resp = await GetWorkstationsFromApiAsync(Properties.Settings.Default.API_URI);

            // Emptied only after the request completes, so a thrown network error keeps the
            // previous list in place.
            Workstations.Clear();

            if (resp == null)
                return;

            foreach (Workstation ws in resp)
            {
                Workstations.Add(
                    new WorkstationViewModel(ws)
                );
            }
        }

        private async Task<List<Workstation>> GetWorkstationsFromApiAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Properties.Settings.Default.UserToken);
            // The leading slash resolves the path from the host root, so any path segment in the
            // base address, such as /api/, is not kept.
            const string postEndPoint = "/Workstations/by-store";
            var requestBody = new WorkstationsByStoreRequest(_clientId, _invGroupId);
            var jsonBody = JsonConvert.SerializeObject(requestBody);
            // The identifiers travel as UTF-8 JSON with an application/json content type, not as
            // query parameters.
            var stringContent = new System.Net.Http.StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");
            var response = await client.PostAsync(postEndPoint, stringContent);

            if (response != null)
            {
                // A 401 or any other failed status is reported as an empty list, indistinguishable
                // in the view from a store with no workstations.
                if (!response.IsSuccessStatusCode)
                {
                    // Unauthorized or failed, return an empty collection
                    return new List<Workstation>();
                }

                string body = response.Content.ReadAsStringAsync().Result;
                var wsResponse = JsonConvert.DeserializeObject<List<Workstation>>(body);
                return wsResponse;
            }
            return null;

        }
    }
}
