/*
 * Resolves a SAC system from a URL or system id string and, when needed, asks the user to pick
 * one. TryGetSacSystem matches URLs by root URL and id strings by host name against a lazily
 * loaded system list. That list is the static set given through SetSacSystems, or the data source
 * helper's cloud systems when none was set. SelectSacSystem first tries the last selected system
 * from configuration, warns with a toast if it no longer resolves, then shows the selector dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BiControls.Views.Dialogs;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Credentials.Sac;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using DrameVel.Cof.FrameworkExt.Extensions;

using dramevel.ip.bi.pioneer.common.commands;
using BiControls.ViewModels;

namespace BiControls.UiServices
{
    internal class ForcedLogonSacSystemSelectorService : ISacSystemSelectorService
    {
        /// <summary>
        /// Shared by every instance; each instance reads it once, on its first lookup.
        /// </summary>
        private static IList<ISacSystemInfo> _sacSystems;

        internal static void SetSacSystems(IEnumerable<ISacSystemInfo> sysInfos)
        {
            // A null argument clears the override, so lookups fall back to the data source helper.
            _sacSystems = sysInfos?.ToList();
        }

        public bool TryGetSacSystem(string urlOrSysId, out ISacSystemInfo sacSystemInfo)
        {
            sacSystemInfo = null;
            if (string.IsNullOrWhiteSpace(urlOrSysId))
                return false;

            var hostName = string.Empty;
            // Any absolute URI counts as a URL; other input must be an id string that yields a
            // host name.
            bool isUrl = Uri.TryCreate(urlOrSysId, UriKind.Absolute, out var _);

            if (!isUrl && !urlOrSysId.TryGetHostNameFromIdString(out hostName))
                return false;

            sacSystemInfo = allSacSystems.Value.OfType<ISacSystemInfo>().FirstOrDefault(s => isUrl ? IsEqualByUrl(s, urlOrSysId) : IsEqualByHostname(s, hostName));

            return sacSystemInfo != null;
        }

        public ISacSystemInfo SelectSacSystem()
        {
            var sacConfig = SacConfiguration.Instance;
            if (!string.IsNullOrWhiteSpace(sacConfig.LastSelectedSacSystem.Value))
            {
                TryGetSacSystem(sacConfig.LastSelectedSacSystem.Value, out var systemInfo);
                if (systemInfo != null)
                    return systemInfo;

                MessagePresenterServiceAdapter.Instance.ShowToast(MessageIds.W_114230, CoeMessageType.Warning, sacConfig.LastSelectedSacSystem.Value);
            }

            using (var win = new SacSystemSelectorDialog())
            {
                var vm = new SacSystemSelectorDialogViewModel(CrDataSourceHelper.Instance, SacConnectionDialogService.Instance, WarningDialogService.Instance, sacConfig, LanguageOptionsAdapter.Instance, MessagePresenterServiceAdapter.Instance);
                win.DataContext = vm;
                var confirmed = win.ShowDialog();
                if (confirmed == true)
                    return vm.SelectedSystem;
                return null;
            }
        }

        /// <summary>
        /// Compares only the root URLs, ignoring case, so two URLs with different paths under the
        /// same root count as equal.
        /// </summary>
        private static bool IsEqualByUrl(ICloudSystemInfo sysInfo, string url)
            => SacCredentialManager.GetRootUrl(url).Equals(SacCredentialManager.GetRootUrl(sysInfo.LogonUrl), StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The cast assumes every SAC system in the list is also an IHttpSystemInfo.
        /// </summary>
        private static bool IsEqualByHostname(ICloudSystemInfo sysInfo, string hostname)
            => String.Equals(((IHttpSystemInfo)sysInfo).HostName, hostname, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Because the value is cached per instance, a later SetSacSystems call does not change the
        /// list of an instance that has already done a lookup.
        /// </summary>
        private readonly Lazy<IEnumerable<ISystemInfo>> allSacSystems = new Lazy<IEnumerable<ISystemInfo>>(GetAllSacSystems);

        private static IEnumerable<ISacSystemInfo> GetAllSacSystems()
        {
            IEnumerable<ISacSystemInfo> sacSystems = _sacSystems;
            return sacSystems ?? CrDataSourceHelper.Instance.GetCloudSystems<ISacSystemInfo>().OfType<ISacSystemInfo>();
        }
    }
}
