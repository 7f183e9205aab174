/*
 * Builds the "searchCriteria" payload: search text, language, resource types and a map of parent
 * folder ids, each with an includeSelf flag. Default covers a fixed list of six folders, each
 * including itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SacConfiguration = dramevel.ip.bi.pioneer.common.Configuration.SacConfiguration;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data
{
    public class SearchCriteria
    {
        private static readonly string[] DefaultFolders =
        {
            "ROOT",
            "PUBLIC",
            "SHARED",
            "TEAMS",
            "SAMPLES",
            "INPUT_SCHEDULE"
        };

        /// <summary>
        /// Pairs are added in order through Add, so a repeated folder keeps its last flag and a
        /// blank one throws.
        /// </summary>
        internal SearchCriteria(IEnumerable<KeyValuePair<string, bool>> folderInclSelfPairs)
        {
            foreach (var f in folderInclSelfPairs)
            {
                Add(f.Key, f.Value);
            }
        }

        /// <summary>
        /// Returns a new instance on every access, so callers may set Value and DataAccessLanguage
        /// without affecting other requests.
        /// </summary>
        public static SearchCriteria Default => new SearchCriteria(DefaultFolders.ToDictionary(f => f, f => true));

        [JsonProperty("value")]
        public string Value { get; internal set; }
        [JsonProperty("dataAccessLanguage")]
        public string DataAccessLanguage { get; internal set; } = "en";
        [JsonProperty("resourceTypesExtended")]
        public object ResourceTypes { get; } = GetExtResourceTypes();
        [JsonProperty("parentResourceIds")]
        public Dictionary<string, SearchResourceInfo> ParentResourceIds { get; } =
            new Dictionary<string, SearchResourceInfo>();

        internal void Add(string folder, bool includeSelf)
        {
            if (string.IsNullOrWhiteSpace(folder))
            {
                throw new ArgumentException(nameof(folder));
            }
            // The bool converts implicitly to SearchResourceInfo, and an existing folder key is
            // overwritten.
            ParentResourceIds[folder] = includeSelf;
        }

        private static object GetExtResourceTypes()
        {
            // Workbooks are always included. Files are added only when the configuration flag is
            // on at the time the instance is created, giving {"ANALYSIS_WORKBOOK":"*","FILE":"*"}
            // in that case.
            var types = new JObject { { "ANALYSIS_WORKBOOK", "*" } };
            if (SacConfiguration.Instance.ShowAllExcelFilesInSacRepoView.Value)
            {
                types.Add("FILE", "*");
            }
            return types;
        }
    }
}
