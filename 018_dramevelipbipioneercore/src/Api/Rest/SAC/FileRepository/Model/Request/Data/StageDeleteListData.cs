/*
 * Delete payload that lists resource ids, with the "deleteOpt" option fixed to {"onRemote": true}.
 */
using System;
using System.Linq;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data
{
    public class StageDeleteListData : RequestDataBase, IRequestData
    {
        internal StageDeleteListData(params string[] resourceIds)
        {
            // Blank and null entries are dropped, so ("a", " ", null) yields ["a"]. A null array
            // throws here, and an array with no usable id throws in the check below.
            ResourceIds = (resourceIds ?? throw new ArgumentNullException(nameof(resourceIds))).Where(i => !string.IsNullOrWhiteSpace(i)).ToArray();

            if (ResourceIds.Length < 1)
            {
                throw new ArgumentException("There are no valid resource ids in the given resourceIds");
            }
        }

        [JsonProperty("deleteOpt")]
        public object DeleteOpt { get; } = new JObject { { "onRemote", true } };
        [JsonProperty("resourceIds")]
        public string[] ResourceIds { get; }
    }
}
