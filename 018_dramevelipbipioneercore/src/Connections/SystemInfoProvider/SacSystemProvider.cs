/*
 * Specializes CloudSystemProviderBase with its own XmlRoot value and empty system info factory;
 * the constructor hands the file name and optional folder to the base unchanged.
 */
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.Connections.Messages;

namespace dramevel.ip.bi.pioneer.core.Connections.SystemInfoProvider
{
    class SacSystemProvider : CloudSystemProviderBase
    {
        /// <summary>
        /// The root name is "BocSystems", which matches the CoBocHttpSystemInfo type that
        /// GetEmptySystemInfo creates.
        /// </summary>
        protected override string XmlRoot => "BocSystems";

        protected override CoHttpSystemInfo GetEmptySystemInfo() => new CoBocHttpSystemInfo(true);

        public SacSystemProvider(string fileName, string folder = null) : base(fileName, folder) { }
    }
}
