/*
 * Lists the remote systems that one SAC system reaches through its live data connections. Logon
 * signs in through the session's connection manager, and IsLoggedOn is true only while the SAC
 * alias is pooled there. Once logged on, the base class loads entries through GetRemoteSystems,
 * which uses the SAC info's cached remote systems or refreshes them over the live connection.
 * Empty is a placeholder whose name is a localized message and which has no SAC system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BiControls.OpenDialogs.Helpers;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.Connections.Http.Interfaces;
using DrameVel.Cof.FrameworkExt.UI.Views.Dialogs;

namespace BiControls.SystemReplacement.ViewModel
{
    internal sealed class SacLiveSystemProvider : ReplacementSystemInfoProviderBase
    {
        private readonly ISacSystemInfo _sacSysInfo;

        /// <summary>
        /// Used only for Empty. _sacSysInfo stays null, so IsLoggedOn throws inside its try and
        /// returns false, and SystemEntries never starts a load.
        /// </summary>
        private SacLiveSystemProvider() : base(ConnectionsControlHelper.Localize("msg.sys.replace.no.sac.with.live", "No Live Connections Enabled SAC Systems"))
        {
        }

        /// <summary>
        /// Lists the remote systems of one SAC system with live data connections; they are read
        /// once the SAC system is logged on.
        /// </summary>
        public SacLiveSystemProvider(ISacSystemInfo sacSysInfo) : base(sacSysInfo.SystemDescription, true)
        {
            _sacSysInfo = sacSysInfo;
            // Assigned after the base call because the instance method cannot be passed to the
            // base constructor.
            ProviderFunc = GetRemoteSystems;
        }

        public static SacLiveSystemProvider Empty { get; } = new SacLiveSystemProvider();
        public override bool IsLoggedOn
        {
            get
            {
                try
                {
                    // A missing connection manager or any exception gives false.
                    return CnSession.Instance.ConnectionManager?.IsPooled(_sacSysInfo.Alias) ?? false; // e.g. LogOff is possible
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public override void Logon()
        {
            using (BusyOverlay.Show(Owner))
            {
                try
                {
                    // Already pooled returns early, but the finally block still raises the
                    // notifications.
                    if (IsLoggedOn)
                        return;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // Success is logged only if Logon returns true and the alias is pooled
                    // afterwards; a failed logon logs nothing here.
                    if (CnSession.Instance.ConnectionManager.Logon(_sacSysInfo) && CnSession.Instance.ConnectionManager.IsPooled(_sacSysInfo.Alias))
                        CoLogger.Write("Successfully connected to SAC " + _sacSysInfo.HostName, CoLogger.Severity.Information);
                }
                catch (Exception e)
                {
                    CoLogger.Write($"Error while SAC Logon: {e}", CoLogger.Severity.Error);
                }
                finally
                {
                    // These notifications make bindings read SystemEntries again, which now starts
                    // the load if logon succeeded.
                    RaisePropertyChanged(nameof(IsLoggedOn));
                    RaisePropertyChanged(nameof(SystemEntries));
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        private IEnumerable<ISystemInfo> GetRemoteSystems()
        {
            ISacConnection con = null;
            // The remote systems are refreshed over the connection only when the SAC info has none
            // cached.
            if (_sacSysInfo.RemoteSystems == null || !_sacSysInfo.RemoteSystems.Any())
            {
                con = CnSession.Instance.ConnectionManager?.GetConnection(_sacSysInfo.Alias) as ISacConnection;
                con?.RefreshRemoteSystemInfos();
            }

            // Prefers the connection's refreshed list, then the cached list, and falls back to an
            // empty list when neither exists.
            return con?.SacSystemInfo.RemoteSystems ?? _sacSysInfo.RemoteSystems ?? new List<ISystemInfo>();
        }
    }
}
