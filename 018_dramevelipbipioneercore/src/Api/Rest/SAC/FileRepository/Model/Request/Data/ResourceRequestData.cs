/*
 * Request payload that names one resource and, by default, carries the shared Default metadata
 * definition. Either key is left out of the JSON when null.
 */
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data
{
    public class ResourceRequestData : IRequestData
    {
        /// <summary>
        /// Used by derived search data. ResourceId stays null here and is therefore not serialized.
        /// </summary>
        protected ResourceRequestData()
        {
        }

        internal ResourceRequestData(string resourceId, bool includeMetadataDef = true)
        {
            ResourceId = resourceId;

            // Clearing the definition drops the "metadataDefinition" key from the request.
            if (!includeMetadataDef)
            {
                MetadataDefinition = null;
            }
        }

        [JsonProperty("metadataDefinition", NullValueHandling = NullValueHandling.Ignore)]
        public MetadataDefinition MetadataDefinition { get; } = MetadataDefinition.Default;

        [JsonProperty("resourceId", NullValueHandling = NullValueHandling.Ignore)]
        public string ResourceId { get; }
    }
}
