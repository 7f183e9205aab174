using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.models.DWC
{
    /// <summary>
    /// Inforamation about result of the metadata/datasets request
    /// </summary>
    public class DatasetsResponse
    {
        /// <summary>
        /// Results
        /// </summary>
        [JsonProperty("results")]
        public System.Collections.Generic.List<Dataset> Results { get; set; }
    }
}
