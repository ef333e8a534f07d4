/*
 * Describes a transaction type by integer enum value, display text and inactive flag; an Id of 0
 * is not written to JSON.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class TransactionType
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("enumValue")]
        public int EnumValue { get; set; }

        [JsonProperty("display")]
        public string Display { get; set; }

        [JsonProperty("inactive")]
        public bool Inactive { get; set; }
    }
}
