/*
 * Loads quantity types from the API into a bindable ObservableCollection. GetQuantityTypesAsync
 * builds an HTTP client from the given uri and sends a GET to /QuantityTypes. Only on a success
 * status does it replace the contents of QuantityTypes, with one QuantityTypeViewModel per
 * returned QuantityType. The collection and the selected type call NotifyPropertyChanged with
 * their names when set.
 */
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class ViewQuantityTypesViewModel : BaseViewModel
    {
        public ViewQuantityTypesViewModel()
        {
            // Created in the constructor so that the load method can clear and fill it without a
            // null check.
            QuantityTypes = new ObservableCollection<QuantityTypeViewModel>();
        }

        private ObservableCollection<QuantityTypeViewModel> _quantityTypes;

        public ObservableCollection<QuantityTypeViewModel> QuantityTypes
        {
            get { return _quantityTypes; }
            set
            {
                _quantityTypes = value;
                NotifyPropertyChanged(nameof(QuantityTypes));
            }
        }

        private QuantityTypeViewModel _selectedQuantityType;

        public QuantityTypeViewModel SelectedQuantityType
        {
            get { return _selectedQuantityType; }
            set
            {
                _selectedQuantityType = value;
                NotifyPropertyChanged(nameof(SelectedQuantityType));
            }
        }

        internal async Task GetQuantityTypesAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);

            string getEndpoint = $"/QuantityTypes";
            var response = await client.GetAsync(getEndpoint);
            if (response != null)
            {
                // On 401 or any other failed status the method returns before clearing, so the
                // previous quantity types stay on screen.
                if (!response.IsSuccessStatusCode)
                {
                    return;
                }
                var body = response.Content.ReadAsStringAsync().Result;
                var wsResponse = JsonConvert.DeserializeObject<List<QuantityType>>(body);

                // Because clearing follows reading and parsing, an exception in either step keeps
                // the old list. A JSON null body still leaves the list empty, since the clear has
                // already run.
                QuantityTypes.Clear();
                if (wsResponse != null)
                foreach (var quantityType in wsResponse)
                {
                    QuantityTypes.Add(new QuantityTypeViewModel(quantityType));
                }
            }
        }
    }
}
