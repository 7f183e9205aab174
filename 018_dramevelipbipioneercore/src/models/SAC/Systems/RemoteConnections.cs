using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Systems
{
    /// <summary>
    /// Represents a list of SAC remote connections.
    /// </summary>
    public class RemoteConnections
    {
        /// <summary>
        /// List of connections
        /// </summary>
        [JsonProperty("connections")]
        public System.Collections.Generic.List<RemoteConnection> Connections { get; set; }

        /// <summary>
        /// Whether the limit of connections was exceeded
        /// </summary>
        [JsonProperty("exceedLimit")]
        public bool? ExceedLimit { get; set; }
    }
}
