/*
 * Decides whether a stored refresh token is still fresh by comparing its date with time fetched
 * from a fixed list of time servers. It also stores and reads the SAC system URL plus token data
 * as one compact JSON string in configuration. Network time flows from GetNetworkTime, which runs
 * the blocking NtpClient query on its own task under a lock and a timeout, into
 * IsWithinTokenLifetime and into AccessTokenInfo.FromJson. SetSacSystemAccessInfo writes the
 * general entry, and also the licensing entry when the host matches the last selected SAC system.
 * TryGetSacLicensingSystemAccessInfo reads that licensing entry back and discards it once the host
 * no longer matches.
 */
using DrameVel.Cof.ConnectionService.Utils;
using DrameVel.Cof.Framework;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Security;
using System.Threading;
using System.Threading.Tasks;

namespace dramevel.ip.bi.pioneer.common.Credentials.Sac
{
    /// <summary>
    /// Provides methods for validation of access tasks like
    /// controlling the freshness of the refresh token by verifying the network time from different time servers.
    /// </summary>
    [SecurityCritical]
    public class SacAccessValidator : ISacAccessValidator
    {
        /// <summary>
        /// JSON property names written by SetSacSystemAccessInfo and read by ExtractAccessInfo;
        /// renaming either one makes entries that are already stored unreadable.
        /// </summary>
        private const string PropUrl = "url";
        private const string PropAccessTokenInfo = "accessTokenInfo";

        /// <summary>
        /// One client shared by every caller of GetNetworkTime; GetNetTime locks on it so that
        /// requests run one at a time.
        /// </summary>
        private readonly NtpClient _ntpClient;
        private readonly bool _useNetTime;
        /// <summary>
        /// Milliseconds, given to the CancellationTokenSource that bounds a single
        /// TryGetNetworkTime call.
        /// </summary>
        private readonly int _ntpRequestsTimeout;
        private readonly bool _disableNtpTimeForFullEdition;
        /// <summary>
        /// Server list passed to NtpClient, ending with NtpClient's own system server entry.
        /// </summary>
        private static readonly string[] NtpServers = { "time.windows.com", "time.google.com", "time.nist.gov", NtpClient.SystemNtpServer };

        /// <summary>
        /// Element stores the instance
        /// </summary>
        public static ISacAccessValidator Instance { get; } = new SacAccessValidator();

        /// <summary>
        /// Hide constructor to prevent other instances
        /// </summary>
        protected SacAccessValidator()
        {
            // Settings are read once, when Instance is created, so later configuration changes do
            // not affect the switch, the timeout or the full-edition flag.
            _useNetTime = SacConfiguration.Instance.UseNetworkTime.Value;
            // When no office application is registered, the null-conditional comparison yields
            // null == false, which is false, so network time stays enabled.
            _disableNtpTimeForFullEdition = DisableNtpClientForFullEdition();
            _ntpClient = new NtpClient(NtpServers);
            _ntpRequestsTimeout = SacConfiguration.Instance.NtpRequestsTimeOut.Value;
            if (_ntpRequestsTimeout != SacConfiguration.Instance.NtpRequestsTimeOut.DefaultValue)
            {
                TraceLog.Verbose($"NtpRequestsTimeout differs from default value. It is set to {_ntpRequestsTimeout}.");
            }
            if (!_useNetTime)
            {
                TraceLog.Warn("Using network time has been disabled by user.");
            }
            if (_disableNtpTimeForFullEdition)
            {
                TraceLog.Verbose("Using network time has been disabled for Analysis Office Full Edition.");
            }
        }

        /// <inheritdoc />
        public bool DisableNtpClientForFullEdition() => FrameworkGlobals.CofOfficeApplication?.IsSacRestrictedVersion == false &&
                                                        SacConfiguration.Instance.DisableNtpTimeForFullEdition.Value;

        /// <inheritdoc />
        public bool IsWithinTokenLifetime(DateTime date, out DateTime? networkTime)
        {
            // A null result means time is disabled or could not be fetched, and the token then
            // counts as outside its lifetime; with network time switched off this returns false
            // unless GetNetworkTime is overridden.
            networkTime = GetNetworkTime();
            if (networkTime == null)
            {
                return false;
            }

            var difference = networkTime.Value - date;
            // A date up to 3 seconds ahead of network time is still accepted. For example, a
            // difference of -2 s passes, while -5 s is treated as a future date and rejected.
            if (difference.TotalSeconds < -3) // tolerate small differences for network time response
            {
                TraceLog.Warn($"SAC: Received a future date {date: yyyy-MM-dd HH:mm:ss.fff} for access validation.");
                return false;
            }
            // Only whole elapsed days count. For example, 10 days 23 hours gives TotalDays 10.96,
            // which floors to 10; with a validity of 10 that is still valid, while 11 days 1 hour
            // floors to 11 and fails.
            return (int)Math.Floor(difference.TotalDays) <= SacConfiguration.Instance.RefreshTokenValidityInDays.Value;
        }

        /// <inheritdoc />
        public bool TryGetSacSystemAccessInfo(out string systemUrl, out AccessTokenInfo? accessTokenInfo)
            => ExtractAccessInfo(SacConfiguration.Instance.SacSystemAccessInfo.Value, out systemUrl, out accessTokenInfo);

        /// <inheritdoc />
        public bool TryGetSacLicensingSystemAccessInfo(out string systemUrl, out AccessTokenInfo? accessTokenInfo)
        {
            // The licensing entry is accepted only while its host still equals the host of the
            // last selected SAC system.
            if (ExtractAccessInfo(SacConfiguration.Instance.SacLicensingSystemAccessInfo.Value, out systemUrl, out accessTokenInfo))
            {
                // If the URL cannot be parsed or the host no longer matches, the stored entry is
                // emptied, so later calls return false straight from ExtractAccessInfo.
                if (Uri.TryCreate(systemUrl, UriKind.RelativeOrAbsolute, out Uri licensingSystemUri) &&
                    IsLicensingSystemHost(licensingSystemUri.Host))
                {
                    return true;
                }

                // SAC licensing system has changed i.e. value is obsolete
                SacConfiguration.Instance.SacLicensingSystemAccessInfo.Value = string.Empty;
            }

            // The out values are reset because ExtractAccessInfo may have filled them partly, for
            // example with a URL but no refresh token.
            systemUrl = null;
            accessTokenInfo = null;
            return false;
        }

        /// <summary>
        /// Out values start as empty string and null and are filled as far as parsing gets. The
        /// result is true only when both a URL and a refresh token value are present.
        /// </summary>
        private static bool ExtractAccessInfo(string info, out string systemUrl, out AccessTokenInfo? accessTokenInfo)
        {
            systemUrl = string.Empty;
            accessTokenInfo = null;

            if (string.IsNullOrWhiteSpace(info))
            {
                return false;
            }

            try
            {
                var infoObject = JObject.Parse(info);
                systemUrl = infoObject[PropUrl]?.Value<string>();
                var credentialsString = infoObject[PropAccessTokenInfo]?.ToString();
                // accessTokenInfo stays null when the property is missing or blank.
                accessTokenInfo = !string.IsNullOrWhiteSpace(credentialsString) ? JsonConvert.DeserializeObject<AccessTokenInfo>(credentialsString) : (AccessTokenInfo?)null;
            }
            catch (Exception ex)
            {
                // Parse errors are logged and swallowed; values assigned before the failure stay
                // in the out parameters, and the check below decides the result.
                TraceLog.Warn("Error while parsing SAC system logon info: " + ex.Message);
            }

            // An access token alone is not enough; a non-blank refresh token value is required.
            return !string.IsNullOrWhiteSpace(systemUrl) &&
                   !string.IsNullOrWhiteSpace(accessTokenInfo?.RefreshToken?.Value);
        }

        /// <inheritdoc />
        public void SetSacSystemAccessInfo(string systemUrl, AccessTokenInfo accessTokenInfo)
        {
            // A null URL skips GetRootUrl and ends in the ArgumentException below.
            var rootUrl = systemUrl != null ? SacCredentialManager.GetRootUrl(systemUrl) : null;
            try
            {
                // The root URL must form an absolute URI. Otherwise the exception is caught below
                // and logged, nothing is stored, and the caller sees no exception.
                if (string.IsNullOrWhiteSpace(rootUrl) || !Uri.TryCreate(rootUrl, UriKind.Absolute, out Uri url))
                {
                    throw new ArgumentException(nameof(systemUrl));
                }

                // Rejects RetrievedOn values with an early year, such as DateTime.MinValue, which
                // a struct left unset carries.
                if (accessTokenInfo.RetrievedOn.Year < 2023)
                {
                    throw new ArgumentOutOfRangeException(nameof(AccessTokenInfo.RetrievedOn), "RetrievedOn date cannot be in the past");
                }

                // Stored as {"url": absolute URI, "accessTokenInfo": serialized token} without
                // indentation; ExtractAccessInfo parses this shape back.
                var sacSystemAccessString = new JObject
                {
                    {PropUrl, url.AbsoluteUri},
                    {PropAccessTokenInfo, JObject.FromObject(accessTokenInfo)}
                }.ToString(Formatting.None);

                // update configuration entry in the local user profile
                SacConfiguration.Instance.SacSystemAccessInfo.Value = sacSystemAccessString;

                // For any other host only the general entry changes, and the licensing entry keeps
                // its earlier value.
                if (IsLicensingSystemHost(url.Host))
                {
                    SacConfiguration.Instance.SacLicensingSystemAccessInfo.Value = sacSystemAccessString;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Warn("Could not set SAC system logon info. Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Get network time from primary and fallback ntpservers.
        /// </summary>
        /// <returns>on failure null.</returns>
        public virtual DateTime? GetNetworkTime()
        {
            // Returning null here makes IsWithinTokenLifetime fail and makes
            // AccessTokenInfo.FromJson fall back to the local clock.
            if (!_useNetTime || _disableNtpTimeForFullEdition)
            {
                return null;
            }

            // GetAwaiter().GetResult() rethrows the task's own exception rather than an
            // AggregateException, so a timeout reaches the OperationCanceledException handler.
            try
            {
                // the cof implementation uses sockets to perform a network time request.
                // this operation takes around 1000ms.
                // in order to do not move this blocking operation onto a thread from the main thread pool we spawn an own task here.
                return Task.Run(() => GetNetTime()).GetAwaiter().GetResult();
            }
            catch (OperationCanceledException ocException)
            { 
                TraceLog.Warn("Trying to get server time reached time limit: " + ocException.Message);
            }
            catch (Exception exception)
            {
                TraceLog.Warn("Get server time error: " + exception.Message);
            }

            return null;
        }

        private DateTime? GetNetTime()
        {
            // The timeout source is created only after the lock is taken, so a caller waiting
            // behind another request can wait longer than the timeout in total.
            lock (_ntpClient) // access to ntpclient on an individual instance not threadsafe
            using (var cts = new CancellationTokenSource(_ntpRequestsTimeout))
            {
                // A failed query is logged and returns null, which GetNetworkTime passes on.
                if (_ntpClient.TryGetNetworkTime(out var networkTime, true, cts.Token))
                {
                    return networkTime;
                }
                else
                {
                    TraceLog.Warn("Could not get time from any timeserver.");
                    return null;
                }
            }
        }

        /// <summary>
        /// True only when a last selected system is set, a host name can be extracted from it, and
        /// that host equals the given host, ignoring case.
        /// </summary>
        private bool IsLicensingSystemHost(string host) =>
            SacConfiguration.Instance.LastSelectedSacSystem.Value != null &&
            StringExtensions.TryGetHostNameFromIdString(SacConfiguration.Instance.LastSelectedSacSystem.Value,
                out string licensingSystemHost) && string.Equals(host, licensingSystemHost, StringComparison.OrdinalIgnoreCase);
    }
}
