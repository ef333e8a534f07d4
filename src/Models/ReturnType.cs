/*
 * Describes a return type by integer enum value, name and definition text; Id is omitted from JSON
 * when 0.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class ReturnType
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("enumValue")]
        public int EnumValue { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("definition")]
        public string Definition { get; set; }
    }
}
