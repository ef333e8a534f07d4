/*
 * Turns the form fields into a CreateOrUpdateWorkstationRequest and sends it to the API at
 * Settings.Default.API_URI, with the saved user token as a bearer header. The constructor taking a
 * client id and inventory group id starts a new entry with IsUpdate false and ValidLicense true.
 * The one taking a WorkstationViewModel copies an existing record and sets IsUpdate true.
 * CreateWorkstation and UpdateWorkstation build the request and hand it to the private Create and
 * Update helpers, which serialize it as JSON and then POST or PUT it.
 */
using ClientManager.Models;
using ClientManager.Properties;
using ClientManager.Utilities;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace ClientManager.ViewModels
{
    /// <summary>
    /// Form state for adding or editing a workstation. CreateDate, ModifyDate and
    /// LastCommunicationDate are filled for display only. Neither CreateWorkstation nor
    /// UpdateWorkstation sends them.
    /// </summary>
    public class AddOrUpdateWorkstationViewModel : BaseViewModel
    {
        private string _clientId;
        private string _workstationName;
        private string _machineName;
        private string _licenseToken;
        /// <summary>
        /// Held as text rather than a date, because the copying constructor stores the string form
        /// of the source value.
        /// </summary>
        private string _lastCommunicationDate;
        /// <summary>
        /// When unset, both trial dates stay null and are sent as null.
        /// </summary>
        private DateTime? _trialStartDate;
        private bool _ho_Enabled;
        private bool _pos_Enabled;
        private bool _isTrialLicense;
        private DateTime? _modifyDate;
        private DateTime _createDate;
        private DateTime? _trialEndDate;
        private bool _isUpdate;
        private int _inventoryGroupId;
        /// <summary>
        /// Zero for a new entry, since the new-entry constructor never assigns it.
        /// UpdateWorkstation uses it both in the request body and in the request path.
        /// </summary>
        private int _workstationId;
        private bool _validLicense;
        private bool _isWebModule;
        private bool _isTablet;

        /// <summary>
        /// Starts a new workstation under the given client and inventory group. ValidLicense starts
        /// true. Every other flag starts false, and the name fields start null.
        /// </summary>
        public AddOrUpdateWorkstationViewModel(string clientId, int invGroupId)
        {
            this.IsUpdate = false;
            this.ClientId = clientId;
            this.InventoryGroupId = invGroupId;
            this.ValidLicense = true;
        }

        /// <summary>
        /// Copies every field of an existing workstation for editing. The source must not be null,
        /// since its first member read would throw.
        /// </summary>
        public AddOrUpdateWorkstationViewModel(WorkstationViewModel workstation)
        {
            this.IsUpdate = true;
            this.WorkstationId = workstation.WorkstationId;
            this.ClientId = workstation.ClientId;
            this.InventoryGroupId = workstation.InventoryGroupId;
            this.WorkstationName = workstation.WorkstationName;
            this.MachineName = workstation.MachineName;
            this.LicenseToken = workstation.LicenseToken;
            // LastCommunicationDate is turned into its string form for display. A null stays null
            // instead of becoming an empty string.
            this.LastCommunicationDate = workstation.LastCommunicationDate != null ? workstation.LastCommunicationDate.ToString() : null;
            this.IsTrialLicense = workstation.IsTrialLicense;
            this.TrialStartDate = workstation.TrialStartDate;
            this.TrialEndDate = workstation.TrialEndDate;
            this.CreateDate = workstation.CreateDate;
            this.ModifyDate = workstation.ModifyDate;
            this.POS_Enabled = workstation.POS_Enabled;
            this.HO_Enabled = workstation.HO_Enabled;
            this.ValidLicense = workstation.ValidLicense;
            this.IsWebModule = workstation.IsWebModule;
            this.IsTablet = workstation.IsTablet;

        }//ctor

        public int WorkstationId
        {
            get
            {
                return _workstationId;
            }

            set
            {
                _workstationId = value;
                NotifyPropertyChanged("WorkstationId");
            }
        }
        public string ClientId
        {
            get
            {
                return _clientId;
            }

            set
            {
                _clientId = value;
                NotifyPropertyChanged("ClientId");
            }
        }
        public int InventoryGroupId
        {
            get
            {
                return _inventoryGroupId;
            }

            set
            {
                _inventoryGroupId = value;
                NotifyPropertyChanged("InventoryGroupId");
            }
        }
        public string WorkstationName
        {
            get
            {
                return _workstationName;
            }

            set
            {
                _workstationName = value;
                NotifyPropertyChanged("WorkstationName");
            }
        }
        public string MachineName
        {
            get
            {
                return _machineName;
            }

            set
            {
                _machineName = value;
                NotifyPropertyChanged("MachineName");
            }
        }
        public string LicenseToken
        {
            get
            {
                return _licenseToken;
            }

            set
            {
                _licenseToken = value;
                NotifyPropertyChanged("LicenseToken");
            }
        }
        public string LastCommunicationDate
        {
            get
            {
                return _lastCommunicationDate;
            }

            set
            {
                _lastCommunicationDate = value;
                NotifyPropertyChanged("LastCommunicationDate");
            }
        }
        public DateTime? TrialStartDate
        {
            get
            {
                return _trialStartDate;
            }

            set
            {
                _trialStartDate = value;
                NotifyPropertyChanged("TrialStartDate");
            }
        }
        public DateTime? TrialEndDate
        {
            get
            {
                return _trialEndDate;
            }

            set
            {
                _trialEndDate = value;
                NotifyPropertyChanged("TrialEndDate");
            }
        }
        /// <summary>
        /// CreateDate is not nullable, so a new entry shows DateTime.MinValue until it is set.
        /// </summary>
        public DateTime CreateDate
        {
            get
            {
                return _createDate;
            }

            set
            {
                _createDate = value;
                NotifyPropertyChanged("CreateDate");
            }
        }
        /// <summary>
        /// ModifyDate is nullable, unlike CreateDate, and stays null on a new entry.
        /// </summary>
        public DateTime? ModifyDate
        {
            get
            {
                return _modifyDate;
            }

            set
            {
                _modifyDate = value;
                NotifyPropertyChanged("ModifyDate");
            }
        }
        public bool IsTrialLicense
        {
            get
            {
                return _isTrialLicense;
            }

            set
            {
                _isTrialLicense = value;
                NotifyPropertyChanged("IsTrialLicense");
            }
        }
        public bool POS_Enabled
        {
            get
            {
                return _pos_Enabled;
            }

            set
            {
                _pos_Enabled = value;
                NotifyPropertyChanged("POS_Enabled");
            }
        }
        public bool HO_Enabled
        {
            get
            {
                return _ho_Enabled;
            }

            set
            {
                _ho_Enabled = value;
                NotifyPropertyChanged("HO_Enabled");
            }
        }
        public bool ValidLicense
        {
            get
            {
                return _validLicense;
            }

            set
            {
                _validLicense = value;
                NotifyPropertyChanged("ValidLicense");
            }
        }
        public bool IsWebModule
        {
            get { return _isWebModule; }
            set { _isWebModule = value;
                NotifyPropertyChanged("IsWebModule");
            }
        }
        
        public bool IsTablet
        {
            get { return _isTablet; }
            set
            {
                _isTablet = value;
                NotifyPropertyChanged("IsTablet");
            }
        }
        /// <summary>
        /// Set by the constructors: false for a new entry and true when editing an existing
        /// workstation. Nothing in this class reads it.
        /// </summary>
        public bool IsUpdate
        {
            get
            {
                return _isUpdate;
            }

            set
            {
                _isUpdate = value;
                NotifyPropertyChanged("IsUpdate");
            }
        }
        /// <summary>
        /// Sends no WorkstationId, so the request keeps its own default for that field.
        /// </summary>
        internal async Task<Workstation> CreateWorkstation() {
            var workstation = new CreateOrUpdateWorkstationRequest();
           
            // Reads the backing fields directly; they hold the same values that the ClientId and
            // InventoryGroupId properties return.
            workstation.ClientId = this._clientId;
            workstation.InventoryGroupId = this._inventoryGroupId;
            workstation.WorkstationName = this.WorkstationName;
            // MachineName and LicenseToken fall back to an empty string when null, so this method
            // sends neither as null. WorkstationName has no such fallback.
            workstation.MachineName = this.MachineName ?? string.Empty;
            workstation.LicenseToken = this.LicenseToken ?? string.Empty;
            workstation.IsTrialLicense = this.IsTrialLicense;
            workstation.TrialStartDate = this.TrialStartDate;
            workstation.TrialEndDate = this.TrialEndDate;
            workstation.HO_Enabled = this.HO_Enabled;
            workstation.POS_Enabled = this.POS_Enabled;
            workstation.ValidLicense = this.ValidLicense;
            workstation.IsWebModule = this.IsWebModule;
            workstation.IsTablet = this.IsTablet;
            
            // Settings.Default.API_URI is read at call time, so a changed setting takes effect on
            // the next call.
            return await Create(workstation, Settings.Default.API_URI);
        }

        /// <summary>
        /// Unlike CreateWorkstation, this sends WorkstationId and passes MachineName and
        /// LicenseToken through unchanged, so a null in either one reaches the request as null.
        /// </summary>
        internal async Task<string> UpdateWorkstation()
        {
            var workstation = new CreateOrUpdateWorkstationRequest();
            workstation.WorkstationId = this.WorkstationId;
            workstation.ClientId = this._clientId;
            workstation.InventoryGroupId = this._inventoryGroupId;
            workstation.WorkstationName = this.WorkstationName;
            workstation.MachineName = this.MachineName;
            workstation.LicenseToken = this.LicenseToken;
            workstation.IsTrialLicense = this.IsTrialLicense;
            workstation.TrialStartDate = this.TrialStartDate;
            workstation.TrialEndDate = this.TrialEndDate;
            workstation.HO_Enabled = this.HO_Enabled;
            workstation.POS_Enabled = this.POS_Enabled;
            workstation.ValidLicense = this.ValidLicense;
            workstation.IsWebModule = this.IsWebModule;
            workstation.IsTablet = this.IsTablet;

            // The string returned is the raw reply body from Update, not a parsed model.
            return await Update(workstation, Settings.Default.API_URI);
        }

        /// <summary>
        /// PUTs to /Workstations/{WorkstationId}; for WorkstationId 42 the path is
        /// "/Workstations/42". The client comes from HttpUtility.BuildHttpClient with the given
        /// base uri. The reply body is returned as text whatever its status code, and null comes
        /// back only when no response object is returned.
        /// </summary>
        private async Task<string> Update(CreateOrUpdateWorkstationRequest workstation, string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(workstation);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = string.Format("/Workstations/{0}", workstation.WorkstationId);

            HttpResponseMessage response = await client.PutAsync(postEndPoint, stringContent);
            if (response != null)
            {
                string body = response.Content.ReadAsStringAsync().Result;
                return body;
            }
            else return null;
        }

        /// <summary>
        /// Posts to /Workstations/create rather than the collection root. The reply is parsed as
        /// the created Workstation, and an empty body or a failed status gives null.
        /// </summary>
        private async Task<Workstation> Create(CreateOrUpdateWorkstationRequest workstation, string uri)
        {
            var client = HttpUtility.BuildHttpClient(uri);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Default.UserToken);
            var jsonBody = JsonConvert.SerializeObject(workstation);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var postEndPoint = "/Workstations/create";
            HttpResponseMessage response = await client.PostAsync(postEndPoint, stringContent);
            // Only a success status is parsed. Any other status gives null and its body is not
            // read, so the details of that reply stay with the response.
            if (response != null && response.IsSuccessStatusCode)
            {
                string body = response.Content.ReadAsStringAsync().Result;

                // Malformed JSON in a success reply makes JsonConvert throw. Nothing here catches
                // it, so the exception reaches the caller of CreateWorkstation.
                Workstation wsResponse = JsonConvert.DeserializeObject<Workstation>(body);
                return wsResponse;
            }
            else return null;
        }
    }
}
