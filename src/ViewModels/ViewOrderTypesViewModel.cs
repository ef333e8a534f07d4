/*
 * Loads order types from the API for a view to bind to. GetOrderTypesAsync builds an HTTP client
 * from the given uri, empties OrderTypes and sends a GET to /OrderTypes. It then wraps each
 * returned OrderType in an OrderTypeViewModel. Both properties pass their names to
 * NotifyPropertyChanged when set, and the constructor sets the collection through its property.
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
    public class ViewOrderTypesViewModel : BaseViewModel
    {
        public ViewOrderTypesViewModel()
        {
            OrderTypes = new ObservableCollection<OrderTypeViewModel>();
        }

        private OrderTypeViewModel _selectedOrderType;
        private ObservableCollection<OrderTypeViewModel> _orderTypes;

        public ObservableCollection<OrderTypeViewModel> OrderTypes
        {
            get { return _orderTypes; }
            set
            {
                _orderTypes = value;
                NotifyPropertyChanged(nameof(OrderTypes));
            }
        }

        public OrderTypeViewModel SelectedOrderType
        {
            get { return _selectedOrderType; }
            set
            {
                _selectedOrderType = value;
                NotifyPropertyChanged(nameof(SelectedOrderType));
            }
        }

        internal async Task GetOrderTypesAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            string postEndPoint = "/OrderTypes";

            // Cleared before the GET, so any failure or non-success status leaves the list empty
            // instead of holding stale entries.
            OrderTypes.Clear();
            var response = await client.GetAsync(postEndPoint);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                List<OrderType> orderTypes = JsonConvert.DeserializeObject<List<OrderType>>(body);

                // Skips a null result from a JSON null body. Otherwise each OrderType becomes one
                // view model, kept in the order received.
                if (orderTypes != null)
                    foreach (var orderType in orderTypes)
                        OrderTypes.Add(new OrderTypeViewModel(orderType));
            }
        }
    }
}
