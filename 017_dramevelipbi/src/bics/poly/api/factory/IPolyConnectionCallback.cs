/*
 * Extends the logger factory so it can create a statistics callback from a PolyRequestType and a
 * flag.
 */
using dramevel.ip.bi.bics.poly.api.connection.callback;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.logging;

namespace dramevel.ip.bi.bics.poly.api.factory
{
	public interface IPolyConnectionCallback : IPolyLoggerFactory
	{
		IPolyStatisticCallback newStatisticsCallback(PolyRequestType prt, bool b);
	}
}
