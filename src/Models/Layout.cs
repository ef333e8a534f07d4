/*
 * Describes a named layout for a control, with a report display name and the layout itself held as
 * an XML string.
 */
using Newtonsoft.Json;
using System;

namespace ClientManager.Models
{
    public class Layout
    {
        [JsonProperty("layoutId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int LayoutId { get; set; }

        [JsonProperty("layoutName")]
        public string LayoutName { get; set; }

        [JsonProperty("controlName")]
        public string ControlName { get; set; }

        [JsonProperty("reportDisplayName")]
        public string ReportDisplayName { get; set; }

        [JsonProperty("layoutXML")]
        public string LayoutXML { get; set; }

        /// <summary>
        /// CreateDate and ModifyDate are not nullable; left at DateTime.MinValue they count as
        /// default and are not serialized.
        /// </summary>
        [JsonProperty("createDate", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime CreateDate { get; set; }

        [JsonProperty("modifyDate", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime ModifyDate { get; set; }
    }
}
