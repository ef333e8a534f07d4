/*
 * Holds the editable fields of one product status and sends them to the web service as JSON. The
 * parameterless constructor starts a blank form with IsUpdate false. The copy constructor fills
 * every field from a ProductStatusViewModel and sets IsUpdate true. UpdateProductStatusAsync sends
 * PUT to /ProductStatus/{Id} and returns the reply text. CreateProductStatusAsync sends POST to
 * /ProductStatus and returns the parsed record. Both copy the properties into a fresh
 * Models.ProductStatus, attach the saved user token as a Bearer header and serialize with
 * Newtonsoft.Json; each property setter stores its value and then raises a change notification
 * under its own name.
 */
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class AddOrUpdateProductStatusViewModel : BaseViewModel
    {
        private string _name;
        private int _id;
        private string _description;
        private bool _inactive;
        private bool _allowOnNormalPO;
        private bool _allowOnSalesPO;
        private bool _allowOnSales;
        private bool _allowOnSalesOrder;
        private bool _allowOnServiceOrder;
        private bool _allowOnTransfer;
        /// <summary>
        /// False for a blank form and true once copied from an existing status; in this class only
        /// the constructors set it.
        /// </summary>
        private bool _isUpdate;

        /// <summary>
        /// Create mode: text fields stay null and every flag stays false until the form sets them.
        /// </summary>
        public AddOrUpdateProductStatusViewModel()
        {
            this.IsUpdate = false;
        }

        /// <summary>
        /// Edit mode copies Id and every flag, so a later PUT sends unchanged fields back as they
        /// were; the source's AllowOnTransafer feeds AllowOnTransfer. A null productStatus throws
        /// NullReferenceException on the first read.
        /// </summary>
        public AddOrUpdateProductStatusViewModel(ProductStatusViewModel productStatus)
        {
            this.Id = productStatus.Id;
            this.Name = productStatus.Name;
            this.Description = productStatus.Description;
            this.Inactive = productStatus.Inactive;
            this.AllowOnNormalPO = productStatus.AllowOnNormalPO;
            this.AllowOnSales = productStatus.AllowOnSales;
            this.AllowOnSalesOrder = productStatus.AllowOnSalesOrder;
            this.AllowOnSalesPO = productStatus.AllowOnSalesPO;
            this.AllowOnServiceOrder = productStatus.AllowOnServiceOrder;
            this.AllowOnTransfer = productStatus.AllowOnTransafer;
            this.IsUpdate = true;
        }

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // Every setter passes its property name as a string literal, so renaming a
                // property without editing its string leaves the notification naming the old
                // property.
                NotifyPropertyChanged("Id");
            }
        }


        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                NotifyPropertyChanged("Description");
            }
        }

        public bool Inactive { 
            get { return _inactive; }
            set
            {
                _inactive = value;
                NotifyPropertyChanged("Inactive");
            }
        }


        public bool AllowOnNormalPO { 
            get { return _allowOnNormalPO; }
            set
            {
                _allowOnNormalPO = value;
                NotifyPropertyChanged("AllowOnNormalPO");
            }
        }

        public bool AllowOnSalesPO { 
            get { return _allowOnSalesPO; }
            set
            {
                _allowOnSalesPO = value;
                NotifyPropertyChanged("AllowOnSalesPO");
            }
        }


        public bool AllowOnSales { 
            get { return _allowOnSales; }
            set
            {
                _allowOnSales = value;
                NotifyPropertyChanged("AllowOnSales");
            }
        }

        public bool AllowOnSalesOrder { 
            get { return _allowOnSalesOrder; }
            set
            {
                _allowOnSalesOrder = value;
                NotifyPropertyChanged("AllowOnSalesOrder");
            }
        }

        public bool AllowOnServiceOrder { 
            get { return _allowOnServiceOrder; }
            set
            {
                _allowOnServiceOrder = value;
                NotifyPropertyChanged("AllowOnServiceOrder");
            }
        }

        public bool AllowOnTransfer { 
            get { return _allowOnTransfer; }
            set
            {
                _allowOnTransfer = value;
                NotifyPropertyChanged("AllowOnTransfer");
            }
        }
        public bool IsUpdate { 
            get { return _isUpdate; }
            set
            {
                _isUpdate = value;
                NotifyPropertyChanged("IsUpdate");
            }
        }

        /// <summary>
        /// Sends the whole record with PUT, Id included, so Id appears both in the path and in the
        /// body. The reply body comes back as text whatever the status code, so an error reply
        /// reaches the caller in the same form as a success. Null is returned only when no response
        /// object exists.
        /// </summary>
        internal async Task<string> UpdateProductStatusAsync(string uri)
        {
            var productStatus = new Models.ProductStatus();
            productStatus.Id = this.Id;
            productStatus.Name = this.Name;
            productStatus.Description = this.Description;
            productStatus.Inactive = this.Inactive;  
            productStatus.AllowOnNormalPO = this.AllowOnNormalPO;
            productStatus.AllowOnSales = this.AllowOnSales;
            productStatus.AllowOnSalesOrder = this.AllowOnSalesOrder;
            productStatus.AllowOnSalesPO = this.AllowOnSalesPO;
            productStatus.AllowOnServiceOrder = this.AllowOnServiceOrder;
            productStatus.AllowOnTransafer = this.AllowOnTransfer;

            var client = HttpUtility.BuildHttpClient(uri);
            // The token is read from settings on every call, so a token saved after this view
            // model was built is still used by the next request.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(productStatus);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            // Id 42 gives /ProductStatus/42, which is resolved against the base address given in
            // uri.
            var postEndPoint = $"/ProductStatus/{Id}";

            HttpResponseMessage response = await client.PutAsync(postEndPoint, stringContent);

            if (response != null)
            {
                var body = response.Content.ReadAsStringAsync().Result;

                return body;
            }
            return null;
        }

        /// <summary>
        /// Creates a new product status with POST and returns the record parsed from the response.
        /// Id is left at its default so the server can assign it. A failed status or an empty body
        /// gives null.
        /// </summary>
        internal async Task<ProductStatus> CreateProductStatusAsync(string uri)
        {


            var productStatus = new Models.ProductStatus();
            productStatus.Name = this.Name;
            productStatus.Description = this.Description;
            productStatus.Inactive = this.Inactive;
            productStatus.AllowOnNormalPO = this.AllowOnNormalPO;
            productStatus.AllowOnSales = this.AllowOnSales;
            productStatus.AllowOnSalesOrder = this.AllowOnSalesOrder;
            productStatus.AllowOnSalesPO = this.AllowOnSalesPO;
            productStatus.AllowOnServiceOrder = this.AllowOnServiceOrder;
            productStatus.AllowOnTransafer = this.AllowOnTransfer;


            using HttpClientHandler handler = new HttpClientHandler();

            // Unlike the other send methods in these forms, this one builds its own client. The
            // handler and the client are disposed when the method returns, after the body has been
            // read.
            using var client = new HttpClient(handler);
            client.BaseAddress = new Uri(uri);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // CacheControl starts out null, so a header object has to be assigned first; setting
            // NoCache on the null header would throw.
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(productStatus);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = "/ProductStatus";
            HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);

            // A non-success status skips deserializing, so an error body is never parsed as a
            // ProductStatus.
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                var wsResponse = JsonConvert.DeserializeObject<ProductStatus>(body);
                return wsResponse;
            }
            return null;
        }
    }
}
