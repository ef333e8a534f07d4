/*
 * Loads the reasons for quantity changes from the API for a view to bind to.
 * GetQuantityChangedReasons builds an HTTP client from the given uri, empties QtyChangeReasons and
 * sends a GET to /QtyChangedReasons. It then wraps each returned QtyChangedReason in a
 * QtyChangedReasonViewModel. Both properties report assignments through the base class's
 * NotifyPropertyChanged.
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
    public class ViewQtyChangedReasonsViewModel : BaseViewModel
    {
        public ViewQtyChangedReasonsViewModel()
        {
            // Created once here so that the load method only clears and refills it. Assigning a
            // new collection goes through the setter and its notification.
            QtyChangeReasons = new ObservableCollection<QtyChangedReasonViewModel>();
        }

        private ObservableCollection<QtyChangedReasonViewModel> _qtyChangeReasons;

        public ObservableCollection<QtyChangedReasonViewModel> QtyChangeReasons
        {
            get { return _qtyChangeReasons; }
            set
            {
                _qtyChangeReasons = value;
                NotifyPropertyChanged(nameof(QtyChangeReasons));
            }
        }

        private QtyChangedReasonViewModel _selectedQtyChangedReason;

        public QtyChangedReasonViewModel SelectedQtyChangedReason
        {
            get { return _selectedQtyChangedReason; }
            set
            {
                _selectedQtyChangedReason = value;
                NotifyPropertyChanged(nameof(SelectedQtyChangedReason));
            }
        }

        internal async Task GetQuantityChangedReasons(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);

            string postEndPoint = $"/QtyChangedReasons";

            // Emptied before the request, so any failure or non-success status leaves no reasons
            // listed.
            QtyChangeReasons.Clear();
            var response = await client.GetAsync(postEndPoint);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                List<QtyChangedReason> qtyChangedReasons = JsonConvert.DeserializeObject<List<QtyChangedReason>>(body);

                // A JSON null body deserializes to null and adds nothing. Otherwise each reason
                // becomes one view model, in the order received.
                if (qtyChangedReasons != null)
                    foreach (var qtyChangedReason in qtyChangedReasons)
                        QtyChangeReasons.Add(new QtyChangedReasonViewModel(qtyChangedReason));
            }
        }
    }
}
