/*
 * Bundles a client id, the alpha, beta and prod flags and the last update id, all set by the
 * constructor; without JsonProperty attributes, properties serialize under their C# names.
 */
using Newtonsoft.Json;

namespace ClientManager.Models
{
    public class DbScriptsRequest
    {
        public DbScriptsRequest(string clientId, bool isAlpha, bool isBeta, bool isProd, int lastUpdateId)
        {
            ClientId = clientId;
            IsAlpha = isAlpha;
            IsBeta = isBeta;
            IsProd = isProd;
            LastUpdateId = lastUpdateId;
        }

        public string ClientId { get; set; }
        public bool IsAlpha { get; set; }
        public bool IsBeta { get; set; }
        public bool IsProd { get; set; }
        public int LastUpdateId { get; set; }
    }
}
