/*
 * Describes a quantity-change reason by name, description and integer enum value; Id is left out
 * of serialized JSON when 0.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class QtyChangedReason
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("enumValue")]
        public int EnumValue { get; set; }
    }
}
