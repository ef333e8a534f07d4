using System.Collections.Generic;

namespace RT2_5.Models.Unmapped.QbXml
{
    /// <summary>
    /// Root of the QB auth config file that ClientSelectionControl.BuildQbAuthConfigFile writes.
    /// </summary>
    public class QbAuthClientInfoList
    {
        public List<QbAuthClientInfo> ClientInfo { get; set; }
    }

    public class QbAuthClientInfo
    {
        public int Id { get; set; }
        public string ClientName { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
    }
}
