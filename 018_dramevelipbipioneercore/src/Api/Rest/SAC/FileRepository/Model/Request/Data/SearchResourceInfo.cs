/*
 * Value serialized as {"includeSelf": ...} for each parent folder. The implicit conversion lets a
 * bool be stored directly, and default(SearchResourceInfo) means false.
 */
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data
{
    public struct SearchResourceInfo
    {
        internal SearchResourceInfo(bool includeSelf = false) => IncludeSelf = includeSelf;

        [JsonProperty("includeSelf")]
        public bool IncludeSelf { get; }

        public static implicit operator SearchResourceInfo(bool value) => new SearchResourceInfo(value);
    }
}
