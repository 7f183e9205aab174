/*
 * Handles platform systems: it lists systems and adds or updates them, picks and reads the active
 * system and its version, keeps platform, session and commentary services per system, refreshes
 * system and data source infos, and issues assertion tickets. Several getters come in pairs, with
 * a bool force overload next to a parameterless one.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.services;

namespace dramevel.ip.bi.pioneer.core.boe
{
    public interface IBoeHandler
    {
        /// <summary>
        /// Both flags are settable by any caller, so every holder of the handler shares their
        /// state.
        /// </summary>
        bool LogonSkipped { get; set; }
        bool LogonCanceled { get; set; }
        bool HasSessions();
        void SetBoeUserToWindowsUser();
        Version GetActiveBoeVersion();
        Version GetActiveBoeVersion(bool force);
        List<CoBoeSystemInfo> GetBoeSystems();
        bool AddOrUpdateBoeSystem(CoBoeSystemInfo boeSystemInfo);
        CoBoeSystemInfo GetActiveBoeSystem();
        CoBoeSystemInfo GetActiveBoeSystem(bool force);
        /// <summary>
        /// addToBoeList defaults to true.
        /// </summary>
        void SetActiveBoeSystem(CoBoeSystemInfo newActiveBoeSystem, bool addToBoeList = true);
        CoBoeSystemInfo GetFirstBOESystem();
        void Reset();
        IDataSourceInfo RefreshDataSourceFromBoe(IDataSourceInfo dataSourceInfo);
        ISystemInfo RefreshSystemFromBoe(ISystemInfo systemInfo);
        /// <summary>
        /// Try pattern returning bool with the service as an out value. GetExistingPlatformService
        /// below returns it directly.
        /// </summary>
        bool TryGetExistingPlatformService(CoBoeSystemInfo systemInfo, out CrBoePlatformServiceAbstract platform);
        CrBoePlatformServiceAbstract GetExistingPlatformService(CoBoeSystemInfo systemInfo);
        CoPropertyString BoeUser { get; }
        ICommentaryBoeService GetBoeCommentaryService(CoBoeSystemInfo systemInfo);
        CrBoeSessionServiceAbstract GetOrAddSessionService(CoBoeSystemInfo systemInfo);
        string GetSapAssertionTicket(string bwSystemId);
        string GetSamlAssertionTicket(string host, int port);
    }
}
