/*
 * Base for request payloads whose optional "metadataDefinition" key is left out of the JSON
 * whenever its value is null.
 */
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data
{
    public abstract class RequestDataBase
    {
        [JsonProperty("metadataDefinition", NullValueHandling = NullValueHandling.Ignore)]
        public MetadataDefinition MetadataDefinition { get; }
    }
}
