/*
 * Describes an order type with a description, an integer enum value and an inactive flag; Id is
 * omitted from JSON when 0.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class OrderType
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("enumValue")]
        public int EnumValue { get; set; }

        [JsonProperty("inactive")]
        public bool Inactive { get; set; }
    }
}
