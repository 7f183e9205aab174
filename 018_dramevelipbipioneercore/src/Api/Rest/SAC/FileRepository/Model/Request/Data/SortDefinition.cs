/*
 * Sort order sent as {"key": ..., "descending": ...}. The private constructor leaves
 * NameAscending, with key "name" and descending false, as the only available value.
 */
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data
{
    public class SortDefinition
    {
        public static SortDefinition NameAscending { get; } = new SortDefinition("name");

        private SortDefinition(string orderBy, bool isDescending = false)
        {
            OrderBy = orderBy;
            IsDescending = isDescending;
        }

        [JsonProperty("key")]
        public string OrderBy { get; }
        [JsonProperty("descending")]
        public bool IsDescending { get; }
    }
}
