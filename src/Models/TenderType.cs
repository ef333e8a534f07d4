/*
 * Names one tender type; its Id is left out of serialized JSON when 0.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class TenderType
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
