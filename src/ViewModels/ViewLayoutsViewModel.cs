/*
 * Loads the layout list from the API into an ObservableCollection that a view can bind to.
 * GetLayoutsAsync builds an HTTP client from the configured API address and puts the saved user
 * token in a Bearer authorization header. It then empties Layouts, sends a GET to /Layouts and
 * wraps each returned Layout in a LayoutViewModel. Both property setters pass their own name to
 * the base class's NotifyPropertyChanged.
 */
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class ViewLayoutsViewModel : BaseViewModel
    {
        public ViewLayoutsViewModel()
        {
            Layouts = new ObservableCollection<LayoutViewModel>();
        }

        private ObservableCollection<LayoutViewModel> _layouts;

        public ObservableCollection<LayoutViewModel> Layouts
        {
            get { return _layouts; }
            set
            {
                _layouts = value;
                NotifyPropertyChanged(nameof(Layouts));
            }
        }

        private LayoutViewModel _selectedLayout;

        public LayoutViewModel SelectedLayout
        {
            get { return _selectedLayout; }
            set
            {
                _selectedLayout = value;
                NotifyPropertyChanged(nameof(SelectedLayout));
            }
        }

        public async Task GetLayoutsAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(Properties.Settings.Default.API_URI);
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Properties.Settings.Default.UserToken);
            string postEndPoint = "/Layouts";

            // Cleared before the request is sent, so a failed or non-success response leaves the
            // list empty rather than showing the earlier layouts.
            Layouts.Clear();
            var response = await client.GetAsync(postEndPoint);
            // Only a success status is read and parsed here.
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                var layouts = JsonConvert.DeserializeObject<List<Layout>>(body);

                // A body holding the JSON literal null deserializes to a null list, and this check
                // then leaves Layouts empty.
                if (layouts != null)
                    foreach (var layout in layouts)
                        Layouts.Add(new LayoutViewModel(layout));
            }
        }
    }
}
