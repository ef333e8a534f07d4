/*
 * Carries one client id string under the JSON key "clientId".
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class ClientIdRequest
    {
        [JsonProperty("clientId")]
        public string ClientId { get; set; }
    }
}
