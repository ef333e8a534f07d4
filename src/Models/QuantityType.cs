/*
 * Describes a quantity type through QtyName, a description and an integer enum value, with Id
 * omitted from JSON when 0.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class QuantityType
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("qtyName")]
        public string QtyName { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("enumValue")]
        public int EnumValue { get; set; }
    }
}
