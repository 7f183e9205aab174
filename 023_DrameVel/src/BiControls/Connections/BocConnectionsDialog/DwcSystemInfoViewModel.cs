/*
 * Edits a Datasphere connection, with only its own title. It keeps the base behaviour: no live
 * connections checkbox, and the live flag reads false.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;

namespace BiControls.Connections.BocConnectionsDialog
{
    public sealed class DwcSystemInfoViewModel : CloudSystemInfoViewModel
    {
        public override string DialogTitle { get; } = CoLanguageOptions.GetLocalizedText("tit.EditDwcConnection", "Edit SAP Datasphere Connection");

        public DwcSystemInfoViewModel(ICloudSystemInfo systemInfo)
            : base(systemInfo)
        {
        }
    }
}
