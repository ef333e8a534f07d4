/*
 * Edits a quantity type, made of Id, QtyName, Description and an enum value, and sends it to the
 * web service as JSON. The copy constructor fills the fields from a QuantityTypeViewModel and sets
 * IsUpdate true. The parameterless constructor leaves every field empty with IsUpdate false.
 * UpdateQuantityType sends PUT to /QuantityTypes/{Id} and returns the raw reply text.
 * CreateQuantityType sends POST to /QuantityTypes and returns the parsed record. Both narrow the
 * decimal EnumValue with Decimal.ToInt32 and add the saved user token as a Bearer header.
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
    public class AddOrUpdateQuantityTypeViewModel : BaseViewModel
    {
        private int _id;
        private string _qtyName;
        private string _description;
        private bool _isUpdate;
        /// <summary>
        /// Kept as a decimal in the form; only its integer part reaches the server.
        /// </summary>
        private decimal _enumValue;

        public AddOrUpdateQuantityTypeViewModel()
        {
            this.IsUpdate = false;
        }

        public AddOrUpdateQuantityTypeViewModel(QuantityTypeViewModel quantityType)
        {
            this.Id = quantityType.Id;
            this.QtyName = quantityType.QtyName;
            this.Description = quantityType.Description;
            // Convert.ToDecimal lifts the source enum value into the decimal property, so 3
            // becomes 3m. A value that cannot be converted makes the constructor throw.
            this.EnumValue = Convert.ToDecimal(quantityType.EnumValue);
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


        public string QtyName
        {
            get { return _qtyName; }
            set
            {
                _qtyName = value;
                NotifyPropertyChanged("QtyName");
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

        public decimal EnumValue
        {
            get { return _enumValue; }
            set
            {
                _enumValue = value;
                NotifyPropertyChanged("EnumValue");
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
        /// Sends every field, Id included, with PUT. The reply body is returned whatever the status
        /// code, so a rejected update comes back as text just like a saved one. Null comes back
        /// only when no response object exists.
        /// </summary>
        internal async Task<string> UpdateQuantityType(string uri)
        {
            var quantityType = new Models.QuantityType();
            quantityType.Id = Id;
            quantityType.QtyName = QtyName;
            quantityType.Description = Description;
            // Decimal.ToInt32 drops the fraction toward zero, so 12.75 is sent as 12. A value
            // beyond the int range throws OverflowException before the request is built.
            quantityType.EnumValue = Decimal.ToInt32(EnumValue);

            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(quantityType);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            // Uses the Id the form holds; if Id was never set it stays 0 and the request goes to
            // /QuantityTypes/0.
            var postEndPoint = $"/QuantityTypes/{Id}";

            HttpResponseMessage response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                var body = response.Content.ReadAsStringAsync().Result;

                return body;
            }

            return null;
        }


        /// <summary>
        /// Creates a quantity type with POST and parses the reply. A failed status gives null.
        /// </summary>
        internal async Task<QuantityType> CreateQuantityType(string uri)
        {
            var quantityType = new Models.QuantityType();
            quantityType.QtyName = QtyName;
            quantityType.Description = Description;
            // Uses the same narrowing as the update, so an entry of 12.75 is created as 12.
            quantityType.EnumValue = Decimal.ToInt32(EnumValue);

            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(quantityType);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = "/QuantityTypes";

            HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);

            // A failed status returns null without reading the body, so the caller gets no server
            // message.
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                var wsResponse = JsonConvert.DeserializeObject<QuantityType>(body);

                return wsResponse;
            }
            return null;
        }

    }
}
