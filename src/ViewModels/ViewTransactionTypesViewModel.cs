/*
 * Loads transaction types from the API and exposes them as bindable view models.
 * GetTransactionTypesAsync calls the private fetch method, which builds a client from the
 * configured API address, adds the stored bearer token and sends a GET. The results then replace
 * the contents of the existing observable collection, so views bound to TransactionTypes see the
 * change through collection events rather than through a property swap.
 */
using ClientManager.Models;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    public class ViewTransactionTypesViewModel : BaseViewModel
    {
        private ObservableCollection<TransactionTypeViewModel> _transactionTypes;
        private TransactionTypeViewModel _selectedTransactionType;

        public ViewTransactionTypesViewModel()
        {
            TransactionTypes = new ObservableCollection<TransactionTypeViewModel>();
        }

        public ObservableCollection<TransactionTypeViewModel> TransactionTypes
        {
            get => _transactionTypes;
            set
            {
                _transactionTypes = value;
                NotifyPropertyChanged(nameof(TransactionTypes));
            }
        }
        
        /// <summary>
        /// Raises a change notification on every assignment, even when the new value is the same as
        /// the old one.
        /// </summary>
        public TransactionTypeViewModel SelectedTransactionType
        {
            get => _selectedTransactionType;
            set
            {
                _selectedTransactionType = value;
                NotifyPropertyChanged(nameof(SelectedTransactionType));
            }
        }

        public async Task GetTransactionTypesAsync()
        {
            var resp = await GetTransactionTypesFromApiAsync(Properties.Settings.Default.API_URI);

            // Clearing happens only after the await returns, so the old items stay shown during
            // the request; if the call throws, this line is not reached and the old items remain.
            TransactionTypes.Clear();

            // A null result, from a null response or from a JSON body of null, leaves the list
            // empty.
            if (resp == null)
                return;

            foreach (var transactionType in resp)
            {
                TransactionTypes.Add(
                    new TransactionTypeViewModel(transactionType)
                );
            }
        }

        private async Task<List<TransactionType>> GetTransactionTypesFromApiAsync(string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Properties.Settings.Default.UserToken);
            const string postEndPoint = "/TransactionTypes";
            var response = await client.GetAsync(postEndPoint);

            if (response != null)
            {
                if (!response.IsSuccessStatusCode)
                {
                    // Unauthorized or failed, return an empty collection
                    return new List<TransactionType>();
                }

                // Only a success status is deserialized as a list.
                string body = response.Content.ReadAsStringAsync().Result;
                var wsResponse = JsonConvert.DeserializeObject<List<TransactionType>>(body);
                return wsResponse;
            }
            return null;

        }
    }
}
