/*
 * Specializes CloudSystemProviderBase with its own XmlRoot value and empty system info factory;
 * the constructor hands the file name and optional folder to the base unchanged.
 */
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.Connections.Messages;

namespace dramevel.ip.bi.pioneer.core.Connections.SystemInfoProvider
{
    class DwcSystemProvider : CloudSystemProviderBase
    {
        protected override string XmlRoot => "DwcSystems";

        /// <summary>
        /// Each call builds a new DwcSystemInfo instance.
        /// </summary>
        protected override CoHttpSystemInfo GetEmptySystemInfo() => new DwcSystemInfo(true);

        public DwcSystemProvider(string fileName, string folder = null) : base(fileName, folder) { }
    }
}
