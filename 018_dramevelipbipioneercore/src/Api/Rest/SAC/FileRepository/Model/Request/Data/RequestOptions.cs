/*
 * Paging and sort options for search requests. They default to name ascending, a limit of 1000,
 * offset 0 and a request for the total count, and only this assembly can change them.
 */
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data
{
    public class RequestOptions
    {
        internal RequestOptions() => Sort = SortDefinition.NameAscending;

        [JsonProperty("sort")]
        public SortDefinition Sort { get; internal set; }
        [JsonProperty("limit")]
        public int Limit { get; internal set; } = 1000;
        [JsonProperty("offset")]
        public int Offset { get; internal set; }
        [JsonProperty("includeTotalResourceCount")]
        public bool IncludeTotalResourceCount { get; internal set; } = true;
    }
}
