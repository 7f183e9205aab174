/*
 * Extends the connection manager so that, in the SAC-restricted edition, a connection is opened
 * only if SAC access exists. Connect goes straight through when a live SAC connection already
 * exists or when the target itself is a SAC system. Otherwise ForceLogonToSac asks the selector
 * service for a SAC system. It then either accepts a recent licence access recorded by the
 * validator or connects to the selected system. The _isForceLogon flag is shared state that is
 * true only while ForceLogonToSac runs; during that time Add and ConnectInternal behave
 * differently.
 */
using System;
using System.Linq;
using dramevel.ip.bi.pioneer.common.Connectivity.Comparison;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.Interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.Connections.Http.OpenAuthorization.Cloud;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.core.Connections.Management
{
    internal sealed class SacEditionConnectionManager : ConnectionManager
    {
        /// <summary>
        /// Set at the start of ForceLogonToSac and cleared in its finally block, so an exception
        /// during the forced logon cannot leave it set.
        /// </summary>
        private bool _isForceLogon;

        /// <summary>
        /// Falls back to SacAccessValidator.Instance when the constructor receives null.
        /// </summary>
        private readonly ISacAccessValidator _accessValidator;
        private readonly ISacSystemSelectorService _sacSystemSelector;

        internal bool IsConnectedToAnySacTenant
        {
            get
            {
                // Only connections that are connected, not closed and backed by a SAC system info
                // count; a closed SAC connection does not satisfy the check.
                return _connectionDic.Values.Any(c =>
                    c.IsConnected
                    && !c.IsClosed
                    && c.SystemInfo is ISacSystemInfo);
            }
        }

        public SacEditionConnectionManager(ISacSystemSelectorService sacSystemSelector,
                                           ISacAccessValidator accessValidator = null)
        {
            _sacSystemSelector = sacSystemSelector ?? throw new ArgumentNullException(nameof(sacSystemSelector));
            _accessValidator = accessValidator ?? SacAccessValidator.Instance;
        }

        public override bool Connect(CoConnectionInfo connectionInfo, CrModelApplication modelApplication)
        {
            // A failed SAC check returns false before the base connect runs at all.
            if (!VerifySacLicense(connectionInfo, modelApplication)) return false;
            return base.Connect(connectionInfo, modelApplication);
        }

        private bool VerifySacLicense(CoConnectionInfo connectionInfo, CrModelApplication modelApplication)
        {
            // Cheapest checks first: an existing SAC connection, then a SAC target. Only after
            // both fail does the forced logon run, which may select and connect a system.
            if (IsConnectedToAnySacTenant) return true;

            var sacSystemInfo = connectionInfo.SystemInfo as ISacSystemInfo;
            if (sacSystemInfo != null) return true;

            return ForceLogonToSac(modelApplication);
        }

        /// <summary>
        /// replaceExisting is ignored. The second argument is false while a forced logon runs and
        /// true otherwise, and the third argument is always false.
        /// </summary>
        public override void Add(CrConnection connection, bool replaceExisting = false)
        {
            Add(connection, !_isForceLogon, false);
        }

        protected override bool ConnectInternal(CoConnectionInfo connectionInfo,
                                                CrModelApplication modelApplication,
                                                out bool? isPooled)
        {
            var result = base.ConnectInternal(connectionInfo, modelApplication, out isPooled);
            // Applies only to a normal connect that succeeded and reported a pooled connection;
            // forced logons and fresh connections skip the context step.
            if (!_isForceLogon
                && result
                && isPooled == true)
            {
                // Opened SAC system must be added to the new context of the model.
                var connection = GetConnection(connectionInfo.SystemInfo.Alias);
                AddToContext(connection, true);
            }
            return result;
        }

        private bool ForceLogonToSac(CrModelApplication modelApplication)
        {
            try
            {
                _isForceLogon = true;
                // If no system is selected, the forced logon fails and so does the original
                // Connect.
                var sysInfo = _sacSystemSelector.SelectSacSystem();
                if (sysInfo == null) return false;

                // Each Try call yields the RetrievedOn timestamp of the stored access info, or
                // null when the call fails or the info is null.
                DateTime? latestSystemSelection = _accessValidator.TryGetSacSystemAccessInfo(out var latestSelectedSacSystem, out var latestSystemSelectionInfo)
                    ? latestSystemSelectionInfo?.RetrievedOn : null;

                DateTime? lastLicenseReqTime = _accessValidator.TryGetSacLicensingSystemAccessInfo(out var licensingSystem, out var lastLicenseSystemSelectionInfo)
                    ? lastLicenseSystemSelectionInfo?.RetrievedOn : null;

                // The connect is skipped only when both timestamps exist, the last licence request
                // is still within token lifetime and the validator returns an end time.
                if (latestSystemSelection.HasValue
                    && lastLicenseReqTime.HasValue
                    && _accessValidator.IsWithinTokenLifetime(lastLicenseReqTime.Value,
                                                              out var timestampLicenseReqValidUntil)
                    && timestampLicenseReqValidUntil.HasValue)
                {
                    // Example: last selection at 08:00 on day one and validity ending at 10:00 on
                    // day two gives 26 hours, so a background logon starts; a 20-hour gap would
                    // not start one.
                    var needBackgroundLogon = (timestampLicenseReqValidUntil.Value - latestSystemSelection.Value).TotalHours >= 24;
                    TraceLog.Debug($"SAC: Had access to '{licensingSystem}' on {lastLicenseReqTime.Value:yyyy-MM-dd HH:mm:ss}, " +
                                   $"thus no force logon. NeedBackgroundLogon: {needBackgroundLogon}");
                    if (needBackgroundLogon)
                    {
                        // The fallback note is added only when the selected system's logon URL
                        // differs, ignoring case, from the last selected system.
                        var additionalWarning = string.Equals(((ICloudSystemInfo)sysInfo).LogonUrl, latestSelectedSacSystem, StringComparison.OrdinalIgnoreCase)
                            ? string.Empty
                            : " with fallback to " + latestSelectedSacSystem;
                        TraceLog.Debug($"SAC: Triggering background logon for LastSelectedSacSystem ({((ICloudSystemInfo)sysInfo).LogonUrl}){additionalWarning}");
                        var refreshWorkflow = new TokenRefreshWorkflow(_accessValidator,
                                                                       ((ICloudSystemInfo)sysInfo).LogonUrl,
                                                                       latestSelectedSacSystem);
                        // The token source cancels after one minute (TicksPerMinute ticks), and
                        // this method returns true without waiting for the workflow.
                        refreshWorkflow.ExecuteAsync(new System.Threading.CancellationTokenSource(new TimeSpan(TimeSpan.TicksPerMinute)));
                    }

                    return true;
                }

                // Calls the base Connect directly rather than this class's override, so this
                // class's licence check is not run again for the SAC system itself.
                var connectionInfo = new CoConnectionInfo(sysInfo);
                return base.Connect(connectionInfo, modelApplication);
            }
            finally
            {
                _isForceLogon = false;
            }
        }
    }
}
