/*
 * Edits a return type, made of Id, Name, Definition and an enum value, and writes it to the web
 * service as JSON. The copy constructor takes every field from a ReturnTypeViewModel, converts its
 * enum value to decimal, and sets IsUpdate true. The parameterless constructor leaves the form
 * blank. UpdateReturnType sends the whole record with PUT to /ReturnTypes/{Id} and returns the
 * reply text. CreateReturnType sends the record without Id by POST to /ReturnTypes and returns the
 * parsed record. Both narrow EnumValue with Decimal.ToInt32 and attach the saved user token.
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
    public class AddOrUpdateReturnTypeViewModel : BaseViewModel
    {

        private bool _isUpdate;
        private int _id;
        private string _name;
        private string _definition;
        /// <summary>
        /// Held as a decimal in the form; the send methods cut it down to an int before
        /// serializing.
        /// </summary>
        private decimal _enumValue;
        public AddOrUpdateReturnTypeViewModel()
        {
            this.IsUpdate = false;
        }

        public AddOrUpdateReturnTypeViewModel(ReturnTypeViewModel returnType)
        {
            this.IsUpdate = true;
            this.Id = returnType.Id;
            // Convert.ToDecimal widens the source enum value, so 5 becomes 5m. If the value cannot
            // be converted, the constructor throws after IsUpdate and Id are already set.
            this.EnumValue = Convert.ToDecimal(returnType.EnumValue);
            this.Name = returnType.Name;
            this.Definition = returnType.Definition;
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
        public decimal EnumValue
        {
            get { return _enumValue; }
            set
            {
                _enumValue = value;
                NotifyPropertyChanged("EnumValue");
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
        public string Definition
        {
            get { return _definition; }
            set
            {
                _definition = value;
                NotifyPropertyChanged("Definition");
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
        /// Sends every field with PUT, Id both in the path and in the body. The reply text comes
        /// back whatever the status code, and null only when no response object exists.
        /// </summary>
        internal async Task<string> UpdateReturnType(string uri)
        {
            ReturnType returnType = new ReturnType();
            returnType.Id = Id;
            // Decimal.ToInt32 truncates toward zero, so 2.9 becomes 2. A value outside the int
            // range throws OverflowException and nothing is sent.
            returnType.EnumValue = Decimal.ToInt32(EnumValue);
            returnType.Name = Name;
            returnType.Definition = Definition;

            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(returnType);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            // Id 11 gives /ReturnTypes/11; a blank form that never received an Id targets
            // /ReturnTypes/0.
            var postEndPoint = $"/ReturnTypes/{Id}";

            HttpResponseMessage response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                var body = response.Content.ReadAsStringAsync().Result;

                return body;
            }

            return null;
        }


        /// <summary>
        /// Creates a return type with POST; the server assigns Id. A successful reply is parsed as
        /// a ReturnType, and a failed status gives null.
        /// </summary>
        internal async Task<ReturnType> CreateReturnType(string uri)
        {
            var returnType = new ReturnType();
            returnType.Name = Name;
            returnType.Definition = Definition;
            // Uses the same truncation as the update, so an EnumValue of 7.6 is created as 7.
            returnType.EnumValue = Decimal.ToInt32(EnumValue);
            var client = HttpUtility.BuildHttpClient(uri);
            // The token comes from settings at call time, so each request uses whatever token is
            // saved then.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(returnType);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = "/ReturnTypes";

            HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);

            // Only a success status is parsed; any other status gives null, and its body is not
            // read.
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                var wsResponse = JsonConvert.DeserializeObject<ReturnType>(body);

                return wsResponse;
            }
            return null;
        }

    }
}
