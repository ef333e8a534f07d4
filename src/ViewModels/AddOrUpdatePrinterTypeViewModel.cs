/*
 * Edits one printer type, a name plus an enabled flag, and sends it to the web service as a new or
 * changed record. The constructor taking a PrinterTypeViewModel copies its three values and sets
 * IsUpdate true; the parameterless one leaves it false. Each property raises NotifyPropertyChanged
 * with its own name after storing the value. CreatePrinterType gets its client from HttpUtility,
 * while UpdatePrinterType builds and disposes its own. Both send UTF-8 JSON with the saved user
 * token as a Bearer header.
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
    public class AddOrUpdatePrinterTypeViewModel : BaseViewModel
    {
        private bool _isUpdate;
        private bool _isEnabled;
        private string _typeName;
        private int _id;

        public AddOrUpdatePrinterTypeViewModel()
        {
            IsUpdate = false;
        }
        public AddOrUpdatePrinterTypeViewModel(PrinterTypeViewModel printerType)
        {
            Id = printerType.Id;
            TypeName = printerType.TypeName;
            IsEnabled = printerType.IsEnabled;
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

        public string TypeName
        {
            get => _typeName;
            set
            {
                _typeName = value;
                NotifyPropertyChanged("TypeName");
            }
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                NotifyPropertyChanged("IsEnabled");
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
        /// Posts the type name and flag without an Id. A 2xx reply is deserialized into the
        /// PrinterType the service returned; otherwise null is returned without reading the body.
        /// </summary>
        public async Task<PrinterType> CreatePrinterType(string uri)
        {

            PrinterType printerType = new PrinterType();
            printerType.TypeName = this.TypeName;
            printerType.IsEnabled = IsEnabled;

            HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(printerType);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");

            var postEndPoint = "/PrinterTypes";

            var response = await client.PostAsync(postEndPoint, stringContent);

            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                PrinterType wsResponse = JsonConvert.DeserializeObject<PrinterType>(body);
                return wsResponse;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// PUTs the type, Id included, to /PrinterTypes/{Id}, so an Id of 3 targets
        /// /PrinterTypes/3. It returns the body text whatever the status code, or null when there
        /// is no response object.
        /// </summary>
        public async Task<string> UpdatePrinterType(string uri)
        {

            PrinterType appPermission = new PrinterType();
            appPermission.Id = Id;
            appPermission.TypeName = TypeName;
            appPermission.IsEnabled = IsEnabled;

            // The handler and client are disposed when the method returns. The client asks for
            // JSON and turns off caching, and the leading '/' in the path below resolves against
            // the root of the host in uri.
            using var handler = new HttpClientHandler();
            using HttpClient client = new HttpClient(handler) { BaseAddress = new Uri(uri) };

            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);


            var jsonBody = JsonConvert.SerializeObject(appPermission);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");

            var postEndPoint = $"/PrinterTypes/{Id}";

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
