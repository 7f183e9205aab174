/*
 * Extends the folder form of SearchRequestData and always sends "detail" true, "bIncTemporary"
 * false and "fetchAncestorNodes" true.
 */
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data
{
    public class RepoViewRequestData : SearchRequestData
    {
        [JsonProperty("detail")]
        public bool Details { get; } = true;
        [JsonProperty("bIncTemporary")]
        public bool IncludeTemporary { get; }

        internal RepoViewRequestData(string topLevelFolder) : base(topLevelFolder) =>
            FetchAncestorNodes = true;
    }
}
