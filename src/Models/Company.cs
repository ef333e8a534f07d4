/*
 * Describes one company record as exchanged in JSON: client id, connection string, active and
 * module flags, timestamps and a remote base URL. The id and dates are left out of serialized
 * output when unset.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace ClientManager.Models
{
    [JsonObject("company")]
    public class Company
    {
        public Company()
        {
        }

        /// <summary>
        /// A value of 0 is omitted on serialization, so a company with no id yet goes out with no
        /// companyId key.
        /// </summary>
        [JsonProperty("companyId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int CompanyId { get; set; }

        [JsonProperty("companyName")]
        public string CompanyName { get; set; }

        [JsonProperty("clientId")]
        public string ClientId { get; set; }

        [JsonProperty("connectionString")]
        public string ConnectionString { get; set; }

        [JsonProperty("isLAN")]
        public bool IsLAN { get; set; }

        [JsonProperty("receivesUpdates")]
        public bool ReceivesUpdates { get; set; }

        [JsonProperty("active")]
        public bool Active { get; set; }

        /// <summary>
        /// Each enable flag is a plain bool, always written, and a missing key leaves it false.
        /// </summary>
        [JsonProperty("enableEstimates")]
        public bool EnableEstimates { get; set; }

        [JsonProperty("enableServiceOrders")]
        public bool EnableServiceOrders { get; set; }

        [JsonProperty("enableWebOrders")]
        public bool EnableWebOrders { get; set; }

        [JsonProperty("enableSalesOrders")]
        public bool EnableSalesOrders { get; set; }

        [JsonProperty("enableTransfers")]
        public bool EnableTransfers { get; set; }

        [JsonProperty("enableBi")]
        public bool EnableBi { get; set; }

        [JsonProperty("allowCreateInventory")]
        public bool AllowCreateInventory { get; set; }

        /// <summary>
        /// Null is the default for this nullable date, so Ignore skips it instead of writing null;
        /// ModifyDate works the same way.
        /// </summary>
        [JsonProperty("createDate", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? CreateDate { get; set; }

        [JsonProperty("modifyDate", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime? ModifyDate { get; set; }

        /// <summary>
        /// RemoteBaseUrl, EnableAccounting and OperatingVersion, like the two dates, have no
        /// counterpart in CreateOrUpdateCompanyRequest.
        /// </summary>
        [JsonProperty("remoteBaseUrl")]
        public string RemoteBaseUrl { get; set; }

        [JsonProperty("enableAccounting")]
        public bool EnableAccounting { get; set; }

        [JsonProperty("operatingVersion")]
        public string OperatingVersion { get; set; }
    }
}
