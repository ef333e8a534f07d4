/*
 * Describes a named printer layout that refers to a PrinterType through PrinterTypeId and can be
 * enabled or disabled; Id 0 is not serialized.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class PrinterLayout
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("isEnabled")]
        public bool IsEnabled { get; set; }

        [JsonProperty("printerTypeId")]
        public int PrinterTypeId { get; set; }
    }
}
