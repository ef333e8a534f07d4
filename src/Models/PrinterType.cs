/*
 * Describes a printer type by name with an enabled flag; PrinterLayout points at it through
 * PrinterTypeId.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class PrinterType
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("typeName")]
        public string TypeName { get; set; }

        [JsonProperty("isEnabled")]
        public bool IsEnabled { get; set; }
    }
}
