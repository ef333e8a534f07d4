/*
 * Loads product statuses from the API for a view to bind to. GetProductStatusesAsync builds an
 * HTTP client from the given uri, empties ProductStatuses and sends a GET to /ProductStatus. It
 * then wraps each returned ProductStatus in a ProductStatusViewModel. The collection and the
 * selected status call NotifyPropertyChanged with their own names when set.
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
    public class ViewProductStatusesViewModel : BaseViewModel
    {
        public ViewProductStatusesViewModel()
        {
            // Created in the constructor so that the load method can call Clear and Add without a
            // null check.
            ProductStatuses = new ObservableCollection<ProductStatusViewModel>();
        }

        private ObservableCollection<ProductStatusViewModel> _productStatuses;

        public ObservableCollection<ProductStatusViewModel> ProductStatuses
        {
            get { return _productStatuses; }
            set
            {
                _productStatuses = value;
                NotifyPropertyChanged(nameof(ProductStatuses));
            }
        }
        private ProductStatusViewModel _selectedProductStatus;

        public ProductStatusViewModel SelectedProductStatus
        {
            get { return _selectedProductStatus; }
            set
            {
                _selectedProductStatus = value;
                NotifyPropertyChanged(nameof(SelectedProductStatus));
            }
        }

        internal async Task GetProductStatusesAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            string postEndPoint = "/ProductStatus";

            // Emptied before the request, so a failure or a non-success status leaves the list
            // empty.
            ProductStatuses.Clear();
            var response = await client.GetAsync(postEndPoint);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                List<ProductStatus> productStatuses = JsonConvert.DeserializeObject<List<ProductStatus>>(body);

                // A JSON null body gives a null list, and nothing is added in that case.
                if (productStatuses != null)
                    foreach (var productStatus in productStatuses)
                        ProductStatuses.Add(new ProductStatusViewModel(productStatus));
            }
        }
    }
}
