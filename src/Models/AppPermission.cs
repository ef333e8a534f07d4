/*
 * Describes one permission with a display name, an enabled flag and separate alpha, beta and prod
 * flags, plus created and updated timestamps.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;

namespace ClientManager.Models
{
    public class AppPermission
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("display")]
        public string Display { get; set; }

        [JsonProperty("isEnabled")]
        public bool IsEnabled { get; set; }

        [JsonProperty("isAlpha")]
        public bool IsAlpha { get; set; }

        [JsonProperty("isBeta")]
        public bool IsBeta { get; set; }

        [JsonProperty("isProd")]
        public bool IsProd { get; set; }

        /// <summary>
        /// DateTime defaults to MinValue, which Ignore treats as unset and leaves out of serialized
        /// JSON; the same holds for Updated.
        /// </summary>
        [JsonProperty("created", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime Created { get; set; }

        [JsonProperty("updated", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime Updated { get; set; }
    }
}
