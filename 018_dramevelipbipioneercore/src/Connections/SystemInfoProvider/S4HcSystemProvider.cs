/*
 * Specializes CloudSystemProviderBase with its own XmlRoot value and empty system info factory;
 * the constructor hands the file name and optional folder to the base unchanged.
 */
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.Connections.Messages;

namespace dramevel.ip.bi.pioneer.core.Connections.SystemInfoProvider
{
    class S4HcSystemProvider : CloudSystemProviderBase
    {
        protected override string XmlRoot => "S4HcSystems";

        /// <summary>
        /// Returns a plain CoBwWsSystemInfo, created fresh on each call.
        /// </summary>
        protected override CoHttpSystemInfo GetEmptySystemInfo() => new CoBwWsSystemInfo();

        public S4HcSystemProvider(string fileName, string folder = null) : base(fileName, folder) { }
    }
}
