/*
 * Request for a text search across resources. It passes "searchAllResources" to the base and
 * builds its data with onlyFiles set, so folders are not in the filter.
 */
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces;
using dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data;
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request
{
    public class SearchResourcesRequest : RequestBase
    {
        /// <summary>
        /// Passing null for the language falls back to "en" in SearchRequestData.
        /// </summary>
        internal SearchResourcesRequest(string searchText, string userId = null, string dataAccessLanguage = "en")
            : base("searchAllResources") =>
            Data = new SearchRequestData(searchText, userId, true, dataAccessLanguage);

        [JsonProperty("data")]
        public override IRequestData Data { get; }
    }
}
