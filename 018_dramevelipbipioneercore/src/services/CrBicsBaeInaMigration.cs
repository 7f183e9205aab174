/*
 * Migrates Pioneer data providers from HANA ODBC systems to HANA HTTP systems and converts their
 * initial view XML through a BAE migration service. The constructor groups ODBC-based providers by
 * system and seeds a mapping with an empty HTTP target for each ODBC system. It then loads local
 * and BIP HTTP system lists, but only for the kinds of ODBC systems actually present. Assigning
 * Serializing reads back earlier mappings and fills empty targets from them. SystemMapper must be
 * set before Migrate, which swaps system infos, converts view XMLs and, on success, persists the
 * merged mapping. On any failure, including an exception, each changed provider's system info and
 * view XML are restored.
 */
using dramevel.ip.bi.bics.service.baemigration;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.serializing;
using DrameVel.Cof.Framework.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.services
{
    /// <summary>
    /// Main class for the BAE-INA migration.
    /// It transforms the view xml's of Pioneer file data providers based on odbc systems to http systems
    /// and replaces the ODBC systems of the data providers by HTTP systems.
    /// The Serializing property is optional and may be used to serialize/deserialize the existing mapping
    /// between ODBC systems and HTTP systems.
    /// </summary>
    public partial class CrBicsBaeInaMigration
    {
        /// <summary>
        /// Source of the data providers that are scanned for HANA ODBC systems; the constructor
        /// assigns it before building the ODBC map.
        /// </summary>
        private readonly CrModelApplication mApplication;
        /// <summary>
        /// Maps each ODBC system in use to its HTTP target; a null value means no target has been
        /// chosen yet.
        /// </summary>
        private Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> mHanaSystemsMap;
        /// <summary>
        /// Mapping read back from Serializing; it stays null until the Serializing setter runs, and
        /// it is merged back in when the mapping is saved.
        /// </summary>
        private Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> mSerializedHanaSystemsMap;
        /// <summary>
        /// Data providers grouped by the ODBC system they currently use; it decides which providers
        /// get a new system info.
        /// </summary>
        private Dictionary<IDeprecatedHanaOdbcSystemInfo, List<ICrDataProvider>> mODBCSystemsMap;
        /// <summary>
        /// Candidate local HTTP systems; null unless at least one ODBC system in use is local.
        /// </summary>
        private ObservableCollection<IHttpSystemInfo> mLocalHanaSystemInfos;
        /// <summary>
        /// Candidate BIP HTTP systems; null unless at least one ODBC system in use is not local.
        /// </summary>
        private ObservableCollection<IHttpSystemInfo> mBipHanaSystemInfos;

        /// <summary>
        /// Original system info of each migrated provider, recorded before it is replaced so
        /// rollback can restore it; its keys are also the providers whose view XML gets converted.
        /// </summary>
        private Dictionary<ICrDataProvider, ISystemInfo> mMigratedOdbcDataProviders;
        /// <summary>
        /// Original initial view XML of each provider whose XML was converted, used by rollback.
        /// </summary>
        private Dictionary<ICrDataProvider, string> mMigratedViewXMLs;

        private ICrBicsBaeInaMigrationSerializing mSerializing;

        /// <summary>
        /// Constructor of BAE-INA migration.
        /// </summary>
        public CrBicsBaeInaMigration(CrModelApplication iApplication)
        {
            // The no-op default is assigned to the field directly, so GetExistingMappings does not
            // run here; earlier mappings are restored only when the Serializing property is
            // assigned.
            mSerializing = new CrBicsBaeInaMigrationNoSerializing();
            mApplication = iApplication;
            // Order matters: the ODBC map needs mApplication, the HTTP mapping takes its keys from
            // the ODBC map, and GetHttpSystems reads that mapping to decide which system lists to
            // load.
            mODBCSystemsMap = GetODBCSystemsMap();
            mHanaSystemsMap = GetHanaSystemMappings();
            GetHttpSystems();

            // The rollback records start empty and are filled only during Migrate.
            mMigratedOdbcDataProviders = new Dictionary<ICrDataProvider, ISystemInfo>();
            mMigratedViewXMLs = new Dictionary<ICrDataProvider, string>();
        }

        /// <summary>
        /// the mapper of the mapping between ODBC and HTTP systems.
        /// </summary>
        public ISystemMapper SystemMapper { get; set; }

        /// <summary>
        /// Optional property to serialize the mapping between ODBC and HTTP systems.
        /// </summary>
        public ICrBicsBaeInaMigrationSerializing Serializing
        {
            get
            {
                return mSerializing;
            }
            set
            {
                mSerializing = value;
                // Setting the property reloads earlier mappings but fills only targets that are
                // still null, so choices already present in HanaSystemMappings are kept.
                GetExistingMappings();
            }
        }

        /// <summary>
        /// the mapping between ODBC and HTTP systems.
        /// </summary>
        public Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> HanaSystemMappings { get { return mHanaSystemsMap; } }

        /// <summary>
        /// The list of local hana http systems.
        /// </summary>
        public ObservableCollection<IHttpSystemInfo> LocalHanaSystemInfos { get { return mLocalHanaSystemInfos; } }

        /// <summary>
        /// The list of bip hana http systems.
        /// </summary>
        public ObservableCollection<IHttpSystemInfo> BipHanaSystemInfos { get { return mBipHanaSystemInfos; } }

        /// <summary>
        /// Returns whether a migration is needed or not.
        /// </summary>
        public bool MigrationNeeded()
        {
            // When INA use is switched off in the HANA configuration, no migration is reported,
            // whatever systems the providers use.
            if (!new common.Configuration.HanaConfiguration().UseIna.Value) { return false; }
            // Returns true at the first provider found on a HANA_ODBC system.
            foreach (ICrDataProvider provider in mApplication.DataProviderManager)
            {
                if (provider.DataSourceInfo.SystemInfo.SystemType == SystemType.HANA_ODBC)
                {
                    CoLogger.Write("BAE-INA migration is needed", CoLogger.Severity.Verbose);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Starts the BAE-INA migration.
        /// </summary>
        public void Migrate()
        {
            CoLogger.Write("Start of BAE-INA migration", CoLogger.Severity.Verbose);
            try
            {
                // System infos are replaced first because the view XML step logs on through each
                // provider's new HTTP system; the mapping is persisted only when both steps
                // succeed.
                if (migrateSystemInfoOfDataProviders())
                {
                    if (migrateViewXMLs())
                    {
                        SerializeHanaSystemsMap();
                        handleMigrationSucceeded();
                    }
                    else
                    {
                        handleMigrationFailed();
                    }
                }
                else
                {
                    handleMigrationFailed();
                }
            }
            catch (Exception e)
            {
                // On an exception, partial changes are rolled back and the failure message is
                // posted before the exception is rethrown to the caller.
                CoLogger.Write("Exception during migration: " + e.StackTrace, CoLogger.Severity.Verbose);
                handleMigrationFailed();
                throw e;
                
            }
            CoLogger.Write("End of BAE-INA migration", CoLogger.Severity.Verbose);
        }

        private void GetExistingMappings()
        {
            // A null serializer, which the setter allows, leaves the mapping unchanged.
            if (mSerializing == null) { return; }

            mSerializedHanaSystemsMap = mSerializing.Deserialize();
            if (mSerializedHanaSystemsMap == null) { return; }
            if (mHanaSystemsMap == null) { return; }

            // Reading Keys and Values at the same index pairs each key with its value; only
            // entries whose target is still null are replaced, and the replacement is itself null
            // when nothing matches.
            for (int i = 0; i < mHanaSystemsMap.Count; i++)
            {
                IDeprecatedHanaOdbcSystemInfo odbcSystemInfo = mHanaSystemsMap.Keys.ElementAt(i);
                IHttpSystemInfo httpSystemInfo = mHanaSystemsMap.Values.ElementAt(i);
                if (httpSystemInfo == null)
                {
                    mHanaSystemsMap[odbcSystemInfo] = GetExistingMapping(odbcSystemInfo);
                }
            }
        }


        private IHttpSystemInfo GetExistingMapping(IDeprecatedHanaOdbcSystemInfo iOdbcSystemInfo)
        {
            if (iOdbcSystemInfo == null) { return null; }

            // Local ODBC systems are matched only against local HTTP systems, and all others only
            // against the BIP HTTP systems.
            if (iOdbcSystemInfo.IsLocal)
            {
                return GetExistingMapping(iOdbcSystemInfo, mLocalHanaSystemInfos);
            }
            else
            {
                return GetExistingMapping(iOdbcSystemInfo, mBipHanaSystemInfos);
            }
        }

        private IHttpSystemInfo GetExistingMapping(IDeprecatedHanaOdbcSystemInfo iOdbcSystemInfo, ObservableCollection<IHttpSystemInfo> iHttpSystemInfos)
        {
            if (iOdbcSystemInfo == null) { return null; }
            if (iHttpSystemInfos == null) { return null; }
            if (mSerializedHanaSystemsMap == null) { return null; }

            // Both sides are matched by SystemId. For example, if the saved map holds ODBC system
            // A mapped to HTTP system H1 and the current list holds a system with SystemId H1,
            // that list instance is returned rather than the deserialized object. If no saved
            // target is found in the list, the search continues through later saved entries and
            // ends with null.
            foreach (var pair in mSerializedHanaSystemsMap)
            {
                IDeprecatedHanaOdbcSystemInfo existingOdbcSystemInfo = pair.Key;
                if (AreEqual(existingOdbcSystemInfo, iOdbcSystemInfo))
                {
                    IHttpSystemInfo existingHttpSystemInfo = pair.Value;
                    foreach (IHttpSystemInfo existingSystemInfo in iHttpSystemInfos)
                    {
                        if (AreEqual(existingHttpSystemInfo, existingSystemInfo))
                        {
                            return existingSystemInfo;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Two system infos count as equal only when both are non-null and their SystemId values
        /// match, so two nulls are not equal.
        /// </summary>
        private bool AreEqual(ISystemInfo iFirstSystemInfo, ISystemInfo iSecondSystemInfo)
        {
            if (iFirstSystemInfo == null) { return false; }
            if (iSecondSystemInfo == null) { return false; }
            if (iFirstSystemInfo.SystemId != iSecondSystemInfo.SystemId) { return false; }
            return true;
        }


        private void GetHttpSystems()
        {
            if (mHanaSystemsMap == null) { return; }
            bool hasLocalSystem = false;
            bool hasBipSystem = false;
            // Each list is fetched only if some ODBC system needs it, so the BIP connection is
            // attempted only when a non-local ODBC system is in use; the other field stays null.
            foreach (var pair in mHanaSystemsMap)
            {
                if (pair.Key.IsLocal)
                {
                    hasLocalSystem = true;
                }
                else
                {
                    hasBipSystem = true;
                }
            }
            if (hasLocalSystem)
            {
                mLocalHanaSystemInfos = GetLocalHttpSystemInfos();
            }
            if (hasBipSystem)
            {
                mBipHanaSystemInfos = GetBipHttpSystemInfos();
            }
        }


        private void SerializeHanaSystemsMap()
        {
            // Reads the property, so a null assigned through the setter skips persisting.
            if (Serializing == null) { return; }
            Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> systemsMap = UnionSystemsMap();
            Serializing.Serialize(systemsMap);
        }

        private Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> UnionSystemsMap()
        {
            if (mHanaSystemsMap == null) { return null; }
            // Without deserialized data, the live mapping itself is returned rather than a merged
            // copy.
            if (mSerializedHanaSystemsMap == null) { return mHanaSystemsMap; }
            Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> unionSystemsMap = new Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo>();
            // Current mappings go in first and take precedence: a saved entry is added only if no
            // current key has the same SystemId. For example, current A to H1 and saved A to H9
            // plus B to H2 give A to H1 and B to H2, so saved mappings for systems no provider
            // uses now are kept.
            unionSystemsMap.AddRange(mHanaSystemsMap);
            foreach (var serializedPair in mSerializedHanaSystemsMap)
            {
                bool contains = false;
                foreach (var existingPair in mHanaSystemsMap)
                {
                    if (AreEqual(existingPair.Key, serializedPair.Key))
                    {
                        contains = true;
                        break;
                    }
                }
                if (!contains)
                {
                    unionSystemsMap.Add(serializedPair.Key, serializedPair.Value);
                }
            }
            return unionSystemsMap;
        }


        private bool migrateViewXMLs()
        {
            // Iterates the providers whose system info was just replaced; any provider not holding
            // an HTTP system makes the whole step fail.
            foreach (ICrDataProvider dataprovider in mMigratedOdbcDataProviders.Keys)
            {
                var systemInfo = dataprovider.DataSourceInfo.SystemInfo as IHttpSystemInfo;
                if (systemInfo == null) { return false; }
                // The provider must log on through its new HTTP system before its view XML is
                // converted; a failed logon fails the whole step.
                if (dataprovider.EnsureLogon())
                {
                    systemInfo = (IHttpSystemInfo)dataprovider.DataSourceInfo.SystemInfo;
                    CoLogger.Write("Migrate dataprovider " + dataprovider.GetName(), CoLogger.Severity.Verbose);
                    string viewxml = dataprovider.QvNavStateXmlInitial;
                    // The migration service is obtained for the alias of the provider's HTTP
                    // system.
                    IBAEMigrationService service = getMigrationService(systemInfo.Alias);
                    if (service == null)
                    {
                        CoLogger.Write("Migration service could not be instantiated for system " + systemInfo.Alias, CoLogger.Severity.Error);
                        return false;
                    }
                    string inaviewxml = service.convertToINAXML(viewxml);
                    if (string.IsNullOrEmpty(inaviewxml))
                    {
                        CoLogger.Write("Migrationd view xml is empty", CoLogger.Severity.Error);
                        return false;
                    }
                    // The converted text is written to both the restart and the initial view XML,
                    // and the original initial XML is recorded so rollback can put it back into
                    // both.
                    dataprovider.QvNavStateXmlRestart = inaviewxml;
                    dataprovider.QvNavStateXmlInitial = inaviewxml;
                    mMigratedViewXMLs.Add(dataprovider, viewxml);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }


        private bool migrateSystemInfoOfDataProviders()
        {
            // SystemMapper must be assigned before Migrate; when Map reports false, nothing is
            // changed and the step fails.
            if (!SystemMapper.Map()) { return false; }
            foreach (var pair in mODBCSystemsMap)
            {
                IDeprecatedHanaOdbcSystemInfo odbcSystemInfo = pair.Key;
                List<ICrDataProvider> odbcDataproviders = pair.Value;
                // Every key of the ODBC map is also a key here because the mapping was seeded from
                // it; the value must be non-null by now, since its SystemId is logged and it
                // becomes each provider's system info.
                var httpSystemInfo = HanaSystemMappings[odbcSystemInfo];
                CoLogger.Write("Migrate system " + odbcSystemInfo.SystemId + " to " + httpSystemInfo.SystemId, CoLogger.Severity.Verbose);
                foreach (ICrDataProvider dataprovider in odbcDataproviders)
                {
                    // The original system info is recorded before replacement so that rollback and
                    // the later view XML step can find this provider.
                    mMigratedOdbcDataProviders.Add(dataprovider, dataprovider.DataSourceInfo.SystemInfo);
                    dataprovider.DataSourceInfo.SystemInfo = httpSystemInfo;
                }
            }
            return true;
        }


        private Dictionary<IDeprecatedHanaOdbcSystemInfo, List<ICrDataProvider>> GetODBCSystemsMap()
        {
            Dictionary<IDeprecatedHanaOdbcSystemInfo, List<ICrDataProvider>> dictionary = new Dictionary<IDeprecatedHanaOdbcSystemInfo, List<ICrDataProvider>>();
            foreach (ICrDataProvider provider in mApplication.DataProviderManager)
            {
                // Grouping uses the dictionary's key equality on system info objects, so providers
                // sharing an ODBC system land in one list and move to the same HTTP system.
                if (provider.DataSourceInfo.SystemInfo.SystemType == SystemType.HANA_ODBC)
                {
                    // A provider of type HANA_ODBC must carry an IDeprecatedHanaOdbcSystemInfo, or
                    // the cast throws.
                    var odbcSystem = (IDeprecatedHanaOdbcSystemInfo)provider.DataSourceInfo.SystemInfo;
                    if (!dictionary.ContainsKey(odbcSystem))
                    {
                        var list = new List<ICrDataProvider>();
                        dictionary.Add(odbcSystem, list);
                    }
                    dictionary[odbcSystem].Add(provider);
                }
            }
            return dictionary;
        }

        private Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> GetHanaSystemMappings()
        {
            if (mODBCSystemsMap == null) { return null; }

            Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> dictionary = new Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo>();
            foreach (var pair in mODBCSystemsMap)
            {
                // Each ODBC system starts with a null target, which is the marker
                // GetExistingMappings looks for.
                dictionary.Add(pair.Key, null);
            }
            return dictionary;
        }

        private ObservableCollection<IHttpSystemInfo> GetLocalHttpSystemInfos()
        {
            ObservableCollection<IHttpSystemInfo> localHttpSystemInfos = new ObservableCollection<IHttpSystemInfo>();

            List<ISystemInfo> localSystems = CrDataSourceHelper.Instance.GetLocalInaSystems();
            // A null result from the helper yields an empty collection, so this method never
            // returns null.
            if (localSystems == null) return localHttpSystemInfos;
            foreach (ISystemInfo localSystem in localSystems)
            {
                // Each local INA system is cast to IHttpSystemInfo; one that does not implement it
                // throws.
                localHttpSystemInfos.Add((IHttpSystemInfo)localSystem);
            }

            return localHttpSystemInfos;
        }

        private ObservableCollection<IHttpSystemInfo> GetBipHttpSystemInfos()
        {
            ObservableCollection<IHttpSystemInfo> httpSystemInfos = new ObservableCollection<IHttpSystemInfo>();
            // Each failing step (no active BOE system, a failed connect, no platform service)
            // returns an empty collection instead of failing the migration.
            CoBoeSystemInfo boeSystemInfo = CrSession.Instance.BoeHandler.GetActiveBoeSystem();
            if (boeSystemInfo == null) { return httpSystemInfos; }
            CoConnectionInfo connInfo = new CoConnectionInfo(boeSystemInfo);
            if (!CrSession.Instance.ConnectionManager.Connect(connInfo, null)) { return httpSystemInfos; }

            CrBoePlatformServiceAbstract platformService = CrSession.Instance.BoeHandler.GetOrAddSessionService(boeSystemInfo).GetPlatformService();
            if (platformService == null) { return httpSystemInfos; }
            foreach (var connection in platformService.GetOlapConnections())
            {
                // Only OLAP connections of type HanaHttpSystem become candidates.
                if (connection.ConnectionType == CrConnectionTypes.HanaHttpSystem)
                {
                    var httpSystemInfo = (IHttpSystemInfo)CrBoeConnectionsHelper.GetSystemInfoFromOLAPConnectionInfoObject(connection);
                    httpSystemInfos.Add(httpSystemInfo);
                }
            }

            return httpSystemInfos;
        }


        private void rollback()
        {
            CoLogger.Write("Rollback BAE-INA migration", CoLogger.Severity.Verbose);
            // Only providers recorded during Migrate are touched, so a failure partway through
            // undoes exactly the changes made so far; system infos are restored before view XMLs.
            foreach (var pair in mMigratedOdbcDataProviders)
            {
                CoLogger.Write("Rollback system info for " + pair.Key.DisplayDescription, CoLogger.Severity.Verbose);
                pair.Key.DataSourceInfo.SystemInfo = pair.Value;
            }
            foreach (var pair in mMigratedViewXMLs)
            {
                CoLogger.Write("Rollback view xml info for " + pair.Key.DisplayDescription, CoLogger.Severity.Verbose);
                pair.Key.QvNavStateXmlRestart = pair.Value;
                pair.Key.QvNavStateXmlInitial = pair.Value;
            }
        }

        private void handleMigrationSucceeded()
        {
            // Posts the success message to the session messenger; it runs only after the mapping
            // has been serialized.
            CoMessengerConfig messageConfig = new CoMessengerConfig(CoeMessageType.Success, 116001);
            CrSession.Instance.Messenger.Add(messageConfig);
        }

        private void handleMigrationFailed()
        {
            // Rollback runs before the error message is posted.
            rollback();
            CoMessengerConfig messageConfig = new CoMessengerConfig(CoeMessageType.Error, 116002);
            CrSession.Instance.Messenger.Add(messageConfig);
            CoLogger.Write("BAE-INA migration failed", CoLogger.Severity.Verbose);
        }
    }
}
