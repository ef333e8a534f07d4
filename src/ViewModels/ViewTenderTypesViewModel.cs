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
    /// <summary>
    /// Holds the tender type list fetched from the web service and the type picked in the bound
    /// control.
    /// </summary>
    public class ViewTenderTypesViewModel : BaseViewModel
    {
        public ViewTenderTypesViewModel()
        {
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

        private TenderTypeViewModel _selectedTenderTypes;

        public TenderTypeViewModel SelectedTenderType
        {
            get { return _selectedTenderTypes; }
            set
            {
                _selectedTenderTypes = value;
                NotifyPropertyChanged(nameof(SelectedTenderType));
            }
        }

        /// <summary>
        /// Builds the client from the caller's uri and loads from the tender types endpoint.
        /// </summary>
        internal async Task GetTenderTypesAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            string postEndPoint = "/TenderTypes";

            // Cleared before the request, so any failure leaves the list empty.
            TenderTypes.Clear();
            var response = await client.GetAsync(postEndPoint);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                List<TenderType> appPermissions = JsonConvert.DeserializeObject<List<TenderType>>(body);

                // A null parse result leaves the list empty; otherwise items keep service order.
                if (appPermissions != null)
                    foreach (var item in appPermissions?.ToList())
                        TenderTypes.Add(new TenderTypeViewModel(item));
            }
        }
    }
}
