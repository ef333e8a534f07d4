/*
 * Describes a product status with a name, description, inactive flag and six AllowOn flags; Id is
 * omitted from JSON when 0.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class ProductStatus
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("inactive")]
        public bool Inactive { get; set; }

        /// <summary>
        /// Each AllowOn flag is always written and is false when its key is absent.
        /// </summary>
        [JsonProperty("allowOnNormalPO")]
        public bool AllowOnNormalPO { get; set; }

        [JsonProperty("allowOnSalesPO")]
        public bool AllowOnSalesPO { get; set; }

        [JsonProperty("allowOnSales")]
        public bool AllowOnSales { get; set; }

        [JsonProperty("allowOnSalesOrder")]
        public bool AllowOnSalesOrder { get; set; }

        [JsonProperty("allowOnServiceOrder")]
        public bool AllowOnServiceOrder { get; set; }

        /// <summary>
        /// The property and its key are both spelled "Transafer", so incoming JSON must use
        /// "allowOnTransafer" to bind.
        /// </summary>
        [JsonProperty("allowOnTransafer")]
        public bool AllowOnTransafer { get; set; }
    }
}
