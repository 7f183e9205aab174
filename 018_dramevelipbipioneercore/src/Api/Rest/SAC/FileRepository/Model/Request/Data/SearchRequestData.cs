/*
 * Assembles a search payload from resource request data, search criteria, paging options and
 * resource-type filters. The text-search constructor fills SearchCriteria. The folder constructor
 * instead sets the inherited ResourceId and leaves SearchCriteria null, so that key is omitted.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.Configuration;
using Newtonsoft.Json;
using ContentApiHelper = dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Helpers.ContentApiHelper;
using ISearchRequestData = dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Interfaces.ISearchRequestData;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC.FileRepository.Model.Request.Data
{
    public class SearchRequestData : ResourceRequestData, ISearchRequestData
    {
        internal SearchRequestData(string searchText, string userId, bool onlyFiles = true, string dataAccessLanguage = null)
            : this(onlyFiles)
        {
            // Without a user id the Default folders are used as they are. Otherwise
            // ContentApiHelper.WithUser derives the criteria from them.
            SearchCriteria = userId == null ? SearchCriteria.Default : ContentApiHelper.WithUser(SearchCriteria.Default, userId);
            // A null language falls back to "en", and any value is lowercased, so "DE" becomes
            // "de".
            SearchCriteria.DataAccessLanguage = (dataAccessLanguage ?? "en").ToLowerInvariant();
            // A null search text throws here, after the criteria have already been built.
            SearchCriteria.Value = searchText ?? throw new ArgumentNullException(nameof(searchText));
        }

        private readonly List<RequestFilter> _filters = new List<RequestFilter>();

        [JsonProperty("searchCriteria", NullValueHandling = NullValueHandling.Ignore)]
        public SearchCriteria SearchCriteria { get; }

        [JsonProperty("options")]
        public RequestOptions Options { get; } = new RequestOptions();
        [JsonProperty("filter")]
        public IReadOnlyList<RequestFilter> Filter => _filters;
        [JsonProperty("fetchAncestorNodes")]
        public bool FetchAncestorNodes { get; protected set; }
        [JsonProperty("showContentSharedWithUser")]
        public bool ShowContentSharedWithUser { get; } = true;

        /// <summary>
        /// Folder form: topLevelFolder becomes the inherited ResourceId, and folders are always
        /// allowed by the filter.
        /// </summary>
        internal SearchRequestData(string topLevelFolder)
            : base(topLevelFolder) => AddFilters(false);

        private SearchRequestData(bool onlyFiles) => AddFilters(onlyFiles);

        /// <summary>
        /// Workbooks are always filtered in, files only when the configuration flag is on, and
        /// folders unless onlyFiles is set. With the flag off and onlyFiles true, the list holds
        /// just the workbook filter.
        /// </summary>
        private void AddFilters(bool onlyFiles)
        {
            _filters.Add(RequestFilter.AoWorkbook);

            if (SacConfiguration.Instance.ShowAllExcelFilesInSacRepoView.Value)
            {
                _filters.Add(RequestFilter.File);
            }

            if (!onlyFiles)
            {
                _filters.Add(RequestFilter.Folder);
            }
        }
    }
}
