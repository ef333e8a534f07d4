using ClientManager.Models;
using ClientManager.Properties;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    /// <summary>
    /// Bindable copy of a PrinterLayout record. The constructor never sets PrinterType; it stays
    /// null until SetPrinterType finds the layout's printer type.
    /// </summary>
    public class PrinterLayoutViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private int _id;
        private string _name;
        private bool _isEnabled;
        private PrinterTypeViewModel _printerType;

        // CONSTRUCTORS
        public PrinterLayoutViewModel(PrinterLayout printerLayout)
        {
            this.Id = printerLayout.Id;
            this.Name = printerLayout.Name;
            this.IsEnabled = printerLayout.IsEnabled;
        }
        // PROPERTIES
        public int Id
        {
            get { return _id; }
            set { _id = value; this.NotifyPropertyChanged("Id"); }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; this.NotifyPropertyChanged("Name"); }
        }
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; this.NotifyPropertyChanged("IsEnabled"); }
        }
        public PrinterTypeViewModel PrinterType
        {
            get { return _printerType; }
            set { _printerType = value; this.NotifyPropertyChanged("PrinterType"); this.NotifyPropertyChanged("PrinterTypeName"); }
        }
        /// <summary>
        /// Returns null rather than throwing while PrinterType is unset. Setting PrinterType
        /// raises its change notification.
        /// </summary>
        public string PrinterTypeName => PrinterType?.TypeName;

        // GETS THE ASSOCIATED PRINTERTYPE RECORD FROM THE API AND SETS THE PRINTERTYPE PROPERTY
        public async Task SetPrinterType(int printerTypeId, string uri)
        {
            var printerType = await this.GetPrinterTypeFromApi(printerTypeId, uri);
            this.PrinterType = printerType == null ? null : new PrinterTypeViewModel(printerType);
        }
        private async Task<PrinterType> GetPrinterTypeFromApi(int id, string uri)
        {
            using HttpClientHandler handler = new HttpClientHandler();
            using HttpClient client = new HttpClient(handler) { BaseAddress = new Uri(uri) };
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // The no-cache header asks the server and any intermediate cache for a fresh record
            // rather than a stored copy.
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
            {
                NoCache = true
            };
            // ADDING TOKEN TO AUTHORIZATION HEADER
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            // The path is relative to BaseAddress. For example, id 7 requests /PrinterTypes/7
            // under the given uri.
            string getEndPoint = $"/PrinterTypes/{id}";

            using var response = await client.GetAsync(getEndPoint);

            // A null response or a failed status returns null here. Otherwise the body is
            // deserialized as a PrinterType.
            if (response != null && response.IsSuccessStatusCode)
            {
                string body = response.Content.ReadAsStringAsync().Result;
                var printerType = Newtonsoft.Json.JsonConvert.DeserializeObject<PrinterType>(body);

                return printerType;
            }

            return null;
        }

    }
}
