/*
 * Adds create and update calls on top of ReportDefinitionViewModel, sending its ReportName,
 * ReportLayout, FilterProps and Id to the web service as JSON. The mode flag here is IsNew, the
 * reverse of the IsUpdate flag in the sibling forms. The parameterless constructor sets IsNew
 * true. The copy constructor passes its argument to the base constructor and then sets IsNew
 * false. CreateReportDefinition posts to /ReportDefinitions/create and parses the reply.
 * UpdateReportDefinition puts to /ReportDefinitions/{Id} inside a try block.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using ReportDefinition = ClientManager.Models.ReportDefinition;

namespace ClientManager.ViewModels
{
    public class AddOrUpdateReportDefinitionViewModel : ReportDefinitionViewModel
    {
        private bool _isNew;

        public AddOrUpdateReportDefinitionViewModel()
        {
            this.IsNew = true;
        }
        /// <summary>
        /// The base constructor runs first, so IsNew is set only after the inherited fields have
        /// been copied.
        /// </summary>
        public AddOrUpdateReportDefinitionViewModel(ReportDefinitionViewModel reportDefinitionViewModel) : base(reportDefinitionViewModel)
        {
            this.IsNew = false;
        }

        public bool IsNew
        {
            get => _isNew;
            set
            {
                _isNew = value;
                NotifyPropertyChanged("IsNew");
            }
        }
        /// <summary>
        /// Sends name, layout and filter properties without Id, so the server assigns one. A failed
        /// status gives null. Unlike the update, an exception from the request or from parsing is
        /// not caught here.
        /// </summary>
        public async Task<ReportDefinition> CreateReportDefinition(string uri)
        {

            // Models.ReportDefinition and the ReportDefinition in the return type name the same
            // class through the using alias.
            var reportDefinition = new Models.ReportDefinition();
            reportDefinition.ReportName = this.ReportName;
            reportDefinition.ReportLayout = this.ReportLayout;
            reportDefinition.FilterProps = this.FilterProps;


            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Properties.Settings.Default.UserToken);

            var jsonBody = JsonConvert.SerializeObject(reportDefinition);
            var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");
            // Creation posts to an explicit /create segment rather than to the bare collection
            // path that the other forms use.
            var postEndPoint = "/ReportDefinitions/create";
            HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);

            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                var wsResponse = JsonConvert.DeserializeObject<Models.ReportDefinition>(body);
                return wsResponse;
            }

            return null;
        }


        /// <summary>
        /// This is the only update in these forms that checks the status code. A success returns the
        /// body, a failure status returns null, and a thrown exception returns its message prefixed
        /// with "Exception", so the caller cannot tell a saved body from an error by type alone.
        /// </summary>
        public async Task<string> UpdateReportDefinition(string uri)
        {

            try
            {
                var reportDefinition = new Models.ReportDefinition();
                reportDefinition.Id = this.Id;
                reportDefinition.ReportName = this.ReportName;
                reportDefinition.ReportLayout = this.ReportLayout;
                reportDefinition.FilterProps = this.FilterProps;


                var client = HttpUtility.BuildHttpClient(uri);
                client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Properties.Settings.Default.UserToken);

                var jsonBody = JsonConvert.SerializeObject(reportDefinition);
                var stringContent = new StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json");
                // Id 15 gives /ReportDefinitions/15; Id is also sent in the body.
                var postEndPoint = $"/ReportDefinitions/{this.Id}";

                HttpResponseMessage response = await client.PutAsync(postEndPoint, stringContent);
                if (response != null)
                {
                    if (response.IsSuccessStatusCode)
                    {
                        var body = response.Content.ReadAsStringAsync().Result;
                        return body;
                    }
                }
            }
            catch (Exception ex)
            {
                // The null-conditional on InnerException keeps this line from throwing when there
                // is no inner exception; the text after " InnerException:" is then empty. No space
                // follows "Exception", so a message "Timeout" becomes "ExceptionTimeout
                // InnerException:".
                return "Exception" + ex.Message + " InnerException:" + ex.InnerException?.Message;
            }
            // Reached when the status is not a success; that response's body is discarded.
            return null;
        }
    }
}
