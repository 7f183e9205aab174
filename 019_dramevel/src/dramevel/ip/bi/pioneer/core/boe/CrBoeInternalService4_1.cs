/*
 * Overrides the base to return a session service built by CrBoeSessionService.Create from the
 * given system info.
 */
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;

namespace dramevel.ip.bi.pioneer.core.boe
{
	internal class CrBoeInternalService4_1 : CrBoeInternalServiceBase
	{
		public override CrBoeSessionServiceAbstract GetSessionService(CoBoeSystemInfo systemInfo)
		{
			return CrBoeSessionService.Create(systemInfo);
		}
	}
}
