/*
 * Exposes capabilities of a BwJsConnection by handing that connection to the capability objects it
 * builds.
 */
using dramevel.ip.bi.bics.poly.api.capabilities.connection;

namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js {

	/**
	 * Connection capabilities handed out by a BwJsConnection.
	 */
	internal sealed class BwJsConnectionCapabilities : java.lang.Object, IPolyCapabilitiesConnection {

		internal readonly BwJsConnection connection;

		internal BwJsConnectionCapabilities(BwJsConnection connection) {
			this.connection = connection;
		}

		public IPolyCapabilitiesConnectionFormula getFormulaCapabilities() {
			// Each call builds a new ci over the same connection, so nothing is cached between
			// calls.
			return new ci(this.connection);
		}

	}
}
