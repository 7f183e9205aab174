/*
 * Payload that sets a resource's name and description, with "updateOpt" fixed to {"onRemote":
 * true}.
 */
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data
{
    public class UpdateNameAndDescriptionData : RequestDataBase, IRequestData
    {
        internal UpdateNameAndDescriptionData(string resourceId, string name, string description)
        {
            ResourceId = resourceId;
            Name = name;
            Description = description;
        }

        [JsonProperty("resourceId")]
        public string ResourceId { get; }
        [JsonProperty("name")]
        public string Name { get; }
        /// <summary>
        /// A null description leaves the key out, while a null name is still written as null.
        /// </summary>
        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; }
        /// <summary>
        /// Never assigned, so it is always sent as false.
        /// </summary>
        [JsonProperty("isMultiLangu")]
        public bool IsMultiLangu { get; }
        [JsonProperty("updateOpt")]
        public object UpdateOpt { get; } = new JObject { { "onRemote", true } };
    }
}
