/*
 * Loads localities from the API into an ObservableCollection for binding. GetLocalities builds an
 * HTTP client from the given uri and sends a GET to /Localities. Only on a success status does it
 * replace the contents of Localities, with one LocalityViewModel per returned Locality. The
 * setters of the collection and the selected locality call the base class's NotifyPropertyChanged
 * with their own names.
 */
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class ViewLocalitiesViewModel : BaseViewModel
    {
        public ViewLocalitiesViewModel()
        {
            // Created here so that GetLocalities can clear and fill the collection without first
            // checking it for null.
            Localities = new ObservableCollection<LocalityViewModel>();
        }

        private ObservableCollection<LocalityViewModel> _localities;

        public ObservableCollection<LocalityViewModel> Localities
        {
            get { return _localities; }
            set
            {
                _localities = value;
                NotifyPropertyChanged(nameof(Localities));
            }
        }
        private LocalityViewModel _selectedLocality;

        public LocalityViewModel SelectedLocality
        {
            get { return _selectedLocality; }
            set
            {
                _selectedLocality = value;
                NotifyPropertyChanged(nameof(SelectedLocality));
            }
        }

        internal async Task GetLocalities(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);

            string getEndpoint = $"/Localities";
            var response = await client.GetAsync(getEndpoint);
            if (response != null)
            {
                // On 401 or any other failed status the method returns before clearing, so the
                // previous localities stay on screen.
                if (!response.IsSuccessStatusCode)
                {
                    return;
                }
                var body = response.Content.ReadAsStringAsync().Result;
                var wsResponse = JsonConvert.DeserializeObject<List<Locality>>(body);

                // Because clearing comes after the body is read and parsed, an exception in either
                // step leaves the old list in place. A JSON null body still empties it.
                Localities.Clear();
                if (wsResponse != null)
                foreach (var locality in wsResponse)
                {
                    Localities.Add(new LocalityViewModel(locality));
                }
            }
        }
    }
}
