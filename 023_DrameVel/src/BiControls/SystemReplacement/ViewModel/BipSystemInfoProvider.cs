using System.Collections.Generic;
using System.Linq;
using BiControls.OpenDialogs.Helpers;
using BiControls.SystemReplacement.Interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.core.main;

namespace BiControls.SystemReplacement.ViewModel
{
    /// <summary>
    /// Provider over the BI platform systems known to the session.
    /// </summary>
    internal sealed class BipSystemInfoProvider : ReplacementSystemInfoProviderBase
    {
        private BipSystemInfoProvider()
            : base(GetBipSystems, ConnectionsControlHelper.Localize("lbl.sys.replace.bip", "BI Platform"))
        {
        }

        public static IReplacementSystemInfoProvider Instance { get; } = new BipSystemInfoProvider();

        /// <summary>
        /// The list is kept by the session, so no logon is needed to read it.
        /// </summary>
        public override void Logon()
        {
            IsLoggedOn = true;
        }

        private static IEnumerable<ISystemInfo> GetBipSystems()
        {
            return CrSession.Instance.BoeHandler.GetBoeSystems().Cast<ISystemInfo>();
        }
    }
}
