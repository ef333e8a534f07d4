/*
 * Loads product types from the API into a bindable ObservableCollection. GetProductTypesAsync
 * builds an HTTP client from the given uri, empties ProductTypes and sends a GET to /ProductTypes.
 * It then adds one ProductTypeViewModel for each returned ProductType. The setters of the
 * collection and the selection pass their names to NotifyPropertyChanged.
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
    public class ViewProductTypesViewModel : BaseViewModel
    {
        public ViewProductTypesViewModel()
        {
            ProductTypes = new ObservableCollection<ProductTypeViewModel>();
        }

        private ObservableCollection<ProductTypeViewModel> _productTypes;

        public ObservableCollection<ProductTypeViewModel> ProductTypes
        {
            get { return _productTypes; }
            set
            {
                _productTypes = value;
                NotifyPropertyChanged(nameof(ProductTypes));
            }
        }
        private ProductTypeViewModel _selectedProductType;

        public ProductTypeViewModel SelectedProductType
        {
            get { return _selectedProductType; }
            set
            {
                _selectedProductType = value;
                NotifyPropertyChanged(nameof(SelectedProductType));
            }
        }

        internal async Task GetProductTypesAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            string postEndPoint = "/ProductTypes";

            // Cleared before the request, so a failed or non-success call leaves the product types
            // list empty.
            ProductTypes.Clear();
            var response = await client.GetAsync(postEndPoint);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                List<ProductType> productTypes = JsonConvert.DeserializeObject<List<ProductType>>(body);

                // Skips a null list from a JSON null body. Otherwise the items are added in the
                // order the server returned them.
                if (productTypes != null)
                    foreach (var productType in productTypes)
                        ProductTypes.Add(new ProductTypeViewModel(productType));
            }
        }
    }
}
