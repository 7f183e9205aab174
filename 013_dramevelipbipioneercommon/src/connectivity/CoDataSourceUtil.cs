/*
 * Keeps one process-wide list of recently used data sources, loaded lazily from persistence on
 * first request, sized from the data source configuration and saved whenever it raises
 * ListChanged. Callers get either that shared list or a filtered copy built from it according to
 * the session's preferred platform. A handler subscribed during initialization applies later
 * configuration changes of the list size to the shared list.
 */
using DrameVel.Cof.Framework.Extensions;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using System;
using System.Linq;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    public static class CoDataSourceUtil
    {
        private const int DefaultRecentListSize = 10;

        /// <summary>
        /// Shared list, null until the first request; once assigned it is the list that Save
        /// persists and that size changes update.
        /// </summary>
        private static RecentList<IDataSourceInfo> _dataSourceList;
        private static readonly CoRecentDataSourceListPersistence RecentListPersistence;

        /// <summary>
        /// Both lists built in this class use this equality test, so the shared list and the
        /// filtered copies decide duplicates the same way.
        /// </summary>
        private static readonly Func<IDataSourceInfo, IDataSourceInfo, bool> RecentListEqualityPredicate;

        //=============================================================================
        // static constructor 
        //=============================================================================

        static CoDataSourceUtil()
        {
            RecentListPersistence = CoRecentDataSourceListPersistence.Instance;
            RecentListEqualityPredicate = new RecentListDataSourceInfoComparer().AsPredicate();
        }

        public static RecentList<IDataSourceInfo> GetRecentDataSourceList()
        {
            // Lazy init necessary to get Configuration Service running
            if (_dataSourceList == null)
            {
                InitDataSourceList();
            }
            return _dataSourceList;
        }

        /// <summary>
        /// Returns a <see cref="RecentList{T}" /> containing the recent <see cref="IDataSourceInfo" />
        /// which are corresponding to the current platform of the <see cref="CoSession" />.
        /// </summary>
        public static RecentList<IDataSourceInfo> GetRecentDataSourceListForPreferredPlatform()
        {
            // Lazy init necessary to get Configuration Service running
            if (_dataSourceList == null)
            {
                InitDataSourceList();
            }
            var dataSourceList = GetRecentDataSourceList();
            RecentList<IDataSourceInfo> result = null;
            // An unlisted platform is only logged and leaves result null, so callers must handle
            // null. The known cases return a new list rather than the shared one, so changes to it
            // are not saved.
            switch (CoSession.Instance.PreferredPlatform)
            {
                case PlatformTypes.None:
                case PlatformTypes.SAC:
                    result = AddSystemInfos(dataSourceList, dataSource => true);
                    break;
                case PlatformTypes.BIP:
                    // BIP and BIPLegacy keep only systems that are not local.
                    result = AddSystemInfos(dataSourceList, dataSource => dataSource.SystemInfo.IsLocal == false);
                    break;
                case PlatformTypes.BIPLegacy:
                    result = AddSystemInfos(dataSourceList, dataSource => dataSource.SystemInfo.IsLocal == false);
                    break;
                case PlatformTypes.BW:
                    // BW keeps S4HC systems plus local systems that are either BW RFC or HANA,
                    // where HANA means an HTTP system that is not a cloud system.
                    result = AddSystemInfos(dataSourceList, dataSource => dataSource.SystemInfo.SystemType == SystemType.S4HC || (dataSource.SystemInfo.IsLocal && (dataSource.SystemInfo is IBwRfcSystemInfo || IsHanaSystem(dataSource))));
                    break;
                default:
                    CoLogger.Write($"Platform {CoSession.Instance.PreferredPlatform} is not contained in GetRecentDataSourceListForPreferredPlatform()", CoLogger.Severity.Warning);
                    break;
            }
            return result;
        }

        private static bool IsHanaSystem(IDataSourceInfo dataSource)
        {
            return dataSource.SystemInfo is IHttpSystemInfo && !(dataSource.SystemInfo is ICloudSystemInfo);
        }

        /// <summary>
        /// Creates a new RecentList with the same maximum size, containing the entries of the given list that match the predicate.
        /// </summary>
        /// <param name="dataSourceInfoList">RecentList with the dataSource connection(s).</param>
        /// <param name="predicate">The predicates for the different platforms.</param>
        private static RecentList<IDataSourceInfo> AddSystemInfos(RecentList<IDataSourceInfo> dataSourceInfoList, Predicate<IDataSourceInfo> predicate)
        {
            // The copy keeps the shared list's size limit and equality test but has no ListChanged
            // handler attached.
            var result = new RecentList<IDataSourceInfo>(dataSourceInfoList.MaxElements, RecentListEqualityPredicate);
            var filteredList = dataSourceInfoList.ToArray().AsEnumerable().Reverse().Where(x => predicate(x));
            result.AddRange(filteredList);
            return result;
        }

        public static int GetDefaultRecentListSize()
        {
            // if we fail to read from Ecs return the default
            int result = DefaultRecentListSize;
            try
            {
                // A negative configured size falls back to 10, as does any failure to read the
                // setting; the failure is logged and not rethrown.
                result = new DataSourceConfiguration().RecentListSize.Value;
                if (result < 0)
                {
                    result = DefaultRecentListSize;
                }
            }
            catch (Exception e)
            {
                CoLogger.Write("Could not get the setting of RecentListSize property", e, CoLogger.Severity.Error);
            }

            return result;
        }

        private static void InitDataSourceList()
        {
            // A null result means nothing was persisted, and the branch below then starts an empty
            // list.
            _dataSourceList = RecentListPersistence.Load();

            // init runtime logic
            int defaultRecentListSize = GetDefaultRecentListSize();
            var configuration = new DataSourceConfiguration();
            // From here on, configuration changes to the size are applied through
            // RecentListSizeValueChanged.
            configuration.RecentListSize.ValueChanged += RecentListSizeValueChanged;

            if (_dataSourceList == null)
            {
                _dataSourceList = new RecentList<IDataSourceInfo>(defaultRecentListSize, RecentListEqualityPredicate);
            }
            else
            {
                // A loaded list takes the configured size instead of the limit it was saved with.
                _dataSourceList.MaxElements = defaultRecentListSize;
            }

            // Attached after the size is set, so later ListChanged events on the shared list call
            // Save.
            _dataSourceList.ListChanged += Save;
        }

        private static void RecentListSizeValueChanged(object sender, EventArgs e)
        {
            var recentListSize = new DataSourceConfiguration().RecentListSize.Value;
            // Unlike GetDefaultRecentListSize, a negative value here clamps to 0 rather than 10: a
            // configured -3 gives MaxElements 10 at startup but 0 after a change.
            if (recentListSize < 0)
            {
                recentListSize = 0;
            }
            GetRecentDataSourceList().MaxElements = recentListSize;
        }

        private static void Save()
        {
            // Writes the shared list, the only list with this handler attached.
            RecentListPersistence.PersistAsync(_dataSourceList);
        }
    }
}
