/*
 * Edits a quantity-change reason, made of Id, Name, Description and an enum value, and writes it
 * to the web service. The view model holds EnumValue as a decimal and narrows it to an int only
 * when a request is built. The two send methods do this narrowing by different means but give the
 * same result. UpdateQtyChangedReason sends PUT to /QtyChangedReasons/{Id} and returns the reply
 * text. CreateQtyChangedReason sends POST to /QtyChangedReasons without Id and parses a successful
 * reply into a QtyChangedReason.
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
    public class AddOrUpdateQtyChangedReasonViewModel : BaseViewModel
    {
        private int _id;
        /// <summary>
        /// Stored as a decimal, while the model receives an int; see the conversions in the two
        /// send methods.
        /// </summary>
        private decimal _enumValue;
        private string _name;
        private string _description;
        private bool _isUpdate;

        public AddOrUpdateQtyChangedReasonViewModel()
        {
            this.IsUpdate = false;
        }

        public AddOrUpdateQtyChangedReasonViewModel(QtyChangedReasonViewModel qtyChangedReason)
        {
            this.Id = qtyChangedReason.Id;
            this.Name = qtyChangedReason.Name;
            this.Description = qtyChangedReason.Description;
            // Convert.ToDecimal turns the source's enum value into the decimal property; if the
            // value cannot be converted, the constructor throws before IsUpdate is set.
            this.EnumValue = Convert.ToDecimal(qtyChangedReason.EnumValue);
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
        /// Id goes in both the path and the body. The reply text comes back for any status code,
        /// and null only when no response object exists.
        /// </summary>
        internal async Task<string> UpdateQtyChangedReason(string uri)
        {
            var qtyChangedReason = new Models.QtyChangedReason();
            qtyChangedReason.Id = Id;
            qtyChangedReason.Name = Name;
            qtyChangedReason.Description = Description;
            // Decimal.ToInt32 truncates toward zero, so 4.9 is sent as 4 and -4.9 as -4. A value
            // outside the int range throws OverflowException before any request is made.
            qtyChangedReason.EnumValue = Decimal.ToInt32(EnumValue);

            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(qtyChangedReason);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            // Id 3 gives PUT /QtyChangedReasons/3; a form built with the parameterless constructor
            // and never given an Id would target /QtyChangedReasons/0.
            var postEndPoint = $"/QtyChangedReasons/{Id}";

            HttpResponseMessage response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                var body = response.Content.ReadAsStringAsync().Result;

                return body;
            }

            return null;
        }

        internal async Task<QtyChangedReason> CreateQtyChangedReason(string uri)
        {
            var qtyChangedReason = new Models.QtyChangedReason();
            qtyChangedReason.Name = Name;
            qtyChangedReason.Description = Description;
            // The (int) cast truncates the same way as Decimal.ToInt32 in the update path (2.5
            // becomes 2) and also throws OverflowException outside the int range, so create and
            // update send the same number.
            qtyChangedReason.EnumValue = (int)EnumValue;

            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(qtyChangedReason);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = "/QtyChangedReasons";

            HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);

            // Only a success status is parsed; any other status gives null, and the error body is
            // not read.
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                var wsResponse = JsonConvert.DeserializeObject<QtyChangedReason>(body);

                return wsResponse;
            }
            return null;
        }

    }
}
