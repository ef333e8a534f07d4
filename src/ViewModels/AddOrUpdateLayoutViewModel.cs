/*
 * Edits one report layout record for the web service, either as a new entry or as a change to an
 * existing one. The parameterless constructor leaves IsUpdate false. The constructor taking a
 * LayoutViewModel copies its five values and sets IsUpdate true, so IsUpdate records which mode
 * the instance was built in. Every bindable property stores its value and then raises
 * NotifyPropertyChanged with its own name, so bound controls refresh. Both request methods copy
 * the current properties into a Layout model, serialize it to UTF-8 JSON and attach the saved user
 * token as a Bearer credential before sending.
 */
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class AddOrUpdateLayoutViewModel : BaseViewModel
    {
        private string _layoutName;
        private int _layoutId;
        private string _layoutXml;
        private string _reportDisplayName;
        private string _controlName;
        private bool _isUpdate;

        public AddOrUpdateLayoutViewModel()
        {
            // In create mode LayoutId stays at its default of 0, and CreateLayoutAsync does not
            // send it anyway.
            IsUpdate = false;
        }

        public AddOrUpdateLayoutViewModel(LayoutViewModel layout)
        {
            // Values are copied one at a time, so later edits here do not alter the properties of
            // the LayoutViewModel passed in.
            LayoutId = layout.LayoutId;
            LayoutName = layout.LayoutName;
            LayoutXML = layout.LayoutXML;
            ControlName = layout.ControlName;
            ReportDisplayName = layout.ReportDisplayName;
            IsUpdate = true;
        }

        public int LayoutId
        {
            get => _layoutId;
            set
            {
                _layoutId = value;
                NotifyPropertyChanged("LayoutId");
            }
        }

        public string LayoutName
        {
            get => _layoutName;
            set
            {
                _layoutName = value;
                NotifyPropertyChanged("LayoutName");
            }
        }

        public string ReportDisplayName
        {
            get => _reportDisplayName;
            set
            {
                _reportDisplayName = value;
                NotifyPropertyChanged("ReportDisplayName");
            }
        }

        public string ControlName
        {
            get => _controlName;
            set
            {
                _controlName = value;
                NotifyPropertyChanged("ControlName");
            }
        }

        public string LayoutXML
        {
            get => _layoutXml;
            set
            {
                _layoutXml = value;
                NotifyPropertyChanged("LayoutXML");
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
        /// Sends the whole layout, id included, as a PUT to the record's path. It returns the
        /// response body as raw text whatever the status code, so an error payload reaches the
        /// caller the same way as a success payload. Null is returned only when there is no
        /// response object.
        /// </summary>
        internal async Task<string> UpdateLayoutAsync(string uri)
        {

            Layout layout = new Layout();
            layout.LayoutId = this.LayoutId;
            layout.LayoutName = this.LayoutName;
            layout.LayoutXML = this.LayoutXML;
            layout.ReportDisplayName = this.ReportDisplayName;
            layout.ControlName = this.ControlName;


            HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);


            var jsonBody = JsonConvert.SerializeObject(layout);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");

            // For a LayoutId of 42 the path is /Layouts/42, and the body carries the same id
            // because both are read from LayoutId.
            var postEndPoint = $"/Layouts/{LayoutId}";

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
        /// Posts a new layout with LayoutId left at the Layout model's default. Only a 2xx status
        /// leads to the body being read and deserialized into the Layout the service returned. Any
        /// other status gives null without reading the body.
        /// </summary>
        internal async Task<Layout> CreateLayoutAsync(string uri)
        {

            Layout layout = new Layout();
            layout.LayoutName = this.LayoutName;
            layout.LayoutXML = this.LayoutXML;
            layout.ReportDisplayName = this.ReportDisplayName;
            layout.ControlName = this.ControlName;

            HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(layout);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");

            // Creation uses a fixed path, while the update addresses the record by its id.
            var postEndPoint = "/Layouts/create";

            var response = await client.PostAsync(postEndPoint, stringContent);

            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                Layout wsResponse = JsonConvert.DeserializeObject<Layout>(body);
                return wsResponse;
            }
            else
            {
                return null;
            }

        }
    }

}
