/*
 * Pairs a client id with an inventory group id, both set by the constructor and serialized as
 * "clientId" and "inventoryGroupId".
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class WorkstationsByStoreRequest
    {
        public WorkstationsByStoreRequest(string clientId, int inventoryGroupId)
        {
            ClientId = clientId;
            InventoryGroupId = inventoryGroupId;
        }

        [JsonProperty("clientId")]
        public string ClientId { get; set; }

        [JsonProperty("inventoryGroupId")]
        public int InventoryGroupId { get; set; }
    }
}
