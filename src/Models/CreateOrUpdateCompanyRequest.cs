/*
 * Carries the editable company fields for a create-or-update call, using the same JSON keys as
 * Company but without its dates, remote URL, accounting flag or version.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class CreateOrUpdateCompanyRequest
    {
        public CreateOrUpdateCompanyRequest()
        {
        }

        /// <summary>
        /// Ignored when 0, so a request built with the parameterless constructor and no id sends no
        /// companyId key, while any nonzero id is written.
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

        /// <summary>
        /// Active and every flag after it default to false and are always written, so a caller must
        /// set each one it wants sent as true.
        /// </summary>
        [JsonProperty("active")]
        public bool Active { get; set; }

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
    }
}
