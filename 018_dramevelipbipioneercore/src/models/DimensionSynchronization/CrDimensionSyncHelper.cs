/*
 * Finds the characteristic in a target data provider's query view that a source characteristic
 * should be linked to during dimension synchronization. The constructor reads three flags once
 * from a new DimensionSyncConfiguration. These decide whether a pair of characteristics on
 * different systems is rejected up front, whether the row axis and then the column axis are
 * searched before the whole characteristic list, and whether a text match is tried when every name
 * search fails. Name matching runs up to four passes of increasing looseness. A candidate must
 * support drill down to be returned. Cross-system detection first compares system types, then
 * compares identifiers specific to each type.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Configuration;

namespace dramevel.ip.bi.pioneer.core.models.DimensionSynchronization
{
    /// <summary>
    /// Helper class to support the matching of characteristics when applying Dimension Synchronization.
    /// </summary>
    [Serializable]
    public class CrDimensionSyncHelper
    {
        /// <summary>
        /// When true, GetMatchingCharacteristic falls back to comparing the trimmed source text
        /// with target texts, but only after all name searches return null.
        /// </summary>
        private readonly bool _checkText;
        /// <summary>
        /// When false, a source and target on different systems make GetMatchingCharacteristic
        /// return null before any search runs.
        /// </summary>
        private readonly bool _crossSystemLinking;
        /// <summary>
        /// When true, axis dimensions are searched first, so a loose base-name match on an axis
        /// beats an exact-name match that is not on any axis.
        /// </summary>
        private readonly bool _searchDimensionSyncMatchesInAxes;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrDimensionSyncHelper"/> class. 
        /// </summary>
        public CrDimensionSyncHelper()
        {
            // The flags are copied into readonly fields here, so configuration changes made after
            // construction do not affect this instance.
            DimensionSyncConfiguration configuration = new DimensionSyncConfiguration();
            _checkText = configuration.MatchDimensionsByText.Value;
            _crossSystemLinking = configuration.AllowCrossSystemDimensionLinking.Value;
            _searchDimensionSyncMatchesInAxes = configuration.SearchDimensionSyncMatchesInAxes.Value;
        }

        /// <summary>
        /// Get the matching characteristic for the source characteristic in the target data provider.
        /// </summary>
        /// <param name="iSourceCharacteristic"> The source characteristic to match. </param>
        /// <param name="iTargetDataProvider"> The target data provider to get the matching characteristic for. </param>
        /// <returns> The characteristic in the target data provider that matches the source charcsteristic or null,
        /// if no characteristic could be matched. </returns>
        public CrQvCharacteristic GetMatchingCharacteristic(
            CrQvCharacteristic iSourceCharacteristic, ICrDataProvider iTargetDataProvider)
        {
            // System infos are only inspected when cross-system linking is disallowed; with
            // linking allowed, the search starts directly.
            if (!_crossSystemLinking && IsCrossSystemConnection(iSourceCharacteristic, iTargetDataProvider))
            {
                return null;
            }

            CrQvCharacteristic matchingCharacteristic = null;

            if (_searchDimensionSyncMatchesInAxes)
            {
                List<CrQvCharacteristic> rowDimensions = iTargetDataProvider.CrQueryView.GetAxis((
                    CrQvAxis.AxisEnum.ROWS)).GetDimensions();

                if (rowDimensions.Count > 0)
                {
                    matchingCharacteristic = GetMatchingCharacteristicByName(iSourceCharacteristic, rowDimensions);
                }

                // Columns are searched only when the rows gave nothing, so a match on the row axis
                // takes precedence over one on the column axis.
                if (matchingCharacteristic == null)
                {
                    List<CrQvCharacteristic> columnDimensions = iTargetDataProvider.CrQueryView.GetAxis((
                        CrQvAxis.AxisEnum.COLUMNS)).GetDimensions();

                    if (columnDimensions.Count > 0)
                    {
                        matchingCharacteristic = GetMatchingCharacteristicByName(
                            iSourceCharacteristic, columnDimensions);
                    }
                }
            }

            // Reached when the axis search is disabled or found nothing; it runs the same
            // multi-pass name search over every characteristic of the query view.
            if (matchingCharacteristic == null)
            {
                List<CrQvCharacteristic> allRecommendedCharacteristics = iTargetDataProvider.CrQueryView.
                        CrQvCharacteristics;
                matchingCharacteristic = GetMatchingCharacteristicByName(iSourceCharacteristic, 
                    allRecommendedCharacteristics);
            }

            // A name match is returned as is, and with text checking off, null is returned without
            // any text search.
            if ((matchingCharacteristic != null) || !_checkText)
            {
                return matchingCharacteristic;
            }

            // A null text and a whitespace-only text both end up empty and skip the text search.
            // For example, source text " Customer " is trimmed to "Customer" and matches only a
            // target whose text is exactly "Customer", because target texts are not trimmed.
            string sourceCharacteristicText = string.Empty;
            if (iSourceCharacteristic.Text != null)
            {
                sourceCharacteristicText = iSourceCharacteristic.Text.Trim();
            }

            if (!string.IsNullOrEmpty(sourceCharacteristicText))
            {
                // As we cannot use our dimensions and only use characteristics currently, we need to do the 
                // following hack to have units, description keys, ...
                matchingCharacteristic = GetMatchingCharacteristicByText(sourceCharacteristicText, iTargetDataProvider);
            }

            return matchingCharacteristic;
        }

        /// <summary>
        /// The DataSourceInfo objects are cast directly to ISystemInfoHolder, so an info that does
        /// not implement it throws InvalidCastException instead of returning a result. Differing
        /// system types count as cross-system without further checks.
        /// </summary>
        private bool IsCrossSystemConnection(CrQvCharacteristic iSourceCharacteristic,
            ICrDataProvider iTargetDataProvider)
        {
            ISystemInfo firstSystem =
                ((ISystemInfoHolder) iSourceCharacteristic.DataProvider.DataSourceInfo).SystemInfo;
            ISystemInfo secondSystem = ((ISystemInfoHolder) iTargetDataProvider.DataSourceInfo).SystemInfo;

            if (firstSystem.SystemType != secondSystem.SystemType)
            {
                return true;
            }

            switch (firstSystem.SystemType)
            {
                // Both system infos must implement IBwSystemInfo.
                case SystemType.BW_SYSTEM:
                    return IsCrossSystemBwConnection(
                        (IBwSystemInfo) firstSystem, (IBwSystemInfo) secondSystem);
                // HANA and BW over HTTP compare host and port, so both system infos must
                // implement IHttpSystemInfo.
                case SystemType.BW_INA_SYSTEM:
                case SystemType.HANA_SYSTEM:
                case SystemType.HTTP:
                    return IsCrossSystemHanaConnection(
                        (IHttpSystemInfo) firstSystem, (IHttpSystemInfo) secondSystem);
                // SAC systems are told apart by host, port and tenant.
                case SystemType.BOC:
                    return IsCrossSystemSacConnection
                        ((ISacSystemInfo) firstSystem, (ISacSystemInfo) secondSystem);
                // Unknown system types are logged and treated as cross-system, so linking is
                // refused for them whenever cross-system linking is off.
                default:
                    CoLogger.Write("Unsupported SystemType used in IsCrossSystemConnection check: " + 
                        firstSystem.SystemType + ". Assuming CrossSystem scenario");
                    return true;
            }
        }

        /// <summary>
        /// A different SystemId always means cross-system. With equal ids, the outcome depends on
        /// which interfaces both infos implement. A mixed RFC and web-service pair with the same id
        /// returns false.
        /// </summary>
        private bool IsCrossSystemBwConnection(IBwSystemInfo firstSystem, IBwSystemInfo secondSystem)
        {
            if (firstSystem.SystemId != secondSystem.SystemId)
            {
                return true;
            }

            // Clients are compared only when both infos are RFC-based, so equal ids with clients
            // 100 and 200 count as cross-system.
            if(firstSystem is IBwRfcSystemInfo firstRfcSystem && secondSystem is IBwRfcSystemInfo secondRfcSystem &&
                firstRfcSystem.Client != secondRfcSystem.Client)
            {
                return true;
            }

            if(firstSystem is IBwWsSystemInfo firstWsSystem && secondSystem is IBwWsSystemInfo secondWsSystem)
            {
                // Web-service host names are compared ignoring case, so "HOSTA" and "hosta" count
                // as the same system.
                return !string.Equals(firstWsSystem.HostName, secondWsSystem.HostName, 
                    StringComparison.OrdinalIgnoreCase);
            }

            return false;
        }

        /// <summary>
        /// Host names are compared with the == operator here, unlike the case-insensitive
        /// comparison used for BW web-service hosts, and equal hosts with different ports still
        /// count as cross-system.
        /// </summary>
        private bool IsCrossSystemHanaConnection(IHttpSystemInfo firstSystem, IHttpSystemInfo secondSystem)
        {
            if (firstSystem.HostName != secondSystem.HostName)
            {
                return true;
            }

            if (firstSystem.Port != secondSystem.Port)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same host and port with a different tenant still counts as cross-system.
        /// </summary>
        private bool IsCrossSystemSacConnection(ISacSystemInfo firstSystem, ISacSystemInfo secondSystem)
        {

            if (firstSystem.HostName != secondSystem.HostName)
            {
                return true;
            }

            if (firstSystem.Port != secondSystem.Port)
            {
                return true;
            }

            if (firstSystem.Tenant != secondSystem.Tenant)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get the matching characteristic for the source characteristic in the target data provider.
        /// </summary>
        /// <param name="iSourceCharacteristic"> The source characteristic to match. </param>
        /// <param name="iTargetDataProvider"> The target data provider to get the matching characteristic for. </param>
        /// <returns> The characteristic in the target data provider that matches the source charcsteristic or null,
        /// if no characteristic could be matched. </returns>
        public CrQvCharacteristic GetMatchingCharacteristic(CrDimensionSyncCharacteristic iSourceCharacteristic,
            ICrDataProvider iTargetDataProvider)
        {
            // Unwraps the query-view characteristic and delegates, so both overloads apply the
            // same flags and search order.
            return GetMatchingCharacteristic(iSourceCharacteristic.CrQvCharacteristic, iTargetDataProvider);
        }

        /// <summary>
        /// Each pass returns the first drill-down-capable hit in list order, so list order breaks
        /// ties. The passes are: exact name, equal base names, target base equal to source name,
        /// and target name equal to source base. The last three run only when the source base name
        /// passes CheckInfoObjectName.
        /// </summary>
        private CrQvCharacteristic GetMatchingCharacteristicByName(CrQvCharacteristic iSourceCharacteristic,
            List<CrQvCharacteristic> crQvCharacteristics)
        {
            string sourceCharacteristicName = iSourceCharacteristic.Name;
            string sourceCharacteristicBaseName = iSourceCharacteristic.Characteristic.getBaseInfoObjectName();

            foreach (CrQvCharacteristic iTargetCharacteristic in crQvCharacteristics)
            {
                // Directly try to find characteristics with the same name.
                if (iTargetCharacteristic.Name  ==  sourceCharacteristicName &&
                    iTargetCharacteristic.Characteristic.supportsDrillDown())
                {
                    return iTargetCharacteristic;
                }
            }

            // Try to find similar characteristics.
            if (CheckInfoObjectName(sourceCharacteristicBaseName))
            {
                // Pass two: the target's base info object name equals the source's base name.
                foreach (CrQvCharacteristic iTargetCharacteristic in crQvCharacteristics)
                {
                    if (iTargetCharacteristic.Characteristic.getBaseInfoObjectName() ==
                        sourceCharacteristicBaseName && iTargetCharacteristic.Characteristic.supportsDrillDown())
                    {
                        return iTargetCharacteristic;
                    }
                }

                // Pass three: the target's base name equals the source's full name, for example
                // when the source is itself the base object.
                foreach (CrQvCharacteristic iTargetCharacteristic in crQvCharacteristics)
                {
                    if (iTargetCharacteristic.Characteristic.getBaseInfoObjectName() == sourceCharacteristicName &&
                        iTargetCharacteristic.Characteristic.supportsDrillDown())
                    {
                        return iTargetCharacteristic;
                    }
                }

                // Pass four: the target's name equals the source's base name.
                foreach (CrQvCharacteristic iTargetCharacteristic in crQvCharacteristics)
                {
                    if (iTargetCharacteristic.Name == sourceCharacteristicBaseName &&
                        iTargetCharacteristic.Characteristic.supportsDrillDown())
                    {
                        return iTargetCharacteristic;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Only null, the empty string and a single space are rejected; two spaces or a tab pass
        /// this check.
        /// </summary>
        private bool CheckInfoObjectName(string iInfoObjectName)
        {
            if (iInfoObjectName != null && iInfoObjectName != string.Empty && iInfoObjectName != " ")
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Uses a case-sensitive == comparison against untrimmed target texts over all query-view
        /// characteristics, with no axis preference, and returns the first hit that supports drill
        /// down.
        /// </summary>
        private CrQvCharacteristic GetMatchingCharacteristicByText(string iSourceCharacteristicText, 
            ICrDataProvider iTargetDataProvider)
        {
            foreach (CrQvCharacteristic iTargetCharacteristic in iTargetDataProvider.CrQueryView.CrQvCharacteristics)
            {
                if (iTargetCharacteristic.Text == iSourceCharacteristicText &&
                    iTargetCharacteristic.Characteristic.supportsDrillDown())
                {
                    return iTargetCharacteristic;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Unlike the single-result text search, this one applies no drill-down filter, keeps
        /// query-view order, and returns an empty list rather than null when nothing matches.
        /// </summary>
        private List<CrQvCharacteristic> GetMatchingCharacteristicsByText(string iSourceCharacteristicText, 
            ICrDataProvider iTargetDataProvider)
        {
            List<CrQvCharacteristic> matchingCharacteristics = new List<CrQvCharacteristic>();
            
            foreach (CrQvCharacteristic iTargetCharacteristic in iTargetDataProvider.CrQueryView.CrQvCharacteristics)
            {
                if (iTargetCharacteristic.Text == iSourceCharacteristicText)
                {
                    matchingCharacteristics.Add(iTargetCharacteristic);
                }
            }

            return matchingCharacteristics;
        }

        /// <summary>
        /// A static check that ignores the configuration flags: it is true only when the first
        /// view's model object is a characteristic values object or a hierarchy.
        /// </summary>
        public static bool HierarchyOrFlatPresentationOnDependant(CoCommandContext iCommandContext)
        {
            return iCommandContext.FirstView.ModelObject is CrQvCharacteristicValues ||
                   iCommandContext.FirstView.ModelObject is CrMdHierarchy;
        }
    }
}
