using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.models.DWC
{
    /// <summary>
    /// Inforamation about result of the spaces request
    /// </summary>
    public class SpacesResponse
    {
        /// <summary>
        /// List of spaces
        /// </summary>
        [JsonProperty("results")]
        public System.Collections.Generic.List<Space> Results { get; set; }
    }
}
