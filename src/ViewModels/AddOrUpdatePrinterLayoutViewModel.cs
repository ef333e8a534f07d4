/*
 * Edits one printer layout, holding its name, enabled flag and the printer type it belongs to, and
 * sends it to the web service as a new or changed record. The constructor taking a
 * PrinterLayoutViewModel copies its values, including the selected PrinterType, and sets IsUpdate
 * true; the parameterless one leaves it false. PrinterTypes starts empty in both cases and is
 * filled by GetPrinterTypesAsync, which replaces its contents with the types the service lists.
 * Both write methods turn the selected PrinterType into a numeric PrinterTypeId in the payload and
 * send it with the saved user token as a Bearer header.
 */
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class AddOrUpdatePrinterLayoutViewModel : BaseViewModel
    {
        private int _id;
        private string _name;
        private bool _isEnabled;
        private PrinterTypeViewModel _printerType;
        private bool _isUpdate;
        /// <summary>
        /// Holds the choices for PrinterType. Because it is an ObservableCollection, bound lists
        /// see each Clear and Add as it happens.
        /// </summary>
        private ObservableCollection<PrinterTypeViewModel> _printerTypes;
        public AddOrUpdatePrinterLayoutViewModel()
        {
            IsUpdate = false;
            PrinterTypes = new ObservableCollection<PrinterTypeViewModel>();
        }
        public AddOrUpdatePrinterLayoutViewModel(PrinterLayoutViewModel printerLayout)
        {
            Id = printerLayout.Id;
            Name = printerLayout.Name;
            IsEnabled = printerLayout.IsEnabled;
            PrinterType = printerLayout.PrinterType;                   
            IsUpdate = true;
            PrinterTypes = new ObservableCollection<PrinterTypeViewModel>();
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
        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                NotifyPropertyChanged("Name");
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
        public PrinterTypeViewModel PrinterType
        {
            get => _printerType;
            set
            {
                _printerType = value;
                NotifyPropertyChanged("PrinterType");
            }
        }

        /// <summary>
        /// Reads the selected type's Id, or returns 0 when no PrinterType is set, so a missing
        /// selection does not throw here.
        /// </summary>
        public long PrinterTypeId => PrinterType?.Id ?? 0;
        public bool IsUpdate
        {
            get => _isUpdate;
            set
            {
                _isUpdate = value;
                NotifyPropertyChanged("IsUpdate");
            }
        }

        public ObservableCollection<PrinterTypeViewModel> PrinterTypes
        {
            get => _printerTypes;
            set
            {
                _printerTypes = value;
                NotifyPropertyChanged("PrinterTypes");
            }
        }
        /// <summary>
        /// PrinterType must be set before this is called, because its Id is read directly. The new
        /// layout is posted without an Id. A 2xx reply is deserialized into the PrinterLayout the
        /// service returned, and any other status gives null.
        /// </summary>
        public async Task<PrinterLayout> CreatePrinterLayout(string uri)
        {
            PrinterLayout printerLayout = new PrinterLayout();
            printerLayout.Name = this.Name;
            printerLayout.IsEnabled = IsEnabled;
            printerLayout.PrinterTypeId = PrinterType.Id;           


            HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(printerLayout);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");

            var postEndPoint = "/PrinterLayouts";

            var response = await client.PostAsync(postEndPoint, stringContent);

            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                PrinterLayout wsResponse = JsonConvert.DeserializeObject<PrinterLayout>(body);
                return wsResponse;
            }
            else
            {
                return null;
            }

        }
        /// <summary>
        /// PUTs the printer layout, Id included, to /PrinterLayouts/{Id}, and PrinterType must be
        /// set for the same reason as in CreatePrinterLayout. The body text is returned for any
        /// status code, or null when there is no response object.
        /// </summary>
        public async Task<string> UpdatePrinterType(string uri)
        {

            PrinterLayout printerLayout = new PrinterLayout();
            printerLayout.Id = Id;
            printerLayout.Name = Name;
            printerLayout.IsEnabled = IsEnabled;
            printerLayout.PrinterTypeId = PrinterType.Id;

            // The handler and client are disposed when the method returns, and requests ask for
            // JSON with caching off.
            using var handler = new HttpClientHandler();
            using HttpClient client = new HttpClient(handler) { BaseAddress = new Uri(uri) };

            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(printerLayout);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");

            var postEndPoint = $"/PrinterLayouts/{Id}";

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
        /// Reloads PrinterTypes from /PrinterTypes. Unlike the write methods, it attaches no
        /// Authorization header.
        /// </summary>
        internal async Task GetPrinterTypesAsync(string uri)
        {

            using var handler = new HttpClientHandler();
            using HttpClient client = new HttpClient(handler) { BaseAddress = new Uri(uri) };

            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;


            var postEndPoint = $"/PrinterTypes";

            // The list is emptied before the request is sent, so after a failed or non-2xx call it
            // stays empty rather than keeping the earlier entries.
            PrinterTypes.Clear();

            var response = await client.GetAsync(postEndPoint);

            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                List<PrinterType> printerTypes = JsonConvert.DeserializeObject<List<PrinterType>>(body);
                // A body of JSON null deserializes to null, and the fallback turns that into an
                // empty loop.
                foreach (var printerType in printerTypes ?? new List<PrinterType>())
                {
                    // Each model is wrapped in a PrinterTypeViewModel and added in the order the
                    // service returned them.
                    PrinterTypes.Add(new PrinterTypeViewModel(printerType));
                }
            }

        }
    }
}
