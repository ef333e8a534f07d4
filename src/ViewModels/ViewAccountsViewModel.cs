using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Linq;
using ClientManager.Properties;

namespace ClientManager.ViewModels
{
    /// <summary>
    /// Holds the account list and the fixed role choices for the accounts screen. It loads accounts
    /// with GET /Accounts and saves one account with PUT /Accounts/{id}.
    /// </summary>
    public class ViewAccountsViewModel : BaseViewModel
    {
        // ATTRIBUTES
        private ObservableCollection<AccountViewModel> _accounts;
        private ObservableCollection<RoleViewModel> _roles;

        // CONSTRUCTORS
        #region
        public ViewAccountsViewModel()
        {
            this.Accounts = new ObservableCollection<AccountViewModel>();
            this.Roles = new ObservableCollection<RoleViewModel>();
            // The numbers 0, 1 and 2 are paired with Admin, User and Application. SaveAccountAsync
            // turns an account's int role into Role by a plain cast with no range check, so these
            // numbers must stay in step with that enum.
            this.Roles.Add(new RoleViewModel(0, "Admin"));
            this.Roles.Add(new RoleViewModel(1, "User"));
            this.Roles.Add(new RoleViewModel(2, "Application"));
        }
        #endregion

        // PROPERTIES
        public ObservableCollection<AccountViewModel> Accounts
        {
            get { return _accounts; }
            set { _accounts = value; this.NotifyPropertyChanged("Accounts"); }
        }
        public ObservableCollection<RoleViewModel> Roles
        {
            get { return _roles; }
            set { _roles = value; this.NotifyPropertyChanged("Roles"); }
        }

        // METHODS

        // GETS ACCOUNTS FROM API
        internal async Task GetAccounts()
        {
            // Cleared before the request, so the list is empty while the call is in flight. It
            // stays empty when the API returns an empty list.
            Accounts.Clear();

            // GETS ACCOUNTS FROM API
            List<Account> accounts = await GetAccountsFromApi(Settings.Default.API_URI);

            // LOADS ACCOUNTS INTO COLLECTION
            foreach (var account in accounts ?? new List<Account>())
            {
                Accounts.Add(new AccountViewModel(account));
            }
        }

        // SENDS CALL TO WEB API ACCOUNTS CONTROLLER
        private async Task<List<Account>> GetAccountsFromApi(string uri)
        {
            HttpClient client = HttpUtility.BuildHttpClient(uri); 

            // ADDING TOKEN TO AUTHORIZATION HEADER
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            string getEndPoint = $"/Accounts";
            var response = await client.GetAsync(getEndPoint);

            if (response != null)
            {
                // A 401 or any other failed status yields an empty list instead of parsing the
                // error body. A missing or expired token therefore shows up as no accounts.
                if (!response.IsSuccessStatusCode)
                {
                    return new List<Account>();
                }
                string body = response.Content.ReadAsStringAsync().Result;
                List<Account> wsResponse = JsonConvert.DeserializeObject<List<Account>>(body);

                return wsResponse;
            }

            return null;
        }

        // SEND UPDATE CALL TO WEB API ACCOUNTS CONTROLLER
        public async Task<string> SaveAccountAsync(AccountViewModel accountViewModel)
        {
            // SETTING UP WEB CLIENT
            HttpClient client = HttpUtility.BuildHttpClient(Settings.Default.API_URI);

            // ADDING TOKEN TO AUTHORIZATION HEADER
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            // The path and the body carry the same Id, both read from accountViewModel.
            string getEndPoint = $"/Accounts/{accountViewModel.Id}";

            // Members of Account that are not set here are serialized with the values a new
            // Account holds.
            Account account = new Account();
            account.Id = accountViewModel.Id;
            account.Title = accountViewModel.Title;
            account.Role = (Role)accountViewModel.Role;
            account.FirstName = accountViewModel.FirstName;
            account.LastName = accountViewModel.LastName;

            var jsonBody = JsonConvert.SerializeObject(account);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");

            var response = await client.PutAsync(getEndPoint, stringContent);

            // A failed status returns its own name, such as "Unauthorized" for a 401. Only a
            // success status returns "Updated".
            if (!response.IsSuccessStatusCode)
                return response.StatusCode.ToString();

            return "Updated";
        }
    }
}
