/*
 * Edits an Analytics Cloud connection and exposes the live data connections flag of the system
 * info it wraps.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.utils;

namespace BiControls.Connections.BocConnectionsDialog
{
    /// <summary>
    /// ViewModel for BocConnectionsDialog to validate inputs
    /// </summary>
    public sealed class SacSystemInfoViewModel : CloudSystemInfoViewModel
    {
        private readonly ISacSystemInfo _sacSystemInfo;

        public override string DialogTitle { get; } = CoLanguageOptions.GetLocalizedText("tit.EditBocConnection", "Edit SAP Analytics Cloud Connection");

        public override bool ShowLiveDataConnectionsCheckBox => true;

        public override bool EnabledForLiveDataConnections
        {
            // Reads and writes go straight to the wrapped system info, so changes reach the edited
            // object at once, not only when OK is pressed.
            get => _sacSystemInfo.EnabledForLiveDataConnections;
            set
            {
                // Returns early on an unchanged value, so PropertyChanged is raised only for real
                // changes.
                if (_sacSystemInfo.EnabledForLiveDataConnections == value) return;
                _sacSystemInfo.EnabledForLiveDataConnections = value;
                RaisePropertyChanged(nameof(EnabledForLiveDataConnections));
            }
        }

        public SacSystemInfoViewModel(ISacSystemInfo systemInfo)
            : base(systemInfo)
        {
            _sacSystemInfo = systemInfo;
        }

        /// <summary>
        /// Starts a new connection with live connections enabled. The constructor body then
        /// replaces the edit title set by the property initializer with the new-connection title.
        /// </summary>
        public SacSystemInfoViewModel() : this(new CoBocHttpSystemInfo { EnabledForLiveDataConnections = true })
        {
            DialogTitle = CoLanguageOptions.GetLocalizedText("tit.NewBocConnection", "New SAP Analytics Cloud Connection");
        }
    }
}
