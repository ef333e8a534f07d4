/*
 * Loads return types from the API into a bindable ObservableCollection. The class has no access
 * modifier, so it is internal and visible only within its assembly. GetReturnTypesAsync builds an
 * HTTP client from the given uri, empties ReturnTypes, sends a GET to /ReturnTypes and adds one
 * ReturnTypeViewModel per ReturnType returned. Both setters call NotifyPropertyChanged.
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
    class ViewReturnTypesViewModel : BaseViewModel
    {
        public ViewReturnTypesViewModel()
        {
            ReturnTypes = new ObservableCollection<ReturnTypeViewModel>();
        }

        private ObservableCollection<ReturnTypeViewModel> _returnTypes;
        private ReturnTypeViewModel _selectedReturnType;

        public ObservableCollection<ReturnTypeViewModel> ReturnTypes
        {
            get { return _returnTypes; }
            set
            {
                _returnTypes = value;
                NotifyPropertyChanged(nameof(ReturnTypes));
            }
        }

        public ReturnTypeViewModel SelectedReturnType
        {
            get { return _selectedReturnType; }
            set
            {
                _selectedReturnType = value;
                NotifyPropertyChanged(nameof(SelectedReturnType));
            }
        }

        internal async Task GetReturnTypesAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            string postEndPoint = "/ReturnTypes";

            // Cleared before the request, so a failed or non-success call leaves the list empty.
            ReturnTypes.Clear();
            var response = await client.GetAsync(postEndPoint);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                List<ReturnType> returnTypes = JsonConvert.DeserializeObject<List<ReturnType>>(body);

                // A JSON null body deserializes to null and adds nothing. Otherwise the items keep
                // the server's order.
                if (returnTypes != null)
                    foreach (var returnType in returnTypes)
                        ReturnTypes.Add(new ReturnTypeViewModel(returnType));
            }
        }
    }
}
