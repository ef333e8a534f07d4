/*
 * Wraps one message string, mapped to the JSON key "message".
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class APIResult
    {
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
