using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.core.Launcher
{
    public static partial class SystemInfoFactory
    {
        /// <summary>
        /// A BW system over RFC: an application server with its system number, or a message server
        /// with a logon group; SNC is switched on when the destination names an SNC partner.
        /// </summary>
        private static dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBwRfcSystemInfo CreateBWSystemInfo(
            BWLauncherDestinationType destination)
        {
            CoLogger.Write($"Create a BW System Info for {destination.SystemId}.");

            var bwSystemInfo = new dramevel.ip.bi.pioneer.common.connectivity.sytemInfos.CoBwRfcSystemInfo(
                !string.IsNullOrEmpty(destination.SncName))
            {
                SncPartnerName = destination.SncName,
                SncQuality = destination.SncQuality,
            };

            for (int i = 0; destination.Items != null && i < destination.Items.Length; i++)
            {
                switch (destination.ItemsElementName[i])
                {
                    case ItemsChoiceType.ApplicationServer:
                        bwSystemInfo.GatewayHost = destination.Items[i];
                        break;
                    case ItemsChoiceType.MessageServer:
                        // Logon through a message server uses a logon group instead of a host.
                        bwSystemInfo.Origin = "MS_SEL_GROUPS";
                        bwSystemInfo.MessageServerName = destination.Items[i];
                        bwSystemInfo.ServerGroup = destination.ServerGroup;
                        bwSystemInfo.GatewayHost = null;
                        break;
                    case ItemsChoiceType.SystemNo:
                        bwSystemInfo.SystemNumber = destination.Items[i];
                        break;
                }
            }

            bwSystemInfo.SystemId = destination.SystemId;
            bwSystemInfo.SystemName = destination.SystemId;
            bwSystemInfo.Client = destination.Client;
            bwSystemInfo.Language = destination.Language;
            return bwSystemInfo;
        }
    }
}
