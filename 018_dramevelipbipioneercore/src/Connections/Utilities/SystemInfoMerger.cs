#define TRACE
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DrameVel.Cof.Framework.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.Connectivity.Comparison;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using static dramevel.ip.bi.pioneer.common.Logging.CoLogger;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.Connections.Utilities
{
    internal static class SystemInfoMerger
    {
        #region extensions

        /// <summary>
        /// Call this method to copy read and copy missing SYstemInfo props, like SNC / SSO and optionally replace any not yet provided ones from an in memory central SYstemInfo source.<br/>
        /// This can only happen Once since these connection props cannot change and once the merge is done, no re-match is necessary.<br/>
        /// Important: Make sure to synchronize this method call using 'handler.Locker' synchronization object to make sure only one thread accesses this method / SystemInfo object at any given time.
        /// </summary>
        /// <param name="sysInfo">The System object that is going to be populated / merged</param>
        /// <param name="clone">Set to True to avoid race conditions</param>
        public static IBwRfcSystemInfo Merge(this ISystemInfo sysInfo, bool clone, string username = null)
        {
            // Only this system info type carries the merged properties, so other types give null.
            if(!(sysInfo is IBwRfcSystemInfo bwSys)) return null;
            Write($"MERGE: Start merging for {sysInfo.Alias} (user: {username}, clone: {clone}) with IsForcedOrSysIdOnly: {IsForcedOrSysIdOnly()}",
                Severity.Verbose, AoPluginLogCategory.Connection);
            // A clone keeps the caller's shared object unchanged while the merge writes to the
            // copy.
            IBwRfcSystemInfo mergedInfo = clone ? bwSys.Clone<IBwRfcSystemInfo>() : bwSys;
            Merge(mergedInfo, username);
            return mergedInfo;
        }

        private static bool IsForcedOrSysIdOnly()
        {
            return ConnectionConfiguration.Instance.UseSingleConnectionPerDestination.Value || UiCommonConfiguration.Instance.ForceRefreshConnectionInfo.Value;
        }

        /// <summary>
        /// Runs at most once per object. IsMergedWithExternalDetails makes later calls return false
        /// through CanMerge. Returns false when nothing was merged.
        /// </summary>
        public static bool Merge(this ISystemInfo sysInfo, string username = null)
        {
            if (!sysInfo.CanMerge(out var bwSys))
            {
                Write($"MERGE: SystemInfo {sysInfo.SystemId} cannot or need not to be merged. IsMerged: {bwSys?.IsMergedWithExternalDetails}", Severity.Warning, AoPluginLogCategory.Connection);
                return false;
            }
            /* mostly AfO-CoRE connection, even though we're within OLAP dispatch -> omit setting this property indicator to be able to carefully handle copy of snc status/quality */
            if (OssHelper.IsOssActive)
            {
                var ossSysInfo = bwSys.AsOss();
                sysInfo.CopyFrom(ossSysInfo, true, true);
                bwSys.IsMergedWithExternalDetails = true;
                
                return true;
            }

            // try to refresh the cloned bwSys from BOE; this is needed when the connection has expired or is otherwise invalidated
            bool forceOverwrite = RefreshFromBip(sysInfo) ||
                (!bwSys.IsLocal && bwSys.IsLaunchedFromFile); // solves FCS ticket 1182824

            if (bwSys == null) return false;
            var propertyMatches = FindMatchesToMerge(bwSys, out var idMatches);

            if (!propertyMatches.Any() && !idMatches.Any())
            {
                Write($"MERGE: There are no matches to merge for {sysInfo?.Alias}.", Severity.Warning, AoPluginLogCategory.Connection);
                return false;
            }

            try
            {
                // Local details are merged only when the connection is invalid or the forced-merge
                // flag is set. Otherwise the system info keeps its own values.
                if (!BwSystemInfoHelper.IsValid(bwSys) || _forceMergeWithLocalSysInfo.Value)
                {
                    // Prefers a match with the same name and UUID, then any property match, then
                    // any id match. At least one exists, because the empty case returned above.
                    var oldInfo =
                        BwSystemInfoHelper.FilterByNameAndUuid(propertyMatches, bwSys).FirstOrDefault() ??
                        // consider match by points to model name regardless of UUID -> only for broken connection fallback
                        propertyMatches.FirstOrDefault() ??
                        idMatches.FirstOrDefault();

                    // if overwrite is active BIP won't override matching properties
                    bool? overwrite = _forceMergeWithLocalSysInfo.Value ? true : (bool?)null;
                    if (forceOverwrite)
                    {
                        Write($"MERGE: OLAP SystemInfo {bwSys.SystemName} is being replaced with local info: {oldInfo}", Severity.Information, AoPluginLogCategory.Connection);
                        // When forced, the local values replace everything except the
                        // connection-specific properties listed in CopyExceptOlapInfo.
                        bwSys.CopyExceptOlapInfo(oldInfo, true, copyEmptyValues: overwrite);
                    }
                    else
                    {
                        // fill system info with user context info from known local connection
                        bwSys.CopyExceptUserContextInfo(oldInfo, true, copyEmptyValues: overwrite);
                    }

                    Write($"MERGE: Repaired invalid or forced ({overwrite}) system Info " +
                          $"{bwSys.SystemId} from local landscape. IsValid: {BwSystemInfoHelper.IsValid(bwSys)}", Severity.Information, AoPluginLogCategory.Connection);
                }

                Write($"MERGE: SystemInfo {sysInfo.Alias} IsLocal: {sysInfo.IsLocal}", Severity.Warning, AoPluginLogCategory.Connection);
                if (sysInfo.IsLocal)
                {
                    /* local: pick matching local system, only one, all details from local system info. */
                    // if we don't have a match at all, and ignore name checking is off -> consider systemID matching
                    List<IBwRfcSystemInfo> sameSystems = BwSystemInfoHelper
                        .OrderBySncSso(propertyMatches.Concat(idMatches).FilterByNameAndUuid(bwSys).Distinct())
                        .ToList();
                    
                    // Falls back to matching by system id only when there is no match by name and
                    // UUID, or none of those matches has SNC enabled.
                    if(sameSystems.Count < 1 || !sameSystems.WithSnc(true).Any())
                    {
                        if (IsForcedOrSysIdOnly())
                        {
                            Write("MERGE: IsForcedOrSysIdOnly is true, so we match only by SystemId " + bwSys.SystemId, Severity.Information, AoPluginLogCategory.Connection);
                            sameSystems = BwSystemInfoHelper.OrderBySncSso(idMatches).ToList();
                        }
                    }
                    // Set before copying, so the connection counts as merged even if nothing is
                    // copied below.
                    Write($"MERGE: Matches for copying SNC/SSO Info:\r\n\r\n{sameSystems.ToTabularString()}", Severity.Warning, AoPluginLogCategory.Connection);
                    bwSys.IsMergedWithExternalDetails = true;
                    
                    if (sameSystems.Any())
                    {
                        // Takes only the first system, which the SNC/SSO ordering places at the
                        // front.
                        CopySncAndSSoStatusFrom(bwSys, sameSystems.First());
                    }

                }
                else
                {
                    /* remote: pick only those with same snc and user - provide user specific details */
                    Write($"MERGE: Setting only SNC status. Current: {bwSys.IsSecure}", Severity.Warning, AoPluginLogCategory.Connection);
                    // Remote connections receive only SNC and SSO status, not the other local
                    // details.
                    SetSncStatus(bwSys, propertyMatches, idMatches);
                    // Do not override SSO status when we launched from file! as BIP template could have already set it
                    if (!forceOverwrite)
                    {
                        SetSsoStatus(bwSys, propertyMatches, idMatches, username);
                    }
                }

                // solve routerstring mechanism for OLAP connections, in case the system was inactive at the time
                if (ConnectionConfiguration.Instance.RouterStringCopyOption.Value != RouterStringCopyOptions.None)
                {
                    Write($"MERGE: Router string copy option is {ConnectionConfiguration.Instance.RouterStringCopyOption.Value}, and will continue with {nameof(RouterStringCopier)}.", Severity.Warning);
                    RouterStringCopier.Instance.Copy(bwSys, idMatches);
                }
                // Set last, so CanMerge rejects further merges once this call has finished without
                // an exception.
                bwSys.IsMergedWithExternalDetails = true;
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed. The method still returns true, and the merged
                // flag stays unset when the exception came before the assignment.
                Write($"MERGE: Exception while merging with local landscape: {e}", Severity.Error, AoPluginLogCategory.Connection);
            }
            finally
            {
                // Runs even when the merge throws. It fills only a blank client or language, using
                // the first property match, or the first id match if there is none.
                bwSys.SetBwClientAndLanguage(propertyMatches.FirstOrDefault() ?? idMatches.FirstOrDefault());
            }

            bwSys.LogSystemInfoDetails("----- MERGE: Destination SystemInfo AFTER Local Landscape Merge -----");
            return true;
        }

        /// <summary>
        /// The systems of the local logon landscape that describe the same BW system: by its
        /// connection properties, and, in idMatches, by its system id only.
        /// </summary>
        private static ICollection<IBwRfcSystemInfo> FindMatchesToMerge(IBwRfcSystemInfo bwSys, out ICollection<IBwRfcSystemInfo> idMatches)
        {
            IBwRfcSystemInfo[] localSystems = CrSession.Instance.SapLogonIniHelper?.SystemEntries ?? new IBwRfcSystemInfo[0];
            idMatches = localSystems
                .Where(s => string.Equals(s.SystemId, bwSys.SystemId, StringComparison.OrdinalIgnoreCase))
                .ToList();
            return localSystems.FilterByProperties(bwSys).ToList();
        }

        /// <summary>
        /// Copy all info except the OLAP connection + BWA specific details like CUID / name etc.
        /// </summary>
        /// <param name="target">The target to copy the details to</param>
        /// <param name="source">The source with details to copy</param>
        /// <param name="overwrite">if the source properties should overwrite the target properties</param>
        /// <param name="copyEmptyValues">True to copy empty or false to keep target values</param>
        private static void CopyExceptOlapInfo(this IBwRfcSystemInfo target, ISystemInfo source, bool overwrite, bool? copyEmptyValues)
        {
            // Saved before the copy so these values survive it unchanged, whatever the source
            // holds.
            var objId = target.BoeId;
            var objCuid = target.BoeCuid;
            var objSrc = target.IsBoeDataSource;
            var ctxId = target.ContextId;
            var ssoStat = target.SsoEnabled;
            var fromFile = target.IsLaunchedFromFile;

            CopyExceptUserContextInfo(target, source, overwrite, copyEmptyValues);

            // keep olap connection specific props
            target.BoeCuid = objCuid;
            target.BoeId = objId;
            target.IsBoeDataSource = objSrc;
            target.ContextId = ctxId;
            target.SsoEnabled = ssoStat;
            target.IsLaunchedFromFile = fromFile;
        }
        
        /// <summary>
        /// Copy system info props which do not contain user specific details
        /// </summary>
        /// <param name="target">The target to copy the details to</param>
        /// <param name="source">The source with details to copy</param>
        /// <param name="overwrite">if the source properties should overwrite the target properties</param>
        /// <param name="copyEmptyValues">True to copy empty or false to keep target values</param>
        private static void CopyExceptUserContextInfo(this IBwRfcSystemInfo target, ISystemInfo source, bool overwrite, bool? copyEmptyValues)
        {
            // Client, language, context id and name belong to this connection's user context, so
            // they are captured before CopyFrom may replace them.
            var oldClient = target.Client;
            var oldLanguage = target.Language;
            var ctxId = target.ContextId;
            var oldName = target.SystemName;

            target.CopyFrom(source, overwrite, copyEmptyValues);

            // keep user specific props
            target.Client = oldClient;
            target.Language = oldLanguage;
            // A blank saved context id is not restored, so a source value can fill it in. A
            // non-blank one always wins over the source.
            if (!String.IsNullOrWhiteSpace(ctxId))
            {
                target.ContextId = ctxId;
            }

            // keep old bw name in case of copying from BOE that is potentially equipped with external name only!
            if (!String.IsNullOrWhiteSpace(oldName))
            {
                target.SystemName = oldName;
            }
        }

        /// <summary>
        /// Clones given system info by type, or throws if that didn't work out by interface type.
        /// </summary>
        /// <typeparam name="T">The interface system info type</typeparam>
        /// <param name="sysInfo">The system infe oo clone</param>
        /// <returns>An interface typed clone</returns>
        /// <exception cref="InvalidOperationException">cannot cast Clone() to given type</exception>
        internal static ISystemInfo Clone(this ISystemInfo sysInfo)
        {
            return Clone<ISystemInfo>(sysInfo);
        }

        /// <summary>
        /// Typed variant of Clone.
        /// </summary>
        internal static T Clone<T>(this ISystemInfo sysInfo)
        {
            // Throws when the clone cannot be cast to T, and also when sysInfo is null, since null
            // does not match the type test.
            var cloned = sysInfo != null ? ((ICloneable)sysInfo).Clone() : null;
            if (cloned is T clonedInfo)
            {
                return clonedInfo;
            }
            throw new InvalidOperationException($"Failed to get type '{typeof(T).Name}' clone of {sysInfo}");
        }

        /// <summary>
        /// Determines if the given info allows to merge system information
        /// </summary>
        /// <remarks>see impl below</remarks>
        /// <param name="sysInfo">A valid info object not forced and not link templates.</param>
        /// <param name="bwSysInfo"></param>
        /// <returns>true if the info object is mergeable</returns>
        internal static bool CanMerge(this ISystemInfo sysInfo, out IBwRfcSystemInfo bwSysInfo)
        {
            bwSysInfo = null;
            if (!(sysInfo is IBwRfcSystemInfo rfcSysInfo))
            {
                TraceLog.Warn(AoPluginLogCategory.Connection, "Provided an invalid basic info of type " + sysInfo?.GetType().Name + " to find BW system info details.");
                return false;
            }

            bwSysInfo = rfcSysInfo;

            // ignore explicitly forced system infos
            // or if we're running in pre-calc mode (as it’s not needed and must not happen)
            return !CrSession.Instance.PrecalculationMode
                   // ignore for OSS connections
                   && !OssHelper.IsOssSystem(sysInfo)
                   && !rfcSysInfo.IsMergedWithExternalDetails;
        }

        internal static IBwRfcSystemInfo AsOss(this IBwRfcSystemInfo sysInfo)
        {
            // Returns the input unchanged when it is null, already an OSS system, or has no OSS
            // counterpart.
            return (sysInfo == null || OssHelper.IsOssSystem(sysInfo)) ? sysInfo : OssHelper.TryGetOssSystemInfo(sysInfo) ?? sysInfo;
        }

        private static void SetSsoStatus(this IBwRfcSystemInfo sysInfo, ICollection<IBwRfcSystemInfo> propertyMatches, ICollection<IBwRfcSystemInfo> idMatches, string username = null)
        {
            // if we have a match ID, we are good to go, but don't overwrite when the SNC is not enabled
            if (sysInfo.IsLocal && idMatches.Count > 0 && idMatches.All(m=>m.SncNoSso))
            {
                sysInfo.SsoEnabled = false;
                Write("MERGE: SSO for '" + sysInfo.SystemId + "' has been disabled in SAP GUI.", Severity.Information, AoPluginLogCategory.Connection);
            }
            // if the merged SNC is still active (CoSystemInfo has set it if needed from snc_partnerid, we have a secnure system), we also need to check the matches
            else if (sysInfo.IsSecure)
            {
                // Only a secure match that also has SSO is considered. Without one, the current
                // SSO status is left as it is.
                var syncedMatch = propertyMatches.WithSnc(true).WithSso().OrderBySncSso().FirstOrDefault(); // prefer snc and sso system infos, enabled while we're at it
                if (syncedMatch != null)
                {
                    bool scp = ConnectionConfiguration.Instance.UseSingleConnectionPerDestination.Value;
                    // Falls back to the current Windows account when no user name is given.
                    string winuser = String.IsNullOrWhiteSpace(username) ? Environment.UserName : username.Trim();
                    sysInfo.SsoEnabled = ConnectionSecurityHandler.GetContemporarySsoStatus(sysInfo, winuser, scp, syncedMatch);
                }
            }
        }

        /// <summary>
        ///  set sso status, which requires to overrule CoSystemInfo logic since we have remote snc partner details
        /// </summary>
        /// <param name="target"></param>
        /// <param name="source"></param>
        private static void CopySncAndSSoStatusFrom(this IBwRfcSystemInfo target, IBwRfcSystemInfo source)
        {
            Write("MERGE: Copying SNC and SSO info from source to target:\r\n\r\n" + 
                  new[]{source, target}.ToTabularString(CoBwRfcSystemInfo.ConnectionProperties), Severity.Warning, AoPluginLogCategory.Connection);

            // The SNC state follows the source in both directions. A secure source enables SNC,
            // and an insecure source disables it on the target.
            if (source.IsSecure)
            {
                target.EnableSnc(source);
                Trace.Assert(target.IsSecure == source.IsSecure, $"Target SNC {target.IsSecure} is not equal to source.");
            } else if (target.IsSecure)
            {
                // if the source system is not secured with SNC, but the target was -> disable SNC for target
                target.DisableSnc();
            }

            // if we don't have SSO in the source ==> don't mark it as such for the target
            if (!source.SsoEnabled)
            {
                target.SncNoSso = true;
                target.SsoEnabled = false;
                return;
            }

            // only set the SSO flag for the target system when SNC is really enabled
            if (target.IsSecure)
            {
                // Passes an empty id list, so the local "all SNC without SSO" rule in SetSsoStatus
                // cannot apply, and only the source decides.
                SetSsoStatus(target, new [] {source}, new IBwRfcSystemInfo[0]);
            }
            else
            {
                Write("MERGE: Not setting target " + target.SystemId + " / " + target.SystemName + " SSO Status as SNC is disabled.", Severity.Information, AoPluginLogCategory.Connection);
            }

            Write($"MERGE: {target.SystemId} / {target.SystemName} has SNC {target.IsSecure} " +
                  $"and SSO {target.SsoEnabled}", Severity.Warning, AoPluginLogCategory.Connection);
        }

        private static void SetSncStatus(this IBwRfcSystemInfo sysInfo, IEnumerable<IBwRfcSystemInfo> propertyMatches, ICollection<IBwRfcSystemInfo> idMatches)
        {
            // Id-only matches are used only when the single-connection or forced-refresh setting
            // is on.
            var syncedMatch = propertyMatches.WithSnc(true).OrderBySnc().FirstOrDefault() ??
                              (IsForcedOrSysIdOnly() ? idMatches.WithSnc(true).OrderBySnc().FirstOrDefault() : null);
            // Remote connections take SNC from a local match only when the configuration allows
            // it.
            if (syncedMatch != null && (sysInfo.IsLocal || ConnectionConfiguration.Instance.UseLocalSncInfoForRemoteConnections.Value))
            {
                Write($"MERGE: Enabling SNC (only) from SystemInfo: {syncedMatch}", Severity.Warning, AoPluginLogCategory.Connection);
                sysInfo.EnableSnc(syncedMatch);
            }
            // if no SNC in any match and the merged system is still enabled -> disable for local systems only
            // keep enabled for remote system infos as impossible to match enabled properly in these cases
            else if(sysInfo.IsLocal && idMatches.Count>0 && !idMatches.Any(s => s.IsSecure) )
            {
                Write("Disabling SNC on " + sysInfo.SystemId + " (" + sysInfo.SystemDescription + ") as it has been disabled in SAP GUI",
                    Severity.Information, AoPluginLogCategory.Connection);
                // A quality of "0" is the value this code uses to mark SNC as off.
                sysInfo.SncQuality = "0";
            }
        }

        /// <summary>
        /// Refreshes the provided System Information from BOE provider.
        /// </summary>
        /// <param name="sysInfo">The basic system info loaded from IPT file</param>
        private static bool RefreshFromBip(this ISystemInfo sysInfo)
        {
            // if there is no BIP connection then return false immediately
            CoBoeSystemInfo boe = CrSession.Instance.BoeHandler?.GetActiveBoeSystem();
            // Also stops when the connection manager reports that the active system is not pooled.
            // A null manager does not stop it here.
            if (string.IsNullOrWhiteSpace(boe?.GetUrl()) || false == CrSession.Instance.GetConnectionManager()?.IsPooled(boe.Alias))
            {
                Write("MERGE: There is no active BOE system, so we do not refresh from BOE.", Severity.Warning);
                return false;
            }

            // Location "All" is only used for new connections or clean-installed services. 
            // Known connections should be replaced with live BOE data. (bugs 1260359, & 1263584 but opposite of sub-issue 005 of 1260359.)
            if (sysInfo.IsLocal || sysInfo.IsLaunchedFromFile || !(CrSession.Instance.BoeHandler?.RefreshSystemFromBoe(sysInfo) is IBwRfcSystemInfo boeBwSys))
            {
                return false;
            }

            Write($"MERGE: Successfully retrieved a valid OLAP BW connection from BIP for CUID {boeBwSys.BoeCuid}. We are going to overwrite all properties from it.");
            // always override
            sysInfo.CopyFrom(boeBwSys, overwrite: true, copyNullOrEmptyValue: true);
            return true;
        }

        private static void SetBwClientAndLanguage(this IBwRfcSystemInfo destination, IBwRfcSystemInfo source)
        {
            // Does nothing when either side is null or both are the same object. Values already
            // set on the destination are never replaced.
            if (destination == null || source == null || destination == source) return;

            if (String.IsNullOrEmpty(destination.Client) && !String.IsNullOrEmpty(source.Client))
                destination.Client = source.Client;

            if (String.IsNullOrEmpty(destination.Language) && !String.IsNullOrEmpty(source.Language))
                destination.Language = source.Language;
        }

        private static void LogSystemInfoDetails(this IBwRfcSystemInfo systemInfo, string header = null)
        {
            if (systemInfo == null)
            {
                TraceLog.Debug(AoPluginLogCategory.Connection, Environment.NewLine + "\tSystemInfo is NULL!");
                return;
            }

            ((ISystemInfo)systemInfo).Log(header);
        }

        #endregion

        internal static void Reset()
        {
            // Rebuilds the lazy flag so the next read takes ForceRefreshConnectionInfo from
            // configuration again instead of the value cached on first use.
            _forceMergeWithLocalSysInfo = new Lazy<bool>(() => UiCommonConfiguration.Instance.ForceRefreshConnectionInfo.Value);
        }

        /// <summary>
        /// Read once on first use and then cached for the life of the process until Reset replaces
        /// it.
        /// </summary>
        private static Lazy<bool> _forceMergeWithLocalSysInfo = new Lazy<bool>(() => UiCommonConfiguration.Instance.ForceRefreshConnectionInfo.Value);
    }
}
