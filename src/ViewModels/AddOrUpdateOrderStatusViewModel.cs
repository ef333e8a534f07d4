/*
 * Edits one order status, a name paired with a numeric enum value, and sends it to the web service
 * as a new or changed record. The constructor taking an OrderStatusViewModel copies its values and
 * sets IsUpdate true; the parameterless one leaves it false. EnumValue is held as a decimal and is
 * truncated to an int whenever a request payload is built. CreateOrderStatus uses a client from
 * HttpUtility, while UpdateOrderStatus configures its own. Both attach the saved user token as a
 * Bearer header.
 */
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.Utilities;
using DevExpress.XtraEditors.Filtering;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class AddOrUpdateOrderStatusViewModel : BaseViewModel
    {
        private string _statusName;
        private decimal _enumValue;
        private int _id;
        private bool _isUpdate;

        public AddOrUpdateOrderStatusViewModel()
        {
            IsUpdate = false;
        }
        public AddOrUpdateOrderStatusViewModel(OrderStatusViewModel orderStatus)
        {
            Id = orderStatus.Id;
            EnumValue = Convert.ToDecimal(orderStatus.EnumValue);
            StatusName = orderStatus.StatusName;
            IsUpdate = true;
        }

        public int Id
        {
            get => _id;
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public decimal EnumValue
        {
            get => _enumValue;
            set
            {
                _enumValue = value;
                NotifyPropertyChanged("EnumValue");
            }
        }

        public string StatusName
        {
            get => _statusName;
            set
            {
                _statusName = value;
                NotifyPropertyChanged("StatusName");
            }
        }

        public bool IsUpdate
        {
            get => _isUpdate;
            set
            {
                _isUpdate = value;
                NotifyPropertyChanged("IsUpdate");
            }
        }

        /// <summary>
        /// Posts a status without an Id. On a 2xx reply the body is deserialized into the
        /// OrderStatus the service returned; otherwise null is returned.
        /// </summary>
        public async Task<OrderStatus> CreateOrderStatus(string uri)
        {

            OrderStatus orderType = new OrderStatus();
            orderType.StatusName = this.StatusName;
            // decimal.ToInt32 truncates toward zero, so 3.9 becomes 3 and -2.5 becomes -2. A value
            // outside the Int32 range throws OverflowException.
            orderType.EnumValue = decimal.ToInt32(EnumValue);


            HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(orderType);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");

            var postEndPoint = "/OrderStatus";

            var response = await client.PostAsync(postEndPoint, stringContent);

            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                OrderStatus wsResponse = JsonConvert.DeserializeObject<OrderStatus>(body);
                return wsResponse;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// PUTs the status, Id included, to /OrderStatus/{Id}. It returns the body text whatever
        /// the status code, or null when there is no response object.
        /// </summary>
        public async Task<string> UpdateOrderStatus(string uri)
        {

            OrderStatus orderStatus = new OrderStatus();
            orderStatus.Id = Id;
            orderStatus.StatusName = StatusName;
            orderStatus.EnumValue = decimal.ToInt32(EnumValue);

            // This client asks for JSON, disables caching and is disposed with its handler when
            // the method returns. The path below starts with '/', so it resolves against the root
            // of the host in uri.
            using var handler = new HttpClientHandler();
            using HttpClient client = new HttpClient(handler) { BaseAddress = new Uri(uri) };

            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);


            var jsonBody = JsonConvert.SerializeObject(orderStatus);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");

            var postEndPoint = $"/OrderStatus/{Id}";

            var response = await client.PutAsync(postEndPoint, stringContent);

            if (response != null)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                return body;
            }
            else
            {
                return null;
            }

        }


    }

}
