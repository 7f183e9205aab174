using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Connectivity;
using dramevel.ip.bi.pioneer.common.Connectivity.Comparison;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using System;
using System.Linq;
using System.Security.Principal;
using DrameVel.Cof.ConnectionService.Security;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Utils;
using dramevel.ip.bi.pioneer.core.Connections;

namespace dramevel.ip.bi.pioneer.core.models
{
    public static class ConnectionSecurityHandler
    {
        /// <summary>
        /// Read once on first use and kept for the process lifetime, so later configuration changes
        /// do not affect the SSO check.
        /// </summary>
        private static readonly Lazy<bool> UserIndependentSsoStatus = new Lazy<bool>(
            () => ConnectionConfiguration.Instance.UserIndependentSsoStatus.Value);

        /// <summary>
        /// Combines the configured check with the user dialog, so the result is true only when the
        /// connection may be used.
        /// </summary>
        public static bool CanConnectSecurely(this CrConnection connection)
        {
            bool? result = connection.CanConnectSecurely(out var status);
            return connection.SystemInfo.CanConnectWithUserPermission(result, status);
        }

        /// <summary>
        /// The mode argument lets callers test a mode other than the configured
        /// AllowInsecureConnections value.
        /// </summary>
        public static bool CanConnectSecurely(this ISystemInfo sysInfo, ConnectionSecurityStatus status, CoeAllowInsecureConnectionsMode? mode = default)
        {
            bool? result = IsSecure(mode ?? UiCommonConfiguration.Instance.AllowInsecureConnections.Value, status);
            return sysInfo.CanConnectWithUserPermission(result, status);
        }

        /// <summary>
        /// Fills the status and tells if insecure connections are allowed.
        /// </summary>
        /// <returns>true: if the status is secure or CoeAllowInsecureConnectionsMode.Yes is configured, null: if the interactive behaviour is configured</returns>
        public static bool? CanConnectSecurely(this CrConnection connection, out ConnectionSecurityStatus status)
        {
            // set default value
            status = ConnectionSecurityStatus.Undefined;
            // Precalculation and active OSS always return true with status UNKNOWN, so no dialog
            // is ever shown there.
            if (CrSession.Instance.PrecalculationMode || OssHelper.IsOssActive)
            {
                return true;   // no login warnings should be shown during precalculation or if OSS is active
            }

            // With YES the status stays UNKNOWN and the connection security is never checked.
            var insecureConnectionsMode = UiCommonConfiguration.Instance.AllowInsecureConnections.Value;
            // quick return ...
            if (insecureConnectionsMode == CoeAllowInsecureConnectionsMode.Yes)
            {
                CoLogger.Write("Logon to system '" + connection.SystemInfo?.SystemId + "' (" + connection.SystemInfo?.SystemDescription + ") could be insecure. No Warning Dialog is displayed because setting AllowInsecureConnections = 'Yes'.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                return true;  // so that we allow insecure connectivity if configuration is specified so - because OSS in most cases constructs instances that are seem to be insecure
            }

            // determine if the connection is secure (focus is not on OSS systems)
            status = connection.CheckIsSecure();
            CoLogger.Write($"Connection security status for '{connection.SystemInfo?.SystemId}': {status}", CoLogger.Severity.Information, AoPluginLogCategory.Connection);

            // check the user's permission in more detail
            return IsSecure(insecureConnectionsMode, status);
        }

        /// <summary>
        /// Maps mode and status to true (allow), false (refuse) or null (ask the user).
        /// SECURE_PASSED is allowed in every mode.
        /// </summary>
        private static bool? IsSecure(
            CoeAllowInsecureConnectionsMode mode,
            ConnectionSecurityStatus status)
        {
            static bool StatusIsNegotiated(ConnectionSecurityStatus status) => status == ConnectionSecurityStatus.SECURE_SNC_NEGOTIATED;

            if (status == ConnectionSecurityStatus.Secure)
            {
                return true;
            }

            switch (mode)
            {
                case CoeAllowInsecureConnectionsMode.No:
                    return false;
                case CoeAllowInsecureConnectionsMode.PromptInsecure:
                    // With INTERACTIVE_WITH_SNC, a negotiated SNC status gives true and every
                    // other status leads to asking the user.
                    return StatusIsNegotiated(status) ? true : (bool?)null;
                case CoeAllowInsecureConnectionsMode.Prompt:
                    return default;
                case CoeAllowInsecureConnectionsMode.NoInsecure:
                    // With INTERACTIVE_NO_SNC, only a negotiated SNC status leads to asking the
                    // user. Everything else is refused.
                    if (!StatusIsNegotiated(status))
                    {
                        return false;
                    }

                    return default; // interactive so that we give the user the chance to decide
            }
            // Reached only for combined flag values that match none of the cases above. HasFlag
            // needs both bits to be set.
            if (mode.HasFlag(CoeAllowInsecureConnectionsMode.Prompt | CoeAllowInsecureConnectionsMode.PromptInsecure))
            {
                if (!StatusIsNegotiated(status))
                {
                    return default; // because we want to show a dialog to let the user decide
                }

                return false;
            }
            if (mode.HasFlag(CoeAllowInsecureConnectionsMode.Yes | CoeAllowInsecureConnectionsMode.No))
            {
                return status == ConnectionSecurityStatus.SECURE_SNC_NEGOTIATED;
            }

            CoLogger.Write($"Unknown connection mode '{mode}' and status '{status}'", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
            // Unknown modes are refused, so a new enum value needs handling above.
            return false;
        }

        /// <summary>
        /// Only true skips the dialog. Null and false both show it, and the last argument tells the
        /// dialog whether the user may still choose to connect.
        /// </summary>
        private static bool CanConnectWithUserPermission(this ISystemInfo sysInfo, bool? secureCheckResult, ConnectionSecurityStatus status)
        {
            if (secureCheckResult == true)
            {
                return true;
            }

            // check if the analysis office's connection is absolutely secure, otherwise display the warning
            CoLogger.Write($"CanConnectSecurely={secureCheckResult?.ToString() ?? "null"} with status '{status}', so we display the warning dialog.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
            return CrSession.Instance.SystemInfoGetter.ShowInsecureConnectionWarningDialog(
                sysInfo, status, secureCheckResult != false);
        }

        /// <summary>
        /// Determine whether the specified user is the current OS user.
        /// </summary>
        /// <returns>True if the supplied user is the currently logged-in user. False if not (e.g. if they're currently using system credentials, or a different user is currently using domain credentials), null if we are not sure.</returns>
        private static bool? IsCurrentUser(string username)
        {
            try
            {
                // A null name throws inside the try, so it ends in the catch and returns null
                // instead of propagating.
                username = username?.Trim() ?? throw new ArgumentNullException(nameof(username));

                // compare against the plain user name and the domain\user combination
                if (username.Equals(Environment.UserName, StringComparison.OrdinalIgnoreCase) ||
                    username.Equals($@"{Environment.UserDomainName}\{Environment.UserName}", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                // check there's no masking going on
                var identity = WindowsIdentity.GetCurrent();
                if (identity.IsSystem)
                {
                    // running as local system account
                    return false;
                }

                if (identity.Name.Equals(username, StringComparison.OrdinalIgnoreCase))
                {
                    // username includes a domain, and is a match
                    return true;
                }

                var nameParts = identity.Name.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (nameParts.Last().Equals(username, StringComparison.OrdinalIgnoreCase))
                {
                    // it's a match even though username doesn't include the domain
                    return true;
                }

                // running as a different user
                return false;
            }
            catch (Exception ex)
            {
                // Any failure here, such as an error from GetCurrent, is logged and turns into
                // null, meaning "unknown".
                CoLogger.Write($"Exception while checking if user '{username}' is the current OS user: {ex}", CoLogger.Severity.Error, logCategory: null);
            }

            // without actually knowing, no statement is made
            return null;
        }

        internal static void ActivateSnc(this IBwRfcSystemInfo sysInfo)
        {
            // Already-secure systems are left unchanged, so SNC settings that are present are
            // never overwritten.
            if (sysInfo == null || sysInfo.IsSecure)
            {
                return;
            }

            // don't try to activate SNC for OSS systems and during precalculation
            if (OssHelper.IsOssSystem(sysInfo) ||
                OssHelper.IsOssActive)
            {
                return;
            }

            sysInfo.ActivateSncWithLocalInfo();
        }

        /// <summary>
        /// Decision order: OSS gives false, then the local entry (needs both SNC and SSO), then the
        /// user check, then the configured SsoEnabled value.
        /// </summary>
        internal static bool GetContemporarySsoStatus(this IBwRfcSystemInfo sysInfo, string username, bool matchProperties, IBwRfcSystemInfo source = null)
        {
            if (sysInfo == null)
            {
                throw new ArgumentNullException(nameof(sysInfo));
            }

            // don't try to activate SSO for OSS systems and during precalculation
            if (OssHelper.IsOssSystem(sysInfo) ||
                OssHelper.IsOssActive)
            {
                return false;
            }

            IBwRfcSystemInfo localSysInfo = null;
            // A supplied source is used only for system infos of local origin, otherwise it is
            // ignored.
            if (sysInfo.IsLocalOrigin())
            {
                // prefer the passed local sysinfo
                if (source != null || BwSystemInfoComparer.TryFindBwSysInfoLocally(sysInfo, out localSysInfo, matchProperties))
                {
                    var info = source ?? localSysInfo;
                    return info.IsSecure &&
                        info.SsoEnabled;
                }
            }

            // Return early in case the settings are configured to not check the user
            if (string.IsNullOrWhiteSpace(username) || UserIndependentSsoStatus.Value)
            {
                return sysInfo.SsoEnabled;
            }

            var isCurUser = IsCurrentUser(username);
            CoLogger.Write($"Is user '{username}' current: {isCurUser}");
            // Null means the check failed, so the configured value is used rather than forcing SSO
            // on or off.
            if (isCurUser != null)
            {
                // enable if the current user is selected
                return isCurUser.Value;
            }

            // unknown user state: fall back to the configured value
            return sysInfo.SsoEnabled;
        }

        private static void ActivateSncWithLocalInfo(this IBwRfcSystemInfo systemInfo)
        {
            // Only local entries with SNC enabled are candidates for copying SNC settings.
            var sncInfo = systemInfo.FindLocalMatches()
                    .WithSnc(true)
                    .ToList();

            TraceLog.Debug(AoPluginLogCategory.Connection, $"SNC Activation: Found {sncInfo.Count} matching local system for {systemInfo.SystemId} (MS: {systemInfo.MessageServerName})");
            if (sncInfo.Count < 1)
            {
                CoLogger.Write($"Activating SNC failed as no matching local system to {systemInfo.SystemId} found. SystemName: {systemInfo.SystemName}, Uuid: {systemInfo.Uuid}", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                return;
            }

            // With several candidates, the one whose SSO setting matches this system is preferred,
            // otherwise the first one is used.
            var info = sncInfo.Count <= 1 ?
                sncInfo.FirstOrDefault() :
                (sncInfo.WithSso(systemInfo.SsoEnabled).FirstOrDefault() ?? sncInfo[0]); // take the first one in case we have multiple matching SSO = {true|false}

            if (info != null)
            {
                TraceLog.Debug(AoPluginLogCategory.Connection, $"Selected SNC Info from {info.SystemId} / {info.SystemName} => " +
                    $"SNC Name: {info.SncPartnerName}, Quality: {info.SncQuality}, Is SNC Enabled: {info.IsSecure}");
                systemInfo.EnableSnc(info);
            }
        }
    }
}
