/*
 * Describes one inventory group with its ids, names, workstation prefix, store number and address
 * fields, mapped to camel-case JSON keys.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class InventoryGroup
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        /// <summary>
        /// Held as long and separate from Id, which is an int that is omitted from output when 0.
        /// </summary>
        [JsonProperty("invGroupId")]
        public long InvGroupId { get; set; }

        [JsonProperty("companyId")]
        public int CompanyId { get; set; }

        /// <summary>
        /// CompanyId and ClientId both link the group to a company, set independently of each
        /// other.
        /// </summary>
        [JsonProperty("clientId")]
        public string ClientId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("abbreviatedName")]
        public string AbbreviatedName { get; set; }

        [JsonProperty("workstationPrefix")]
        public string WorkstationPrefix { get; set; }

        [JsonProperty("address1")]
        public string Address1 { get; set; }

        [JsonProperty("address2")]
        public string Address2 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("storeNumber")]
        public string StoreNumber { get; set; }

        /// <summary>
        /// The internal setter keeps other assemblies from assigning Phone or RegionName directly;
        /// Newtonsoft.Json can still set both on deserialization because they carry JsonProperty.
        /// </summary>
        [JsonProperty("phone")]
        public string Phone { get; internal set; }

        [JsonProperty("regionName")]
        public string RegionName { get; internal set; }
    }
}
