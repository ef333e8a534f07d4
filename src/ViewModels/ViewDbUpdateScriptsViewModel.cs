/*
 * Fetches database update scripts from the web API and shows them as a bindable list with a
 * selected entry. GetDbUpdateScriptsAsync awaits the private fetch, then clears the collection and
 * adds one DbUpdateScriptViewModel per returned record. The fetch returns a parsed list, an empty
 * list for any status other than 200, or null when there is no response. The loader treats null
 * and empty alike.
 */
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ClientManager.Properties;

namespace ClientManager.ViewModels
{
    public class ViewDbUpdateScriptsViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private DbUpdateScriptViewModel _selectedDbUpdateScript;
        private ObservableCollection<DbUpdateScriptViewModel> _dbUpdateScripts;

        // CONSTRUCTORS
        #region
        public ViewDbUpdateScriptsViewModel()
        {
            this.DbUpdateScripts = new ObservableCollection<DbUpdateScriptViewModel>();
        }
        #endregion

        // PROPERTIES
        public ObservableCollection<DbUpdateScriptViewModel> DbUpdateScripts
        {
            get { return _dbUpdateScripts; }
            set { _dbUpdateScripts = value; this.NotifyPropertyChanged("DbUpdateScripts"); }
        }

        public DbUpdateScriptViewModel SelectedDbUpdateScript
        {
            get { return _selectedDbUpdateScript; }
            set { _selectedDbUpdateScript = value; this.NotifyPropertyChanged("SelectedDbUpdateScript"); }
        }

        // METHODS

        // GET ALL DbUpdateScript ITEMS
        public async Task GetDbUpdateScriptsAsync(string api)
        {
            List<DbUpdateScript> dbUpdateScripts = await this.GetDbUpdateScriptsFromApiAsync(api);

            // Clearing after the await keeps the old entries visible while the request runs; if
            // the fetch throws, they remain.
            this.DbUpdateScripts.Clear();
            // The test dbUpdateScripts?.Any() == true is false for both null and empty lists, so
            // either case leaves the collection empty.
            if (dbUpdateScripts?.Any() == true)
            {
                foreach (var item in dbUpdateScripts)
                {
                    this.DbUpdateScripts.Add(new DbUpdateScriptViewModel(item));
                }
            }
        }


        // GETS ALL THE DbUpdateScript ITEMS FROM THE API
        private async Task<List<DbUpdateScript>> GetDbUpdateScriptsFromApiAsync(string uri)
        {
            HttpClient client = HttpUtility.BuildHttpClient(uri);

            // ADDING TOKEN TO AUTHORIZATION HEADER
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            string getEndPoint = $"/DbUpdateScripts";

            var response = await client.GetAsync(getEndPoint);

            if (response != null)
            {
                // Only status 200 is accepted; another success code such as 204 also returns an
                // empty list.
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    return new List<DbUpdateScript>();
                }
                string body = response.Content.ReadAsStringAsync().Result;
                List<DbUpdateScript> wsResponse = JsonConvert.DeserializeObject<List<DbUpdateScript>>(body);

                return wsResponse;
            }

            // Reached only when GetAsync yields no response object; the caller's null check
            // handles this.
            return null;
        }

    }
}
