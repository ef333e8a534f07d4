/*
 * Describes a saved report: its name, its layout as a string and optional filter properties, with
 * created and updated timestamps.
 */
using Newtonsoft.Json;
using System;

namespace ClientManager.Models
{
    public class ReportDefinition
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("reportName")]
        public string ReportName { get; set; }

        [JsonProperty("reportLayout")]
        public string ReportLayout { get; set; }

        /// <summary>
        /// Ignore drops FilterProps from output when it is null, and Created or Updated when left
        /// at DateTime.MinValue.
        /// </summary>
        [JsonProperty("filterProps", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string FilterProps { get; set; }

        [JsonProperty("created", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime Created { get; set; }

        [JsonProperty("updated", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime Updated { get; set; }
    }
}
