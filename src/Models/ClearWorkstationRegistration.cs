/*
 * Wraps a single workstation id, set by the constructor and serialized as "workstationId".
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class ClearWorkstationRegistration
    {
        public ClearWorkstationRegistration(int workstationId)
        {
            WorkstationId = workstationId;
        }

        [JsonProperty("workstationId")]
        public int WorkstationId { get; set; }
    }
}
