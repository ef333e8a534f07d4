/*
 * Loads tender types from the API for a view to bind to. GetTenderTypesAsync builds an HTTP client
 * from the given uri, empties TenderTypes and sends a GET to /TenderTypes. It then wraps each
 * returned TenderType in a TenderTypeViewModel. The collection and the selected tender type report
 * assignments through the base class's NotifyPropertyChanged.
 */
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class ViewTenderTypesViewModel : BaseViewModel
    {
        public ViewTenderTypesViewModel()
        {
            // Created once here so that the load method only clears and refills it. Assigning a
            // new collection still raises the notification.
            TenderTypes = new ObservableCollection<TenderTypeViewModel>();
        }

        private ObservableCollection<TenderTypeViewModel> _tenderTypes;

        public ObservableCollection<TenderTypeViewModel> TenderTypes
        {
            get { return _tenderTypes; }
            set
            {
                _tenderTypes = value;
                NotifyPropertyChanged(nameof(TenderTypes));
            }
        }

        private TenderTypeViewModel _selectedTenderType;

        public TenderTypeViewModel SelectedTenderType
        {
            get { return _selectedTenderType; }
            set
            {
                _selectedTenderType = value;
                NotifyPropertyChanged(nameof(SelectedTenderType));
            }
        }

        internal async Task GetTenderTypesAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            string postEndPoint = "/TenderTypes";

            // Emptied before the request, so a failure or non-success status leaves no tender
            // types listed.
            TenderTypes.Clear();
            var response = await client.GetAsync(postEndPoint);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                List<TenderType> tenderTypes = JsonConvert.DeserializeObject<List<TenderType>>(body);

                // A JSON null body gives a null list, and nothing is added. Otherwise the items
                // are added in the order received.
                if (tenderTypes != null)
                    foreach (var tenderType in tenderTypes)
                        TenderTypes.Add(new TenderTypeViewModel(tenderType));
            }
        }
    }
}
