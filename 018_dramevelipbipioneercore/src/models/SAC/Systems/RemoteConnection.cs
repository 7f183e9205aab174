using System;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Systems
{
    /// <summary>
    /// Represents a SAC remote connection.
    /// </summary>
    public class RemoteConnection
    {
        /// <summary>
        /// ID of the connection
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }
    
        /// <summary>
        /// Name of the connection
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// System type of the connection
        /// </summary>
        [JsonProperty("systemType")]
        public string SystemType { get; set; }

        /// <summary>
        ///Connection type of the connection
        /// </summary>
        [JsonProperty("connectionType")]
        public string ConnectionType { get; set; }

        /// <summary>
        /// Client of the connection
        /// </summary>
        [JsonProperty("client", NullValueHandling = NullValueHandling.Ignore)]
        public string Client { get; set; }

        /// <summary>
        /// Language used to retrieve server-side messages
        /// </summary>
        [JsonProperty("language", NullValueHandling = NullValueHandling.Ignore)]
        public string Language { get; set; }

        /// <summary>
        /// Host prefix to be added as prefix to the host
        /// </summary>
        [JsonProperty("pathPrefix", NullValueHandling = NullValueHandling.Ignore)]
        public string PathPrefix { get; set; }

        /// <summary>
        /// Authentication mechanism to use?
        /// </summary>
        [JsonProperty("authenticationType", NullValueHandling = NullValueHandling.Ignore)]
        public string AuthenticationType { get; set; }

        /// <summary>
        /// If the connection is for a cloud system, the value should be true for cloud connections, false for on-premise connections.
        /// Continue checking by using isOnPremise value - as these are no complemenetary
        /// </summary>
        [JsonProperty("isCloud")]
        public bool IsCloud { get; set; }

        /// <summary>
        /// If the connection is for an on-premise system, the value should be true for all on-premise connections, false for cloud connections.
        /// Continue checking by using isCloud value - as these are no complemenetary
        /// </summary>
        [JsonProperty("isOnPremise")]
        public bool IsOnPremise { get; set; }

        /// <summary>
        /// Description of the connection
        /// </summary>
        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        /// <summary>
        /// Protocol of the host
        /// </summary>
        [JsonProperty("protocol", NullValueHandling = NullValueHandling.Ignore)]
        public string Protocol { get; set; }

        /// <summary>
        /// Host Name of the connection
        /// </summary>
        [JsonProperty("host", NullValueHandling = NullValueHandling.Ignore)]
        public string Host { get; set; }

        /// <summary>
        /// Host Port of the connection
        /// </summary>
        [JsonProperty("port", NullValueHandling = NullValueHandling.Ignore)]
        public int? Port { get; set; }

        /// <summary>
        /// Alias used, e.g. for identifying cloud system
        /// </summary>
        [JsonProperty("alias", NullValueHandling = NullValueHandling.Ignore)]
        public string Alias { get; set; }

        /// <summary>
        /// The user that created the data object
        /// </summary>
        [JsonProperty("createdBy", NullValueHandling = NullValueHandling.Ignore)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// The date that created the data object
        /// </summary>
        [JsonProperty("createdAt", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// The date that last modified the data object
        /// </summary>
        [JsonProperty("modifiedAt", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime ModifiedAt { get; set; }
    }
}
