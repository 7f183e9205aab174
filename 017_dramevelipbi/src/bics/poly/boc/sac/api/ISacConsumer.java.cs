/*
 * Receives an ISacService through a setter, so implementations get the service after construction.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	using System.Runtime.CompilerServices;

	public interface ISacConsumer
	{
		void setSacService(dramevel.ip.bi.bics.poly.boc.sac.api.ISacService iss);
	}

}
