/*
 * A service that opens an IBocConnection for a given ISacSession, with a logger factory passed for
 * logging.
 */
using dramevel.ip.bi.bics.poly.api.logging;
using dramevel.ip.bi.bics.poly.api.service;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.conn.boc.api.conn {
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.service.IPolyService" })]
	public interface IBocConnectionFactory : IPolyService {

		IBocConnection newConnection(ISacSession iss, IPolyLoggerFactory iplf);

	}
}
