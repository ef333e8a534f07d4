/*
 * Backs a form that either creates a tender type or edits an existing one. The parameterless
 * constructor sets IsUpdate false. The constructor taking a TenderTypeViewModel copies Id and Name
 * and sets IsUpdate true. IsUpdate only records which constructor ran; nothing in this class reads
 * it. Both request methods serialize a TenderType as JSON and send it with the saved user token as
 * a bearer header.
 */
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
    public class AddOrUpdateTenderTypeViewModel : BaseViewModel
    {
        private int _id;
        private string _name;
        private bool _isUpdate;

        public AddOrUpdateTenderTypeViewModel()
        {
            this.IsUpdate = false;
        }//ctor

        public AddOrUpdateTenderTypeViewModel(TenderTypeViewModel tenderType)
        {
            this.Id = tenderType.Id;
            this.Name = tenderType.Name;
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
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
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
        /// Sends a PUT to /TenderTypes/{Id} with Id and Name in the body; for Id 7 the path is
        /// "/TenderTypes/7". The client comes from HttpUtility.BuildHttpClient with the given base
        /// uri. The reply body is returned as text whatever the status code, so an error reply
        /// comes back as its body rather than as null.
        /// </summary>
        internal async Task<string> UpdateTenderTypeAsync(string uri) 
        {
            var tenderType = new TenderType();
            tenderType.Id = this.Id;
            tenderType.Name = this.Name;
                        
            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(tenderType);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = string.Format("/TenderTypes/{0}", this.Id);
            
            HttpResponseMessage response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                string body = response.Content.ReadAsStringAsync().Result;
                return body;
            }
            else
                return null;
        }

        /// <summary>
        /// Posts only Name to /TenderTypes and leaves Id unset on the request object. It builds its
        /// own client with a JSON Accept header and no-cache. The using declarations dispose the
        /// client, handler and response when the method returns. A success status gives the body
        /// parsed as a TenderType, and any other status gives null.
        /// </summary>
        internal async Task<TenderType> CreateTenderTypeAsync(string uri)
        {
            var tenderType = new TenderType();
            tenderType.Name = this.Name;
          
            using HttpClientHandler handler = new HttpClientHandler();
            using var client = new HttpClient(handler)
            {
                BaseAddress = new System.Uri(uri)
            };
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(tenderType);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = "/TenderTypes";
            using HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);
            if (response != null && response.IsSuccessStatusCode)
            {
                string body = response.Content.ReadAsStringAsync().Result;

                TenderType wsResponse = JsonConvert.DeserializeObject<TenderType>(body);
                return wsResponse;
            }
            else
                return null;
        }

    }
}
