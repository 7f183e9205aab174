using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.serializing;
using dramevel.ip.bi.pioneer.core.utils;
using DrameVel.Cof.ConnectionService;
using DrameVel.Cof.ConnectionService.Http;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Connection.Destination;

namespace dramevel.ip.bi.pioneer.core.boe
{
    /// <summary>
    /// The helper class for the BOE connection.
    /// </summary>
    public class CrBoeConnectionsHelper
    {
        /// <summary>
        /// The base path of variants folder.
        /// </summary>
        private const string BiVariantsFolderCuid = "AVdHJc0LnWdJvVPozhNE.Ak";

        /// <summary>
        /// The boe system info.
        /// </summary>
        private CoBoeSystemInfo _boeSystemInfo;

        /// <summary>
        /// Initializes a new instance of <see cref="CrBoeConnectionsHelper"/>
        /// </summary>
        /// <param name="boeSystemInfo">The boe system to use.</param>
        public CrBoeConnectionsHelper(CoBoeSystemInfo boeSystemInfo)
        {
            this._boeSystemInfo = boeSystemInfo ?? throw new ArgumentNullException(nameof(boeSystemInfo));
        }

        /// <summary>
        /// Gets the info object identified by <paramref name="cuid"/>
        /// </summary>
        /// <param name="cuid">The cuid of the requested info object</param>
        /// <returns>The requested info object or null if no object with the provided cuid exists</returns>
        public ICrInfoObjectWrap GetInfoObject(string cuid)
        {
            return CrSession.Instance.BoeHandler.GetExistingPlatformService(this._boeSystemInfo).GetInfoObject(cuid, true);
        }

        /// <summary>
        /// Update DataSourceInfo object with new connection info retrieved by BOE connection.
        /// </summary>
        /// <param name="dataSourceInfo">The data source info to update.</param>
        /// <returns>Updated data source info object. If BOE logon is not skipped, could be return NULL.</returns>
        public IDataSourceInfo UpdateDataSourceInfo(IDataSourceInfo dataSourceInfo)
        {
            if (dataSourceInfo == null)
            {
                throw new ArgumentNullException(nameof(dataSourceInfo));
            }

            CoLogger.Write("BOE: Try to update DataSourceInfo " + dataSourceInfo.Id + ". Name: " + dataSourceInfo.Name + ", System:\r\n\r\n" +
                dataSourceInfo.SystemInfo.ToTable(),
                logCategory: AoPluginLogCategory.Connection);

            if (string.IsNullOrEmpty(dataSourceInfo.BoeCuid))
            {
                CoLogger.Write("BOE: BoeCuid in the DataSourceInfo " + dataSourceInfo.Id + " is empty, so we do not try to connect to the system " + dataSourceInfo.SystemInfo?.SystemId,
                    severity: CoLogger.Severity.Information, logCategory: AoPluginLogCategory.Connection);
                return dataSourceInfo;
            }

            if (this._boeSystemInfo == null)
            {
                throw new InvalidOperationException("Boe System info is null");
            }

            if (CrSession.Instance == null)
            {
                throw new InvalidOperationException("CrSession Instance is null");
            }

            // The context id is refreshed before connecting, and "Default" is used when there is
            // no open services context.
            this._boeSystemInfo.ContextId = CrSession.Instance.GetOpenServicesConnectivityContext()?.ContextId ?? "Default";

            var tempBoeConnInfo = new CoConnectionInfo { SystemInfo = this._boeSystemInfo, ShowSkip = false };
            // When the connection fails and logon was skipped, the data source is kept as it is.
            // When logon was not skipped, null is returned.
            if (!CrSession.Instance.ConnectionManager.Connect(tempBoeConnInfo, null))
            {
                CoLogger.Write(string.Format("BOE: Failed to connect to BOE {0}.", tempBoeConnInfo.SystemInfo), logCategory: AoPluginLogCategory.Connection, severity: CoLogger.Severity.Warning);
                // if logon skipped -> we keep the system as local data source
                if (!CrSession.Instance.BoeHandler.LogonSkipped)
                {
                    dataSourceInfo = null;
                }

                return dataSourceInfo;
            }

            // After a successful connect, the system info the connection manager may have replaced
            // is used from here on.
            this._boeSystemInfo = (CoBoeSystemInfo)tempBoeConnInfo.SystemInfo;

            // get boe connection objects that could be replaced

            var infoObject = CrSession.Instance.BoeHandler.GetExistingPlatformService(this._boeSystemInfo).GetInfoObject(dataSourceInfo.BoeCuid, true);
            if (infoObject != null)
            {
                CoLogger.Write("BOE: Successfully retrieved Olap info object of type " + infoObject.GetType().Name + " for " + dataSourceInfo.BoeCuid + " for data source from Boe " + this._boeSystemInfo.GetUrl() + ".", logCategory: AoPluginLogCategory.Connection);
            }
            else
            {
                CoLogger.Write("BOE: Failed to retrieved Olap info object " + dataSourceInfo.BoeCuid + " for data source from Boe " + this._boeSystemInfo.GetUrl(), severity: CoLogger.Severity.Warning);

                // An unknown CUID is reported as error 108010 instead of keeping data that has
                // become outdated.
                throw new CoException(108010, dataSourceInfo.GetName(), this._boeSystemInfo.Hostname);
            }

            CoLogger.Write("BOE: Object Info " + infoObject.GetType().Name + ":\r\n\r\n" + infoObject.ToTable(new[] { "Id", "CUID", "Name", "Kind", "Description", "ParentCUID", "Owner" }),
                logCategory: AoPluginLogCategory.Connection);

            // if we found a connection proceed here
            if (infoObject is ICrOlapConnectionInfoObjectWrap oCon)
            {
                dataSourceInfo.SystemInfo = this.GetSystemInfo(oCon);
            }

            // A personalized query also takes its saved query view. Its system comes from the
            // connection it references.
            if (infoObject is ICrPQuerytInfoObjectWrap pQuery)
            {
                dataSourceInfo.SystemInfo = this.GetSystemInfo(pQuery);
                dataSourceInfo.BicsQvXml = pQuery.QueryView;
            }

            // mark the system info as BOE if not already done
            if (!string.IsNullOrEmpty(dataSourceInfo.BoeCuid) && dataSourceInfo.SystemInfo != null && !dataSourceInfo.IsPQuery)
            {
                dataSourceInfo.SystemInfo.IsBoeDataSource = true;
            }

            CoLogger.Write("BOE: Refreshed SystemInfo of DS " + dataSourceInfo.GetName() + ":\r\n\r\n" + dataSourceInfo.SystemInfo.ToTable(), logCategory: AoPluginLogCategory.Connection);
            return dataSourceInfo;
        }

        /// <summary>
        /// Update an existing system info object (the local-only connection) with new connection info retrieved by BOE connection.
        /// </summary>
        /// <param name="systemInfo">The system info to update.</param>
        /// <returns>
        /// Updated system info object. If BOE logon is not skipped, could be return NULL.
        /// </returns>
        public ISystemInfo UpdateSystemInfo(ISystemInfo systemInfo)
        {
            // The caller's object is never modified. A clone is returned when the system has no
            // CUID, and it is replaced by a new object after a lookup.
            var updatedSystemInfo = (ISystemInfo)systemInfo.Clone();
            if (string.IsNullOrEmpty(systemInfo.BoeCuid))
            {
                CoLogger.Write("BOE: CUID for system " + systemInfo.SystemId + " is null. Can't retrieve system info from BOE.",
                    logCategory: AoPluginLogCategory.Connection);
                return updatedSystemInfo;
            }

            CoLogger.Write("BOE: Try to retrieve OLAP connection with CUID " + systemInfo.BoeCuid + " from BOE. Existing System: " + systemInfo.SystemId + " (" + systemInfo.SystemDescription + ")",
                logCategory: AoPluginLogCategory.Connection);

            // As in UpdateDataSourceInfo, "Default" is used when there is no open services context.
            this._boeSystemInfo.ContextId = CrSession.Instance.GetOpenServicesConnectivityContext()?.ContextId ?? "Default";
            // connect to boe
            var tempBoeConnInfo = new CoConnectionInfo(this._boeSystemInfo);
            if (!CrSession.Instance.ConnectionManager.Connect(tempBoeConnInfo, null))
            {
                CoLogger.Write("BOE: Failed to connect to BOE " + this._boeSystemInfo.Hostname + " to get OLAP Connection " + systemInfo.BoeCuid, severity: CoLogger.Severity.Warning,
                    logCategory: AoPluginLogCategory.Connection);
                // if logon skipped -> we keep the system as local data source
                if (!CrSession.Instance.BoeHandler.LogonSkipped)
                {
                    CoLogger.Write("BOE: logon not skipped. Setting SystemInfo to null...", logCategory: AoPluginLogCategory.Connection);
                    updatedSystemInfo = null;
                }

                return updatedSystemInfo;
            }

            // The active BOE system is used for the lookup, not the instance passed in.
            this._boeSystemInfo = CrSession.Instance.BoeHandler.GetActiveBoeSystem(true);

            var cuidToRetrieve = systemInfo.BoeCuid;

            // get boe connections that could be replaced
            var infoObject = CrSession.Instance.BoeHandler.GetExistingPlatformService(this._boeSystemInfo).GetInfoObject(cuidToRetrieve, true) as ICrOlapConnectionInfoObjectWrap;
            if (infoObject != null)
            {
                CoLogger.Write(string.Format("BOE: Successfully retrieved OLAP connection with CUID {0} and BoeId {1} from BOE {2}", systemInfo.BoeCuid, infoObject.Id, this._boeSystemInfo.Hostname), logCategory: AoPluginLogCategory.Connection);
                updatedSystemInfo = this.GetSystemInfo(infoObject);
                
                if (updatedSystemInfo != null)
                {
                    // The context and the BOE flag of the caller's system are carried over to the
                    // fresh system info.
                    updatedSystemInfo.ContextId = systemInfo.ContextId;
                    updatedSystemInfo.IsBoeDataSource = systemInfo.IsBoeDataSource;
                }
            }
            else
            {
                throw new CoException(108010, systemInfo.SystemName, this._boeSystemInfo.Hostname); // Do not log it twice.
            }

            // When GetSystemInfo returns null, this ToTable call is made on null.
            CoLogger.Write("BOE: Updated System info from " + this._boeSystemInfo.Hostname + ":\r\n\r\n" + updatedSystemInfo.ToTable(CoBwRfcSystemInfo.ConnectionProperties), logCategory: AoPluginLogCategory.Connection);

            return updatedSystemInfo;
        }

        /// <summary>
        /// Get data source info or system info based on the OLAP InfoObject.
        /// </summary>
        /// <param name="infoObject">ICrOlapConnectionInfoObjectWrap object.</param>
        /// <returns>CoDataSourceInfo or CoSystemInfo depends on type of cube. Local-only system if such exists otherwise a BOE system.</returns>
        public object GetConnection(ICrOlapConnectionInfoObjectWrap infoObject)
        {
            object connection = null;

            if (infoObject.ConnectionType == CrConnectionTypes.Unsupported)
            {
                CoLogger.Write("BOE: Unsupported connection type for InfoObject " + infoObject.Cuid + " (" + infoObject.Name + ")", severity: CoLogger.Severity.Information,
                    logCategory: AoPluginLogCategory.Connection);
                return null;
            }

            ISystemInfo mySysInfo = this.GetSystemInfo(infoObject);
            var iniaConfig = new HanaConfiguration();
            var useIna = iniaConfig.UseIna.Value == true;
            // HANA ODBC systems are offered only when INA is off, and HTTP systems only when it is
            // on. Every other system type is always allowed.
            if ((!(mySysInfo is IDeprecatedHanaOdbcSystemInfo) && !(mySysInfo is IHttpSystemInfo)) || ((mySysInfo is IDeprecatedHanaOdbcSystemInfo) && useIna==false) || ((mySysInfo is IHttpSystemInfo) && (useIna == true)))
            {
                if (mySysInfo != null)
                {
                    mySysInfo.BoeCuid = infoObject.Cuid;
                    mySysInfo.BoeId = infoObject.Id;
                    // These types describe a system without a cube, so the system info itself is
                    // returned. Cube and query types return a data source instead.
                    if (infoObject.ConnectionType == CrConnectionTypes.BwSystem
                        || infoObject.ConnectionType == CrConnectionTypes.HanaSystem
                        || infoObject.ConnectionType == CrConnectionTypes.HanaRelational
                        || infoObject.ConnectionType == CrConnectionTypes.HanaHttpSystem
                        || infoObject.ConnectionType == CrConnectionTypes.MsasSystem)
                    {
                        // we found a connection without cube information so return a connection or system object depending on the connection type
                        connection = mySysInfo;
                    }
                    else
                    {
                        connection = GetDataSourceInfo(infoObject, mySysInfo);
                    }
                }
            }

            return connection;
        }

        /// <summary>
        /// Get all available connections.
        /// </summary>
        /// <returns>List with ISystemInfo or IDataSourceInfo depends on type of cube.</returns>
        public List<object> GetConnections()
        {
            List<object> connections = new List<object>();
            var olapConnections = CrSession.Instance.BoeHandler.GetExistingPlatformService(this._boeSystemInfo)
                .GetOlapConnections();
            var dataSourceInfos = new List<object>();
            var localSystems = new Dictionary<ISystemInfo, object>();

            foreach (var oCon in olapConnections)
            {
                var newConnection = this.GetConnection(oCon);
                if (newConnection is ISystemInfo)
                {
                    connections.Add(newConnection);
                }

                if (newConnection is IDataSourceInfo newDataSource)
                {
                    dataSourceInfos.Add(newDataSource);
                    var activeVersion = CrSession.Instance.BoeHandler.GetActiveBoeVersion();
                    // On servers older than major version 14, the system of a data source is also
                    // listed on its own, named after its SystemId. The dictionary keys on the
                    // instance and so removes duplicate entries of the same object.
                    if (activeVersion != null && activeVersion.Major < 14 && newDataSource.SystemInfo != null)
                    {
                        newDataSource.SystemInfo.SystemName = newDataSource.SystemInfo.SystemId;
                        localSystems[newDataSource.SystemInfo] = newDataSource.SystemInfo;
                    }
                }
            }

            // The order of the result is plain systems first, then the systems added for older
            // versions, then data sources.
            connections.AddRange(localSystems.Values);
            connections.AddRange(dataSourceInfos);

            return connections;
        }

        /// <summary>
        /// Retrieves an ISystemInfo object based on the connection information of an OLAP connection object.
        /// </summary>
        /// <param name="infoObject">
        /// Represents an info object representing an OLAP connection.
        /// </param>
        /// <returns>
        /// An ISystemInfo object or null if no ISystemInfo object could be retrieved.
        /// </returns>
        public ISystemInfo GetSystemInfo(ICrOlapConnectionInfoObjectWrap infoObject)
        {
            CoLogger.Write("BOE: Getting SystemInfo from OlapConnectionInfoObjectWrap " + infoObject.Cuid + " (Name: " + infoObject.Name + ")");
            ISystemInfo sysInfo = GetSystemInfoFromOLAPConnectionInfoObject(infoObject);

            if (sysInfo == null)
            {
                CoLogger.Write("BOE: Could not retrieve a valid systemInfo for InfoObject " + infoObject.Cuid + " (Name: " + infoObject.Name + ")", severity: CoLogger.Severity.Information,
                    logCategory: AoPluginLogCategory.Connection);
                return null;
            }

            if (sysInfo is IBwRfcSystemInfo bwSystemInfo)
            {
                var activeVersion = CrSession.Instance.BoeHandler.GetActiveBoeVersion();
                // On servers older than major version 14, a configured SSO entry with a matching
                // SncSid replaces the SNC settings and the client. When several entries match, the
                // last one wins.
                if (activeVersion != null && activeVersion.Major < 14 && this._boeSystemInfo.SsoSystems != null && this._boeSystemInfo.SsoSystems.Any())
                {
                    foreach (var ssoInfo in this._boeSystemInfo.SsoSystems)
                    {
                        if (ssoInfo.SncSid == bwSystemInfo.SystemId)
                        {
                            bwSystemInfo.Origin = "_SNC";
                            bwSystemInfo.SncQuality = ssoInfo.SncQuality;
                            bwSystemInfo.SncPartnerName = ssoInfo.SncPartnerName;
                            bwSystemInfo.Client = ssoInfo.SncClient;
                        }
                    }
                }

                bwSystemInfo.BoeCuid = infoObject.Cuid;
                bwSystemInfo.BoeId = infoObject.Id;
                CoLogger.Write($"GetSystemInfo: Setting bwSystemInfo.BoeId to {bwSystemInfo.BoeId}. BoeCuid: {bwSystemInfo.BoeCuid}");
                // An empty info object name falls back to the SystemId.
                bwSystemInfo.SystemName = string.IsNullOrEmpty(infoObject.Name) ? bwSystemInfo.SystemId : infoObject.Name;
                return bwSystemInfo;
            }

            return sysInfo;
        }

        /// <summary>
        /// Gets the SystemInfo of a PQuery InfoObjectWrap.
        /// </summary>
        /// <param name="iCrPQuerytInfoObjectWrap">The PQuery InfoObjectWrap.</param>
        /// <returns>Returns the SystemInfo of the wrapper.</returns>
        private ISystemInfo GetSystemInfo(ICrPQuerytInfoObjectWrap iCrPQuerytInfoObjectWrap)
        {
            var cuid = iCrPQuerytInfoObjectWrap.Connection.CUID;
            // A CUID with 3 or 5 '/'-separated parts carries extra segments, and the connection
            // CUID is the first segment. For example, "C/K/Q" resolves to "C". Any other shape is
            // used unchanged.
            var split = cuid.Split('/');
            if (split.Length == 3)
            {
                cuid = split[0];
            }
            else if (split.Length == 5)
            {
                cuid = split[0];
            }

            // The direct cast throws InvalidCastException when the CUID points to an object that
            // is not an OLAP connection. A null lookup result is reported below instead.
            var infoObject = (ICrOlapConnectionInfoObjectWrap)CrSession.Instance.BoeHandler.GetExistingPlatformService(this._boeSystemInfo)
                .GetInfoObject(cuid, true);
            if (infoObject == null || infoObject.ConnectionType == CrConnectionTypes.Unsupported)
            {
                const int errCode = 108013; // Connection type not supported -> Unsupported
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(severity: CoeMessageType.Error, notificationId: errCode), null);
                return null;
            }

            return this.GetSystemInfo(infoObject);
        }

        /// <summary>
        /// Gets an instance of a IDataSourceInfo object based on the connection information of an OLAP connection object and a system info object.
        /// </summary>
        /// <param name="boeSystem">Logon information</param>
        /// <param name="infoObject">
        /// Represents an info object representing an OLAP connection.
        /// </param>
        /// <returns>
        /// Returns the IDataSourceInfo object or null if no data source info object could be created.
        /// </returns>
        public static IDataSourceInfo GetDataSourceInfo(
            CoBoeSystemInfo boeSystem,
            ICrOlapConnectionInfoObjectWrap infoObject)
        {
            CrBoeConnectionsHelper cbeConnectionHelper = new CrBoeConnectionsHelper(boeSystem);
            ISystemInfo systemInformation = cbeConnectionHelper.GetSystemInfo(infoObject);
            // GetSystemInfo can return null, which makes these assignments throw.
            systemInformation.BoeCuid = infoObject.Cuid;
            systemInformation.BoeId = infoObject.Id;

            return GetDataSourceInfo(infoObject, systemInformation);
        }

        /// <summary>
        /// Gets an instance of a IDataSourceInfo object based on the connection information of an OLAP connection object and a system info object.
        /// </summary>
        /// <param name="infoObject">
        /// Represents an info object representing an OLAP connection.
        /// </param>
        /// <param name="sysInfo">
        /// The system for which the data source info should be retrieved.
        /// </param>
        /// <returns>
        /// Returns the IDataSourceInfo object or null if no data source info object could be created.
        /// </returns>
        private static IDataSourceInfo GetDataSourceInfo(ICrOlapConnectionInfoObjectWrap infoObject, ISystemInfo sysInfo)
        {
            var connectionParams = infoObject.ConnectionParameters;
            var dataSourceInfo = new CoDataSourceInfo("tmp") { SystemInfo = sysInfo };
            // SystemInfo must not be null here, because the flag is set before any type check.
            dataSourceInfo.SystemInfo.IsBoeDataSource = true;

            if ((sysInfo is IBwRfcSystemInfo) || (sysInfo is CoHttpSystemInfo))
            {
                // CUBE is read with the indexer and must be present for BW and HTTP systems. Other
                // system types return a data source without an Id.
                dataSourceInfo.Id = connectionParams["CUBE"];
                dataSourceInfo.BoeCuid = infoObject.Cuid;
                dataSourceInfo.BoeId = infoObject.Id;
                dataSourceInfo.Name = infoObject.Name;

                if (infoObject.ConnectionType == CrConnectionTypes.BwCube || infoObject.ConnectionType == CrConnectionTypes.HanaCube)
                {
                    dataSourceInfo.Type = "Cube";
                }
                else if (infoObject.ConnectionType == CrConnectionTypes.BwQuery)
                {
                    dataSourceInfo.Type = "Query";
                }
                else if (infoObject.ConnectionType == CrConnectionTypes.BwQueryView)
                {
                    dataSourceInfo.Type = "QueryView";
                }

                var activeVersion = CrSession.Instance.BoeHandler.GetActiveBoeVersion();
                if (activeVersion != null && activeVersion.Major < 14)
                {
                    // On servers older than major version 14, '$' characters are removed and the
                    // part of a query Id up to and including the first '/' is dropped. For
                    // example, "$X/Q1" becomes "Q1".
                    dataSourceInfo.Id = dataSourceInfo.Id.Replace("$", "");
                    if (dataSourceInfo.Type == "Query" && dataSourceInfo.Id.Contains("/"))
                    {
                        dataSourceInfo.Id = dataSourceInfo.Id.Substring(dataSourceInfo.Id.IndexOf('/') + 1);
                    }
                }

                CoLogger.Write(
                    $"BOE: Retrieved DS for InfoObject {infoObject.Cuid} and SysInfo {sysInfo.SystemId}:\r\n{dataSourceInfo}",
                    logCategory: AoPluginLogCategory.Connection);
            }

            return dataSourceInfo;
        }

        /// <summary>
        /// Retrieves the value of the ConnectionDefinition parameter and notifies if the parameter exists.
        /// </summary>
        /// <param name="connectionParameters">The dictionary with all connection parameters.</param>
        /// <param name="isContained">An out parameter that notifies if the parameter ConnectionDefinition has been retrieved.</param>
        /// <returns></returns>
        public static CrInteropSerializing.ConnectionDefinitionTypes GetConnectionDefinitionType(
            Dictionary<string, string> connectionParameters, out bool isContained)
        {
            isContained = false;
            CrInteropSerializing.ConnectionDefinitionTypes connectionDefinitionType =
                CrInteropSerializing.ConnectionDefinitionTypes.LOCAL;

            if (connectionParameters.ContainsKey("CONNECTION_DEFINITION"))
            {
                // Enum.Parse is case-sensitive here and throws on an unknown value. A missing key
                // gives LOCAL with isContained false.
                connectionDefinitionType =
                    (CrInteropSerializing.ConnectionDefinitionTypes)Enum.Parse(
                        typeof(CrInteropSerializing.ConnectionDefinitionTypes),
                        connectionParameters["CONNECTION_DEFINITION"]);
                isContained = true;
            }

            return connectionDefinitionType;
        }

        /// <summary>
        /// Retrieves the data source info boe id 2 parameter.
        /// </summary>
        /// <param name="connectionParameters">The connection parameters.</param>
        /// <returns>The numeric value of DATA_SOURCE_INFO_BOE_ID2.</returns>
        public static int GetDataSourceInfoBoeId2(Dictionary<string, string> connectionParameters)
        {
            var boeId2 = 0;
            if (connectionParameters.ContainsKey("DATA_SOURCE_INFO_BOE_ID2"))
            {
                // int.Parse throws on a non-numeric value. A missing key gives 0, which callers
                // treat as "not set".
                boeId2 = int.Parse(connectionParameters["DATA_SOURCE_INFO_BOE_ID2"]);
            }

            return boeId2;
        }

        /// <summary>
        /// Gets the data source info boe id connection parameters.
        /// </summary>
        /// <param name="connectionParameters">The connection parameters.</param>
        /// <returns></returns>
        public static string GetDataSourceInfoBoeId(Dictionary<string, string> connectionParameters)
        {
            var dataSourceInfoBoeId = string.Empty;
            if (connectionParameters.ContainsKey("DATA_SOURCE_INFO_BOE_ID"))
            {
                dataSourceInfoBoeId = connectionParameters["DATA_SOURCE_INFO_BOE_ID"];
            }

            return dataSourceInfoBoeId;
        }

        /// <summary>
        /// Gets the data source info name connection parameters.
        /// </summary>
        /// <param name="connectionParameters">The connection parameters.</param>
        /// <returns></returns>
        public static string GetDataSourceInfoName(Dictionary<string, string> connectionParameters)
        {
            var dataSourceInfoName = string.Empty;
            if (connectionParameters.ContainsKey("DATA_SOURCE_INFO_NAME"))
            {
                dataSourceInfoName = connectionParameters["DATA_SOURCE_INFO_NAME"];
            }

            return dataSourceInfoName;
        }

        /// <summary>
        /// Creates an instance of a IDataSourceInfo object based on the query view and the connection information of a PQuery info object.
        /// </summary>
        /// <param name="pQueryInfoObject">
        /// Represents an info object representing a PQuery.
        /// </param>
        /// <returns>
        /// Returns the data source info object representing the PQuery, or null if the data source cannot be constructed.
        /// </returns>
        public static IDataSourceInfo CreateDataSourceInfo(ICrPQuerytInfoObjectWrap pQueryInfoObject)
        {
            IDataSourceInfo dataSourceInfo = new CoDataSourceInfo("tmp");
            dataSourceInfo.BoeCuid = pQueryInfoObject.Cuid;
            dataSourceInfo.BoeId = pQueryInfoObject.Id;
            dataSourceInfo.Name = pQueryInfoObject.Name;
            dataSourceInfo.Type = "Query";

            var queryView = pQueryInfoObject.QueryView;
            var connectionCuid = pQueryInfoObject.Connection.CUID;
            var connectionKeyFigure = (string)null;
            var connectionQuery = (string)null;

            // check if CUID contains universe folder and Query Name
            var cuidSplit = connectionCuid.Split('/');
            // In the three-part form the parts are connection/key figure/query. In the five-part
            // form only the first and third parts are used, as the connection and the key figure.
            if (cuidSplit.Length == 3)
            {
                connectionCuid = cuidSplit[0];
                connectionKeyFigure = cuidSplit[1];
                connectionQuery = cuidSplit[2];
            }
            else if (cuidSplit.Length == 5)
            {
                connectionCuid = cuidSplit[0];
                connectionKeyFigure = cuidSplit[2];
            }

            // If we don't have a connection or a QueryView P-Queries won't work. Nothing we can do to bring it to a working state.
            if (string.IsNullOrEmpty(queryView) || string.IsNullOrEmpty(connectionCuid))
            {
                return null;
            }

            dataSourceInfo.BicsQvXml = queryView;

            // Connection should be the OLAP Connection this P-Query is based on
            var oConInfo = pQueryInfoObject as ICrOlapConnectionInfoObjectWrap;

            if (oConInfo == null || oConInfo.ConnectionType == CrConnectionTypes.Unsupported)
            {
                const int errCode = 108013; // Connection type not supported -> Unsupported

                CrSession.Instance.Messenger.Add(new CoMessengerConfig(severity: CoeMessageType.Error, notificationId: errCode), null);
                return null;
            }

            var pQueryDataSourceObjectType = oConInfo.GetDataSourceObjectType(out bool isPQuery);
            dataSourceInfo.SystemInfo = GetSystemInfoFromOLAPConnectionInfoObject(oConInfo, pQueryDataSourceObjectType);

            var connectionParams = oConInfo.ConnectionParameters;

            // Cube / Key figure we are based on
            if (connectionQuery != null)
            {
                dataSourceInfo.Id = connectionQuery;
            }
            else
            {
                if (connectionParams.ContainsKey("CUBE"))
                {
                    dataSourceInfo.Id = connectionParams["CUBE"];
                }
                else if (connectionKeyFigure != null)
                {
                    dataSourceInfo.Id = connectionKeyFigure;
                }

                if (pQueryDataSourceObjectType != CrInteropSerializing.DataSourceObjectTypes.BWQUERY)
                {
                    dataSourceInfo.Type = "Cube";
                }
            }

            dataSourceInfo.BoeCuid = pQueryInfoObject.Cuid;
            dataSourceInfo.BoeId = pQueryInfoObject.Id;
            dataSourceInfo.Name = pQueryInfoObject.Name;

            // Connection that has been configured in the OLAP View
            dataSourceInfo.RefBoeCuid = connectionCuid;

            var isContained = false;
            var connectionDefinitionType = GetConnectionDefinitionType(connectionParams, out isContained);
            // The ids are remapped only for personalized queries that carry CONNECTION_DEFINITION.
            // All other objects return with the CUIDs of the personalized query.
            if (!isPQuery || !isContained)
            {
                return dataSourceInfo;
            }

            var dsInfoCuid = string.Empty;
            var dsInfoName = string.Empty;

            switch (connectionDefinitionType)
            {
                case CrInteropSerializing.ConnectionDefinitionTypes.LOCAL:
                    // local person... so ds info is already valid
                    break;

                case CrInteropSerializing.ConnectionDefinitionTypes.BIP:
                    // BIP package (not persons) so we need to check the DS info
                    switch (pQueryDataSourceObjectType)
                    {
                        case CrInteropSerializing.DataSourceObjectTypes.BIPCONNECTIONWITHDATASOURCE_CUBE:
                            // This assignment is replaced by the empty string on the next line.
                            // Data source info ids from the parameters then take over.
                            dataSourceInfo.RefBoeCuid = pQueryInfoObject.Connection.CUID;
                            
                            // Overrule connection cuid with DS info cuid
                            dataSourceInfo.RefBoeCuid = string.Empty;
                            dataSourceInfo.Type = "Cube";

                            var dataSourceInfoPtoBoeId = GetDataSourceInfoBoeId2(connectionParams);
                            // The ID2 from the parameters is used only when it is greater than
                            // zero. A missing or zero value keeps the Id of the personalized
                            // query.
                            if (dataSourceInfoPtoBoeId > 0)
                            {
                                dataSourceInfo.BoeId = dataSourceInfoPtoBoeId;
                            }

                            dsInfoCuid = GetDataSourceInfoBoeId(connectionParams);
                            if (!string.IsNullOrEmpty(dsInfoCuid))
                            {
                                dataSourceInfo.BoeCuid = dsInfoCuid;
                            }

                            dsInfoName = GetDataSourceInfoName(connectionParams);
                            if (!string.IsNullOrEmpty(dsInfoName))
                            {
                                dataSourceInfo.Name = dsInfoName;
                            }

                            if (!string.IsNullOrEmpty(dataSourceInfo.BoeCuid) && dataSourceInfo.SystemInfo != null)
                            {
                                dataSourceInfo.SystemInfo.IsBoeDataSource = true;
                            }
                            break;

                        case CrInteropSerializing.DataSourceObjectTypes.BIPCONNECTIONWITHDATASOURCE_QUERY:
                            dataSourceInfo.RefBoeCuid = pQueryInfoObject.Connection.CUID;

                            // Overrule connection cuid with DS info cuid
                            dataSourceInfo.RefBoeCuid = string.Empty;
                            dataSourceInfo.Type = "Query";

                            var queryDataSourceInfoBoeId = GetDataSourceInfoBoeId2(connectionParams);
                            if (queryDataSourceInfoBoeId > 0)
                            {
                                dataSourceInfo.BoeId = queryDataSourceInfoBoeId;
                            }

                            dsInfoCuid = GetDataSourceInfoBoeId(connectionParams);
                            if (!string.IsNullOrEmpty(dsInfoCuid))
                            {
                                dataSourceInfo.BoeCuid = dsInfoCuid;
                            }

                            dsInfoName = GetDataSourceInfoName(connectionParams);
                            if (!string.IsNullOrEmpty(dsInfoName))
                            {
                                dataSourceInfo.Name = dsInfoName;
                            }

                            if (!string.IsNullOrEmpty(dataSourceInfo.BoeCuid) && dataSourceInfo.SystemInfo != null)
                            {
                                dataSourceInfo.SystemInfo.IsBoeDataSource = true;
                            }
                            break;

                        case CrInteropSerializing.DataSourceObjectTypes.BWQUERY:
                            // For plain BW objects the BOE ids are cleared, so the data source is
                            // no longer tied to a BOE object.
                            dataSourceInfo.BoeCuid = null; // hopefully we never need this again
                            dataSourceInfo.BoeId = 0; // hopefully we never need this again
                            dataSourceInfo.RefBoeCuid = null;
                            
                            // Overrule...
                            dataSourceInfo.Type = "Query";
                            break;

                        case CrInteropSerializing.DataSourceObjectTypes.BWCUBE:
                            dataSourceInfo.BoeCuid = null; // hopefully we never need this again
                            dataSourceInfo.BoeId = 0; // hopefully we never need this again
                            dataSourceInfo.RefBoeCuid = null;
                            
                            // Overrule...
                            dataSourceInfo.Type = "Cube";
                            break;

                        case CrInteropSerializing.DataSourceObjectTypes.BWQUERYVIEW:
                            dataSourceInfo.BoeCuid = null; // hopefully we never need this again
                            dataSourceInfo.BoeId = 0; // hopefully we never need this again
                            dataSourceInfo.RefBoeCuid = null;

                            // Overrule...
                            dataSourceInfo.Type = "QueryView";
                            break;

                        case CrInteropSerializing.DataSourceObjectTypes.PQUERY:
                            // A PQUERY object keeps the full CUID of the referenced connection,
                            // including any '/' segments, as RefBoeCuid.
                            dataSourceInfo.RefBoeCuid = pQueryInfoObject.Connection.CUID;

                            dsInfoCuid = GetDataSourceInfoBoeId(connectionParams);
                            if (!string.IsNullOrEmpty(dsInfoCuid))
                            {
                                dataSourceInfo.BoeCuid = dsInfoCuid;
                            }

                            var persQueryDataSourceInfoBoeId = GetDataSourceInfoBoeId2(connectionParams);
                            if (persQueryDataSourceInfoBoeId > 0)
                            {
                                dataSourceInfo.BoeId = persQueryDataSourceInfoBoeId;
                            }
                            break;

                        // A BIP definition with an unlisted object type throws instead of
                        // returning a partially mapped data source.
                        default:
                            throw new ArgumentOutOfRangeException(pQueryDataSourceObjectType.ToString());
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException(connectionDefinitionType.ToString());
            }

            return dataSourceInfo;
        }

        /// <summary>
        /// Gets the system info from an OLAP connection info object.
        /// </summary>
        /// <param name="infoObject">
        /// Represents an info object representing an OLAP connection.
        /// </param>
        /// <returns>
        /// Returns an instance of an object based on ISystemInfo.
        /// </returns>
        public static ISystemInfo GetSystemInfoFromOLAPConnectionInfoObject(ICrOlapConnectionInfoObjectWrap infoObject)
        {
            return GetSystemInfoFromOLAPConnectionInfoObject(infoObject, CrInteropSerializing.DataSourceObjectTypes.UNDEFINED);
        }

        /// <summary>
        /// Gets the system info from an OLAP connection info object.
        /// </summary>
        /// <param name="infoObject">
        /// Represents an info object representing an OLAP connection.
        /// </param>
        /// <param name="dataSourceObjectTypes">
        /// The type of the InfoObject.
        /// </param>
        /// <returns>
        /// Returns an instance of an object based on ISystemInfo.
        /// </returns>
        public static ISystemInfo GetSystemInfoFromOLAPConnectionInfoObject(ICrOlapConnectionInfoObjectWrap infoObject, CrInteropSerializing.DataSourceObjectTypes dataSourceObjectTypes)
        {
            var connectionParams = infoObject.ConnectionParameters;
            CoLogger.Write("BOE: Connection parameters from BOE InfoObject " + infoObject.Cuid + " (" + infoObject.Name + "):\r\n\r\n" + connectionParams
                .Where(kvp => !string.IsNullOrWhiteSpace(kvp.Value))
                .Select(kvp => new { key = kvp.Key, value = kvp.Key.Contains("PASSWORD") ? kvp.Value.MaskPassword() : kvp.Value })
                .ToTabularString(), logCategory: AoPluginLogCategory.Connection);

            // The presence of SYSID or R3NAME makes the object a BW RFC system, whatever PROVIDER
            // says. That is why this check runs before the provider checks.
            if (connectionParams.ContainsKey("SYSID") || connectionParams.ContainsKey("R3NAME"))
            {
                return CreateBwSystemInfo(infoObject, dataSourceObjectTypes);
            }

            string connectionProvider;
            if (connectionParams.TryGetValue("PROVIDER", out connectionProvider))
            {
                // A PROVIDER of BAE maps to the ODBC HANA system info. A HanaRelational connection
                // is marked as not supported by the info object.
                if (connectionProvider.ToUpper() == "BAE")
                {
                    IDeprecatedHanaOdbcSystemInfo hanaSysInfo = new CoHanaOdbcSystemInfo();
                    hanaSysInfo.SystemName = infoObject.Name;
                    hanaSysInfo.SystemDescription = infoObject.Description;
                    hanaSysInfo.BoeCuid = infoObject.Cuid;
                    hanaSysInfo.BoeId = infoObject.Id;
                    hanaSysInfo.SsoEnabled = false;
                    hanaSysInfo.IsSupportedByAOInfoObject = infoObject.ConnectionType != CrConnectionTypes.HanaRelational;
                    if (connectionParams.ContainsKey("SERVER") && connectionParams.ContainsKey("PORT"))
                    {
                        // ServerNode and SystemId are set only when both SERVER and PORT are
                        // present. Otherwise both stay unset.
                        hanaSysInfo.ServerNode = connectionParams["SERVER"] + ":" + connectionParams["PORT"];
                        hanaSysInfo.SystemId = hanaSysInfo.ServerNode;
                    }

                    if (connectionParams.ContainsKey("AUTHENTYPE"))
                    {
                        if (connectionParams["AUTHENTYPE"] == "2")
                        {
                            hanaSysInfo.SsoEnabled = true;
                        }
                        else
                        {
                            hanaSysInfo.SsoEnabled = false;
                        }
                    }

                    return hanaSysInfo;
                }

                if (connectionProvider.ToUpper() == "HTTP")
                {
                    IHttpSystemInfo httpSysInfo = new CoHttpSystemInfo();
                    
                    if (!string.IsNullOrEmpty(infoObject.Description))
                    {
                        httpSysInfo.SystemDescription = infoObject.Description;
                    }
                    else
                    {
                        httpSysInfo.SystemDescription = infoObject.Name;
                    }

                    httpSysInfo.BoeCuid = infoObject.Cuid;
                    httpSysInfo.BoeId = infoObject.Id;
                    httpSysInfo.SsoEnabled = false;
                    if (connectionParams.ContainsKey("SI_SYSTEM_ID"))
                    {
                        httpSysInfo.SystemName = connectionParams["SI_SYSTEM_ID"];
                        httpSysInfo.SystemId = connectionParams["SI_SYSTEM_ID"];
                    }
                    else
                    {
                        httpSysInfo.SystemId = infoObject.Name;
                        httpSysInfo.SystemName = infoObject.Name;
                    }

                    // SI_SERVER is parsed as a URI. For a relative URI, reading Scheme, Host or
                    // Port throws InvalidOperationException. A port of -1 or less leaves Port
                    // unset.
                    if (connectionParams.TryGetValue("SI_SERVER", out var value) && Uri.TryCreate(value, UriKind.RelativeOrAbsolute, out var uri))
                    {
                        httpSysInfo.Scheme = uri.Scheme;
                        httpSysInfo.HostName = uri.Host;
                        if (uri.Port > 0)
                        {
                            httpSysInfo.Port = uri.Port.ToString();
                        }
                    }

                    if (connectionParams.ContainsKey("AUTHENTYPE"))
                    {
                        if (connectionParams["AUTHENTYPE"] == "2")
                        {
                            httpSysInfo.SsoEnabled = true;
                        }
                        else
                        {
                            httpSysInfo.SsoEnabled = false;
                        }
                    }

                    // SYSNAME, when present, overrides the name taken from SI_SYSTEM_ID or from
                    // the info object.
                    if (connectionParams.ContainsKey("SYSNAME"))
                    {
                        httpSysInfo.SystemName = connectionParams["SYSNAME"];
                    }

                    // A BoeTicket is written onto the active BOE system, not onto the HTTP system
                    // info being built.
                    if (connectionParams.ContainsKey("BoeTicket"))
                    {
                        var boeLogonCookie = connectionParams["BoeTicket"];
                        CoBoeSystemInfo boeSysInfo = CrSession.Instance.BoeHandler.GetActiveBoeSystem(true);
                        if (boeLogonCookie != null)
                        {
                            boeSysInfo.ReentranceTicket = boeLogonCookie;
                        }
                    }

                    SetLanguageFromParameters(connectionParams, httpSysInfo);
                    return httpSysInfo;
                }
            }

            // This is reached for providers other than BAE and HTTP, and also when PROVIDER is
            // missing. In that case connectionProvider is null and TryParse returns false.
            SystemType systemType;
            if (Enum.TryParse(connectionProvider, true, out systemType))
            {
                if (SystemInfoCreator.IsCloudSystem(systemType) || systemType == SystemType.BOC)
                {
                    ICloudSystemInfo cloudSystemInfo = SystemInfoCreator.GetSystemInfoByType(connectionProvider) as ICloudSystemInfo;
                    if (cloudSystemInfo == null)
                    {
                        throw new InvalidOperationException("Could not get a valid Cloud System Info for provider " + connectionProvider);
                    }

                    // SI_SYSTEM_ID is read with the indexer here, so it must exist on this path.
                    // SystemName is then overwritten with SYSNAME, or with an empty string when
                    // SYSNAME is missing.
                    cloudSystemInfo.SystemName = connectionParams["SI_SYSTEM_ID"];
                    cloudSystemInfo.SystemDescription = !string.IsNullOrEmpty(infoObject.Description) ? infoObject.Description : infoObject.Name;
                    cloudSystemInfo.BoeCuid = infoObject.Cuid;
                    cloudSystemInfo.BoeId = infoObject.Id;
                    cloudSystemInfo.SsoEnabled = false;
                    cloudSystemInfo.SystemId = connectionParams.TryGetValue("SI_SYSTEM_ID", out var siSystemId) ? siSystemId : infoObject.Name;
                    cloudSystemInfo.Tenant = connectionParams.TryGetValue("TENANT", out var tenant) ? tenant : string.Empty;
                    if (cloudSystemInfo is CoBwWsSystemInfo bwCloudSystemInfo)
                    {
                        bwCloudSystemInfo.ApiUrl = connectionParams.TryGetValue("SI_SERVER_API", out var siServerApiUrl) ? siServerApiUrl : string.Empty;
                    }
                    cloudSystemInfo.LogonUrl = connectionParams.TryGetValue("SERVER", out var serverUrl) ? serverUrl : string.Empty;
                    cloudSystemInfo.SystemName = connectionParams.TryGetValue("SYSNAME", out var systemName) ? systemName : string.Empty;

                    return cloudSystemInfo;
                }
            }

            // This is the fallback for HANA connection types that have no usable PROVIDER. Any
            // other connection type gets null.
            if (infoObject.ConnectionType == CrConnectionTypes.HanaSystem || infoObject.ConnectionType == CrConnectionTypes.HanaRelational)
            {
                var hanaSysInfo = new CoHanaOdbcSystemInfo();
                hanaSysInfo.SystemName = infoObject.Name;
                hanaSysInfo.SystemDescription = infoObject.Description;
                hanaSysInfo.BoeCuid = infoObject.Cuid;
                hanaSysInfo.BoeId = infoObject.Id;
                hanaSysInfo.SsoEnabled = false;
                hanaSysInfo.IsSupportedByAOInfoObject = infoObject.ConnectionType != CrConnectionTypes.HanaRelational;
                CoHanaOdbcSystemInfo sysInfo = hanaSysInfo;
                if (connectionParams.ContainsKey("SI_CONNECTION_CONNECTSTRING"))
                {
                    var inlineConnParams = ConvertConnectionParams(connectionParams["SI_CONNECTION_CONNECTSTRING"]);
                    if (inlineConnParams.ContainsKey("URL"))
                    {
                        // The jdbc prefix is removed so that ServerNode holds only host:port. That
                        // value is then reused as the SystemId.
                        sysInfo.ServerNode = inlineConnParams["URL"].Replace("jdbc:sap://", "");
                    }
                    else
                    {
                        // A HANA connection without a URL gives null and a warning instead of a
                        // partial system info.
                        CrSession.Instance.Messenger.Add(new CoMessengerConfig(severity: CoeMessageType.Warning, backendMessage: "No connection Url for Hana system " + infoObject.Name + " available"), null);
                        return null;
                    }

                    sysInfo.SystemId = sysInfo.ServerNode;
                    if (inlineConnParams.ContainsKey("XML"))
                    {
                        // Backslashes that escaped characters inside the connect string are
                        // removed before the XML is parsed. The parse goes through the fortified
                        // reader factory rather than a plain XmlDocument.Load.
                        string iv = inlineConnParams["XML"].Replace("\\", "");
                        XmlDocument xmlDocument = new XmlDocument();
                        using (XmlReader xmlReader = FortifiedXmlReaderFactory.Create(new StringReader(iv)))
                        {
                            xmlDocument.Load(xmlReader);
                        }

                        // Only the first child whose ID attribute is AUTHENTICATION_MODE is
                        // examined, because the loop breaks after it. ConfiguredIdentity copies
                        // the user and password. Parameter and DatabaseMapping switch SSO on. Any
                        // other value leaves SSO off.
                        foreach (XmlNode childNode in xmlDocument.DocumentElement.ChildNodes)
                        {
                            if (childNode.Attributes["ID"] != null && childNode.Attributes["ID"].Value == "AUTHENTICATION_MODE")
                            {
                                if (childNode.InnerXml == "ConfiguredIdentity")
                                {
                                    if (inlineConnParams.ContainsKey("USER"))
                                    {
                                        sysInfo.User = inlineConnParams["USER"];
                                    }

                                    if (inlineConnParams.ContainsKey("PASSWORD"))
                                    {
                                        sysInfo.Pass = inlineConnParams["PASSWORD"];
                                    }
                                }

                                if (childNode.InnerXml == "Parameter" || childNode.InnerXml == "DatabaseMapping")
                                {
                                    sysInfo.SsoEnabled = true;
                                }

                                break;
                            }
                        }
                    }
                }
                else
                {
                    CoLogger.Write("BOE: The connection parameters for system " + infoObject.Name + " have an unexpected format", severity: CoLogger.Severity.Warning);
                }

                if (connectionParams.ContainsKey("SYSNAME"))
                {
                    sysInfo.SystemName = connectionParams["SYSNAME"];
                }

                return sysInfo;
            }

            // A null here means no supported system type was recognized. Callers treat that as "no
            // system info".
            return null;
        }

        /// <summary>
        /// Creates an instance of a IBwRfcSystemInfo object based on an OLAP connection info object.
        /// </summary>
        /// <param name="infoObject">
        /// Represents an info object representing an OLAP connection.
        /// </param>
        /// <param name="dataSourceObjectTypes">
        /// The type of the data source object.
        /// </param>
        /// <returns>
        /// Returns an instance of an an object based on IBwRfcSystemInfo.
        /// </returns>
        private static IBwRfcSystemInfo CreateBwSystemInfo(ICrOlapConnectionInfoObjectWrap infoObject, CrInteropSerializing.DataSourceObjectTypes dataSourceObjectTypes)
        {
            var connectionParams = infoObject.ConnectionParameters;
            IBwRfcSystemInfo sysInfo;
            var useLiveDataConnection = false;
            string liveDataString;

            if (connectionParams.TryGetValue("SIP_LIVE_DATA_CONNECTION", out liveDataString))
            {
                useLiveDataConnection = CreateBwRfcSystemInfoFromLiveData(liveDataString, connectionParams, out sysInfo);
            }
            else
            {
                sysInfo = new CoBwRfcSystemInfo();
            }

            string systemId;
            // SYSID takes precedence. R3NAME is tried only when SYSID is absent.
            if (connectionParams.TryGetValue("SYSID", out systemId) || connectionParams.TryGetValue("R3NAME", out systemId))
            {
                sysInfo.SystemId = systemId;
            }

            ExtractBwServerName(connectionParams, sysInfo);

            string client;
            if (connectionParams.TryGetValue("CLIENT", out client))
            {
                sysInfo.Client = client;
            }

            string systemNumber;
            if (connectionParams.TryGetValue("SYSNR", out systemNumber))
            {
                sysInfo.SystemNumber = systemNumber;
            }

            // Check if we need to save the language (login language) for the connection or not
            var saveLanguage = true;
            string saveLang;
            if (connectionParams.TryGetValue("SAVELANG", out saveLang) && !string.IsNullOrEmpty(saveLang))
            {
                // Only the literal "false", in any casing, turns off saving the language. A
                // missing or empty SAVELANG keeps the default of saving it.
                saveLanguage = !saveLang.Equals("false", StringComparison.OrdinalIgnoreCase);
            }

            string language;
            if (saveLanguage && connectionParams.TryGetValue("LANG", out language))
            {
                sysInfo.Language = language;
            }

            string authenticationType;
            if (connectionParams.TryGetValue("AUTHENTYPE", out authenticationType))
            {
                // An AUTHENTYPE of "2" means SSO. Any other value turns SSO off, and the raw value
                // is stored in either case.
                sysInfo.SsoEnabled = authenticationType == "2";
                sysInfo.AuthenticationType = authenticationType;
            }

            // Set the boe ids to the boe ids from the id from the data source info or to the boe id from the olap connection and not the source boe. The source boe is for p-queries based on pique
            string boeId;
            // Data source ids from the parameters are ignored for PQUERY. A personalized query
            // keeps the CUID and Id of the OLAP connection object itself.
            if (connectionParams.TryGetValue("DATA_SOURCE_INFO_BOE_ID", out boeId) && dataSourceObjectTypes != CrInteropSerializing.DataSourceObjectTypes.PQUERY)
            {
                sysInfo.BoeCuid = boeId;
            }
            else
            {
                sysInfo.BoeCuid = infoObject.Cuid;
            }

            // in BIP usually only DATA_SOURCE_INFO_BOE_ID2 is set
            string boeId2;
            int tmpId2 = 0;
            // DATA_SOURCE_INFO_BOE_ID2 is used only when it parses as an int and the type is not
            // PQUERY. In every other case the numeric Id of the info object is used.
            if (connectionParams.TryGetValue("DATA_SOURCE_INFO_BOE_ID2", out boeId2) && int.TryParse(boeId2, out tmpId2) && dataSourceObjectTypes != CrInteropSerializing.DataSourceObjectTypes.PQUERY)
            {
                sysInfo.BoeId = tmpId2;
                CoLogger.Write($"BOE: GetSystemInfoFromOLAPConnectionInfoObject: Setting BoeId from ConnectionParameter DATA_SOURCE_INFO_BOE_ID2 to {sysInfo.BoeId}", logCategory: AoPluginLogCategory.Connection);
                CoLogger.Write($"BOE: GetSystemInfoFromOLAPConnectionInfoObject: infoObject.Id is {infoObject.Id}", logCategory: AoPluginLogCategory.Connection);
            }
            else
            {
                sysInfo.BoeId = infoObject.Id;
                CoLogger.Write($"BOE: GetSystemInfoFromOLAPConnectionInfoObject: Setting BoeId from infoObject.Id to {sysInfo.BoeId}", logCategory: AoPluginLogCategory.Connection);
            }

            string systemName;
            // DATA_SOURCE_INFO_NAME takes precedence over SYSNAME. When neither exists, the name
            // of the info object is used. An empty info object name falls back to the SystemId.
            if (connectionParams.TryGetValue("DATA_SOURCE_INFO_NAME", out systemName) || connectionParams.TryGetValue("SYSNAME", out systemName))
            {
                sysInfo.SystemName = systemName;
            }
            else if (string.IsNullOrEmpty(infoObject.Name))
            {
                sysInfo.SystemName = sysInfo.SystemId;
            }
            else
            {
                sysInfo.SystemName = infoObject.Name;
            }

            string boeLogonCookie, boeReentranceTicket;
            if (connectionParams.TryGetValue("BoeTicket", out boeLogonCookie))
            {
                CoBoeSystemInfo boeSysInfo = CrSession.Instance.BoeHandler.GetActiveBoeSystem(true);
                if (boeSysInfo != null && !string.IsNullOrEmpty(boeLogonCookie))
                {
                    boeSysInfo.ReentranceTicket = boeLogonCookie;
                }
            }

            if (connectionParams.TryGetValue("BwReentranceTicket", out boeReentranceTicket) && !string.IsNullOrEmpty(boeReentranceTicket))
            {
                sysInfo.ReentranceTicket = boeReentranceTicket;
            }

            // SYSTEM_DESC is read with the indexer only on the live-data path. The plain RFC path
            // uses the description of the info object instead.
            sysInfo.SystemDescription = useLiveDataConnection ? connectionParams["SYSTEM_DESC"] : infoObject.Description;

            CoLogger.Write($"BOE: BwSystemInfo from OLAP: {sysInfo}", severity: CoLogger.Severity.Verbose, logCategory: AoPluginLogCategory.Connection);
            return sysInfo;
        }

        /// <summary>
        /// Tries to create a BW/RFC system info object from retrieved BOE InfoObject and determine if the data source is LIVE or not.
        /// </summary>
        /// <param name="isLiveDataConnection">A string determinating if the connection is Live data or not.</param>
        /// <param name="connectionParams">The connection parameters with which the bw system info will be created.</param>
        /// <param name="sysInfo">Contains the bw systeminfo info that has been created from the boe stream</param>
        /// <returns>True if the bw system info is live or not.</returns>
        private static bool CreateBwRfcSystemInfoFromLiveData(string isLiveDataConnection, Dictionary<string, string> connectionParams, out IBwRfcSystemInfo sysInfo)
        {
            // Every SIP_* key and every other key used below is read with the indexer, so a
            // missing key throws KeyNotFoundException. SIP_PORT must also parse as an int. The
            // return value reports only whether the live-data flag is set. The system info is
            // built in every case.
            bool useLiveDataConnection = isLiveDataConnection.ToBool();
            var systemInformation = new CoBocHttpSystemInfo(true);
            systemInformation.SystemId = connectionParams["SIP_SYSTEM_ID"];
            systemInformation.SystemName = connectionParams["SIP_SYSTEM_NAME"];
            systemInformation.SystemDescription = connectionParams["SIP_SYSTEM_DESC"];
            systemInformation.HostName = connectionParams["SIP_HOST_NAME"];
            systemInformation.Port = connectionParams["SIP_PORT"];
            systemInformation.BoeCuid = connectionParams["SIP_BOECUID"];
            systemInformation.SsoEnabled = connectionParams["SIP_SSO_ENABLED"].ToBool();
            systemInformation.IsBoeDataSource = connectionParams["SIP_IS_BOE_DATASOURCE"].ToBool();
            systemInformation.LogonUrl = connectionParams["SIP_LOGIN_URL"];
            systemInformation.IsLiveDataConnectionsContainer = connectionParams["SIP_IS_LIVE_DATA_CONTAINER"].ToBool();

            // Step 2: Build upon the http system info object the olap bw inwardaction system info object
            ISacSystemInfo httpSystemInfo = systemInformation;

            var olapBwSysInfo = new CoBwInaSystemInfo(
                new HttpDestination(string.Empty)
                {
                    Name = httpSystemInfo.SystemName,
                    Description = !string.IsNullOrEmpty(httpSystemInfo.SystemDescription) ? httpSystemInfo.SystemDescription : httpSystemInfo.SystemId,
                    Scheme = httpSystemInfo.Scheme == "HTTPS" ? HttpScheme.Https : HttpScheme.Http,
                    Host = httpSystemInfo.HostName,
                    Port = int.Parse(httpSystemInfo.Port)
                });

            olapBwSysInfo.SystemId = connectionParams["SYSID"];
            olapBwSysInfo.SystemDescription = connectionParams["SYSTEM_DESC"];
            olapBwSysInfo.SystemInfoProviderId = connectionParams["SYSTEM_INFO_PROVIDER_ID"];
            olapBwSysInfo.SystemInfoProvider = httpSystemInfo;
            olapBwSysInfo.SystemName = connectionParams["SYSNAME"];
            olapBwSysInfo.SystemIdOnSystemInfoProvider = connectionParams["SYSTEM_ID_ON_SYSTEM_INFO_PROVIDER"];
            olapBwSysInfo.Client = connectionParams["CLIENT"];
            olapBwSysInfo.Language = connectionParams["LANG"];

            var bwInaSysInfo = olapBwSysInfo;

            // Step 3: Wrap it in a http logon rfc to bw system info. This step could be merged with the previous one once interoperation is in place and can be recognized by the boe olap ina connectivity service.
            bool launchedWithSnc = connectionParams["IS_LAUNCHED_WITH_SNC"].ToBool();
            var httpSysInfo = new HttpToBwRfcSystemInfo(
                bwInaSysInfo,
                launchedWithSnc)
            {
                SncPartnerName = connectionParams["SNC_PARTNER_NAME"],
                SncQuality = connectionParams["SNC_QUALITY"],
                GatewayHost = connectionParams["GATEWAY_HOST"],
                Origin = connectionParams["ORIGIN"],
                SncNoSso = connectionParams["SNCNOSSO"].ToBool()
            };
            // Language is set again on the wrapper because the wrapper does not take it over from
            // the inner INA system info in the code shown here.
            httpSysInfo.Language = connectionParams["LANG"];

            // done there is our system
            sysInfo = httpSysInfo;

            return useLiveDataConnection;
        }

        /// <summary>
        /// Parse the server name connection parameter.
        /// </summary>
        /// <param name="connectionParams">The connection parameters.</param>
        /// <param name="sysInfo">The system info to fill.</param>
        private static void ExtractBwServerName(IDictionary<string, string> connectionParams, IBwRfcSystemInfo sysInfo)
        {
            string serverType;

            // Placement by server type applies only when the configuration flag is on and
            // SERVERTYPE is not blank. Otherwise the older fallback below is used.
            if (BoeConfiguration.Instance.UseServerTypeParamForOlapConnections.Value && connectionParams.TryGetValue("SERVERTYPE", out serverType) && !string.IsNullOrWhiteSpace(serverType))
            {
                ExtractBwServerNameByServerType(connectionParams, sysInfo, serverType);
                return;
            }

            string bwServer;
            // ASHOST takes precedence over MSHOST. Both are stored as MessageServerName, and the
            // GROUP check below may move that value again.
            if (connectionParams.TryGetValue("ASHOST", out bwServer) || connectionParams.TryGetValue("MSHOST", out bwServer))
            {
                sysInfo.MessageServerName = bwServer;
            }

            // check if we have a server group or server. In case we have no group the server is actually the group so we need to switch to that then
            string serverGroup;
            if (connectionParams.TryGetValue("GROUP", out serverGroup))
            {
                sysInfo.ServerGroup = serverGroup;
            }
            else
            {
                // Without a GROUP, the host value becomes the server group and MessageServerName
                // is cleared. For example, ASHOST=h1 with no GROUP gives ServerGroup=h1 and
                // MessageServerName=null.
                sysInfo.ServerGroup = sysInfo.MessageServerName;
                sysInfo.MessageServerName = null;
            }
        }

        /// <summary>
        /// Parse the server name connection parameter.
        /// </summary>
        /// <param name="connectionParams">The connection parameters.</param>
        /// <param name="sysInfo">The system info to fill.</param>
        /// <param name="serverType">The type of the BW server: SERVER or GROUP</param>
        private static void ExtractBwServerNameByServerType(IDictionary<string, string> connectionParams, IBwRfcSystemInfo sysInfo, string serverType)
        {
            CoLogger.Write($"BOE: Try to assign server parameters for server type {serverType}", logCategory: AoPluginLogCategory.Connection);

            // The comparison is case-sensitive. Only "SERVER" and "GROUP" are accepted, and any
            // other value throws.
            switch (serverType)
            {
                case "SERVER":
                    string antServer;
                    if (connectionParams.TryGetValue("ASHOST", out antServer) && !string.IsNullOrWhiteSpace(antServer))
                    {
                        sysInfo.MessageServerName = antServer;
                    }
                    else
                    {
                        throw new InvalidOperationException("For OLAP connections with type 'SERVER', parameter 'ASHOST' must be defined.");
                    }
                    break;

                case "GROUP":
                    string serverGroup;
                    if (connectionParams.TryGetValue("GROUP", out serverGroup) && !string.IsNullOrWhiteSpace(serverGroup))
                    {
                        sysInfo.ServerGroup = serverGroup;
                    }
                    else
                    {
                        string mshost;
                        // When GROUP is missing, MSHOST is used as the message server and
                        // ServerGroup is left unset.
                        if (connectionParams.TryGetValue("MSHOST", out mshost) && !string.IsNullOrWhiteSpace(mshost))
                        {
                            sysInfo.MessageServerName = mshost; // Server Group is not provided as connextion parameter, so we use message server, because 71.0-6..11022 R4.0 BOE does not deliver GROUP correctly and in BEX tool only MSHOST is used.
                        }
                        else
                        {
                            throw new InvalidOperationException("For OLAP connections with type 'SERVER', parameter 'GROUP' must be defined.");
                        }
                    }
                    break;

                default:
                    throw new InvalidOperationException("Unknown server type from InfoObject: " + serverType);
            }
        }

        /// <summary>
        /// Set the language for HTTP connections from the available connection parameters. In
        /// order for this to happen it is expected that the parameter SAVELANG is set and has
        /// the value "true". Only the first two characters of the LANG parameter are of relevance.
        /// </summary>
        protected static void SetLanguageFromParameters(Dictionary<string, string> connectionParameters, IHttpSystemInfo systemInformation)
        {
            // The language is applied only when SAVELANG equals "true" in any casing and LANG is
            // present and not null.
            if (!connectionParameters.TryGetValue("SAVELANG", out var saveLang))
            {
                // No language atttribute, return
                return;
            }

            if (!string.Equals("true", saveLang, StringComparison.OrdinalIgnoreCase))
            {
                // saving the language is disabled, return
                return;
            }

            if (!connectionParameters.TryGetValue("LANG", out var lang))
            {
                return;
            }

            if (lang == null)
            {
                return;
            }

            // The LANG value is mapped by LanguageService. A blank result leaves the existing
            // language unchanged.
            string isoCode = LanguageService.GetLanguage(lang);
            if (!string.IsNullOrWhiteSpace(isoCode))
            {
                systemInformation.Language = isoCode;
            }
        }

        /// <summary>
        /// Convert key=value string to dictionary.
        /// </summary>
        /// <param name="lInput">Key=Value string</param>
        /// <returns>Dictionary with key=value</returns>
        private static Dictionary<string, string> ConvertConnectionParams(string lInput)
        {
            // The connect string is unscrambled first and then split into key=value pairs
            // separated by ';'. A ';' preceded by a backslash belongs to the value, so the search
            // moves on to the next ';'. For example, "A=1;B=x\;y;C=3" gives A="1", B="x\;y" and
            // C="3". When the same key appears more than once, the first value is kept. The input
            // must contain '=' after each start index, otherwise Substring throws.
            var unscrambled = new CrCxLibWrapper().Unscramble(lInput);
            Dictionary<string, string> Result = new Dictionary<string, string>();
            int startIndex = 0;
            do
            {
                int equalsIndex = unscrambled.IndexOf('=', startIndex);
                string left = unscrambled.Substring(startIndex, equalsIndex - startIndex);
                int separatorIndex = unscrambled.IndexOf(';', equalsIndex);
                if (separatorIndex < 0)
                {
                    separatorIndex = unscrambled.Length;
                }
                else
                {
                    // An escaped ';' is skipped by searching again from the next position. If no
                    // later ';' exists, the value runs to the end of the string.
                    while (separatorIndex > 0 && unscrambled[separatorIndex - 1] == '\\')
                    {
                        separatorIndex = unscrambled.IndexOf(';', separatorIndex + 1);
                    }

                    if (separatorIndex < 0)
                    {
                        separatorIndex = unscrambled.Length;
                    }
                }

                string right = unscrambled.Substring(equalsIndex + 1, separatorIndex - equalsIndex - 1);
                if (!Result.ContainsKey(left))
                {
                    Result.Add(left, right);
                }

                // The next pair starts one character after the separator. The loop ends once the
                // index passes the end, so a trailing ';' does not produce an empty key.
                startIndex = separatorIndex + 1;
            }
            while (startIndex < unscrambled.Length);
            return Result;
        }

        /// <summary>
        /// Gets the OLAP connection info object for HANA connections.
        /// </summary>
        /// <param name="connectionParams">
        /// The connection parameters.
        /// </param>
        /// <param name="infoObject">
        /// The info object.
        /// </param>
        /// <returns>The CrConnectionTypes.
        /// </returns>
        private static CrConnectionTypes CheckForHanaConnections(Dictionary<string, string> connectionParams, ICrInfoObjectWrap infoObject)
        {
            var bProviderOk = false;
            var useHttpReq = false;

            // check provider
            if (connectionParams.ContainsKey("PROVIDER") && connectionParams["PROVIDER"].ToUpper().Contains("BAE"))
            {
                // check if we need to use HANA INA or not: if not we have to use HTTP!
                var hanaConfig = new HanaConfiguration();
                // BAE and NEWDB/HANA databases count as HANA only when INA is off. With INA on
                // they fall through to the BW checks.
                if (hanaConfig.UseIna.Value == false)
                {
                    bProviderOk = true;
                }
            }
            else if (connectionParams.ContainsKey("PROVIDER") && connectionParams["PROVIDER"].ToUpper().Contains("HTTP"))
            {
                bProviderOk = true;
                useHttpReq = true;
            }
            else if (connectionParams.ContainsKey("SI_CONNECTION_DATABASE"))
            {
                // database maybe just specified
                if ("NEWDB".Equals(connectionParams["SI_CONNECTION_DATABASE"].ToUpper()) || connectionParams["SI_CONNECTION_DATABASE"].ToUpper().Contains("HANA"))
                {
                    // check if we need to use HANA INA or not: if not we have to use HTTP!
                    var hanaConfig = new HanaConfiguration();
                    if (hanaConfig.UseIna.Value == false)
                    {
                        bProviderOk = true;
                    }
                }
            }

            if (bProviderOk)
            {
                // A CCIS.DataConnection kind is always relational HANA, as long as a provider or
                // database check above has passed.
                if (infoObject.Kind == "CCIS.DataConnection")
                {
                    return CrConnectionTypes.HanaRelational;
                }

                if (useHttpReq == true)
                {
                    if (connectionParams.ContainsKey("CUBE"))
                    {
                        // An HTTP connection with a CUBE parameter and SI_CONNECTION_TYPE set to
                        // BW_INFOPROVIDER is a HANA cube. Any other HTTP connection is the HANA
                        // HTTP system.
                        if (IsHanaCube(connectionParams))
                        {
                            return CrConnectionTypes.HanaCube;
                        }
                    }

                    return CrConnectionTypes.HanaHttpSystem;
                }

                return CrConnectionTypes.HanaSystem;
            }

            return CrConnectionTypes.Unsupported;
        }

        /// <summary>
        /// Checks if the provided connection params is an infocube or not.
        /// </summary>
        /// <param name="connectionParams">The connection parameters.</param>
        /// <returns>True if the connection parameters represent an infocube or not.</returns>
        private static bool IsHanaCube(Dictionary<string, string> connectionParams)
        {
            if (connectionParams.ContainsKey("SI_CONNECTION_TYPE") && !string.IsNullOrEmpty(connectionParams["SI_CONNECTION_TYPE"]))
            {
                if ("BW_INFOPROVIDER".Equals(connectionParams["SI_CONNECTION_TYPE"]))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if the connection parameters contains a valid protocol property value.
        /// </summary>
        /// <param name="connectionParams">The connection parameters.</param>
        /// <returns>True if the protocol value contains one of the expected values. False otherwise.</returns>
        private static bool HasValidProtocol(Dictionary<string, string> connectionParams)
        {
            // A PROTOCOL that is missing or empty is accepted. Only a non-empty value other than
            // BICS, in any casing, is rejected.
            if (connectionParams.ContainsKey("PROTOCOL") && !string.IsNullOrEmpty(connectionParams["PROTOCOL"]) && !connectionParams["PROTOCOL"].ToUpper().Equals("BICS"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Retrieves the OLAP connection info object for BW connections.
        /// </summary>
        /// <param name="connectionParams">
        /// The connection parameters.
        /// </param>
        /// <returns>The CrConnectionTypes.
        /// </returns>
        private static CrConnectionTypes CheckForBWConnections(Dictionary<string, string> connectionParams)
        {
            // A CUBE parameter is required for every BW type, including the system-only type. A
            // connection without it is unsupported.
            if (!(connectionParams.ContainsKey("CUBE")))
            {
                return CrConnectionTypes.Unsupported;
            }

            if (!HasValidProtocol(connectionParams))
            {
                return CrConnectionTypes.Unsupported;
            }

            if (connectionParams.ContainsKey("SI_CONNECTION_TYPE"))
            {
                // General standard
                string connectionType = connectionParams["SI_CONNECTION_TYPE"];

                // SYSTEM is treated as a BW system only when PROVIDER contains SAPBW. The
                // SI_CONNECTION_TYPE comparisons are case-sensitive.
                if ("SYSTEM".Equals(connectionType) && connectionParams.ContainsKey("PROVIDER") && connectionParams["PROVIDER"].ToUpper().Contains("SAPBW"))
                {
                    return CrConnectionTypes.BwSystem;
                }
                else if ("BW_QUERYVIEW".Equals(connectionType))
                {
                    return CrConnectionTypes.BwQueryView;
                }
                else if ("BW_INFOPROVIDER".Equals(connectionType))
                {
                    return CrConnectionTypes.BwCube;
                }
                else if ("BW_QUERY".Equals(connectionType))
                {
                    return CrConnectionTypes.BwQuery;
                }
                else
                {
                    return CrConnectionTypes.Unsupported;
                }
            }
            else if (string.IsNullOrEmpty(connectionParams["CUBE"]))
            {
                // Does not have SI_CONNECTION_TYPE, so:
                // Assume that the connection is a connection info object only response - if CUBE value isn't available

                return CrConnectionTypes.BwSystem;
            }
            else
            {
                // Fix for old BW7/Classic: Does not have SI_CONNECTION_TYPE, so:
                // Assume that the connection is of type (query or cube) either way its a BW cube as we have a cube entry for this connection

                string catalog = null;
                if (connectionParams.ContainsKey("CATALOG"))
                {
                    catalog = connectionParams["CATALOG"];
                }

                // Without SI_CONNECTION_TYPE, the catalog "$INFOCUBE" marks a cube. Every other
                // catalog is treated as a query.
                if (!string.IsNullOrEmpty(catalog) && "$INFOCUBE".Equals(catalog))
                {
                    return CrConnectionTypes.BwCube;
                }

                return CrConnectionTypes.BwQuery;
            }
        }

        /// <summary>
        /// Gets the OLAP connection info object type.
        /// </summary>
        /// <param name="connectionParams">
        /// The connection parameters.
        /// </param>
        /// <param name="infoObject">
        /// The info object.
        /// </param>
        /// <returns>The CrConnectionTypes.
        /// </returns>
        public static CrConnectionTypes GetConnectionType(Dictionary<string, string> connectionParams, ICrInfoObjectWrap infoObject)
        {
            if (infoObject == null)
            {
                CoLogger.Write("BOE: InfoObject is NULL!");
                return CrConnectionTypes.Unsupported;
            }

            // The HANA checks run first, so a connection that also matches the BW rules is
            // classified as HANA when the HANA checks pass.
            CrConnectionTypes hanaCType = CheckForHanaConnections(connectionParams, infoObject);
            if (!(hanaCType.Equals(CrConnectionTypes.Unsupported)))
            {
                // Known HANA connection type
                return hanaCType;
            }

            // Now try BW connection type
            return CheckForBWConnections(connectionParams);
        }

        /// <summary>
        /// Prompts the user to select a certificate with which the two factor authentication will be executed.
        /// </summary>
        /// <returns>
        /// The certificate if a valid one was selected. Otherwise it returns NULL.
        /// </returns>
        public static X509Certificate GetCertificateForTwoFactorAuthentication()
        {
            var boeConfig = BoeConfiguration.Instance;
            
            X509Certificate selectedCertificate = null;
            // The current user's personal store is opened read-only. A stored subject name picks
            // the certificate without asking the user.
            var store = new X509Store(StoreName.My);
            store.Open(OpenFlags.ReadOnly);
            var certCollection = store.Certificates;

            //Attempt to identify and select the right certificate from the cert collection based on the stored configuration value
            if (!string.IsNullOrEmpty(boeConfig.TwoFactorAuthenticationCertificate.Value))
            {
                foreach (var aCert in certCollection)
                {
                    if (aCert.SubjectName.Name != null && aCert.SubjectName.Name.Equals(boeConfig.TwoFactorAuthenticationCertificate.Value))
                    {
                        selectedCertificate = aCert;
                        break;
                    }
                }

                //Erase the stored value if it's invalid
                if (selectedCertificate == null)
                {
                    // A stored subject that matches no certificate is cleared, so the dialog is
                    // shown.
                    boeConfig.TwoFactorAuthenticationCertificate.Value = "";
                }
            }

            //No auto-selection possible - then ask user which certificate he wants to use
            if (selectedCertificate == null)
            {
                var title = CoLanguageOptions.GetLocalizedText("tit.CertSelectionDlgTitle", "Certificate Selection");
                var message = CoLanguageOptions.GetLocalizedText("des.CertSelectionDlgDesc", "Select a certificate for BI Platform Logon");

                var instCertificates = X509Certificate2UI.SelectFromCollection(
                    certificates: certCollection,
                    title: title,
                    message: message,
                    selectionFlag: X509SelectionFlag.SingleSelection
                );

                // When the dialog returns null, this check does not catch it and the index below
                // throws.
                if (instCertificates?.Count == 0)
                {
                    //No certificate selected
                    return null;
                }

                // Select the certificate and store it's subject name
                selectedCertificate = instCertificates[0];
                // The full subject is stored. It is compared with SubjectName.Name on the next
                // call.
                boeConfig.TwoFactorAuthenticationCertificate.Value = selectedCertificate.Subject;
            }

            return selectedCertificate;
        }

        /// <summary>
        /// Get all BI variant info objects that are located in specific folder. 
        /// </summary>
        /// <param name="iMergeVariables">True to merge variables(with different fixed and not changeable flag values), false otherwise.</param>
        /// <param name="iUserCuid">cuid of the user, provide only if you also want (user or user or user group variants)
        /// In that case the scope of the search will be Users folder.
        /// Otherwise the scope of the search will be Document variants folder.</param>
        /// <param name="iDocumentCuid">CUID of the document.</param>
        /// <returns>List of BI Variants or null when there are no objects.</returns>
        public List<ICrBiVariantInfoObjectWrap> GetListOfBIVariantInfoObjects(bool iMergeVariables, string iDocumentCuid, [Optional] string iUserCuid)
        {
            // search parent folder scope
            string parentCuid = null;

            // base search query
            var baseSearchQuery = "query://{{SELECT SI_CUID, SI_NAME, SI_DESCRIPTION, SI_PARENT_CUID FROM CI_APPOBJECTS WHERE SI_NAME = '{0}' AND SI_PARENT_CUID = '{1}'}}";
            // parent document query
            var searchQuery = string.Format(baseSearchQuery, iDocumentCuid, BiVariantsFolderCuid);

            CrBoePlatformServiceAbstract boePlatformService = CrSession.Instance.BoeHandler.GetExistingPlatformService(this._boeSystemInfo);

            // The document folder is looked up by name, using the document CUID, under the fixed
            // variants folder. Only the first match is used.
            var documentFolderList = boePlatformService.GetInfoObjects(searchQuery);
            if (documentFolderList != null && documentFolderList.Count > 0)
            {
                parentCuid = documentFolderList[0].Cuid;
                // With a user CUID, the search moves down to that user's subfolder. A missing
                // subfolder gives null instead of the document folder.
                if (!string.IsNullOrEmpty(iUserCuid))
                {
                    // get user or user group variants
                    searchQuery = string.Format(baseSearchQuery, iUserCuid, parentCuid);
                    documentFolderList = boePlatformService.GetInfoObjects(searchQuery);
                    if (documentFolderList != null && documentFolderList.Count > 0)
                    {
                        parentCuid = documentFolderList[0].Cuid;
                    }
                    else
                    {
                        parentCuid = null;
                    }
                }
            }

            if (!string.IsNullOrEmpty(parentCuid))
            {
                // base query
                baseSearchQuery = @"query://{{SELECT * FROM CI_APPOBJECTS WHERE SI_PARENT_CUID = '{0}' AND SI_KIND = '{1}' AND SI_MERGE_VARIABLES = {2}}}";
                // SI_MERGE_VARIABLES is matched as 1 or 0. An empty result gives null, not an
                // empty list.
                searchQuery = string.Format(baseSearchQuery, parentCuid, new CrInfoObjectKindMapper().InfoObjectKindEnumToString(CrInfoObjectKindMapper.CrInfoObjectKindEnum.BIVariant),
                    iMergeVariables ? "1" : "0");

                List<ICrInfoObjectWrap> list = boePlatformService.GetInfoObjects(searchQuery);

                if (list != null && list.Count > 0)
                {
                    List<ICrBiVariantInfoObjectWrap> retList = new List<ICrBiVariantInfoObjectWrap>(list.Count);
                    foreach (ICrInfoObjectWrap item in list)
                    {
                        // Items that are not variant objects are added as null entries.
                        retList.Add(item as ICrBiVariantInfoObjectWrap);
                    }
                    return retList;
                }
            }
            return null;
        }

        /// <summary>
        /// Create BI variant folder to contain variants for specified document.
        /// </summary>
        /// <param name="iDocumentCuid">cuid of the document</param>
        /// <param name="iFolderDescription">The description of the folder</param>
        /// <returns>Cuid of the variant folder. If it already exists, retrieve its cuid.</returns>
        public string CreateOrUpdateDocumentVariantFolder(string iDocumentCuid, string iFolderDescription)
        {
            return CreateOrUpdateFolder(iDocumentCuid, iFolderDescription, BiVariantsFolderCuid);
        }

        /// <summary>
        /// Create a folder 
        /// </summary>
        /// <param name="iFolderName"></param>
        /// <param name="iParentCuid"></param>
        /// <returns></returns>
        public string CreateOrUpdateFolder(string iFolderName, string iFolderDescription, string iParentCuid)
        {
            CrBoePlatformServiceAbstract boePlatformService = CrSession.Instance.BoeHandler.GetExistingPlatformService(this._boeSystemInfo);

            // base search query
            var baseSearchQuery = "query://{{SELECT SI_CUID, SI_NAME, SI_DESCRIPTION, SI_PARENT_CUID FROM CI_APPOBJECTS WHERE SI_NAME = '{0}' AND SI_PARENT_CUID = '{1}'}}";
            var searchQuery = string.Format(baseSearchQuery, iFolderName, iParentCuid);
            List<ICrInfoObjectWrap> folders = boePlatformService.GetInfoObjects(searchQuery);

            // if document folder already exists
            if (folders != null && folders.Count > 0)
            {
                ICrInfoObjectWrap infoObject = folders[0];
                // The description is updated only when it differs, which avoids a needless server
                // update. A null Description throws here.
                if (!infoObject.Description.Equals(iFolderDescription))
                {
                    infoObject.Description = iFolderDescription;
                    boePlatformService.Update(infoObject);
                }

                return infoObject.Cuid;
            }
            else
            {
                // No match creates a new folder and returns its CUID.
                return boePlatformService.CreateFolderInfoObject(iFolderName, iFolderDescription, iParentCuid);
            }
        }

        /// <summary>
        /// Create a BIVariant info object.
        /// </summary>
        /// <param name="iName">The name of the variant</param>
        /// <param name="iDescription">The description of the variant</param>
        /// <param name="iVariantXml">The xml variant string</param>
        /// <param name="iVariablesXml">The xml variables string</param>
        /// <param name="iMergedVariables">merge variables flag</param>
        /// <param name="iParentCuid">Parent folder cuid</param>
        /// <param name="iDocumentCuid">The cuid of the document for which the variant is defined.</param>
        /// <param name="iUserCuid"></param>
        /// <returns>Cuid of the created object or string.Empty if object cannot be created</returns>
        public string CreateBIVariantInfoObject(string iName, string iDescription, string iVariantXml, string iVariablesXml, bool iMergedVariables, string iParentCuid, string iDocumentCuid, [Optional] string iUserCuid)
        {
            return CrSession.Instance.BoeHandler.GetExistingPlatformService(this._boeSystemInfo).CreateBiVariantInfoObject(iName, iDescription, iVariantXml, iVariablesXml, iMergedVariables, iParentCuid, iDocumentCuid, iUserCuid);
        }

        /// <summary>
        /// Delete BI variant info object.
        /// </summary>
        /// <param name="iCuid">Cuid of the variant to delete.</param>
        /// <returns>True, if variant is deleted, false otherwise.</returns>
        public bool DeleteBIVariantInfoObject(string iCuid)
        {
            var boePlatformService = CrSession.Instance.BoeHandler.GetExistingPlatformService(this._boeSystemInfo);
            var varObj = boePlatformService.GetInfoObject(iCuid);
            if (varObj != null)
            {
                boePlatformService.Delete(varObj);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Update BI variant info object.
        /// </summary>
        /// <param name="iCuid"></param>
        /// <param name="iName">The name of the variant</param>
        /// <param name="iDescription">The description of the variant</param>
        /// <param name="iVariantXml">The xml variant string</param>
        /// <param name="iVariablesXml">The xml variables string</param>
        /// <returns>Cuid of the updated object or null if object cannot be updated</returns>
        public string UpdateBIVariantInfoObject(string iCuid, [Optional]string iName, [Optional]string iDescription, [Optional]string iVariantXml, [Optional]string iVariablesXml)
        {
            string retCuid = iCuid;
            CrBoePlatformServiceAbstract boePlatformService = CrSession.Instance.BoeHandler.GetExistingPlatformService(this._boeSystemInfo);
            ICrBiVariantInfoObjectWrap biVariantInfoObject = boePlatformService.GetInfoObject(iCuid, true) as ICrBiVariantInfoObjectWrap;
            if (biVariantInfoObject != null)
            {
                if (!string.IsNullOrEmpty(iName))
                {
                    biVariantInfoObject.Name = iName;
                }

                if (!string.IsNullOrEmpty(iDescription))
                {
                    biVariantInfoObject.Description = iDescription;
                }

                if (!string.IsNullOrEmpty(iVariantXml))
                {
                    biVariantInfoObject.SetCustomProperty("SI_VARIANT_XML", iVariantXml);
                }

                if (!string.IsNullOrEmpty(iVariablesXml))
                {
                    biVariantInfoObject.SetCustomProperty("SI_VARIABLES_XML", iVariablesXml);
                }

                boePlatformService.Update(biVariantInfoObject);
            }

            // The input CUID is returned even when no variant exists for it.
            return retCuid;
        }

        /// <summary>
        /// Delete the folder from Boe if it's empty.
        /// </summary>
        /// <param name="iCuid">Cuid of the folder to temove.</param>
        /// <returns></returns>
        public bool DeleteFolderIfEmpty(string iCuid)
        {
            CrBoePlatformServiceAbstract boePlatformService = CrSession.Instance.BoeHandler.GetExistingPlatformService(this._boeSystemInfo);
            ICrInfoObjectWrap folderObject = boePlatformService.GetInfoObject(iCuid);

            // A folder is deleted only when it has no children. True is returned only when the
            // delete call was made.
            if (folderObject != null && folderObject.ChildrenCount == 0)
            {
                boePlatformService.Delete(folderObject);
                return true;

            }
            return false;
        }
    }
}
