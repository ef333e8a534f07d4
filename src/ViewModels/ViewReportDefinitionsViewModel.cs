/*
 * Loads report definitions from the API into a bindable ObservableCollection. This class has no
 * selection property. GetReportDefinitions builds an HTTP client from the given uri, empties
 * ReportDefinitions, sends a GET to /ReportDefinitions and, on success, adds one
 * ReportDefinitionViewModel per returned ReportDefinition.
 */
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class ViewReportDefinitionsViewModel : BaseViewModel
    {
        public ViewReportDefinitionsViewModel()
        {
            ReportDefinitions = new ObservableCollection<ReportDefinitionViewModel>();
        }

        private ObservableCollection<ReportDefinitionViewModel> _reportDefinitions;

        public ObservableCollection<ReportDefinitionViewModel> ReportDefinitions
        {
            get { return _reportDefinitions; }
            set
            {
                _reportDefinitions = value;
                NotifyPropertyChanged(nameof(ReportDefinitions));
            }
        }

        internal async Task GetReportDefinitions(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            string postEndPoint = "/ReportDefinitions";

            // Cleared before the request, so a failed or non-success call leaves the list empty.
            ReportDefinitions.Clear();
            var response = await client.GetAsync(postEndPoint);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;

                // A blank or whitespace-only body skips parsing altogether and leaves the list
                // empty.
                if(!string.IsNullOrWhiteSpace(body))
                {
                    List<ReportDefinition> reportDefinitions = JsonConvert.DeserializeObject<List<ReportDefinition>>(body);

                    // A JSON null body gives a null list and adds nothing. Otherwise the items
                    // keep the server's order.
                    if (reportDefinitions != null)
                        foreach (var reportDefinition in reportDefinitions)
                            ReportDefinitions.Add(new ReportDefinitionViewModel(reportDefinition));
                }
            }
        }
    }
}
