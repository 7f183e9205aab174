using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.models.DWC
{
    /// <summary>
    /// Inforamation about a DWC Space
    /// </summary>
    public class Space
    {
        /// <summary>
        /// ID of the Space
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Label of the space
        /// </summary>
        [JsonProperty("label")]
        public string Label { get; set; }

        /// <summary>
        /// Unique technical name of the space
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Space id
        /// </summary>
        [JsonProperty("space_id")]
        public string SpaceId { get; set; }
    }
}
