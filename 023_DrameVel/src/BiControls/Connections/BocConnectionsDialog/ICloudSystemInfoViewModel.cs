using System.Windows;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;

namespace BiControls.Connections.BocConnectionsDialog
{
    /// <summary>
    /// View model contract for the dialog that shows one cloud system's details.
    /// EnabledForLiveDataConnections is the only settable member, so it is the only value the
    /// dialog can write back to the caller.
    /// </summary>
    public interface ICloudSystemInfoViewModel
    {
        /// <summary>
        /// Gets the DialogTitle
        /// </summary>
        string DialogTitle { get; }

        /// <summary>
        /// Gets the SystemInfo
        /// </summary>
        ICloudSystemInfo SystemInfo { get; }

        /// <summary>
        /// Gets the ShowLiveDataConnectionsCheckBox
        /// </summary>
        bool ShowLiveDataConnectionsCheckBox { get; }

        /// <summary>
        /// Gets and sets the EnabledForLiveDataConnections
        /// </summary>
        bool EnabledForLiveDataConnections { get; set; }

        /// <summary>
        /// Gets the CheckBoxEnableLiveConsText
        /// </summary>
        string CheckBoxEnableLiveConsText { get; }
    }
}
