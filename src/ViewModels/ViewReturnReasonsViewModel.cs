/*
 * Loads return reasons from the API for a view to bind to. GetReturnReasonsAsync builds an HTTP
 * client from the given uri, empties ReturnReasons and sends a GET to /ReturnReasons. It then
 * wraps each returned ReturnReason in a ReturnReasonViewModel. ReturnReasons and
 * SelectedReturnReason pass their names to NotifyPropertyChanged when set.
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
    public class ViewReturnReasonsViewModel : BaseViewModel
    {
        public ViewReturnReasonsViewModel()
        {
            ReturnReasons = new ObservableCollection<ReturnReasonViewModel>();
        }

        private ReturnReasonViewModel _selectedReturnReason;
        private ObservableCollection<ReturnReasonViewModel> _returnReasons;

        public ObservableCollection<ReturnReasonViewModel> ReturnReasons
        {
            get { return _returnReasons; }
            set
            {
                _returnReasons = value;
                NotifyPropertyChanged(nameof(ReturnReasons));
            }
        }

        public ReturnReasonViewModel SelectedReturnReason
        {
            get { return _selectedReturnReason; }
            set
            {
                _selectedReturnReason = value;
                NotifyPropertyChanged(nameof(SelectedReturnReason));
            }
        }

        internal async Task GetReturnReasonsAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            string postEndPoint = "/ReturnReasons";

            // Emptied before the request, so a failure or non-success status leaves no return
            // reasons shown.
            ReturnReasons.Clear();
            var response = await client.GetAsync(postEndPoint);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                List<ReturnReason> returnReasons = JsonConvert.DeserializeObject<List<ReturnReason>>(body);

                // Skips a null result from a JSON null body. Otherwise each reason is added in the
                // order the server sent it.
                if (returnReasons != null)
                    foreach (var returnReason in returnReasons)
                        ReturnReasons.Add(new ReturnReasonViewModel(returnReason));
            }
        }
    }
}
