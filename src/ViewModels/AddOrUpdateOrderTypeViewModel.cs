/*
 * Edits one order type, a description paired with a numeric enum value, and sends it to the web
 * service either as a new record or as a change to an existing one. The constructor taking an
 * OrderTypeViewModel copies its values and sets IsUpdate true, and the parameterless one leaves it
 * false. EnumValue is kept as a decimal and is truncated to an int when a payload is built. The
 * two request methods configure their HTTP clients differently, but both send UTF-8 JSON with the
 * saved user token as a Bearer header.
 */
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;


namespace ClientManager.ViewModels
{
    public class AddOrUpdateOrderTypeViewModel : BaseViewModel
    {
        private int _id;
        private string _description;
        private decimal _enumValue;
        private bool _isUpdate;

        public AddOrUpdateOrderTypeViewModel()
        {
            IsUpdate = false;
        }
        public AddOrUpdateOrderTypeViewModel(OrderTypeViewModel orderType)
        {
            Id = orderType.Id;
            Description = orderType.Description;
            EnumValue = Convert.ToDecimal(orderType.EnumValue);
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

        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                NotifyPropertyChanged("Description");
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
        /// Posts a description and enum value with no Id. A 2xx reply is deserialized into the
        /// OrderType the service returned; anything else yields null.
        /// </summary>
        public async Task<OrderType> CreateOrderType(string uri)
        {

            OrderType orderType = new OrderType();
            orderType.Description = this.Description;
            // Truncates toward zero, so an EnumValue of 4.6 is sent as 4. Values beyond the Int32
            // range throw OverflowException.
            orderType.EnumValue = decimal.ToInt32(EnumValue);

            HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(orderType);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");

            // The create path is the collection itself, while updates append the Id.
            var postEndPoint = "/OrderTypes";

            var response = await client.PostAsync(postEndPoint, stringContent);

            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                OrderType wsResponse = JsonConvert.DeserializeObject<OrderType>(body);
                return wsResponse;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// PUTs the full order type to /OrderTypes/{Id}, so an Id of 5 targets /OrderTypes/5. It
        /// returns the body text for any status code, or null when there is no response object.
        /// </summary>
        public async Task<string> UpdateOrderType(string uri)
        {

            OrderType orderType = new OrderType();
            orderType.Id = Id;
            orderType.Description = Description;
            orderType.EnumValue = decimal.ToInt32(EnumValue);

            // Disposed together with its handler when the method returns. Requests ask for JSON
            // with caching disabled, and the leading '/' in the path resolves against the root of
            // the host in uri.
            using var handler = new HttpClientHandler();
            using HttpClient client = new HttpClient(handler) { BaseAddress = new Uri(uri) };

            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);


            var jsonBody = JsonConvert.SerializeObject(orderType);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");

            var postEndPoint = $"/OrderTypes/{Id}";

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
