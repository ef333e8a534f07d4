/*
 * Describes one database update script: its name, a numeric type, the script payload and flags
 * allowing it on alpha, beta and prod.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class DbUpdateScript
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// A plain int, so any number deserializes here; a missing key leaves 0.
        /// </summary>
        [JsonProperty("scriptType")]
        public int ScriptType { get; set; }

        [JsonProperty("scriptPayload")]
        public string ScriptPayload { get; set; }

        [JsonProperty("allowAlpha")]
        public bool AllowAlpha { get; set; }

        [JsonProperty("allowBeta")]
        public bool AllowBeta { get; set; }

        [JsonProperty("allowProd")]
        public bool AllowProd { get; set; }
    }
}
