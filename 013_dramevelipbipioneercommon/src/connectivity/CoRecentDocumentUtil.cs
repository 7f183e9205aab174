/*
 * Keeps one persistence object and one cached RecentList per RecentDocumentType in two
 * dictionaries, and serves the list of the type selected through DocumentType. InitDocumentList
 * loads a list the first time it is requested. It also hooks Save to the list's ListChanged event,
 * so each change is written back to that type's file, and hooks RecentListSize_ValueChanged so a
 * configuration change resizes the list. GetRecentDocumentsListForPreferredPlatform builds a
 * filtered copy for the session's preferred platform and marks which entries match a given alias.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using DrameVel.Cof.Framework.Extensions;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.settingsService;

namespace dramevel.ip.bi.pioneer.common.connectivity
{
    /// <summary>
    /// Provides methods to save and get the recently used documents to / from a xml file
    /// Use CoRecentDocumentUtil.DocumentType to switch between different lists of RecentDocumentInfo
    /// </summary>
    public static class CoRecentDocumentUtil
    {
        /// <summary>
        /// Document type used for recent document lists
        /// </summary>
        public enum RecentDocumentType
        {
            /// <summary>
            /// Recent document list for Excel workbooks
            /// </summary>
            [Description("xlsRecentWorkbooksList.xml")]
            Workbooks,

            /// <summary>
            /// Recent document list for PowerPoint presentations
            /// </summary>
            [Description("xlsRecentPresentationsList.xml")]
            Presentations,
        }

        /// <summary>
        /// Default size of the recent list.
        /// </summary>
        private const int mcDefaultRecentListSize = 10;

        /// <summary>
        /// From the static constructor on, both dictionaries hold a key for every enum value. A
        /// null value means that type's persistence or list has not been created yet.
        /// </summary>
        private static readonly Dictionary<RecentDocumentType, CoRecentDocumentListPersistence> mPersistenceList;
        private static readonly Dictionary<RecentDocumentType, RecentList<CoRecentDocumentInfo>> mDocumentLists;

        /// <summary>
        /// An unset enum field holds 0, so the selected type starts as Workbooks without passing
        /// through the setter.
        /// </summary>
        private static RecentDocumentType mDocumentType;

        private static readonly Func<CoRecentDocumentInfo, CoRecentDocumentInfo, bool> _recentListEqualityPredicate = new RecentListDocumentInfoComparer().AsPredicate();

        public static RecentDocumentType DocumentType
        {
            get
            {
                return mDocumentType;
            }
            set
            {
                // Switching type only creates that type's persistence, named by EnumStringValueOf.
                // Its list is loaded later, on the first request for it.
                if (mPersistenceList[value] == null)
                {
                    mPersistenceList[value] = new CoRecentDocumentListPersistence(value.EnumStringValueOf());
                }

                mDocumentType = value;
            }
        }

        /// <summary>
        /// Static constructor. Initializes dictionaries needed for different RecentDocumentType values
        /// </summary>
        static CoRecentDocumentUtil()
        {
            mPersistenceList = new Dictionary<RecentDocumentType, CoRecentDocumentListPersistence>();
            mDocumentLists = new Dictionary<RecentDocumentType, RecentList<CoRecentDocumentInfo>>();

            // create dictionaries for every used document type
            foreach (RecentDocumentType documentType in Enum.GetValues(typeof(RecentDocumentType)))
            {
                // Pre-filling every key lets the indexers read any defined type without a
                // KeyNotFoundException.
                mPersistenceList.Add(documentType, null);
                mDocumentLists.Add(documentType, null);
            }
        }

        /// <summary>
        /// Gets the complete list of the recent documents
        /// </summary>
        public static RecentList<CoRecentDocumentInfo> GetRecentDocumentsList()
        {
            // The first call for a type loads its list from file. Later calls return the same
            // cached instance, whose changes Save writes back.
            if (mDocumentLists[mDocumentType] == null)
            {
                InitDocumentList();
            }

            return mDocumentLists[mDocumentType];
        }

        public static RecentList<CoRecentDocumentInfo> GetRecentDocumentsListForPreferredPlatform(string iBoeAlias)
        {
            if (mDocumentLists[mDocumentType] == null)
            {
                InitDocumentList();
            }

            RecentList<CoRecentDocumentInfo> documentInfoList = GetRecentDocumentsList();
            RecentList<CoRecentDocumentInfo> finalRecentDocList = null;
            // None keeps every entry; BIP and BIPLegacy keep BOE systems; BW keeps BW RFC systems
            // and HTTP systems that are not SAC; SAC keeps SAC systems. A platform not listed logs
            // a warning and returns null.
            switch (CoSession.Instance.PreferredPlatform)
            {
                case PlatformTypes.None:
                    finalRecentDocList = AddDocumentInfo(documentInfoList, iBoeAlias, delegate { return true; });
                    break;
                case PlatformTypes.BIP:
                    finalRecentDocList = AddDocumentInfo(documentInfoList, iBoeAlias, documentInfo => documentInfo.SystemInfo is CoBoeSystemInfo);
                    break;
                case PlatformTypes.BIPLegacy:
                    //BIPLegacy is not supported to open documents and not offered in SystemSelctionWindow. Just in case show only BIP documents.
                    finalRecentDocList = AddDocumentInfo(documentInfoList, iBoeAlias, documentInfo => documentInfo.SystemInfo is CoBoeSystemInfo);
                    break;
                case PlatformTypes.BW:
                    finalRecentDocList = AddDocumentInfo(documentInfoList, iBoeAlias, documentInfo => documentInfo.SystemInfo is IBwRfcSystemInfo || IsHanaSystem(documentInfo));
                    break;
                case PlatformTypes.SAC:
                    finalRecentDocList = AddDocumentInfo(documentInfoList, iBoeAlias, documentInfo => documentInfo.SystemInfo is ISacSystemInfo);
                    break;
                default:
                    CoLogger.Write(string.Format("Platform {0} is not contained in GetRecentDocumentsListForPreferredPlatform()", CoSession.Instance.PreferredPlatform), CoLogger.Severity.Warning);
                    break;
            }
            return finalRecentDocList;
        }

        private static bool IsHanaSystem(CoRecentDocumentInfo documentInto)
        {
            // The SAC test keeps any SAC system that also implements IHttpSystemInfo out of the BW
            // list.
            return documentInto.SystemInfo is IHttpSystemInfo && !(documentInto.SystemInfo is ISacSystemInfo);
        }

        private static RecentList<CoRecentDocumentInfo> AddDocumentInfo(RecentList<CoRecentDocumentInfo> documentInfoList, string iBoeAlias, Predicate<CoRecentDocumentInfo> predicate)
        {
            // The result is a new list with the same capacity and comparer. Save is not attached
            // to it, so adding to it does not rewrite the file.
            RecentList<CoRecentDocumentInfo> preferredDocumentInfoList = new RecentList<CoRecentDocumentInfo>(documentInfoList.MaxElements, _recentListEqualityPredicate);
            // ToArray takes a snapshot, and Reverse plus AddRange feed it in from last to first,
            // the same pattern DeserializeXml uses.
            List<CoRecentDocumentInfo> preferredList = documentInfoList.ToArray().AsEnumerable().Reverse().Where(x => predicate(x)).ToList();
            preferredList.ForEach(x =>
            {
                // Enabled is set on the entry objects themselves, which the cached list shares.
                // With alias "PRD", entries whose system Alias is "PRD" are enabled and all others
                // disabled; a null or empty alias enables every kept entry.
                x.Enabled = string.IsNullOrEmpty(iBoeAlias) || iBoeAlias == x.SystemInfo.Alias;
            });
            preferredDocumentInfoList.AddRange(preferredList);
            return preferredDocumentInfoList;
        }

        /// <summary>
        /// Returns the default recent list size
        /// </summary>
        public static int GetDefaultRecentListSize()
        {
            // Default recent list size.
            int maxElements = mcDefaultRecentListSize;

            // Get the configured recent list size from settings if available
            try
            {
                // A negative configured size falls back to 10, while 0 is kept. If reading the
                // setting throws, maxElements still holds 10.
                maxElements = new DataSourceConfiguration().RecentListSize.Value;
                if (maxElements < 0)
                {
                    maxElements = mcDefaultRecentListSize;
                }
            }
            catch (Exception caught)
            {
                CoLogger.Write("Could not get the setting of RecentListSize property", caught, CoLogger.Severity.Error);
            }

            return maxElements;
        }

        /// <summary>
        /// Initializes the documentLists and persistence dictionaries.
        /// </summary>
        private static void InitDocumentList()
        {
            // The persistence can be missing here when DocumentType was never set, since the
            // default type never went through the setter.
            if (mPersistenceList[mDocumentType] == null)
            {
                mPersistenceList[mDocumentType] = new CoRecentDocumentListPersistence(mDocumentType.EnumStringValueOf());
            }

            // Load returns null when the file is missing, empty or unreadable, and the branch
            // below turns that into an empty list.
            mDocumentLists[mDocumentType] = mPersistenceList[mDocumentType].Load();

            int maxElements = GetDefaultRecentListSize();

            new DataSourceConfiguration().RecentListSize.ValueChanged += RecentListSize_ValueChanged;

            if (mDocumentLists[mDocumentType] == null)
            {
                mDocumentLists[mDocumentType] = new RecentList<CoRecentDocumentInfo>(maxElements, _recentListEqualityPredicate);
            }
            else
            {
                // A loaded list takes the configured size, replacing the MaxElements value read
                // from the file.
                mDocumentLists[mDocumentType].MaxElements = maxElements;
            }

            // Save is attached last, so changes made while the list is being built are not routed
            // to it. From here on, each ListChanged writes the file.
            mDocumentLists[mDocumentType].ListChanged += Save;
        }

        /// <summary>
        /// Updates the number of maximum elements when RecentListSize config value is changed
        /// </summary>
        private static void RecentListSize_ValueChanged(object sender, EventArgs e)
        {
            int maxElements = new DataSourceConfiguration().RecentListSize.Value;
            // Here a negative setting becomes 0, not the default of 10 used by
            // GetDefaultRecentListSize. Only the selected type's list is resized, and it is loaded
            // first if needed.
            if (maxElements < 0)
            {
                maxElements = 0;
            }

            GetRecentDocumentsList().MaxElements = maxElements;
        }

        /// <summary>
        /// Saves the new list.
        /// </summary>
        private static void Save()
        {
            // Save writes the list of the type selected at the time it runs. If that type's
            // persistence or list is missing, it initializes them instead of writing.
            if (mPersistenceList[mDocumentType] == null || mDocumentLists[mDocumentType] == null)
            {
                InitDocumentList();
            }
            else
            {
                mPersistenceList[mDocumentType].Persist(mDocumentLists[mDocumentType]);
            }
        }
    }
}
