/*
 * Edits a product type, which here is only an Id and a TypeName, and sends it to the web service
 * as JSON. The parameterless constructor starts a blank form with IsUpdate false. The copy
 * constructor takes Id and TypeName from a ProductTypeViewModel and sets IsUpdate true.
 * UpdateProductType sends PUT to /ProductTypes/{Id} and CreateProductType sends POST to
 * /ProductTypes. Each uses a client from HttpUtility.BuildHttpClient and attaches the saved user
 * token as Bearer authorization.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.Utilities;
using Newtonsoft.Json;

namespace ClientManager.ViewModels
{
    public class AddOrUpdateProductTypeViewModel : BaseViewModel
    {
        private int _id;
        private string _typeName;
        private bool _isUpdate;

        public AddOrUpdateProductTypeViewModel()
        {
            this.IsUpdate = false;
        }

        /// <summary>
        /// A null productType throws NullReferenceException before any property is set.
        /// </summary>
        public AddOrUpdateProductTypeViewModel(ProductTypeViewModel productType)
        {
            this.Id = productType.Id;
            this.TypeName = productType.TypeName;
            this.IsUpdate = true;
        }




        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }


        public string TypeName
        {
            get { return _typeName; }
            set
            {
                _typeName = value;
                NotifyPropertyChanged("TypeName");
            }
        }


        public bool IsUpdate
        {
            get { return _isUpdate; }
            set
            {
                _isUpdate = value;
                NotifyPropertyChanged("IsUpdate");
            }
        }


        /// <summary>
        /// Sends Id in both the body and the path; for example, Id 7 gives PUT /ProductTypes/7. The
        /// reply text is returned for any status code, so a caller that needs to know whether the
        /// save worked must read that text. Null comes back only when no response object exists.
        /// </summary>
        internal async Task<string> UpdateProductType(string uri)
        {
            ProductType productType = new ProductType();
            productType.Id = Id;
            productType.TypeName = TypeName;

            var client = HttpUtility.BuildHttpClient(uri);
            // The token is read from settings at each call rather than kept in the view model.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(productType);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = $"/ProductTypes/{Id}";

            HttpResponseMessage response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                var body = response.Content.ReadAsStringAsync().Result;

                return body;
            }

            return null;
        }


        /// <summary>
        /// Sends only TypeName with POST; the server assigns Id. A successful response is
        /// parsed as a ProductType, and a failed status gives null.
        /// </summary>
        internal async Task<ProductType> CreateProductType(string uri)
        {
            var productType = new ProductType();
            productType.TypeName = TypeName;

            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(productType);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = "/ProductTypes";

            HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);

            // Any non-success status gives null and drops the error body unread.
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                var wsResponse = JsonConvert.DeserializeObject<ProductType>(body);

                return wsResponse;
            }
            return null;
        }

    }
}
