/*
 * Pairs an id, omitted from JSON when 0, with a free-text reason description.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class ReturnReason
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("reasonDescription")]
        public string ReasonDescription { get; set; }
    }
}
