using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.models.DWC
{
    /// <summary>
    /// Inforamation about a DWC Dataset
    /// </summary>
    public class Dataset
    {
        /// <summary>
        /// ID of the Dataset
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Type of the dataset
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Label of the data set
        /// </summary>
        [JsonProperty("label")]
        public string Label { get; set; }

        /// <summary>
        /// Unique technical name of the dataset
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// The space containing the dataset
        /// </summary>
        [JsonProperty("space_id")]
        public string SpaceId { get; set; }

        /// <summary>
        /// Deployment name
        /// </summary>
        [JsonProperty("deploymentName")]
        public string DeploymentName { get; set; }

        /// <summary>
        /// Deployment schema name
        /// </summary>
        [JsonProperty("deploymentSchema")]
        public string DeploymentSchema { get; set; }

        /// <summary>
        /// Design object id of the dataset
        /// </summary>
        [JsonProperty("designObjectId")]
        public string DesignObjectId { get; set; }
    }
}
