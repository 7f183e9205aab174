/*
 * Fixed keyword/value filters for search requests. The private constructor limits them to the
 * three shared instances below.
 */
using Newtonsoft.Json;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data
{
    public class RequestFilter
    {
        private RequestFilter(string keyword, string value)
        {
            Keyword = keyword;
            Value = value;
        }

        [JsonProperty("keyword")]
        public string Keyword { get; }
        [JsonProperty("value")]
        public string Value { get; }

        /// <summary>
        /// All three filters share this keyword and differ only in the resource type value.
        /// </summary>
        private const string ResourceType = "RESOURCE_TYPE";

        public static RequestFilter File { get; } = new RequestFilter(ResourceType, "FILE");
        public static RequestFilter AoWorkbook { get; } = new RequestFilter(ResourceType, "ANALYSIS_WORKBOOK");
        public static RequestFilter Folder { get; } = new RequestFilter(ResourceType, "FOLDER");
    }
}
