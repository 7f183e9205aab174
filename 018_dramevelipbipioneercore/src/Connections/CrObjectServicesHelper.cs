/*
 * Browses and searches the BI object repository of one system, turning repository consumer nodes
 * into ICoObjectServiceInfo entries for the caller. Search chooses one of three paths: a catalog
 * REST search when the session connection is a BwInaConnection, a BW direct search over RFC when
 * the BW connection supports it, and otherwise a classic search built from object-services search
 * criteria. Browsing starts with GetTopLevelNodes, GetQueryViewNodes or GetQueryViewRootNode,
 * which reset the _treeNodes map from info to consumer node; GetChildNodes then looks parents up
 * in that map, so it needs one of those calls first on the same helper. The consumer gateway and
 * the query-service relation are built lazily through the Gateway getter. _topLevelType,
 * _exactSearch and _masterDisplayMode are set by one call and read by later ones, so call order on
 * one instance changes results.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.servicerelation;
using dramevel.ip.bi.bics.objectservices.consumer;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.search;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Api.Rest.BwIna;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.Connections.Http.Rest;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.BwIna;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using java.lang;
using java.util;

namespace dramevel.ip.bi.pioneer.core.Connections
{
    public class CrObjectServicesHelper
    {
        /// <summary>
        /// Maps each info handed back by a browse call to the consumer node it came from, so
        /// GetChildNodes can expand an info the caller passes back. It is null until
        /// GetQueryViewNodes, GetQueryViewRootNode or GetTopLevelNodes replaces it with a new map.
        /// When two infos compare equal, only the first node is kept.
        /// </summary>
        private Dictionary<ICoObjectServiceInfo, IOsConsumerNode> _treeNodes;
        /// <summary>
        /// Exact-match mode. ConvertSearchString turns it on when any term was quoted, ObjectExists
        /// turns it on, and ConvertSearchString and SearchByCreator turn it off.
        /// ProcessSearchResults and ProcessSearchResults2 then keep only exact Id or Name matches,
        /// and ClassicSearch skips wildcard wrapping and passes option 2 instead of 4.
        /// </summary>
        private bool                                              _exactSearch;

        /// <summary>
        /// Top-level area that browsing and searching work under. ConvertConsumerNode reads it:
        /// SYS_SEARCH_TOPLEVEL makes every data source a leaf. GetChildNodes checks it for
        /// SYS_ROLES_TOPLEVEL. It is null when GetTopLevelType gets a view name it does not map.
        /// </summary>
        private OsNodeTypeTopLevel _topLevelType;

        /// <summary>
        /// Either supplied to the constructor or created by InitConsumerGateway on the first
        /// Gateway access.
        /// </summary>
        private IOsConsumerGateway    _osConsumerGateway;
        /// <summary>
        /// Set only by InitConsumerGateway. When a gateway is passed to the constructor,
        /// InitConsumerGateway never runs and this stays null, so the classic lookups in
        /// GetServicesNames and GetCdsViewName return null.
        /// </summary>
        private IQueryServiceRelation _queryServiceRelation;

        /// <summary>
        /// Set by InitConsumerGateway when the BICS application it chose is the one from the
        /// OpenServices connectivity context. GetSystemNode(ISystemInfo) then tries that context's
        /// alias first.
        /// </summary>
        private bool _usingConnectivityContextForOpenServices;

        /// <summary>
        /// The gateway stays null here and is built on first use of Gateway.
        /// </summary>
        public CrObjectServicesHelper(ISystemInfo systemInfo) : this(systemInfo, null) { }

        /// <summary>
        /// Passed to every getConsumerChildren call. It starts as OPEN. GetTopLevelNodes switches
        /// it to SAVE for "RoleSave", and no member switches it back, so all later browsing on this
        /// instance uses SAVE.
        /// </summary>
        private OsMasterDisplayMode _masterDisplayMode = OsMasterDisplayMode.OPEN;

        public CrObjectServicesHelper(ISystemInfo systemInfo, IOsConsumerGateway osConsumerGateway)
        {
            SystemInfo = systemInfo;
            // Logs only whether a gateway was supplied; a null gateway is created later on demand.
            CoLogger.Write("Created CrObjectServicesHelper with System " + (SystemInfo?.Alias ?? "<none>") + ". " + $"IOsConsumerGateway: {osConsumerGateway != null}", CoLogger.Severity.Verbose, null);
            _osConsumerGateway = osConsumerGateway;
        }

        public void SetTopLevelType(string hierarchicalObjectType)
        {
            // Unmapped view names set _topLevelType to null (see GetTopLevelType).
            _topLevelType = GetTopLevelType(hierarchicalObjectType);
        }

        public ISystemInfo SystemInfo { get; }

        /// <summary>
        /// Lazily initialised consumer gateway. When InitConsumerGateway finds no BICS application,
        /// the field stays null, this returns null, and each later access tries the initialisation
        /// again.
        /// </summary>
        public IOsConsumerGateway Gateway
        {
            get
            {
                if (_osConsumerGateway == null)
                {
                    InitConsumerGateway();
                }

                return _osConsumerGateway;
            }
        }

        /// <summary>
        /// Evaluated fresh on every call, so a change of the session's connection takes effect at
        /// once. It is true only when the connection for this alias is a CrBwConnection, that
        /// connection reports SupportsBwDirectSearch, and the system type counts as BW. SystemInfo
        /// must not be null here.
        /// </summary>
        private bool UseBwDirectSearch()
        {
            return CrSession.Instance.ConnectionManager.GetConnection(SystemInfo.Alias) is CrBwConnection bwConnection
                   && bwConnection.SupportsBwDirectSearch
                   && SystemInfoCreator.IsBwSystem(SystemInfo.SystemType);
        }

        /// <summary>
        /// Catalog names sent to the catalog search for each leaf type. Leaf types missing here,
        /// such as MODEL or QUERY_VIEW_3X, are left out of the catalog filter.
        /// </summary>
        private static readonly Dictionary<OsNodeTypeLeaf, string>   _leaveTypeToCatalogNameMap = new Dictionary<OsNodeTypeLeaf, string>
                                                                                                    {
                                                                                                        {OsNodeTypeLeaf.QUERY, "queries"},
                                                                                                        {OsNodeTypeLeaf.INFOPROVIDER, "infoprovider_as_query"},
                                                                                                        {OsNodeTypeLeaf.PLANNING_FUNCTION, "planningfunctions"},
                                                                                                        {OsNodeTypeLeaf.PLANNING_SEQUENCE, "planningsequences"},
                                                                                                        {OsNodeTypeLeaf.AGGR, "aggregationlevel"},
                                                                                                        {OsNodeTypeLeaf.SELECTION_OBJECT, "queryfilters"}
                                                                                                    };

        /// <summary>
        /// Maps a lower-cased catalog name from a catalog result back to the browsing type string
        /// used elsewhere in this class. For example, QUERY goes to "queries" in the other map and
        /// back to "Query" here.
        /// </summary>
        private static readonly Dictionary<string, string> _catalogNameToBrowsingTypeMap = new Dictionary<string, string>
                                                                                           {
                                                                                               {"queries", "Query"},
                                                                                               {"infoprovider_as_query", "Cube"},
                                                                                               {"planningfunctions", "PlanningFunction"},
                                                                                               {"planningsequences", "PlanningSequence"},
                                                                                               {"aggregationlevel", "PlanningDeltaALVL"},
                                                                                               {"queryfilters", "Filter"}
                                                                                           };

        /// <summary>
        /// Dispatches to one of three search paths. A blank search string gives an empty list. The
        /// catalog path gives a list that may be empty. The direct path gives null when the RFC
        /// call fails. The classic path gives null when nothing matches or the input is rejected.
        /// Callers therefore have to handle both null and an empty list.
        /// </summary>
        public List<ICoObjectServiceInfo> Search(string searchString, OsNodeTypeLeaf[] leafTypes, bool searchInNames, bool searchInDescriptions)
        {
            if (string.IsNullOrWhiteSpace(searchString))
            {
                TraceLog.Debug(() => $"Got empty string for search... Caller: {new StackTrace(1)}", true);
                return new List<ICoObjectServiceInfo>();
            }

            // An INA connection always takes the catalog path, whatever UseBwDirectSearch would
            // say.
            if (CrSession.Instance.ConnectionManager.GetConnection(SystemInfo.Alias) is BwInaConnection inaConnection)
            {
                var                 searchResult = new List<ICoObjectServiceInfo>();
                var                 restConnection = new RestConnection(inaConnection.HttpSystemInfo, inaConnection);
                var                 catalogNames = new List<string>();
                // TryGetValue leaves catalogName null for unmapped leaf types, so only mapped ones
                // are kept. For example, [QUERY, MODEL, AGGR] yields "queries" and
                // "aggregationlevel".
                foreach (var leafType in leafTypes)
                {
                    _leaveTypeToCatalogNameMap.TryGetValue(leafType, out var catalogName);
                    if (catalogName != null)
                    {
                        catalogNames.Add(catalogName);
                    }
                }

                // Joined without spaces, e.g. "queries,aggregationlevel".
                var catalogCommaSeperated = string.Join(",", catalogNames.ToArray());
                var catalogSearchResult = AoCatalogApiHelper.SearchAoCatalog(restConnection, searchString, searchInNames, searchInDescriptions, catalogCommaSeperated);
                // A null response or an empty result falls through and returns the empty list.
                if (catalogSearchResult?.Result != null && catalogSearchResult.Result.Count > 0)
                {
                    foreach (var aoCatalogObject in catalogSearchResult.Result)
                    {
                        // The catalog name is lower-cased before the lookup, so a server value
                        // such as "Queries" still maps to "Query". Catalog entries whose names do
                        // not map are logged and skipped.
                        _catalogNameToBrowsingTypeMap.TryGetValue(aoCatalogObject.Catalog.ToLower(), out var browsingType);
                        if (browsingType == null)
                        {
                            TraceLog.Warn("Browsing type is null for catalog object '" + aoCatalogObject.Catalog + "'");
                            continue;
                        }

                        // Query and Cube results become data source infos built from the catalog
                        // object name. Each planning kind becomes a CoPlanningObjectInfo of the
                        // matching planning type, with Id set to that name.
                        ICoObjectServiceInfo serviceInfo;
                        switch (browsingType)
                        {
                            case "Query":
                            case "Cube":
                                serviceInfo = new CoDataSourceInfo(aoCatalogObject.Name);
                                break;
                            case "PlanningDeltaALVL":
                                serviceInfo = new CoPlanningObjectInfo(CoePlanningObjectType.ALVL)
                                              {
                                                  Id = aoCatalogObject.Name
                                              };
                                break;
                            case "PlanningFunction":
                                serviceInfo = new CoPlanningObjectInfo(CoePlanningObjectType.Function)
                                              {
                                                  Id = aoCatalogObject.Name
                                              };
                                break;
                            case "PlanningSequence":
                                serviceInfo = new CoPlanningObjectInfo(CoePlanningObjectType.Sequence)
                                              {
                                                  Id = aoCatalogObject.Name
                                              };
                                break;
                            case "Filter":
                                serviceInfo = new CoPlanningObjectInfo(CoePlanningObjectType.Filter)
                                              {
                                                  Id = aoCatalogObject.Name
                                              };
                                break;
                            default:
                                TraceLog.Warn("Unknown browsing type '" + browsingType + "'");
                                continue;
                        }

                        // The description becomes the display name. SystemInfo comes from the INA
                        // connection, not from this helper's SystemInfo.
                        serviceInfo.Name = aoCatalogObject.Description;
                        serviceInfo.SystemInfo = inaConnection.SystemInfo;
                        serviceInfo.BrowsingType = browsingType;
                        searchResult.Add(serviceInfo);
                    }
                }

                return searchResult;
            }

            // UseBwDirectSearch runs here and again in the if below, which means two connection
            // lookups per search.
            var debugInfoText = $"DisableBWDirectSearch : {!UseBwDirectSearch()}, Search string : {searchString}, Search in Names : {searchInNames}," +
                                $" Search description : {searchInDescriptions}";
            if (UseBwDirectSearch())
            {
                CoLogger.Write($"{debugInfoText}. Using BW DirectSearch for search functionality...", CoLogger.Severity.Verbose, null);
                var result = BwDirectSearch(searchString, leafTypes, searchInNames, searchInDescriptions);
                // Direct search results with an empty name show their id instead. BwDirectSearch
                // can return null when the call fails, and then null is returned as is.
                if (result != null)
                {
                    ReplaceEmptyDescriptionsWithId(result);
                }

                return result;
            }

            // Reached for non-INA connections when direct search is not available.
            CoLogger.Write($"{debugInfoText}. Using Classic search for search functionality...", CoLogger.Severity.Verbose, null);
            return ClassicSearch(searchString, leafTypes, searchInNames, searchInDescriptions);
        }

        /// <summary>
        /// Works in place. For example, an item with Name "" and Id "ZQ1" ends with Name "ZQ1";
        /// items that already have a name keep it.
        /// </summary>
        private static void ReplaceEmptyDescriptionsWithId(List<ICoObjectServiceInfo> searchResult)
        {
            foreach (var searchResultItem in searchResult)
            {
                searchResultItem.Name = string.IsNullOrEmpty(searchResultItem.Name) ? searchResultItem.Id : searchResultItem.Name;
            }
        }

        /// <summary>
        /// Runs the direct BW search over RFC and rebuilds the query-to-service-name and
        /// query-to-CDS-view maps from the same call. GetServicesNames and GetCdsViewName read
        /// those maps until the next search. It returns null on RFC failure and an empty list for a
        /// blank search string.
        /// </summary>
        public List<ICoObjectServiceInfo> BwDirectSearch(string searchString, OsNodeTypeLeaf[] leafTypes, bool searchInNames, bool searchInDescriptions)
        {
            if (string.IsNullOrWhiteSpace(searchString))
            {
                TraceLog.Debug(() => $"Got empty string for {nameof(BwDirectSearch)}... Caller: {new StackTrace(1)}", true);
                return new List<ICoObjectServiceInfo>();
            }

            // Drops the maps of the previous search before the call. Both maps are then recreated
            // empty, whether or not the call succeeds, so lookups after a failed call miss instead
            // of returning stale entries.
            ResetServiceNames();

            TraceLog.Debug($"Trigger BwDirectSearch for '{searchString}' for leaf types: [{string.Join(", ", leafTypes.Select(x => x.ToString()))}] " +
                           $"({searchInNames}, {searchInDescriptions}). SystemInfo: {SystemInfo?.Alias}");

            // make call
            var success = CrTlogoRfcProxy.Call_RSOBJS_GET_NODES_DirectBWSearch(leafTypes, searchString, searchInNames, searchInDescriptions, 0, SystemInfo, out var serviceInfos, out var cdsViewNames, out var serviceNames);

            // process cds view names
            _cdsViewNames = new Dictionary<string, string>();
            // When keys are duplicated, the first value is kept and a warning is logged for each
            // later one.
            if (cdsViewNames != null)
            {
                foreach (var keyValue in cdsViewNames)
                {
                    if (_cdsViewNames.ContainsKey(keyValue.Key))
                    {
                        TraceLog.Warn("RSOBJS_GET_NODES: entries of CdsViewName list are not unique");
                        continue;
                    }

                    _cdsViewNames.Add(keyValue.Key, keyValue.Value);
                }
            }

            // process service names
            _serviceNames = new Dictionary<string, List<string>>();
            // Duplicate query names are handled the same way: the first list of service names
            // wins.
            if (serviceNames != null)
            {
                foreach (var keyValue in serviceNames)
                {
                    if (_serviceNames.ContainsKey(keyValue.Key))
                    {
                        TraceLog.Warn("RSOBJS_GET_NODES: entries of ServiceName list are not unique");
                        continue;
                    }

                    _serviceNames.Add(keyValue.Key, keyValue.Value);
                }
            }

            // -1 is logged on failure. serviceInfos is read only when the call succeeded.
            TraceLog.Debug($"Received {(success ? serviceInfos.Count : -1)} search results");
            return success ? serviceInfos : null;
        }

        /// <summary>
        /// Tokenises the search string, decides on exact or wildcard matching, and runs one
        /// object-services search per leaf type on the system node. Results go into a dictionary,
        /// so equal infos found by several leaf types or terms appear once. It returns null when no
        /// system node is found, when the input has a reserved character, or when nothing matches.
        /// </summary>
        public List<ICoObjectServiceInfo> ClassicSearch(string searchString, OsNodeTypeLeaf[] leafTypes, bool searchInNames, bool searchInDescriptions)
        {
            if (string.IsNullOrWhiteSpace(searchString))
            {
                TraceLog.Debug(() => $"Got empty string for ClassicSearch... Caller: {new StackTrace(1)}", true);
                return new List<ICoObjectServiceInfo>();
            }

            // Clears the direct-search maps and, outside direct-search mode, the query-service
            // relations, so answers from an earlier search do not leak into this one.
            ResetServiceNames();

            // The system node lookup runs before the reserved-character check, so it happens, and
            // may post connection messages, even when the input is then rejected.
            var systemNode = GetSystemNode(SystemInfo);
            // Forces search mode, so ConvertConsumerNode marks every data source result as a leaf.
            // The value stays set until another call changes _topLevelType.
            _topLevelType = OsNodeTypeTopLevel.SYS_SEARCH_TOPLEVEL;

            // Reserved char check
            var systemType = SystemInfo.SystemType;
            // Unknown systems reject single quotes and both HANA kinds reject the paragraph sign.
            // Each posts a localised error and returns null. Other system types are not checked.
            switch (systemType)
            {
                case SystemType.Unknown:
                    if (searchString.Contains("'"))
                    {
                        var searchError = CoLanguageOptions.GetLocalizedText("msg.SingleQuoteNotAllowed", "Search string must not contain single quote characters");
                        CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, searchError));
                        return null;
                    }

                    break;

                case SystemType.HANA_XSA:
                case SystemType.HANA_CLASSIC:
                    if (searchString.Contains("§"))
                    {
                        var searchError = CoLanguageOptions.GetLocalizedText("msg.ParagraphSignNotAllowed", "Search string must not contain paragraph signs");
                        CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, searchError));
                        return null;
                    }

                    break;
            }

            if (systemNode == null)
            {
                return null;
            }

            var searchedInfoObjects = new Dictionary<ICoObjectServiceInfo, int>();

            // Also resets _exactSearch and turns it on again if any term was quoted.
            var currentSearchStrings = ConvertSearchString(searchString);

            List<string> searchStringsForPlanningModel = null; // should stay at null for all leafTypes which are not PLANNING_MODEL

            // Default string search option for wildcard mode. Exact mode passes 2 instead.
            var wantedSearchOptions = 4;

            // If the search string does contain wildcards, search shall behave as before, else it might be limited to the searched string start with option
            if (!_exactSearch)
            {
                // Only the first leaf type decides how terms are wrapped, so leafTypes must not be
                // empty. For PLANNING_SEQUENCE, SELECTION_OBJECT or AGGR first, "abc" becomes
                // "*abc*". Other first types keep the terms unchanged, except MODEL.
                if (Equals(leafTypes[0], OsNodeTypeLeaf.PLANNING_SEQUENCE) ||
                    Equals(leafTypes[0], OsNodeTypeLeaf.SELECTION_OBJECT) ||
                    Equals(leafTypes[0], OsNodeTypeLeaf.AGGR))
                {
                    for (var i = 0; i < currentSearchStrings.Count; i++)
                    {
                        currentSearchStrings[i] = "*" + currentSearchStrings[i] + "*";
                    }
                }
                else if (Equals(leafTypes[0], OsNodeTypeLeaf.MODEL))
                {
                    // For MODEL, descriptions are searched with "*abc*" while technical names go
                    // through ConvertSearchStringsForPlanningModel, so the two kinds of search use
                    // different term lists.
                    searchStringsForPlanningModel = new List<string>(currentSearchStrings.Count);
                    foreach (var searchString1 in currentSearchStrings)
                    {
                        searchStringsForPlanningModel.Add("*" + searchString1 + "*");
                    }

                    currentSearchStrings = ConvertSearchStringsForPlanningModel(currentSearchStrings);
                }
            }
            else
            {
                // Quoted terms are searched without added wildcards.
                wantedSearchOptions = 2;
            }

            foreach (var leafType in leafTypes)
            {
                IOsConsumerNode[] views;

                // Without planning-model terms, HANA_XSA searches the whole system node with one
                // combined criteria, HANA_CLASSIC runs the same combined search on the first child
                // of the system node, and any other system runs separate name and description
                // searches per term.
                if (searchStringsForPlanningModel == null)
                {
                    if (SystemInfo != null && SystemInfo.SystemType == SystemType.HANA_XSA)
                    {
                        views = SearchInTechnicalNamesAndDescriptionsOptimized(systemNode, leafType, currentSearchStrings, wantedSearchOptions, searchInNames, searchInDescriptions);
                    }
                    else if (SystemInfo.SystemType == SystemType.HANA_CLASSIC)
                    {
                        // execute search in relevant subfolder only
                        views = SearchInTechnicalNamesAndDescriptionsOptimized(systemNode.getChildren()[0], leafType, currentSearchStrings, wantedSearchOptions, searchInNames, searchInDescriptions);
                    }
                    else
                    {
                        views = SearchInTechnicalNamesAndDescriptions(systemNode, leafType, currentSearchStrings, wantedSearchOptions, searchInNames, searchInDescriptions);
                    }
                }
                else
                {
                    // The planning-model overload pairs technical-name terms with name searches
                    // and description terms with description searches.
                    views = SearchInTechnicalNamesAndDescriptions(systemNode, leafType, currentSearchStrings, searchStringsForPlanningModel, wantedSearchOptions, searchInNames, searchInDescriptions);
                }

                // Every map value is 0; only the keys carry results.
                ProcessSearchResults2(searchedInfoObjects, views, currentSearchStrings, leafTypes);
            }

            // No match gives null, not an empty list.
            if (searchedInfoObjects.Count <= 0)
            {
                return null;
            }

            return new List<ICoObjectServiceInfo>(searchedInfoObjects.Keys);
        }

        /// <summary>
        /// Finds objects whose creator equals the upper-cased user, per leaf type, with string
        /// search option 1. Exact mode is switched off first, so the empty comparison string passed
        /// to ProcessSearchResults filters nothing. It returns null when no system node is found or
        /// nothing matches.
        /// </summary>
        public List<ICoObjectServiceInfo> SearchByCreator(string user, OsNodeTypeLeaf[] leafTypes)
        {
            TraceLog.Debug($"SearchByCreator for user '{user}' with leaf types [{string.Join(", ", leafTypes.Select(l => l.getName()))}]");
            _topLevelType = OsNodeTypeTopLevel.SYS_SEARCH_TOPLEVEL;
            _exactSearch = false;

            var searchedInfoObjects = new Dictionary<ICoObjectServiceInfo, int>();

            // Uses the master system when SystemInfo is null.
            var systemNode = GetSystemNodeWithFallBack();

            if (systemNode == null)
            {
                TraceLog.Warn("Could not find a valid system node.");
                return null;
            }

            foreach (var leafType in leafTypes)
            {
                var views = GetSearchViewNodesCreator(systemNode, leafType, user, 1);
                ProcessSearchResults(searchedInfoObjects, views, "", leafTypes);
            }

            if (searchedInfoObjects.Count <= 0)
            {
                return null;
            }

            return new List<ICoObjectServiceInfo>(searchedInfoObjects.Keys);
        }

        /// <summary>
        /// True only when exactly one distinct info has an Id or Name equal to the upper-cased
        /// objectId. For example, "zq1" searches NAME "ZQ1" with option 2 per leaf type. A hit with
        /// Id "ZQ1" counts. Two different infos matching across leaf types give false.
        /// </summary>
        public bool ObjectExists(string objectId, OsNodeTypeLeaf[] leafTypes)
        {
            _topLevelType = OsNodeTypeTopLevel.SYS_SEARCH_TOPLEVEL;

            var searchedInfoObjects = new Dictionary<ICoObjectServiceInfo, int>();

            var systemNode = GetSystemNodeWithFallBack();
            // Exact mode is set after the system node is fetched, and it stays set until the next
            // ConvertSearchString or SearchByCreator call clears it.
            _exactSearch = true;
            if (systemNode == null)
            {
                return false;
            }

            foreach (var leafType in leafTypes)
            {
                var views = SearchInTechnicalNames(systemNode, leafType, objectId, 2);

                ProcessSearchResults(searchedInfoObjects, views, objectId.ToUpper(), leafTypes);
            }

            return searchedInfoObjects.Count == 1;
        }

        /// <summary>
        /// A null SystemInfo goes straight to the master system. Otherwise
        /// GetSystemNode(ISystemInfo) runs its own alias fallbacks, which end at the master system
        /// as well.
        /// </summary>
        private IOsConsumerNodeSystem GetSystemNodeWithFallBack()
        {
            return SystemInfo == null ? GetSystemNode() : GetSystemNode(SystemInfo);
        }

        /// <summary>
        /// Query name to service names, filled only by BwDirectSearch. It is null before the first
        /// search and after ResetServiceNames.
        /// </summary>
        private IDictionary<string, List<string>> _serviceNames;
        private IDictionary<string, string>       _cdsViewNames;

        /// <summary>
        /// Called at the start of both search variants so the service and CDS lookups always
        /// reflect the latest search.
        /// </summary>
        private void ResetServiceNames()
        {
            _serviceNames = null;
            _cdsViewNames = null;
            if (!UseBwDirectSearch())
            {
                _queryServiceRelation?.resetQueryServiceRelations();
            }
        }

        /// <summary>
        /// In direct-search mode this answers from the map filled by the last BwDirectSearch.
        /// Otherwise it asks the query-service relation for this alias and query, casts the service
        /// names to a Java ArrayList and copies them into a .NET list. It returns null when there
        /// is no relation, no combination, no names, or no map entry.
        /// </summary>
        public IList<string> GetServicesNames(string queryName)
        {
            if (UseBwDirectSearch())
            {
                if (_serviceNames == null)
                {
                    return null;
                }

                return _serviceNames.TryGetValue(queryName, out var result)
                           ? result
                           : null;
            }

            var combination = _queryServiceRelation?.getCombinationsByQueryName(SystemInfo?.Alias, queryName);
            var serviceNames = (ArrayList)combination?.getServiceNames();

            return serviceNames == null ? null : IteratorAdapter.ToList<string>(serviceNames);
        }

        /// <summary>
        /// Same two-mode lookup as GetServicesNames, returning the CDS view name of the query or
        /// null.
        /// </summary>
        public string GetCdsViewName(string queryName)
        {
            if (UseBwDirectSearch())
            {
                if (_cdsViewNames == null)
                {
                    return null;
                }

                return _cdsViewNames.TryGetValue(queryName, out var result)
                           ? result
                           : null;
            }

            var combination = _queryServiceRelation?.getCombinationsByQueryName(SystemInfo?.Alias, queryName);
            return combination?.getCdsviewName();
        }

        /// <summary>
        /// Lists the children of a query, found through the QUERY property of the query view's
        /// service description. It returns null when that property is missing, when no system node
        /// or view folder is found, or when there are no children. The system node comes from the
        /// data provider's own SystemInfo, not from this helper's.
        /// </summary>
        public List<ICoObjectServiceInfo> GetQueryViewNodes(CrQueryView queryView, OsNodeTypeLeaf[] leafTypes)
        {
            // "Query" has no case in GetTopLevelType, so _topLevelType becomes null here.
            // ConvertConsumerNode then decides HasChildren by node type instead of the search
            // rule.
            _topLevelType = GetTopLevelType("Query");

            var childrenList = new List<ICoObjectServiceInfo>();
            var nodeAdded = new Dictionary<ICoObjectServiceInfo, bool>();

            // Replaces the node map, so infos returned by earlier browse calls can no longer be
            // expanded by GetChildNodes.
            _treeNodes = new Dictionary<ICoObjectServiceInfo, IOsConsumerNode>();

            var props = queryView.QueryView.getServiceDescription().getPropertiesExt();
            if (!props.containsKey("QUERY"))
            {
                return null;
            }
            var viewName = (string) props.@get("QUERY");
            IOsConsumerNode viewFolderNode = null;
            var systemNode = GetSystemNode(queryView.DataProvider.DataSourceInfo.SystemInfo);

            if (systemNode != null)
            {
                // Builds a folder node for the query so its children can be listed.
                viewFolderNode = systemNode.createViewFolder(viewName, OsNodeTypeLeaf.QUERY);
            }

            if (viewFolderNode == null)
            {
                return null;
            }

            IOsConsumerNode[] childNodes = null;
            try
            {
                // Passes all leaf types as a single filter, unlike GetTopLevelNodes, which filters
                // one leaf type at a time.
                OsNodeType[] filterNodeTypes = leafTypes;
                childNodes = viewFolderNode.getConsumerChildren(filterNodeTypes, _masterDisplayMode);
            }
            catch (NullReferenceException ex)
            {
                // A NullReferenceException from the backend is logged as a warning and leads to a
                // null result.
                CoLogger.Write($"Error while getting query view nodes: {ex}", CoLogger.Severity.Warning, null);
            }

            if (childNodes == null)
            {
                return null;
            }

            foreach (var viewNode in childNodes)
            {
                // ConvertConsumerNode throws NotSupportedException for node types it does not map;
                // that exception propagates from here.
                var info = ConvertConsumerNode(viewNode, leafTypes);

                // The first node for equal infos is kept for later expansion, and nodeAdded keeps
                // each info only once in the result.
                if (!_treeNodes.ContainsKey(info))
                {
                    _treeNodes[info] = viewNode;
                }

                if (!nodeAdded.ContainsKey(info))
                {
                    nodeAdded[info] = true;
                    childrenList.Add(info);
                }
            }

            if (childrenList.Count <= 0)
            {
                return null;
            }

            return childrenList;
        }

        /// <summary>
        /// Returns the query's view folder itself as a single info, or null when the QUERY
        /// property, the system node or the folder is missing. It clears _treeNodes but does not
        /// add the root to it, and it leaves _topLevelType as the previous call set it.
        /// </summary>
        public ICoObjectServiceInfo GetQueryViewRootNode(CrQueryView queryView, OsNodeTypeLeaf[] leafTypes)
        {
            TraceLog.Debug($"GetQueryViewRootNode for QV '{queryView.QueryId}' with leafTypes [{string.Join(", ", leafTypes.Select(l => l.getName()))}]");
            _treeNodes = new Dictionary<ICoObjectServiceInfo, IOsConsumerNode>();

            var props = queryView.QueryView.getServiceDescription().getPropertiesExt();
            if (props.containsKey("QUERY"))
            {
                var viewName = (string)props.@get("QUERY");
                IOsConsumerNode viewFolderNode = null;
                var systemNode = GetSystemNode(queryView.DataProvider.DataSourceInfo.SystemInfo);

                if (systemNode != null)
                {
                    viewFolderNode = systemNode.createViewFolder(viewName, OsNodeTypeLeaf.QUERY);
                }
                if (viewFolderNode != null)
                {
                    return ConvertConsumerNode(viewFolderNode, leafTypes);
                }
            }

            return null;
        }

        /// <summary>
        /// For each leaf type, takes the system node's children filtered to that type and picks the
        /// first whose type equals the current top-level type. The children of that area are added
        /// to one deduplicated list, and every node is stored in _treeNodes for GetChildNodes. It
        /// returns null when no system node is found or no area yields children.
        /// </summary>
        public List<ICoObjectServiceInfo> GetTopLevelNodes(string objectView, OsNodeTypeLeaf[] leafTypes)
        {
            // SAVE mode is never switched back to OPEN on this instance (see _masterDisplayMode).
            if (objectView == "RoleSave")
            {
                _masterDisplayMode = OsMasterDisplayMode.SAVE;
            }

            TraceLog.Debug($"Try get top level nodes for ObjView '{objectView}' for leaf types [{string.Join(", ", leafTypes.Select(t => t.getName()))}]");
            // An objectView that GetTopLevelType does not map leaves _topLevelType null.
            _topLevelType = GetTopLevelType(objectView);
            var childrenList = new List<ICoObjectServiceInfo>();
            var nodeAdded = new Dictionary<ICoObjectServiceInfo, bool>();

            _treeNodes = new Dictionary<ICoObjectServiceInfo, IOsConsumerNode>();

            var systemNode = GetSystemNode(SystemInfo);
            if (systemNode == null)
            {
                CoLogger.Write("ObjectServices: no System found", CoLogger.Severity.Error, null);
                return null;
            }

            foreach (var leafType in leafTypes)
            {
                OsNodeType[] filterNodeTypes = {leafType};
                var topLevelArea = systemNode.getConsumerChildren(filterNodeTypes, _masterDisplayMode).FirstOrDefault(n => n != null && n.getType().Equals(_topLevelType));
                if (topLevelArea == null)
                {
                    continue;
                }

                IEnumerable<IOsConsumerNode> infoAreaNodes = null;
                try
                {
                    infoAreaNodes = topLevelArea.getConsumerChildren(filterNodeTypes, _masterDisplayMode);

                    // For MODEL, only environment nodes are kept; nodes with a null type are
                    // dropped.
                    if (Equals(leafType, OsNodeTypeLeaf.MODEL))
                    {
                        infoAreaNodes = infoAreaNodes.Where(n => n.getType()?.isTypeOf(OsNodeTypeLeaf.ENVIRONMENT) ?? false);
                    }
                }
                catch (NullReferenceException e)
                {
                    CoLogger.Write(e, CoLogger.Severity.Verbose, null);
                }

                if (infoAreaNodes == null)
                {
                    continue;
                }

                foreach (var infoAreaNode in infoAreaNodes)
                {
                    var info = ConvertConsumerNode(infoAreaNode, leafTypes);

                    if (!_treeNodes.ContainsKey(info))
                    {
                        _treeNodes[info] = infoAreaNode;
                    }

                    if (!nodeAdded.ContainsKey(info))
                    {
                        nodeAdded[info] = true;
                        childrenList.Add(info);
                    }
                }
            }

            if (childrenList.Count <= 0)
            {
                return null;
            }

            return childrenList;
        }

        /// <summary>
        /// parentNode must be a key stored by an earlier browse call since the last reset of
        /// _treeNodes; the dictionary indexer throws otherwise. Children found under each leaf type
        /// are converted. Null nodes and null infos are skipped, and each new node is stored so it
        /// can be expanded in turn. It returns null when no child is found.
        /// </summary>
        public ICoObjectServiceInfo[] GetChildNodes(ICoObjectServiceInfo parentNode, OsNodeTypeLeaf[] leafTypes)
        {
            var childrenList = new List<ICoObjectServiceInfo>();
            var nodeAdded = new Dictionary<ICoObjectServiceInfo, bool>();

            TraceLog.Debug($"Try get child nodes of '{parentNode.Id}' for leafTypes [{string.Join(", ", leafTypes.Select(l => l.getName()))}]");
            foreach (var leafType in leafTypes)
            {
                OsNodeType[] filterNodeTypes = {leafType};
                var childNodes = _treeNodes[parentNode].getConsumerChildren(filterNodeTypes, _masterDisplayMode);
                if (childNodes == null)
                {
                    continue;
                }

                foreach (var node in childNodes)
                {
                    if (node == null)
                    {
                        continue;
                    }

                    var resultInfo = ConvertConsumerNode(node, leafTypes);
                    if (resultInfo == null)
                    {
                        continue;
                    }

                    if (!_treeNodes.ContainsKey(resultInfo))
                    {
                        _treeNodes[resultInfo] = node;
                    }

                    // Duplicates are normally dropped. Under the roles top level with
                    // PIONEER_WORKBOOK or PIONEER_PRESENTATION as the first leaf type, a repeated
                    // document is appended again, so it can appear more than once in the result.
                    if (!nodeAdded.ContainsKey(resultInfo))
                    {
                        nodeAdded[resultInfo] = true;
                        childrenList.Add(resultInfo);
                    }

                    else if (_topLevelType != null && leafTypes.Length != 0 && Equals(_topLevelType, OsNodeTypeTopLevel.SYS_ROLES_TOPLEVEL))
                    {
                        if (Equals(leafTypes[0], OsNodeTypeLeaf.PIONEER_WORKBOOK)
                            || Equals(leafTypes[0], OsNodeTypeLeaf.PIONEER_PRESENTATION))

                        {
                            childrenList.Add(resultInfo);
                        }
                    }

                    // Under roles, Query data sources are marked as leaves, so no further
                    // expansion is offered for them.
                    if (Equals(_topLevelType, OsNodeTypeTopLevel.SYS_ROLES_TOPLEVEL))
                    {
                        if ((resultInfo as IDataSourceInfo)?.Type == "Query")
                        {
                            ((IDataSourceInfo)resultInfo).HasChildren = false;
                        }
                    }
                }
            }

            if (childrenList.Count <= 0)
            {
                return null;
            }

            return childrenList.ToArray();
        }

        /// <summary>
        /// Maps a view name to its top-level area type. "Role" and "RoleSave" share the roles area,
        /// and "Area" and "Environments" share the info-area area. Any other string, including
        /// "Query", gives null.
        /// </summary>
        private static OsNodeTypeTopLevel GetTopLevelType(string objectView)
        {
            OsNodeTypeTopLevel topLevelType = null;

            switch (objectView)
            {
                case "Role":
                case "RoleSave":
                    topLevelType = OsNodeTypeTopLevel.SYS_ROLES_TOPLEVEL;
                    break;
                case "Area":
                case "Environments":
                    topLevelType = OsNodeTypeTopLevel.SYS_INFOAREA_TOPLEVEL;
                    break;
                case "Workspaces":
                    topLevelType = OsNodeTypeTopLevel.SYS_WORKSPACES_TOPLEVEL;
                    break;
                case "AnalyzerFavorites":
                    topLevelType = OsNodeTypeTopLevel.SYS_FAVORITES_TOPLEVEL;
                    break;
                case "Environment":
                    topLevelType = OsNodeTypeTopLevel.SYS_ENVIRONMENTS_TOPLEVEL;
                    break;
            }

            TraceLog.Debug("Top level type for '" + objectView + "': " + (topLevelType?.ToString() ?? "<null>"));
            return topLevelType;
        }

        /// <summary>
        /// On HANA systems the requested object types are ignored: when the system node is found,
        /// its supported types are returned without attribute views. Otherwise each type string
        /// maps to one leaf type, in input order, with duplicates kept and unknown strings dropped.
        /// For example, ["Query","Excel","Foo"] gives [QUERY, PIONEER_WORKBOOK].
        /// </summary>
        public OsNodeTypeLeaf[] GetOsNodeTypeLeafs(IEnumerable<string> objectTypes)
        {
            var leafList = new List<OsNodeTypeLeaf>();
            if (SystemInfo != null)
            {
                if (SystemInfo.SystemType == SystemType.HANA_XSA || SystemInfo.SystemType == SystemType.HANA_CLASSIC)
                {
                    var systemNode = GetSystemNode(SystemInfo);
                    if (systemNode != null)
                    {
                        return systemNode.getSupportedTypes().Where(t => !Equals(t, OsNodeTypeLeaf.HANA_ATTRIBUTE_VIEW)).ToArray();
                    }
                }
            }

            // The input is materialised once because it is enumerated both by the loop and by the
            // log line.
            var objectTypesList = objectTypes as List<string> ?? objectTypes.ToList();
            foreach (var type in objectTypesList)
            {
                OsNodeTypeLeaf treeLeafType = null;

                switch (type)
                {
                    case "PlanningFunction":
                        treeLeafType = OsNodeTypeLeaf.PLANNING_FUNCTION;
                        break;
                    case "PlanningSequence":
                        treeLeafType = OsNodeTypeLeaf.PLANNING_SEQUENCE;
                        break;
                    case "Filter":
                        treeLeafType = OsNodeTypeLeaf.SELECTION_OBJECT;
                        break;
                    case "PlanningDeltaALVL":
                        treeLeafType = OsNodeTypeLeaf.AGGR;
                        break;
                    case "PlanningModel":
                        treeLeafType = OsNodeTypeLeaf.MODEL;
                        break;
                    case "Cube":
                        treeLeafType = OsNodeTypeLeaf.INFOPROVIDER;
                        break;
                    case "Query":
                        treeLeafType = OsNodeTypeLeaf.QUERY;
                        break;
                    case "QueryView":
                        treeLeafType = OsNodeTypeLeaf.QUERY_VIEW_3X;
                        break;
                    case "Excel":
                        treeLeafType = OsNodeTypeLeaf.PIONEER_WORKBOOK;
                        break;
                    case "Powerpoint":
                        treeLeafType = OsNodeTypeLeaf.PIONEER_PRESENTATION;
                        break;
                    case "Analyzer":
                        treeLeafType = OsNodeTypeLeaf.WORKBOOK;
                        break;
                    case "Excel BPC Embedded":
                        treeLeafType = OsNodeTypeLeaf.BPC_WORKBOOK;
                        break;
                }

                // An unknown type string adds no entry.
                if (treeLeafType != null)
                {
                    leafList.Add(treeLeafType);
                }
            }

            TraceLog.Debug("Node types for ObjectTypes [" + string.Join(", ", objectTypesList) + "] -> [" + string.Join(", ", leafList.Select(n => n.getName())) + "]");

            return leafList.ToArray();
        }

        /// <summary>
        /// In exact mode an info is kept only when its Id or Name equals the comparison string,
        /// case-sensitively. For example, with "ZQ1", Id "ZQ1" is kept, and Id "ZQ10" with Name "x"
        /// is dropped. Outside exact mode every node is kept.
        /// </summary>
        private void ProcessSearchResults(Dictionary<ICoObjectServiceInfo, int> infoObjects, IOsConsumerNode[] viewNodes, string currentSearchString, OsNodeTypeLeaf[] leafTypes)
        {
            foreach (var viewNode in viewNodes)
            {
                var info = ConvertConsumerNode(viewNode, leafTypes);

                //If ExactSearch is wanted, then just use Infoobjects, where the id or displayname is equal to the search text
                if (_exactSearch && info.Id != currentSearchString && !info.Name.Equals(currentSearchString))
                {
                    continue;
                }

                infoObjects[info] = 0;
            }
        }

        /// <summary>
        /// Multi-term version of the exact filter: Ids are compared with the upper-cased terms and
        /// Names with the terms as typed. For example, with the quoted term "zq1", Id "ZQ1" matches
        /// through the upper-case list, and Name "zq1" matches as typed.
        /// </summary>
        private void ProcessSearchResults2(Dictionary<ICoObjectServiceInfo, int> infoObjects, IOsConsumerNode[] viewNodes, List<string> currentSearchStrings, OsNodeTypeLeaf[] leafTypes)
        {
            var currentSearchStringsUpper = new List<string>();
            foreach (var searchString in currentSearchStrings)
            {
                currentSearchStringsUpper.Add(searchString.ToUpper());
            }

            foreach (var viewNode in viewNodes)
            {
                var info = ConvertConsumerNode(viewNode, leafTypes);

                //If ExactSearch is wanted, then just use Infoobjects, where the id or displayname is equal to the search text
                if (_exactSearch && !currentSearchStringsUpper.Contains(info.Id) && !currentSearchStrings.Contains(info.Name))
                {
                    continue;
                }

                infoObjects[info] = 0;
            }
        }

        /// <summary>
        /// Picks a type string from the first isTypeOf check that matches, so the order of checks
        /// decides which type a node that matches several checks gets. It then builds a planning
        /// info, a document info or a data source info. A null node or a null type gives null, and
        /// an unmapped type throws NotSupportedException.
        /// </summary>
        private ICoObjectServiceInfo ConvertConsumerNode(IOsConsumerNode consumerNode, OsNodeTypeLeaf[] leafTypes)
        {
            var type = consumerNode?.getType();
            if (type == null)
            {
                return null;
            }

            ICoObjectServiceInfo info;
            CoePlanningObjectType? planningObjectType = null;
            string typeString;

            if (type.isTypeOf(OsNodeTypeLeaf.QUERY))
            {
                typeString = "Query";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.QUERY_VIEW) || type.isTypeOf(OsNodeTypeLeaf.QUERY_VIEW_3X))
            {
                typeString = "QueryView";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.INFOPROVIDER) || type.isTypeOf(OsNodeTypeLeaf.INFOCUBE))
            {
                typeString = "Cube";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.AREA) || type.isTypeOf(OsNodeTypeLeaf.FOLDER))
            {
                typeString = "Area";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.GENERIC_FOLDER))
            {
                typeString = "Role";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.PIONEER_WORKBOOK))
            {
                typeString = "Excel";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.BPC_WORKBOOK))
            {
                typeString = "Excel BPC Embedded";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.PIONEER_PRESENTATION))
            {
                typeString = "Powerpoint";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.WORKBOOK))
            {
                typeString = "Analyzer";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.PLANNING_FUNCTION))
            {
                planningObjectType = CoePlanningObjectType.Function;
                typeString = "PlanningFunction";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.PLANNING_SEQUENCE))
            {
                planningObjectType = CoePlanningObjectType.Sequence;
                typeString = "PlanningSequence";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.SELECTION_OBJECT))
            {
                planningObjectType = CoePlanningObjectType.Filter;
                typeString = "Filter";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.AGGR))
            {
                planningObjectType = CoePlanningObjectType.ALVL;
                typeString = "PlanningDeltaALVL";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.MODEL))
            {
                planningObjectType = CoePlanningObjectType.Model;
                typeString = "PlanningModel";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.ENVIRONMENT))
            {
                typeString = "Environments";
            }
            else if (type.isTypeOf(OsNodeTypeTopLevel.SYS_VIRTUAL_AREA_TOPLEVEL))
            {
                typeString = "Query";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.HANA_CUBE))
            {
                typeString = "HanaCube";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.BOC_MODEL))
            {
                typeString = "BocModel";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.HANA_DIMENSION_VIEW))
            {
                typeString = "HanaDimensionView";
            }
            else if (type.isTypeOf(OsNodeTypeLeaf.HANA_ATTRIBUTE_VIEW))
            {
                typeString = "HanaAttributeView";
            }
            else
            {
                throw new NotSupportedException();
            }

            // Planning objects are leaves, except a planning model whose hierarchy type is
            // QUERY_VIEW_3X, which can be expanded.
            if (planningObjectType != null)
            {
                info = new CoPlanningObjectInfo(planningObjectType.Value)
                       {
                           BrowsingType = typeString,
                           Id = consumerNode.getTechnicalName()
                       };

                if (typeString == "PlanningModel" && consumerNode.getHierarchyType() == OsNodeTypeLeaf.QUERY_VIEW_3X)
                {
                    info.HasChildren = true;
                }
                else
                {
                    info.HasChildren = false;
                }
            }
            else if (typeString == "Excel" ||
                     typeString == "Powerpoint" ||
                     typeString == "Analyzer" ||
                     typeString == "Excel BPC Embedded")
            {
                // Documents are leaves with DocVersion "02". A workbook or presentation whose icon
                // type name equals the matching 1_X leaf name gets "00" instead.
                info = new CoDocumentInfo
                       {
                           HasChildren = false,
                           BrowsingType = typeString,
                           Id = consumerNode.getTechnicalName(),
                           DocVersion = "02"
                       };

                switch (typeString)
                {
                    case "Excel":
                        if (OsNodeTypeLeaf.PIONEER_WORKBOOK_1_X.getName().Equals(consumerNode.getIconType().ToString()))
                        {
                            ((CoDocumentInfo)info).DocVersion = "00";
                        }

                        break;
                    case "Powerpoint":
                        if (OsNodeTypeLeaf.PIONEER_PRESENTATION_1_X.getName().Equals(consumerNode.getIconType().ToString()))
                        {
                            ((CoDocumentInfo)info).DocVersion = "00";
                        }

                        break;
                }
            }
            else
            {
                // The Id comes from the technical name. DisplayName is set only when the
                // alternative name is non-empty.
                var name = consumerNode.getAlternativeName();
                info = new CoDataSourceInfo(consumerNode.getTechnicalName());

                var dataSourceInfo = (IDataSourceInfo)info;
                if (!string.IsNullOrEmpty(name))
                {
                    dataSourceInfo.DisplayName = name;
                }
                dataSourceInfo.Type = typeString;

                // Search mode wins over every type rule. For example, an Area under the info-area
                // top level gets true, while the same Area returned by ClassicSearch gets false.
                if (_topLevelType == OsNodeTypeTopLevel.SYS_SEARCH_TOPLEVEL)
                {
                    dataSourceInfo.HasChildren = false;
                }
                else if (typeString == "QueryView")
                {
                    dataSourceInfo.HasChildren = false;
                }
                else if (typeString == "Area")
                {
                    dataSourceInfo.HasChildren = true;
                }
                else if (typeString == "Role")
                {
                    dataSourceInfo.HasChildren = true;
                    // Role folders also keep the backend node id.
                    dataSourceInfo.BackendId = consumerNode.getId();
                }
                else if (typeString == "Environments")
                {
                    dataSourceInfo.HasChildren = true;
                }
                else if (typeString == "HanaCube")
                {
                    dataSourceInfo.HasChildren = false;
                }
                else if (typeString == "BocModel")
                {
                    dataSourceInfo.HasChildren = false;
                }
                else if (new DataSourceConfiguration().CheckChildrenInInfoAreaTree.Value)
                {
                    dataSourceInfo.HasChildren = NodeHasChildren(consumerNode, leafTypes);
                }
                else
                {
                    dataSourceInfo.HasChildren = true;
                }
            }

            // Name always comes from the node text, separate from the DisplayName set above for
            // data sources.
            info.Name = consumerNode.getText();
            info.SystemInfo = SystemInfo;

            // Logged only when verbose logging is on and the Id is non-empty.
            if (CoLogger.IsLogged(CoLogger.Severity.Verbose) && !string.IsNullOrEmpty(info.Id))
            {
                CoLogger.Write(string.IsNullOrEmpty(info.BrowsingType) ? "Successfully retrieved InfoObject " + info.Id + " of unknown type " : "Successfully retrieved InfoObject " + info.Id + " of type " + info.BrowsingType, CoLogger.Severity.Verbose, null);
            }

            return info;
        }

        /// <summary>
        /// Runs one search with a single CREATED_BY EQUAL expression whose value is the upper-cased
        /// user, or null when the user is null.
        /// </summary>
        private static IOsConsumerNode[] GetSearchViewNodesCreator(IOsConsumerNodeSystem systemNode, OsNodeTypeLeaf leafType, string currentSearchString, int searchOptions)
        {
            var searchCriteria = systemNode.createSearchCriteria();

            searchCriteria.setLeafType(leafType);

            var expression = searchCriteria.createExpression();
            expression.setAttribute(OsAttributeType.CREATED_BY);
            expression.setLowValue(currentSearchString?.ToUpper());
            expression.setOperator(IOsSearchExpression.Operator.EQUAL);
            expression.setStringSearchOptions(searchOptions);

            searchCriteria.getExpressionList().add(expression);

            return systemNode.search(searchCriteria).getResult();
        }

        /// <summary>
        /// Technical names are matched against the upper-cased term and titles against the term as
        /// given. For example, "Sales*" becomes NAME "SALES*" or TITLE "Sales*".
        /// </summary>
        private static void AddSearchExpression(IOsSearchCriteria searchCriteria, bool searchForTechName, string currentSearchString, int searchOptions)
        {
            var expression = searchCriteria.createExpression();
            expression.setAttribute(searchForTechName ? OsAttributeType.NAME : OsAttributeType.TITLE);
            expression.setLowValue(searchForTechName ? currentSearchString.ToUpper() : currentSearchString);
            expression.setOperator(IOsSearchExpression.Operator.EQUAL);
            expression.setStringSearchOptions(searchOptions);
            searchCriteria.getExpressionList().add(expression);
        }

        /// <summary>
        /// One backend search round trip per call.
        /// </summary>
        private static IOsConsumerNode[] SearchInTechnicalNames(IOsConsumerNodeSystem systemNode, OsNodeTypeLeaf leafType, string currentSearchString, int searchOptions)
        {
            var searchCriteria = systemNode.createSearchCriteria();
            searchCriteria.setLeafType(leafType);
            AddSearchExpression(searchCriteria, true, currentSearchString, searchOptions);
            return systemNode.search(searchCriteria).getResult();
        }

        private static IOsConsumerNode[] SearchInDescriptions(IOsConsumerNodeSystem systemNode, OsNodeTypeLeaf leafType, string currentSearchString, int searchOptions)
        {
            var searchCriteria = systemNode.createSearchCriteria();
            searchCriteria.setLeafType(leafType);
            AddSearchExpression(searchCriteria, false, currentSearchString, searchOptions);
            return systemNode.search(searchCriteria).getResult();
        }

        /// <summary>
        /// Puts every expression into a single criteria on the given node and sends one search. For
        /// each term, the description expression is added before the name expression, so two terms
        /// with both flags give four expressions in one round trip.
        /// </summary>
        private static IOsConsumerNode[] SearchInTechnicalNamesAndDescriptionsOptimized(IOsConsumerNode osNode, OsNodeTypeLeaf leafType, List<string> searchStrings, int searchOptions, bool searchInNames, bool searchInDescriptions)
        {
            var searchCriteria = osNode.createSearchCriteria();
            searchCriteria.setLeafType(leafType);

            foreach (var searchString in searchStrings)
            {
                if (searchInDescriptions)
                {
                    AddSearchExpression(searchCriteria, false, searchString, searchOptions);
                }

                if (searchInNames)
                {
                    AddSearchExpression(searchCriteria, true, searchString, searchOptions);
                }
            }

            return osNode.search(searchCriteria).getResult();
        }

        /// <summary>
        /// Runs a separate backend search for each term and flag, so two terms with both flags cost
        /// four round trips. The results are concatenated and deduplicated by technical name,
        /// keeping the first node for each name.
        /// </summary>
        private static IOsConsumerNode[] SearchInTechnicalNamesAndDescriptions(IOsConsumerNodeSystem systemNode, OsNodeTypeLeaf leafType, List<string> searchStrings, int searchOptions, bool searchInNames, bool searchInDescriptions)
        {
            var searchCriteria = systemNode.createSearchCriteria();
            searchCriteria.setLeafType(leafType);

            var resultingConsumerNodes = new List<IOsConsumerNode>();

            foreach (var searchString in searchStrings)
            {
                if (searchInNames)
                {
                    var resultFromTechnicalSearch = SearchInTechnicalNames(systemNode, leafType, searchString, searchOptions);
                    if (resultFromTechnicalSearch != null)
                    {
                        resultingConsumerNodes.AddRange(resultFromTechnicalSearch);
                    }
                }

                if (searchInDescriptions)
                {
                    var resultFromDescriptionSearch = SearchInDescriptions(systemNode, leafType, searchString, searchOptions);
                    if (resultFromDescriptionSearch != null)
                    {
                        resultingConsumerNodes.AddRange(resultFromDescriptionSearch);
                    }
                }
            }

            return resultingConsumerNodes.DistinctBySelector(x => x.getTechnicalName()).ToArray();
        }

        /// <summary>
        /// Name searches use the technical-name terms and description searches use the description
        /// terms. No deduplication happens here; ClassicSearch's dictionary collapses equal infos.
        /// </summary>
        private static IOsConsumerNode[] SearchInTechnicalNamesAndDescriptions(IOsConsumerNodeSystem systemNode, OsNodeTypeLeaf leafType, List<string> technicalNameSearchStrings, List<string> descriptionSearchStrings, int searchOptions, bool searchInNames, bool searchInDescriptions)
        {
            var searchCriteria = systemNode.createSearchCriteria();
            searchCriteria.setLeafType(leafType);

            var resultingConsumerNodes = new List<IOsConsumerNode>();

            if (searchInNames)
            {
                foreach (var technicalNameSearchString in technicalNameSearchStrings)
                {
                    var resultFromTechnicalSearch = SearchInTechnicalNames(systemNode, leafType, technicalNameSearchString, searchOptions);
                    if (resultFromTechnicalSearch != null)
                    {
                        resultingConsumerNodes.AddRange(resultFromTechnicalSearch);
                    }
                }
            }

            if (searchInDescriptions)
            {
                foreach (var descriptionSearchString in descriptionSearchStrings)
                {
                    var resultFromDescriptionSearch = SearchInDescriptions(systemNode, leafType, descriptionSearchString, searchOptions);
                    if (resultFromDescriptionSearch != null)
                    {
                        resultingConsumerNodes.AddRange(resultFromDescriptionSearch);
                    }
                }
            }

            return resultingConsumerNodes.ToArray();
        }

        /// <summary>
        /// A non-folder has no children. A folder is probed one leaf type at a time and returns
        /// true at the first non-empty child list, so a node can cost up to one backend call per
        /// leaf type.
        /// </summary>
        private bool NodeHasChildren(IOsConsumerNode queryNode, OsNodeTypeLeaf[] leafTypes)
        {
            var isFolder = queryNode.isFolder();
            if (!isFolder)
            {
                return false;
            }

            foreach (var leafType in leafTypes)
            {
                OsNodeType[] filterNodeTypes = {leafType};
                var childNodes = queryNode.getConsumerChildren(filterNodeTypes, _masterDisplayMode);
                if (childNodes != null && childNodes.Length != 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tries, in order, the alias for the OpenServices context (when that flag is set), the
        /// system's own alias, its "Default" context alias, and finally the master system. The
        /// first node found wins, and null means every step failed. The flag is set by
        /// InitConsumerGateway, which runs on the first Gateway access inside
        /// GetSystemNode(string). On a helper built without a gateway, the first lookup therefore
        /// reads the flag before it can be set.
        /// </summary>
        public IOsConsumerNodeSystem GetSystemNode(ISystemInfo sysInfo)
        {
            if (sysInfo == null)
            {
                TraceLog.Warn("Cannot get system node for null system info.");
                return null;
            }

            // Registers the system's runtime id with the connection manager before any lookup.
            CrSession.Instance?.GetConnectionManager()?.SetSystemRuntimeId(sysInfo);

            IOsConsumerNodeSystem systemNode = null;

            if (_usingConnectivityContextForOpenServices)
            {
                var alias = sysInfo.GetAlias(CrConnectivityContext.IdForOpenServices);
                systemNode = GetSystemNode(alias);

                if (systemNode == null)
                {
                    CoLogger.Write("No system node found for alias " + alias + ".", CoLogger.Severity.Warning, null);
                }
            }

            if (systemNode == null)
            {
                systemNode = GetSystemNode(sysInfo.Alias) ?? GetSystemNode(sysInfo.GetAlias("Default"));
            }

            if (systemNode == null)
            {
                CoLogger.Write("No valid system node found for '" + SystemInfo?.Alias + "', so we opt for master system '" + ((ISessionSettings)Gateway?.getApplication())?.getMasterSystemAlias() + "'", CoLogger.Severity.Warning, null);
                systemNode = GetSystemNode();
            }

            if (systemNode == null)
            {
                CoLogger.Write($"No system node found for alias {sysInfo.Alias}. Use connectivity context: {_usingConnectivityContextForOpenServices}", CoLogger.Severity.Warning, null);
            }

            return systemNode;
        }

        /// <summary>
        /// Uses the gateway's master system alias. A null gateway gives a null alias and therefore
        /// a null node.
        /// </summary>
        private IOsConsumerNodeSystem GetSystemNode()
        {
            var masterSystemAlias = Gateway?.getMasterSystemAlias();
            return GetSystemNode(masterSystemAlias);
        }

        /// <summary>
        /// A ConnectionException is turned into a messenger entry holding its cause's message, and
        /// the lookup returns null. A null alias returns null without touching the gateway.
        /// </summary>
        private IOsConsumerNodeSystem GetSystemNode(string alias)
        {
            if (alias == null)
            {
                return null;
            }

            IOsConsumerNodeSystem systemNode = null;

            try
            {
                systemNode = Gateway?.getSystemNode(alias);
                TraceLog.Debug($"{nameof(GetSystemNode)} for alias '{alias}' (Gateway: {Gateway != null}): {systemNode != null}");
            }
            catch (ConnectionException e)
            {
                var connectionMessage = e.getCause().Message;
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, connectionMessage));
            }

            return systemNode;
        }

        /// <summary>
        /// Splits on spaces outside double quotes and keeps quoted runs together. For example,
        /// sales "cost center" q1 gives sales, "cost center", q1. Any token containing a quote
        /// turns on exact mode for the whole search and loses its quotes, giving ["sales","cost
        /// center","q1"]. ab"c d" gives "abc d", and an unclosed "abc also gives exact mode with
        /// "abc".
        /// </summary>
        private List<string> ConvertSearchString(string searchString)
        {
            _exactSearch = false;
            var tmpChar = "";
            var quotationMark = false;

            var searchStr = new List<string>();
            foreach (var c in searchString)
            {
                if (c == '\"')
                {
                    tmpChar += c;
                    quotationMark = !quotationMark;
                    // The closing quote ends the token at once, so a character right after it
                    // starts a new token.
                    if (!quotationMark && tmpChar.Length > 0)
                    {
                        searchStr.Add(tmpChar);
                        tmpChar = "";
                    }
                }
                else if (!quotationMark && c == ' ')
                {
                    if (tmpChar.Length > 0)
                    {
                        searchStr.Add(tmpChar);
                        tmpChar = "";
                    }
                }
                else
                {
                    tmpChar += c;
                }
            }

            // Flushes the last token. An unclosed quote leaves its text here.
            if (tmpChar.Length > 0)
            {
                searchStr.Add(tmpChar);
            }

            for (var i = 0; i < searchStr.Count; i++)
            {
                if (searchStr[i].Contains("\""))
                {
                    _exactSearch = true;
                    searchStr[i] = searchStr[i].Replace("\"", "");
                }
            }

            return searchStr;
        }

        /// <summary>
        /// Builds technical-name patterns for planning models from a fixed 20-character prefix made
        /// from the first term. A single term "abc" gives 20 spaces followed by "*abc*", and a
        /// single term longer than 20 gives the term plus "*". With several terms, a first term
        /// "abc" (length 3) becomes "*abc*" plus 15 spaces, and each later term x yields that
        /// prefix plus "*x*". The input is never empty when called from ClassicSearch.
        /// </summary>
        private static List<string> ConvertSearchStringsForPlanningModel(List<string> searchStrings)
        {
            var newSearchStrings = new List<string>();

            if (searchStrings.Count == 1)
            {
                if (searchStrings[0].Length > 20)
                {
                    newSearchStrings.Add(searchStrings[0] + "*");
                }
                else
                {
                    newSearchStrings.Add(new string(' ', 20) + "*" + searchStrings[0] + "*");
                }

                return newSearchStrings;
            }

            var searchString1 = searchStrings[0];
            string searchString1Adjusted;

            // A first term longer than 20 also yields its own term-plus-"*" pattern, and only its
            // first 20 characters form the prefix.
            if (searchString1.Length > 20)
            {
                newSearchStrings.Add(searchString1 + "*");
                searchString1Adjusted = searchString1.Substring(0, 20);
            }
            else if (searchString1.Length == 20)
            {
                searchString1Adjusted = searchString1;
            }
            else if (searchString1.Length < 18)
            {
                // Terms shorter than 18 are wrapped in stars and padded to 20. Lengths 18 and 19
                // get one trailing star and are padded to 20, e.g. length 18 plus "*" plus 1
                // space.
                searchString1Adjusted = "*" + searchString1 + "*" + new string(' ', 20 - searchString1.Length - 2);
            }
            else
            {
                searchString1Adjusted = searchString1 + "*" + new string(' ', 20 - searchString1.Length - 1);
            }

            for (var i = 1; i < searchStrings.Count; i++)
            {
                newSearchStrings.Add(searchString1Adjusted + "*" + searchStrings[i] + "*");
            }

            return newSearchStrings;
        }

        /// <summary>
        /// Picks a BICS application, trying the system's own context, then the OpenServices
        /// context, then the "Default" context. From that application it creates the consumer
        /// gateway and the query-service relation. When no application is found, it logs and
        /// returns with both left null, so the Gateway getter tries again on its next access.
        /// </summary>
        private void InitConsumerGateway()
        {
            CoLogger.Write("Initializing ConsumerGateway (SystemInfo: " + SystemInfo?.Alias + "). ConnectivityContext: " + SystemInfo?.ContextId, CoLogger.Severity.Verbose, null);

            // OpenServices uses a different context for legacy reasons
            var application = CrSession.Instance.GetOpenServicesConnectivityContext().BicsApplication;

            var bicsApplication = CrConnectivityContext.Get(SystemInfo?.ContextId ?? string.Empty).BicsApplication ??
                                  application ??
                                  CrConnectivityContext.Get("Default").BicsApplication;

            // Also true when the system's own context returns the same application as the
            // OpenServices context.
            if (bicsApplication != null && bicsApplication == application)
            {
                _usingConnectivityContextForOpenServices = true;
            }

            if (bicsApplication == null && SystemInfo != null)
            {
                bicsApplication = CrConnectivityContext.Get(SystemInfo.ContextId).BicsApplication;
            }
            if (bicsApplication == null)
            {
                CoLogger.Write("Could not find a valid BICS application for systemInfo " + SystemInfo?.Alias, CoLogger.Severity.Warning, null);
                return;
            }

            // The gateway is created through the application's IServiceManagement interface.
            var serviceDescription = (IOsConsumerGatewayDescription) IOsConsumerGateway.SERVICE_TYPE.createServiceDescription(bicsApplication);
            _osConsumerGateway = (IOsConsumerGateway)((IServiceManagement)bicsApplication).createService(serviceDescription, bicsApplication);

            CoLogger.Write("Created IOsConsumerGateway successfully", CoLogger.Severity.Verbose, null);

            // The query-service relation is created through the application's service manager, and
            // only after the gateway was created.
            var description = (IQueryServiceRelationDescription) IQueryServiceRelation.__Fields.SERVICE_TYPE.createServiceDescription(bicsApplication);
            _queryServiceRelation = (IQueryServiceRelation)((IApplication)bicsApplication).getServiceManager().createService(description, bicsApplication);
        }
    }
}
