using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Connections.Json
{
    /// <summary>
    /// Holds the default serializer settings for Json serialization.
    /// </summary>
    public class DefaultJsonSerializerSettings
    {
        /// <summary>
        /// Gets the used serializer settings
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings()
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            MaxDepth = 128
        };
    }
}
