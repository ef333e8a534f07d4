/*
 * Edits one locality record, made up of an abbreviation, a name and a flag for whether shipping is
 * taxable, and sends it to the web service as a new or changed entry. The constructor taking a
 * LocalityViewModel copies its four values and sets IsUpdate true; the parameterless one leaves it
 * false. Each property raises NotifyPropertyChanged with its own name after storing the value. The
 * update path gets its client from HttpUtility, while the create path configures its own. Both
 * send the current values as UTF-8 JSON with the saved user token as a Bearer header.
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
    public class AddOrUpdateLocalityViewModel : BaseViewModel
    {

        private bool _isUpdate;
        private int _id;
        private string _abbreviation;
        private string _name;
        private bool _shippingIsTaxable;

        public AddOrUpdateLocalityViewModel()
        {
            IsUpdate = false;
        }

        public AddOrUpdateLocalityViewModel(LocalityViewModel locality)
        {
            Id = locality.Id;
            Abbreviation = locality.Abbreviation;
            Name = locality.Name;
            ShippingIsTaxable = locality.ShippingIsTaxable;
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

        public string Abbreviation
        {
            get => _abbreviation;
            set
            {
                _abbreviation = value;
                NotifyPropertyChanged("Abbreviation");
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        public bool ShippingIsTaxable
        {
            get => _shippingIsTaxable;
            set
            {
                _shippingIsTaxable = value;
                NotifyPropertyChanged("ShippingIsTaxable");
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
        /// PUTs the locality, Id included, to /Localities/{Id}, so an Id of 7 targets
        /// /Localities/7. It returns the body text for any status code, and returns null only when
        /// there is no response object.
        /// </summary>
        internal async Task<string> UpdateLocalityAsync(string uri)
        {

            Locality locality = new Locality();
            locality.Id = Id;
            locality.Abbreviation = Abbreviation;
            locality.Name = Name;
            locality.ShippingIsTaxable = ShippingIsTaxable;

            HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);


            var jsonBody = JsonConvert.SerializeObject(locality);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");

            var postEndPoint = $"/Localities/{Id}";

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

        /// <summary>
        /// Posts the locality without setting Id, which keeps the Locality model's default. A 2xx
        /// response is deserialized into the Locality the service sent back; any other status
        /// returns null.
        /// </summary>
        internal async Task<Locality> CreateLocalityAsync(string uri)
        {

            Locality locality = new Locality();
            locality.Abbreviation = Abbreviation;
            locality.Name = Name;
            locality.ShippingIsTaxable = ShippingIsTaxable;

            // The handler, client and response are all declared with using, so they are disposed
            // when the method returns, after the body has been read.
            using var handler = new HttpClientHandler();
            using HttpClient client = new HttpClient(handler) { BaseAddress = new Uri(uri) };

            // Asks for a JSON reply and sends Cache-Control: no-cache on every request made by
            // this client.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(locality);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");

            // Because this path begins with '/', it resolves against the root of the host in uri.
            // Any path segment in uri is therefore replaced: a base whose path is /api combined
            // with this path yields /Localities at the host root.
            var postEndPoint = "/Localities";

            using var response = await client.PostAsync(postEndPoint, stringContent);

            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                Locality res = JsonConvert.DeserializeObject<Locality>(body);
                return res;
            }
            else
            {
                return null;
            }

        }


    }

}
