/*
 * Loads order statuses from the API into a bindable ObservableCollection. GetOrderStatusesAsync
 * builds an HTTP client from the given uri, empties OrderStatuses and sends a GET to /OrderStatus.
 * It then adds one OrderStatusViewModel per OrderStatus returned. The collection and the selected
 * status report changes through the base class's NotifyPropertyChanged.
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
    public class ViewOrderStatusesViewModel : BaseViewModel
    {
        public ViewOrderStatusesViewModel()
        {
            OrderStatuses = new ObservableCollection<OrderStatusViewModel>();
        }

        private ObservableCollection<OrderStatusViewModel> _orderStatuses;

        public ObservableCollection<OrderStatusViewModel> OrderStatuses
        {
            get { return _orderStatuses; }
            set
            {
                _orderStatuses = value;
                NotifyPropertyChanged(nameof(OrderStatuses));
            }
        }
        private OrderStatusViewModel _selectedOrderStatus;

        public OrderStatusViewModel SelectedOrderStatus
        {
            get { return _selectedOrderStatus; }
            set
            {
                _selectedOrderStatus = value;
                NotifyPropertyChanged(nameof(SelectedOrderStatus));
            }
        }

        internal async Task GetOrderStatusesAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            string postEndPoint = "/OrderStatus";

            // Emptied before the request, so a failed or non-success call leaves no order statuses
            // listed.
            OrderStatuses.Clear();
            var response = await client.GetAsync(postEndPoint);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                List<OrderStatus> orderStatuses = JsonConvert.DeserializeObject<List<OrderStatus>>(body);

                // A JSON null body gives a null list, and the collection then stays empty.
                // Otherwise the items are added in the order the server sent them.
                if (orderStatuses != null)
                    foreach (var orderStatus in orderStatuses)
                        OrderStatuses.Add(new OrderStatusViewModel(orderStatus));
            }
        }
    }
}
