/*
 * Edits a return reason and sends it to the web service, using only Id and the description text.
 * The copy constructor reads Id and ReasonDescription from a ReturnReasonViewModel and exposes the
 * description as Description. The parameterless constructor starts a blank form with IsUpdate
 * false. UpdateReturnReason puts the record to /ReturnReasons/{Id} and returns the reply text.
 * CreateReturnReason posts to /ReturnReasons and parses the reply into a ReturnReason. Both take
 * the Bearer token from the saved settings.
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
    public class AddOrUpdateReturnReasonViewModel : BaseViewModel
    {

        private bool _isUpdate;
        private int _id;
        private string _name;
        /// <summary>
        /// Backs the Description property, which both send methods copy into the model's
        /// ReasonDescription.
        /// </summary>
        private string _definition;
        public AddOrUpdateReturnReasonViewModel()
        {
            this.IsUpdate = false;
        }

        /// <summary>
        /// Sets IsUpdate before copying the fields; a null returnReason throws
        /// NullReferenceException when its Id is read.
        /// </summary>
        public AddOrUpdateReturnReasonViewModel(ReturnReasonViewModel returnReason)
        {
            this.IsUpdate = true;
            this.Id = returnReason.Id;
            this.Description = returnReason.ReasonDescription;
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
            get { return _definition; }
            set
            {
                _definition = value;
                NotifyPropertyChanged("Description");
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
        /// Sends Id and the description with PUT; Id 9 gives /ReturnReasons/9, and Id also goes in
        /// the body. The reply text is returned for any status code.
        /// </summary>
        internal async Task<string> UpdateReturnReason(string uri)
        {
            ReturnReason returnReason = new ReturnReason();
            returnReason.Id = Id;
            returnReason.ReasonDescription = Description;
            
            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(returnReason);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = $"/ReturnReasons/{Id}";

            HttpResponseMessage response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                var body = response.Content.ReadAsStringAsync().Result;

                return body;
            }

            // Reached only when no response object exists; a failed status still returns its body
            // above.
            return null;
        }


        /// <summary>
        /// Creates a reason from its description alone; the server assigns Id. A failed status
        /// gives null.
        /// </summary>
        internal async Task<ReturnReason> CreateReturnReason(string uri)
        {
            // Only the description is filled in, so Id keeps the model's default value when
            // serialized.
            var returnType = new ReturnReason();
            returnType.ReasonDescription = Description;
       
            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(returnType);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = "/ReturnReasons";

            HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);

            // A non-success status gives null, and the error body is dropped without being read.
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                var wsResponse = JsonConvert.DeserializeObject<ReturnReason>(body);

                return wsResponse;
            }
            return null;
        }

    }
}
