/*
 * Lists deployed datasets from a DwcConnection as a flat list of leaf tree nodes for an open
 * dialog and filters them by wildcard search. Spaces and deployed objects are fetched in parallel
 * from two REST endpoints, deserialized with Json.NET and kept in instance lists, and only
 * datasets of the listed types are kept. GetTopLevelNodes and Search both block on that fetch
 * first, so either may be called first. Clear empties both lists, so the next call fetches again.
 * Each node carries label, deployment name and space label as property values, matching the three
 * column names, plus a CoDataSourceInfo keyed by schema and name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.DWC;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.pioneer.core.utils;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace BiControls.OpenDialogs.BrowsingModel
{
    internal sealed class DwcBrowsingModel : BicsObjectsBrowsingModel
    {
        /// <summary>
        /// Asks only for name and label details of space objects; GetSpacesAsync reads the Results
        /// list.
        /// </summary>
        private const string SpacesEndpoint =
            "/dwaas-core/platform/repository/v1/objects?details=name,label&kinds=sap.dwc.space";

        /// <summary>
        /// Requests the deployed-object fields that ConvertDataSetsToNodes and Search read.
        /// </summary>
        private const string DataSetsEndpoint =
            "/dwaas-core/repository/deployedObjects?details=deploymentName,deploymentSchema,name,description,label,designObjectId,type";

        private readonly DwcConnection _dwcConnection;

        private List<Space> _spaces = new List<Space>();
        private List<Dataset> _dataSets = new List<Dataset>();
        /// <summary>
        /// Type filter applied in CheckIfDataSetIsSupported with a case-insensitive comparison, so
        /// "inamodel" is kept too.
        /// </summary>
        private static readonly List<string> _supportedTypes = new List<string>{ "InAModel", "tableFunction" };
        /// <summary>
        /// "DwcDataset" is the same Type string set on each node's CoDataSourceInfo, and "Area" is
        /// the only view GetSupportedObjectViews returns.
        /// </summary>
        public DwcBrowsingModel(IDwcSystemInfo systemInfo)
            : base(systemInfo, "DwcDataset", "Area", PlatformTypes.SAC, null)
        {
            if (systemInfo == null)
            {
                throw new ArgumentNullException(nameof(systemInfo));
            }

            // Tries the system's own alias first and falls back to the alias for the open-services
            // context; the as-cast leaves the field null when the found connection is not a
            // DwcConnection.
            var connectionManager = CnSession.Instance.ConnectionManager;
            _dwcConnection =
                (connectionManager.GetConnection(systemInfo.Alias)
                 ?? connectionManager.GetConnection(systemInfo.GetAlias(CrConnectivityContext.IdForOpenServices))) as DwcConnection;
        }
        private async Task GetSpacesAndDataSetsAsync()
        {
            // The cache is reused only when both lists are non-empty; if either fetch returned no
            // rows, both endpoints are called again on every later call.
            if (_spaces.Count > 0 && _dataSets.Count > 0)
            {
                return;
            }

            // The two requests run concurrently and each writes only its own field.
            // ConfigureAwait(false) resumes off the caller's context, which the blocking GetResult
            // calls in GetTopLevelNodes and Search rely on to avoid waiting on a context they
            // hold.
            await Task.WhenAll(GetSpacesAsync(), GetDataSetsAsync()).ConfigureAwait(false);
        }

        private async Task GetSpacesAsync()
        {
            var response = await _dwcConnection.GetAsync(SpacesEndpoint).ConfigureAwait(false);
            var spacesResponse = JsonConvert.DeserializeObject<SpacesResponse>(response.Response);

            // Replaces the list instead of appending, so a refetch does not duplicate spaces.
            _spaces = spacesResponse.Results;
        }

        private async Task GetDataSetsAsync()
        {
            var response = await _dwcConnection.GetAsync(DataSetsEndpoint).ConfigureAwait(false);
            var datasetsResponse = JsonConvert.DeserializeObject<DatasetsResponse>(response.Response);
            var allDataSets = datasetsResponse.Results;
            // Unsupported types are dropped here, so neither the top-level listing nor a search
            // ever shows them.
            _dataSets = allDataSets
                       .Where(CheckIfDataSetIsSupported)
                       .ToList();
        }

        private bool CheckIfDataSetIsSupported(Dataset ds) => _supportedTypes.Contains(ds.Type, StringComparer.OrdinalIgnoreCase);

        public override List<CoOpenTreeNode> GetTopLevelNodes()
        {
            // Blocks until both fetches finish; a failure in either is rethrown from GetResult.
            GetSpacesAndDataSetsAsync().GetAwaiter().GetResult();
            // Every dataset is a top-level leaf; no space folder level is built.
            var topLevelNodes = ConvertDataSetsToNodes(_dataSets);
            return topLevelNodes;
        }

        public override bool SupportsLeafTypeFilter()
        {
            return false;
        }

        public override void LoadChildren(CoOpenTreeNode treeNode)
        {
            throw new NotImplementedException();
        }
        public override string CreateObject(string objectName, string objectType, object infoObject)
        {
            throw new NotImplementedException();
        }

        public override string CreateObject(string objectName, string objectType, object infoObject, CoOpenTreeNode parentNode, long size)
        {
            throw new NotImplementedException();
        }
        private static string WildCardToRegular(string value)
        {
            // Example: "a?c*" is escaped to "a\?c\*" and becomes "^a.c.*$"; the anchors require
            // the whole string to match.
            return "^" + Regex.Escape(value).Replace("\\?", ".").Replace("\\*", ".*") + "$";
        }
        public override List<CoOpenTreeNode> Search(CrSearchArguments searchArgs)
        {
            GetSpacesAndDataSetsAsync().GetAwaiter().GetResult();

            var searchText = searchArgs.SearchString;
            // Text without an asterisk becomes a contains-search: "sales" gives "*sales*", then
            // "^.*sales.*$". Text that already has an asterisk is used as written, so "sales*"
            // matches only values starting with "sales". A lone "?" does not stop the wrapping.
            if (!searchText.Contains("*"))
            {
                searchText = "*" + searchText + "*";
            }
            var regex = WildCardToRegular(searchText);
            IEnumerable<Dataset> filteredDataSets = null;

            switch (searchArgs.SearchIn)
            {
                case SearchProperty.NameDescription:
                {
                    // Deferred query over space labels; Any below re-runs it for each dataset.
                    var matchingSpaces =
                        _spaces.Where(sp => Regex.IsMatch(sp.Label ?? string.Empty, regex, RegexOptions.IgnoreCase));
                    // A dataset matches when its deployment name, its label, or the label of a
                    // space with the same SpaceId matches. A null label counts as empty.
                    filteredDataSets = _dataSets.Where(ds =>
                        Regex.IsMatch(ds.DeploymentName, regex, RegexOptions.IgnoreCase)
                        || Regex.IsMatch(ds.Label ?? string.Empty, regex, RegexOptions.IgnoreCase)
                        || matchingSpaces.Any(sp => sp.SpaceId == ds.SpaceId));
                    break;
                }
                case SearchProperty.Description :
                {
                        filteredDataSets = _dataSets.Where(ds =>
                            Regex.IsMatch(ds.Label ?? string.Empty, regex, RegexOptions.IgnoreCase));
                        break;
                }

                case SearchProperty.Name:
                {
                        filteredDataSets = _dataSets.Where(ds =>
                           Regex.IsMatch(ds.DeploymentName, regex, RegexOptions.IgnoreCase));
                        break;
                }
                case SearchProperty.Space:
                {
                    var matchingSpaces =
                        _spaces.Where(sp => Regex.IsMatch(sp.Label ?? string.Empty, regex, RegexOptions.IgnoreCase));
                    // Finds datasets through their space's label only; the dataset's own name and
                    // label are ignored.
                    filteredDataSets = _dataSets.Where(ds =>
                        matchingSpaces.Any(sp => sp.SpaceId == ds.SpaceId));
                    break;
                }
            }

            // filteredDataSets stays null only when SearchIn is none of the four handled values,
            // and an empty list is returned.
            if (filteredDataSets != null)
            {
                var filteredNodes = ConvertDataSetsToNodes(filteredDataSets);
                return filteredNodes;
            }

            return new List<CoOpenTreeNode>(0);
        }

        private List<CoOpenTreeNode> ConvertDataSetsToNodes(IEnumerable<Dataset> dataSets)
        {
            var nodes = new List<CoOpenTreeNode>();
            foreach (var dataset in dataSets)
            {
                var dsNode = new CoOpenTreeNode(dataset.Id, false);
                // Values are added in the same order as the names from LoadAvailablePropertyNames:
                // description, technical name, space.
                dsNode.AddPropertyValue(dataset.Label);
                dsNode.AddPropertyValue(dataset.DeploymentName);

                // Add space label to property value
                var space = _spaces.FirstOrDefault(s => string.Equals(s.Id, dataset.SpaceId, StringComparison.Ordinal));
                var spaceLabel = space?.Label ?? space?.Label;
                // Shows the raw SpaceId when no space was found or its label is blank.
                if (string.IsNullOrWhiteSpace(spaceLabel))
                {
                    spaceLabel = dataset.SpaceId;
                }
                dsNode.AddPropertyValue(spaceLabel);
                dsNode.Icon = CoSharedImageList.DataSourceEnum.Cube;
                // The identifier is schema and deployment name joined by a slash; schema "SALES"
                // and name "Orders" give "SALES/Orders". Name falls back to the deployment name
                // when the label is blank.
                var dsInfo = new CoDataSourceInfo($"{dataset.DeploymentSchema}/{dataset.DeploymentName}")
                {
                    DisplayName = dataset.DeploymentName,
                    Name = string.IsNullOrWhiteSpace(dataset.Label) ? dataset.DeploymentName : dataset.Label,
                    HasChildren = false,
                    Type = "DwcDataset",
                    SystemInfo = SystemInfo,
                };
                dsNode.InfoObject = dsInfo;
                nodes.Add(dsNode);
            }

            return nodes;
        }

        public override string GetObjectViewType(string objectId)
        {
            throw new NotImplementedException();
        }

        public override string GetObjectId(string objectName, string objectType, string serverLocation)
        {
            throw new NotImplementedException();
        }

        public override List<CoOpenTreeNode> GetPathToRoot(string objectId)
        {
            throw new NotImplementedException();
        }

        public override CoOpenTreeNode GetRootFolder()
        {
            throw new NotImplementedException();
        }

        public override void UpdateNode(CoOpenTreeNode node)
        {
            throw new NotImplementedException();
        }

        public override bool DeleteNode(CoOpenTreeNode node)
        {
            throw new NotImplementedException();
        }

        protected override List<string> LoadAvailablePropertyNames()
        {
            // The order of these names must match the AddPropertyValue order in
            // ConvertDataSetsToNodes.
            return new List<string>(2)
            {
                CoLanguageOptions.GetLocalizedText("lbl.openDsColDescription", "Description"),
                CoLanguageOptions.GetLocalizedText("lbl.openDsColTechName", "Technical Name"),
                CoLanguageOptions.GetLocalizedText("lbl.openDsColSpace", "Space")
            };
        }

        public override List<string> GetSupportedObjectViews(BrowsingModes browsingMode)
        {
            var supportedViews = new List<string>(1) { "Area" };

            return supportedViews;
        }

        public override bool CanRootFolderSaveObjects()
        {
            throw new NotImplementedException();
        }

        public override bool CanModifyObjects()
        {
            return false;
        }

        public override bool ObjectExists(string objectName, string extension, List<CoOpenTreeNode> objectPath, out bool differentExtension)
        {
            throw new NotImplementedException();
        }
        
        public override List<CnSearchComboBoxItem> GetSearchComboboxItems()
        {
            // Each label maps to the SearchProperty that Search switches on. "All" maps to
            // NameDescription, which also matches space labels.
            var items = new List<CnSearchComboBoxItem>()
            {
                new CnSearchComboBoxItem(CoLanguageOptions.GetLocalizedText("cmb.OpenDs.ConnAll", "All"), SearchProperty.NameDescription),
                new CnSearchComboBoxItem(CoLanguageOptions.GetLocalizedText("lbl.openDsColDescription", "Description"), SearchProperty.Description),
                new CnSearchComboBoxItem(CoLanguageOptions.GetLocalizedText("lbl.openDsColTechName", "Technical Name"), SearchProperty.Name),
                new CnSearchComboBoxItem(CoLanguageOptions.GetLocalizedText("lbl.openDsColSpace", "Space"), SearchProperty.Space),
            };

            return items;
        }

        public override void Clear()
        {
            // Emptying both lists fails the cache check, so the next GetTopLevelNodes or Search
            // fetches fresh data.
            _dataSets?.Clear();
            _spaces?.Clear();
            base.Clear();
        }
    }
}
