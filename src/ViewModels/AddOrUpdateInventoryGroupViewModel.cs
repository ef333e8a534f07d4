/*
 * Backs the add or edit form for inventory groups, which carry name, store number, address, phone
 * and region fields for a company and client. The company and client constructor opens an empty
 * add form, and the other copies an existing InventoryGroupViewModel and sets IsUpdate.
 * CreateInventoryGroup and UpdateInventoryGroup copy the form into an InventoryGroup model and
 * hand it to the private Create and Update helpers, which do the HTTP work with the saved bearer
 * token. Each public method then checks the reply and returns an InventoryGroup or null.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.Utilities;
using Newtonsoft.Json;

namespace ClientManager.ViewModels
{
    public class AddOrUpdateInventoryGroupViewModel: BaseViewModel
    {
        /// <summary>
        /// Id is the record key used in the PUT route. InvGroupId is a separate long value that is
        /// sent on both create and update.
        /// </summary>
        private int _id;
        private string _inventoryGroupName;
        private string _state;
        private string _city;
        private string _address2;
        private string _address1;
        private string _zip;
        private string _storeNumber;
        private bool _isUpdate;
        private string _country;
        private int _companyId;
        private string _clientId;
        private string _abbreviatedName;
        private string _workstationPrefix;
        private string _phone;
        private string _regionName;
        private long _invGroupId;

        public AddOrUpdateInventoryGroupViewModel(int companyId, string clientId)
        {
            // Only the owner ids are set, so all text fields start null; Address2 then relies on
            // the null fallback in CreateInventoryGroup.
            this.CompanyId = companyId;
            this.ClientId = clientId;
            IsUpdate = false;
        }

        /// <summary>
        /// Copies values field by field. The source Name feeds InventoryGroupName, which maps back
        /// to Name whenever the model is rebuilt for sending.
        /// </summary>
        public AddOrUpdateInventoryGroupViewModel(InventoryGroupViewModel inventoryGroup)
        {
            this.Id  = inventoryGroup.Id;
            this.InvGroupId = inventoryGroup.InvGroupId;
            this.CompanyId = inventoryGroup.CompanyId;
            this.ClientId = inventoryGroup.ClientId;
            InventoryGroupName = inventoryGroup.Name;
            StoreNumber = inventoryGroup.StoreNumber;
            Address1 = inventoryGroup.Address1;
            Address2 = inventoryGroup.Address2;
            City = inventoryGroup.City;
            State = inventoryGroup.State;
            Zip = inventoryGroup.Zip;
            Country = inventoryGroup.Country;
            IsUpdate = true;
            AbbreviatedName = inventoryGroup.AbbreviatedName;
            WorkstationPrefix = inventoryGroup.WorkstationPrefix;
            Phone = inventoryGroup.Phone;
            RegionName = inventoryGroup.RegionName;
        }

        /// <summary>
        /// Stays 0 in add mode and is not sent on create.
        /// </summary>
        public int Id
        {
            get => _id;
            set
            {
                _id = value;
                NotifyPropertyChanged("Id");
            }
        }

        public long InvGroupId
        {
            get => _invGroupId;
            set
            {
                _invGroupId = value;
                NotifyPropertyChanged("InvGroupId");
            }
        }

        public int CompanyId
        {
            get => _companyId;
            set
            {
                _companyId = value;
                NotifyPropertyChanged("CompanyId");
            }
        }

        public string ClientId
        {
            get => _clientId;
            set
            {
                _clientId = value;
                NotifyPropertyChanged("ClientId");
            }
        }

        public string InventoryGroupName
        {
            get => _inventoryGroupName;
            set
            {
                _inventoryGroupName = value;
                NotifyPropertyChanged("InventoryGroupName");
            }
        }

        public string StoreNumber
        {
            get => _storeNumber;
            set
            {
                _storeNumber = value;
                NotifyPropertyChanged("StoreNumber");
            }
        }

        public string AbbreviatedName
        {
            get => _abbreviatedName;
            set
            {
                _abbreviatedName = value;
                NotifyPropertyChanged("AbbreviatedName");
            }
        }

        public string WorkstationPrefix
        {
            get => _workstationPrefix;
            set
            {
                _workstationPrefix = value;
                NotifyPropertyChanged("WorkstationPrefix");
            }
        }

        public string Phone
        {
            get => _phone;
            set
            {
                _phone = value;
                NotifyPropertyChanged("Phone");
            }
        }

        public string RegionName
        {
            get => _regionName;
            set
            {
                _regionName = value;
                NotifyPropertyChanged("RegionName");
            }
        }

        public string Address1
        {
            get => _address1;
            set
            {
                _address1 = value;
                NotifyPropertyChanged("Address1");
            }
        }

        public string Address2
        {
            get { return _address2; }
            set
            {
                _address2 = value;
                NotifyPropertyChanged("Address2");
            }
        }

        public string City
        {
            get { return _city; }
            set
            {
                _city = value;
                NotifyPropertyChanged("City");
            }
        }

        public string State
        {
            get { return _state; }
            set
            {
                _state = value;
                NotifyPropertyChanged("State");
            }
        }

        public string Zip
        {
            get { return _zip; }
            set
            {
                _zip = value;
                NotifyPropertyChanged("Zip");
            }
        }

        public string Country
        {
            get => _country;
            set
            {
                _country = value;
                NotifyPropertyChanged("Country");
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
        /// Add path: Id is not sent, so the service decides it. The reply counts only if it parses
        /// and carries an Id above 0; a body that deserializes with Id 0 still gives null. Address2
        /// goes out as an empty string when it is null, while the update path sends it as it is.
        /// </summary>
        internal async Task<InventoryGroup> CreateInventoryGroup(string uri)
        {
            var invg = new InventoryGroup()
            {
                InvGroupId = this.InvGroupId,
                CompanyId = this.CompanyId,
                ClientId = this.ClientId,
                AbbreviatedName = this.AbbreviatedName,
                WorkstationPrefix = this.WorkstationPrefix,
                Phone = this.Phone,
                RegionName = this.RegionName,
                Name = this.InventoryGroupName,
                StoreNumber = this.StoreNumber,
                Address1 = this.Address1,
                Address2 = this.Address2 ?? string.Empty,
                City = this.City,
                State = this.State,
                Zip = this.Zip,
                Country = this.Country
            };
            
            // Create returns null on a failed status or a missing response, and that falls
            // straight through to the null return below.
            InventoryGroup result = await Create(invg, uri);
            if (result != null)
            {
                if (result.Id > 0)
                    return result;
            }

            return null;
        }

        /// <summary>
        /// Edit path: sends every field, Id included. It returns the model built here, not a copy
        /// from the service, and only when the reply text exactly matches the expected success
        /// string; any other body, a different casing or a null reply gives null.
        /// </summary>
        internal async Task<InventoryGroup> UpdateInventoryGroup(string uri)
        {
            var invg = new InventoryGroup()
            {
                Id = this.Id,
                InvGroupId = this.InvGroupId,
                ClientId = this.ClientId,
                Name = this.InventoryGroupName,
                CompanyId = this.CompanyId,
                AbbreviatedName = this.AbbreviatedName,
                WorkstationPrefix = this.WorkstationPrefix,
                Phone = this.Phone,
                RegionName = this.RegionName,
                StoreNumber = this.StoreNumber,
                Address1 = this.Address1,
                Address2 = this.Address2,
                City = this.City,
                State = this.State,
                Zip = this.Zip,
                Country = this.Country
            };

            var result = await Update(invg, uri);
            // The quotes are part of the comparison because the body is read raw as a JSON-encoded
            // string and is never deserialized.
            if (result == "\"Updated Successfully\"")
                return invg;

            return null;
        }

        /// <summary>
        /// Sends a PUT to /InventoryGroups/{Id}, so Id 42 gives /InventoryGroups/42. Returns the
        /// reply text whatever the status, or null when there is no response object. The client and
        /// the response are both disposed when the method ends, after the body has been read.
        /// </summary>
        private async Task<string> Update(InventoryGroup inventoryGroup, string uri)
        {
            using HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(inventoryGroup);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            
            string postEndPoint = $"/InventoryGroups/{inventoryGroup.Id}";
            using var response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                return body;
            }

            return null;
        }

        

        /// <summary>
        /// POSTs the group to the create route and parses the reply body into an InventoryGroup.
        /// Returns null when no response object or a failed status came back.
        /// </summary>
        private async Task<InventoryGroup> Create(InventoryGroup inventoryGroup, string uri)
        {
            using HttpClient client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(inventoryGroup);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            string postEndPoint = "/InventoryGroups/create";
            // The using declaration disposes the response when the method exits, which is after
            // the body has been read and parsed.
            using var response = await client.PostAsync(postEndPoint, stringContent);
            if (response != null && response.IsSuccessStatusCode)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                InventoryGroup wsResponse = JsonConvert.DeserializeObject<InventoryGroup>(body);
                return wsResponse;
            }

            return null;
        }
    }
}
