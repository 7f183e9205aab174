/*
 * Supplies fixed sample values for the connection dialog, so its bindings show the title, the live
 * connections checkbox and a filled-in system.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.utils;

namespace BiControls.Connections.BocConnectionsDialog
{
    public class DesignBocHttpSystemInfoModel : ICloudSystemInfoViewModel
    {
        public string OkButtonText => CoLanguageOptions.GetLocalizedText("btn.Ok", "OK");
        public string CancelButtonText => CoLanguageOptions.GetLocalizedText("btn.Cancel", "Cancel");
        public string DialogTitle => CoLanguageOptions.GetLocalizedText("tit.NewBocConnection", "New SAC Connection");
        public bool ShowLiveDataConnectionsCheckBox => true;
        public bool EnabledForLiveDataConnections { get; set; }
        public string CheckBoxEnableLiveConsText => CoLanguageOptions.GetLocalizedText("chk.EnableLiveCons", "Enable Live Data Connections");

        /// <summary>
        /// These commands are never assigned, so they stay null and the buttons bound to them do
        /// nothing.
        /// </summary>
        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICloudSystemInfo SystemInfo
        {
            // Builds a new sample CoBocHttpSystemInfo on every read. Edits made through one
            // instance are therefore not seen on the next read.
            get
            {
                var bocHttpSystemInfo = new CoBocHttpSystemInfo
                {
                    EnabledForLiveDataConnections = true,
                    LogonUrl = "https://demo-tenant.cloud.example/app",
                    SystemDescription = "BOC_DEMO"
                };

                return bocHttpSystemInfo;
            }
        }
    }
}
