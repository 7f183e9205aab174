/*
 * Holds CrConnection objects in a dictionary keyed by string and manages them. Callers add and
 * release contexts, connect, log on, try single sign-on, add, replace or remove connections,
 * reset, and shut down.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.Connections.Interfaces
{
    public interface IConnectionManager
    {
        /// <summary>
        /// Read-only view for callers: entries change through Add, RemoveConnection, Reset and the
        /// other members.
        /// </summary>
        IReadOnlyDictionary<string, CrConnection> Connections { get; }

        /// <summary>
        /// Returned as a mutable Dictionary, so callers can edit the redefined connection infos in
        /// place.
        /// </summary>
        Dictionary<string, CoConnectionInfo> RedefinedConnectionInfos { get; }

        /// <summary>
        /// contextId defaults to null and runtimeIds may be empty, so Reset() with no arguments is
        /// a valid call.
        /// </summary>
        void Reset(string contextId = null, params string[] runtimeIds);

        void AddContext(CrConnectivityContext context);

        void ReleaseContext(CrConnectivityContext context, bool closeConnections = false);

        /// <summary>
        /// modelApplication is optional and defaults to null.
        /// </summary>
        bool Connect(CoConnectionInfo connectionInfo, CrModelApplication modelApplication = null);

        /// <summary>
        /// user and password both default to null.
        /// </summary>
        bool Logon(ISystemInfo systemInfo, string user = null, string password = null);

        void RemoveConnection(ISystemInfo systemInfo);

        bool IsPooled(string systemAlias);

        bool HasConnection(ISystemInfo systemInfo);

        /// <summary>
        /// Overload taking a system id string, next to the one taking an ISystemInfo.
        /// </summary>
        bool HasConnection(string systemId);

        CrConnection GetConnection(string systemAlias);

        CrConnection GetDefaultConnection(string systemId);

        CrBoeConnection GetBoeConnection();

        void SetSystemRuntimeId(ISystemInfo systemInfo);

        ISystemInfo GetSystemInfoDetail(ISystemInfo basicInfo);

        void ShutDown();
        /// <summary>
        /// replaceExisting defaults to false.
        /// </summary>
        void Add(CrConnection connection, bool replaceExisting = false);
        bool TrySsoLogon(IHttpSystemInfo httpSystemInfo, CoConnectionInfo connectionInfo = null);
        /// <summary>
        /// Overload for RFC system infos, taking a flag instead of a connection info.
        /// </summary>
        bool TrySsoLogon(IBwRfcSystemInfo systemInfo, bool isSsoAllowClientAndLanguageChangeCase);
    }
}
