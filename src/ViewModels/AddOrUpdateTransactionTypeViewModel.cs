/*
 * Backs a form for creating or editing a transaction type. It holds Id, EnumValue, Display,
 * Inactive and an IsUpdate flag that records which constructor ran. CreateTransactionType and
 * UpdateTransactionType each copy the fields into a TransactionType model, serialize it as JSON
 * and send it with the saved user token as a bearer header. EnumValue is held as a decimal here
 * but is turned into an int for the request.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using ClientManager.Utilities;
using Newtonsoft.Json;
using ClientManager.Properties;
using ClientManager.Models;

namespace ClientManager.ViewModels
{
    public class AddOrUpdateTransactionTypeViewModel : BaseViewModel
    {
        private int _id;
        private decimal _enumValue;
        private string _display;
        private bool _inactive;
        private bool _isUpdate;

        public AddOrUpdateTransactionTypeViewModel()
        {
            this.IsUpdate = false;
        }//ctor

        /// <summary>
        /// Copies a TransactionTypeViewModel for editing, and IsUpdate true marks the edit case.
        /// transactionType must not be null, since its first member read would throw.
        /// </summary>
        public AddOrUpdateTransactionTypeViewModel(TransactionTypeViewModel transactionType)
        {
            this.Id = transactionType.Id;
            this.EnumValue = transactionType.EnumValue;
            this.Display = transactionType.Display;
            this.Inactive = transactionType.Inactive;
            this.IsUpdate = true;
        }//ctor
        public int Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }
        public decimal EnumValue
        {
            get
            {
                return _enumValue;
            }

            set
            {
                _enumValue = value;
                NotifyPropertyChanged("EnumValue");
            }
        }
        public string Display
        {
            get
            {
                return _display;
            }

            set
            {
                _display = value;
                NotifyPropertyChanged("Display");
            }
        }
        public bool Inactive
        {
            get
            {
                return _inactive;
            }

            set
            {
                _inactive = value;
                NotifyPropertyChanged("Inactive");
            }
        }
        public bool IsUpdate
        {
            get
            {
                return _isUpdate;
            }

            set
            {
                _isUpdate = value;
                NotifyPropertyChanged("IsUpdate");
            }
        }

        /// <summary>
        /// Posts EnumValue, Display and Inactive. Id is not sent. Returns the reply parsed as
        /// TransactionType, or null if no response object or a failed status came back.
        /// </summary>
        public async Task<TransactionType> CreateTransactionType(string uri) {
            var transactionType = new TransactionType();
            // decimal.ToInt32 drops the fraction toward zero, so 3.9 becomes 3 and -2.5 becomes
            // -2. A value outside the Int32 range throws OverflowException before any request is
            // made.
            transactionType.EnumValue = decimal.ToInt32(this.EnumValue);
            transactionType.Display = this.Display;
            transactionType.Inactive = this.Inactive;

            // Create uses the shared HttpUtility.BuildHttpClient, while UpdateTransactionType
            // builds and disposes its own client.
            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(transactionType);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = "/TransactionTypes";
            HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);
            if (response != null && response.IsSuccessStatusCode)
            {
                string body = response.Content.ReadAsStringAsync().Result;

                TransactionType wsResponse = JsonConvert.DeserializeObject<TransactionType>(body);
                return wsResponse;
            }
            else
                return null;
        }

        /// <summary>
        /// Sends all four fields, Id included, as a PUT to /TransactionTypes/{Id}; for Id 12 the
        /// path is "/TransactionTypes/12". EnumValue goes through the same ToInt32 conversion as in
        /// CreateTransactionType. The reply body is returned as text whatever the status code.
        /// </summary>
        public async Task<string> UpdateTransactionType(string uri)
        {
            var transactionType = new TransactionType();
            transactionType.Id = this.Id;
            transactionType.EnumValue = decimal.ToInt32(this.EnumValue);
            transactionType.Display = this.Display;
            transactionType.Inactive = this.Inactive;

            using HttpClientHandler handler = new HttpClientHandler();
            using var client = new HttpClient(handler)
            {
                BaseAddress = new System.Uri(uri)
            };
            // This client is local and is disposed with its handler when the method ends. It asks
            // for JSON and sets no-cache on every request it sends.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(transactionType);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = string.Format("/TransactionTypes/{0}", this.Id);
            using HttpResponseMessage response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                string body = response.Content.ReadAsStringAsync().Result;
                // Returning from inside the method means the response is disposed only after its
                // body has been read.
                return body;
            }
            else
                return null;

        }

    }
}
