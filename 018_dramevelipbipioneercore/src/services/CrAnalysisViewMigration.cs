/*
 * Finds analysis views that reference a HanaSystem or HanaRelational connection and rewrites a
 * chosen one to use a HanaHttpSystem connection. Two connection lists are built lazily from the
 * platform service when first read: the HTTP list feeds PQueryConnections and the lookup in
 * MigrateAnalysisView, while the other list feeds OdbcOlapConnections.
 * SearchAnalysisViewsUsingODBCConnection fills the shared AnalysisViewsUsingConnection list, and
 * RemoveViewFromList later shrinks it. MigrateAnalysisView swaps the connection, logs on to the
 * target system, converts the stored query view XML through a migration service and writes the
 * object back. Failures mostly end in a false or null result plus a LogEvent message.
 */
using dramevel.ip.bi.bics.service.baemigration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.main;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Configuration = dramevel.ip.bi.pioneer.common.Configuration;

namespace dramevel.ip.bi.pioneer.core.services
{
    public partial class CrAnalysisViewMigration
    {
        public enum LogMessageLevel { Success, Info, Error }

        public delegate void LogHandler(String iMessage, LogMessageLevel iLevel);
        /// <summary>
        /// Every logging method here raises this directly, with no null check, so a handler must be
        /// attached before any of them runs.
        /// </summary>
        public event LogHandler LogEvent;

        private readonly CrBoePlatformServiceAbstract mBoeService;

        /// <summary>
        /// Filled only by InitHttpOlapConnections, alongside mPQueryConnections.
        /// MigrateAnalysisView looks the chosen connection up here by CUID.
        /// </summary>
        private ObservableCollection<ICrOlapConnectionInfoObjectWrap> mHttpOlapConnections;
        private ObservableCollection<CrPQueryConnection> mPQueryConnections;

        public ObservableCollection<CrPQueryConnection> PQueryConnections
        {
            // Reading this is what triggers InitHttpOlapConnections, which also fills
            // mHttpOlapConnections. Assigning a non-null value through the setter skips that step
            // and leaves the HTTP list unfilled.
            get
            {
                if (mPQueryConnections == null)
                {
                    InitHttpOlapConnections();
                }
                return mPQueryConnections;
            }

            set
            {
                mPQueryConnections = value;
            }
        }

        /// <summary>
        /// Created once in the constructor, and the methods here only change it in place through
        /// Clear, Add and Remove, each of which raises an ObservableCollection change notification.
        /// </summary>
        private ObservableCollection<AnalysisViewModel> mAnalysisViewsUsingConnection;

        public ObservableCollection<AnalysisViewModel> AnalysisViewsUsingConnection
        {
            get
            {
                return mAnalysisViewsUsingConnection;
            }

            set
            {
                mAnalysisViewsUsingConnection = value;
            }
        }

        private ObservableCollection<ICrOlapConnectionInfoObjectWrap> mOdbcOlapConnections;

        public ObservableCollection<ICrOlapConnectionInfoObjectWrap> OdbcOlapConnections
        {
            get
            {
                // Built on first read, so the platform is only queried when the list is actually
                // needed.
                if (mOdbcOlapConnections == null)
                {
                    InitOdbcOlapConnections();
                }
                return mOdbcOlapConnections;
            }

            set
            {
                mOdbcOlapConnections = value;
            }
        }

        public CrAnalysisViewMigration(CrBoePlatformServiceAbstract iBoeService)
        {
            mBoeService = iBoeService;
            // Created eagerly, unlike the connection lists, so the search and removal methods can
            // use it without a null check.
            mAnalysisViewsUsingConnection = new ObservableCollection<AnalysisViewModel>();
        }

        private void InitHttpOlapConnections()
        {
            if (mPQueryConnections == null)
            {
                // Lists connections with whatever UseIna value is current, unlike
                // InitOdbcOlapConnections, which forces it off for its call.
                var olapConnections = mBoeService.GetOlapConnections();
                mHttpOlapConnections = new ObservableCollection<ICrOlapConnectionInfoObjectWrap>();

                mPQueryConnections = new ObservableCollection<CrPQueryConnection>();
                foreach (ICrOlapConnectionInfoObjectWrap olapConnection in olapConnections)
                {
                    // Only HanaHttpSystem connections are kept. Each becomes a CrPQueryConnection
                    // marked as an OLAP reference, with the connection name as Server and the same
                    // CUID, so a chosen entry can later be matched back to mHttpOlapConnections.
                    if (olapConnection.ConnectionType == CrConnectionTypes.HanaHttpSystem)
                    {
                        mHttpOlapConnections.Add(olapConnection);
                        var pqueryConnection = new CrPQueryConnection
                        {
                            IsReference = true,
                            Type = "OLAP",
                            Server = olapConnection.Name,
                            CUID = olapConnection.Cuid,
                        };
                        mPQueryConnections.Add(pqueryConnection);
                    }
                }
            }
        }

        private void InitOdbcOlapConnections()
        {
            if (mOdbcOlapConnections == null)
            {
                // UseIna is set to false only around the listing call and set back to true
                // afterwards. The connections kept below come from that listing.
                new common.Configuration.HanaConfiguration().UseIna.Value = false;
                var olapConnections = mBoeService.GetOlapConnections();
                new common.Configuration.HanaConfiguration().UseIna.Value = true;

                mOdbcOlapConnections = new ObservableCollection<ICrOlapConnectionInfoObjectWrap>();
                foreach (ICrOlapConnectionInfoObjectWrap olapConnection in olapConnections)
                {
                    // Keeps HanaSystem and HanaRelational connections, the same two types
                    // GetAnalysisViewInfoObject accepts for a view's connection.
                    if (olapConnection.ConnectionType == CrConnectionTypes.HanaSystem ||
                        olapConnection.ConnectionType == CrConnectionTypes.HanaRelational)
                    {
                        mOdbcOlapConnections.Add(olapConnection);
                    }
                }
            }
        }

        public Boolean MigrateAnalysisView(ICrPQuerytInfoObjectWrap iPQuerytInfoObjectWrap, CrPQueryConnection iPQueryConnection)
        {
            // The XML is read before the connection is changed, and this copy is the one that gets
            // converted later.
            String lQueryViewXml = iPQuerytInfoObjectWrap.QueryView;

            // The HTTP list is only filled once PQueryConnections has been read. No match returns
            // false without any log message.
            ICrOlapConnectionInfoObjectWrap lConnectionObject = mHttpOlapConnections.FirstOrDefault(c => c.Cuid.Equals(iPQueryConnection.CUID));
            if (lConnectionObject == null)
            {
                return false;
            }

            LogEvent("Update connection details of Analysis View...", LogMessageLevel.Info);
            // The connection is changed on the in-memory object before logon and conversion. The
            // only write-back call in this method is Update at the end, so any later false return
            // skips it.
            iPQuerytInfoObjectWrap.UpdatePQueryConnection(iPQueryConnection);

            // The system to log on to is derived from the chosen HTTP connection object, not from
            // the view's old connection.
            ISystemInfo lSelectedSystemInfo = CrBoeConnectionsHelper.GetSystemInfoFromOLAPConnectionInfoObject(lConnectionObject);
            if (lSelectedSystemInfo == null)
            {
                LogEvent("Selected system " + lConnectionObject.Name + " not found", LogMessageLevel.Error);
                return false;
            }

            CoConnectionInfo lConnectionInfo = new CoConnectionInfo(lSelectedSystemInfo);
            LogEvent("Logon to system " + lConnectionInfo.SystemInfo.SystemName, LogMessageLevel.Info);
            // Logon goes through the shared CrSession instance's connection manager for the active
            // application. A failed logon ends the migration.
            if (!CrSession.Instance.ConnectionManager.Connect(lConnectionInfo, CrSession.Instance.ActiveApplication))
            {
                LogEvent("Logon to system " + lConnectionObject.Name + " failed", LogMessageLevel.Error);
                return false;
            }

            // The service is requested by the alias of the system that has just been logged on.
            IBAEMigrationService lMigrationService = getMigrationService(lSelectedSystemInfo.Alias);
            if (lMigrationService == null)
            {
                LogEvent("Migration service could not be instantiated for system " + lSelectedSystemInfo.Alias, LogMessageLevel.Error);
                return false;
            }
            LogEvent("Converting Query View XML...", LogMessageLevel.Info);
            String lConvertedQueryView = lMigrationService.convertToINAXML(lQueryViewXml);
            // A null or empty conversion result counts as a failure, and the stored XML is left as
            // it was read.
            if(String.IsNullOrEmpty(lConvertedQueryView))
            {
                LogEvent("Migrated Query View XML is empty", LogMessageLevel.Error);
                return false;
            }
            LogEvent("Update Query View XML...", LogMessageLevel.Info);
            iPQuerytInfoObjectWrap.UpdateQueryViewXml(lConvertedQueryView);
            LogEvent("Write back Analysis View to BIP...", LogMessageLevel.Info);
            // Both the connection change and the converted XML are sent to the platform only at
            // this point.
            mBoeService.Update(iPQuerytInfoObjectWrap);

            return true;
        }

        public ICrPQuerytInfoObjectWrap GetAnalysisViewInfoObject(String iCuid)
        {
            LogEvent("Read Analysis View '" + iCuid + "' from BIP...", LogMessageLevel.Info);

            ICrPQuerytInfoObjectWrap lAnalysisView = null;
            try
            {
                // Any exception from the lookup is logged and then treated like a missing object.
                // The as cast also yields null when the CUID names something that is not an
                // analysis view.
                lAnalysisView = mBoeService.GetInfoObject(iCuid, true) as ICrPQuerytInfoObjectWrap;
            }
            catch (Exception lEx)
            {
                LogEvent(lEx.Message, LogMessageLevel.Error);
            }

            if (lAnalysisView == null)
            {
                LogEvent("Analysis View with CUID '" + iCuid + "' not found", LogMessageLevel.Error);
                return null;
            }
            LogEvent("Analysis View '" + lAnalysisView.Name + "' found", LogMessageLevel.Info);

            // Connection is checked for null before it is dereferenced, as in the search.
            if (lAnalysisView.Connection == null)
            {
                LogEvent("Analysis View '" + lAnalysisView.Name + "' has no connection reference", LogMessageLevel.Error);
                return null;
            }
            String lRefConnectionCUID = lAnalysisView.Connection.CUID;
            // Normalized the same way as in the search, so a CUID carrying slash-separated values
            // still matches.
            lRefConnectionCUID = ExtractConnectionCUID(lRefConnectionCUID);

            if (String.IsNullOrEmpty(lRefConnectionCUID))
            {
                // An empty result ends the lookup without a log message.
                return null;
            }

            new common.Configuration.HanaConfiguration().UseIna.Value = false;
            LogEvent("Read referenced connection of Analysis View from BIP...", LogMessageLevel.Info);
            // Fetched with UseIna switched off, as in InitOdbcOlapConnections. The direct cast
            // throws InvalidCastException if the object is not an OLAP connection wrap.
            ICrOlapConnectionInfoObjectWrap lLRefConnection = (ICrOlapConnectionInfoObjectWrap)mBoeService.GetInfoObject(lRefConnectionCUID, true);
            new common.Configuration.HanaConfiguration().UseIna.Value = true;

            if (lLRefConnection == null)
            {
                LogEvent("Referenced connection '" + lRefConnectionCUID + "' of view not found", LogMessageLevel.Error);
                return null;
            }

            // Only HanaSystem and HanaRelational connections pass. A returned view is therefore
            // one that MigrateAnalysisView can move to an HTTP connection.
            if (lLRefConnection.ConnectionType != CrConnectionTypes.HanaSystem &&
                lLRefConnection.ConnectionType != CrConnectionTypes.HanaRelational)
            {
                LogEvent("Referenced connection '" + lRefConnectionCUID + "' of view has wrong type: " + lLRefConnection.ConnectionType, LogMessageLevel.Error);
                return null;
            }

            return lAnalysisView;
        }

        public Dictionary<String, ICrInfoObjectWrap> GetFolders(List<ICrInfoObjectWrap> iAnalysisViews)
        {
            HashSet<String> lParentCuidSet = new HashSet<String>();
            foreach (ICrInfoObjectWrap lAnalysisViewInfoObject in iAnalysisViews)
            {
                // Parent CUIDs are quoted and de-duplicated, so each appears once in the IN list.
                // For example, views under parents A, A and B give in ('A','B'), in set order.
                lParentCuidSet.Add("'" + lAnalysisViewInfoObject.ParentCuid + "'");
            }
            List<String> lCuids = new List<String>(lParentCuidSet);

            String lCuidList = String.Join(",", lCuids);
            // Only CUID and name are requested, which is all that AnalysisViewModel.Label and the
            // dictionary key use.
            String query = "query://{SELECT si_cuid, si_name FROM CI_INFOOBJECTS where si_cuid in (" + lCuidList + ")}";
            List<ICrInfoObjectWrap> lFolders = mBoeService.GetInfoObjects(query);

            Dictionary<String, ICrInfoObjectWrap> lFoldersDictionary = new Dictionary<String, ICrInfoObjectWrap>(lFolders.Count);
            foreach (ICrInfoObjectWrap lFolderInfoObject in lFolders)
            {
                // Keyed by folder CUID. Dictionary.Add throws if the result holds the same CUID
                // twice.
                lFoldersDictionary.Add(lFolderInfoObject.Cuid, lFolderInfoObject);
            }
            return lFoldersDictionary;
        }

        /// <summary>
        /// Keeps only the text before the first slash when the value splits into exactly five
        /// parts. For example, X/a/b/c/d gives X, while X/a, or a value with no slash, is returned
        /// unchanged.
        /// </summary>
        static String ExtractConnectionCUID(String lRefConnectionCUID)
        {
            String[] lCUIDWithParameterValues = lRefConnectionCUID.Split('/');
            if (lCUIDWithParameterValues.Length == 5)
            {
                lRefConnectionCUID = lCUIDWithParameterValues[0];
            }

            return lRefConnectionCUID;
        }

        public void SearchAnalysisViewsUsingODBCConnection(ICrOlapConnectionInfoObjectWrap iOdbcConnection)
        {
            // Cleared first, so results from an earlier search never mix with this one.
            mAnalysisViewsUsingConnection.Clear();

            // Reads every pQuery object, ordered by parent CUID and then by name, so matches are
            // added in that order. The connection filter is applied in code, not in the query.
            String lQuery = "query://{"
            + "SELECT SI_NAME,  SI_CUID, SI_CONNECTION FROM CI_INFOOBJECTS"
            + " where SI_KIND='pQuery'"
            + " order by SI_PARENT_CUID, SI_NAME"
            + "}";

            List<ICrInfoObjectWrap> lInfoObjectWraps = mBoeService.GetInfoObjects(lQuery);

            // All parent folders are fetched in one query before the loop, and each match then
            // looks up its folder by ParentCuid.
            Dictionary<String, ICrInfoObjectWrap> lFoldersDictionary = GetFolders(lInfoObjectWraps);

            foreach (ICrInfoObjectWrap lInfoObjectWrap in lInfoObjectWraps)
            {
                if (!(lInfoObjectWrap is ICrPQuerytInfoObjectWrap lAnalysisView))
                {
                    continue;
                }
                // Views without a connection reference are skipped, because there is nothing to
                // compare.
                if (lAnalysisView.Connection == null)
                {
                    continue;
                }

                String lConnectionCUID = lAnalysisView.Connection.CUID;
                lConnectionCUID = ExtractConnectionCUID(lConnectionCUID);

                // Compares the normalized CUID with the selected connection's CUID using ordinal
                // string equality.
                if (iOdbcConnection.Cuid.Equals(lConnectionCUID))
                {
                    AnalysisViewModel lAnalysisViewModel = new AnalysisViewModel
                    {
                        PQuery = lAnalysisView,
                        ParentFolder = lFoldersDictionary[lAnalysisView.ParentCuid],
                    };
                    mAnalysisViewsUsingConnection.Add(lAnalysisViewModel);
                }
            }
            LogEvent("Found " + mAnalysisViewsUsingConnection.Count + " Analysis Views referencing this ODBC connection", LogMessageLevel.Info);
        }

        public void RemoveViewFromList(ICrPQuerytInfoObjectWrap iAnalysisView)
        {
            // Matches by Key, which is the view's CUID, and removes only the first matching entry.
            if (mAnalysisViewsUsingConnection != null && mAnalysisViewsUsingConnection.Count > 0)
            {
                foreach (AnalysisViewModel lAnalysisViewModel in mAnalysisViewsUsingConnection)
                {
                    if (lAnalysisViewModel.Key.Equals(iAnalysisView.Cuid))
                    {
                        AnalysisViewsUsingConnection.Remove(lAnalysisViewModel);
                        // Leaving the loop right after Remove is required, because continuing a
                        // foreach over an ObservableCollection after changing it throws
                        // InvalidOperationException.
                        break;
                    }
                }
            }
        }
    }
}
