/*
 * Carries workstation fields for a create-or-update call. It can be built empty or copied from a
 * Workstation, in which case the scalar license, mode and date fields are taken over but the
 * nested InventoryGroup and the create and modify dates are not. Unset ids and dates are left out
 * of the JSON.
 */
using Newtonsoft.Json;
using System;

namespace ClientManager.Models
{
    public class CreateOrUpdateWorkstationRequest
    {
        public CreateOrUpdateWorkstationRequest()
        {
        }

        /// <summary>
        /// Reading workstation's members throws NullReferenceException when workstation is null.
        /// </summary>
        public CreateOrUpdateWorkstationRequest(Workstation workstation)
        {
            WorkstationId = workstation.WorkstationId;
            ClientId = workstation.ClientId;
            InventoryGroupId = workstation.InventoryGroupId;
            WorkstationName = workstation.WorkstationName;
            MachineName = workstation.MachineName;
            LicenseToken = workstation.LicenseToken;
            POS_Enabled = workstation.POS_Enabled;
            HO_Enabled = workstation.HO_Enabled;
            IsTablet = workstation.IsTablet;
            ValidLicense = workstation.ValidLicense;
            IsTrialLicense = workstation.IsTrialLicense;
            LastCommunicationDate = workstation.LastCommunicationDate;
            TrialStartDate = workstation.TrialStartDate;
            TrialEndDate = workstation.TrialEndDate;
        }

        /// <summary>
        /// Nullable, so the default is null and only null is dropped: copying a Workstation whose
        /// id is 0 yields 0, which is written as "workstationId": 0.
        /// </summary>
        [JsonProperty("workstationId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? WorkstationId { get; set; }

        [JsonProperty("clientId")]
        public string ClientId { get; set; }

        [JsonProperty("inventoryGroupId")]
        public int InventoryGroupId { get; set; }

        [JsonProperty("workstationName")]
        public string WorkstationName { get; set; }

        [JsonProperty("machineName")]
        public string MachineName { get; set; }

        [JsonProperty("licenseToken")]
        public string LicenseToken { get; set; }

        /// <summary>
        /// The keys are spelled "pOS_Enabled" and "hO_Enabled", so JSON must use that exact form to
        /// bind.
        /// </summary>
        [JsonProperty("pOS_Enabled")]
        public bool POS_Enabled { get; set; }

        [JsonProperty("hO_Enabled")]
        public bool HO_Enabled { get; set; }

        [JsonProperty("validLicense")]
        public bool ValidLicense { get; set; }

        /// <summary>
        /// With no JsonProperty, this serializes under its C# name "IsTrialLicense".
        /// </summary>
        public bool IsTrialLicense { get; set; }

        /// <summary>
        /// Null dates are left out of the output.
        /// </summary>
        [JsonProperty("lastCommunicationDate", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? LastCommunicationDate { get; set; }

        [JsonProperty("trialStartDate", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? TrialStartDate { get; set; }

        [JsonProperty("trialEndDate", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? TrialEndDate { get; set; }

        [JsonProperty("isWebModule")]
        public bool IsWebModule { get; set; }

        [JsonProperty("isTablet")]
        public bool IsTablet { get; set; }
    }
}
