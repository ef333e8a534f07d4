/*
 * Describes one locality by id, abbreviation and name, with a flag for taxable shipping; an id of
 * 0 is not serialized.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class Locality
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("abbreviation")]
        public string Abbreviation { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("shippingIsTaxable")]
        public bool ShippingIsTaxable { get; set; }
    }
}
