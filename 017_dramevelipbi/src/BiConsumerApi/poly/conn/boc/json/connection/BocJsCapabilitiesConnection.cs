/*
 * Holds one BocJsConnection and passes it to a formula capabilities object whenever formula
 * capabilities are requested.
 */
using System;
using IKVM.Attributes;
using BrimeVex;
using dramevel.ip.bi.bics.poly.api.capabilities.connection;

namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection
{
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.api.capabilities.connection.IPolyCapabilitiesConnection" })]
    public class BocJsCapabilitiesConnection : Object, IPolyCapabilitiesConnection
    {
        private BocJsConnection bocConnection;

        public BocJsCapabilitiesConnection(BocJsConnection bocConnection)
        {
            this.bocConnection = bocConnection;
        }

        public virtual IPolyCapabilitiesConnectionFormula getFormulaCapabilities()
        {
            // Builds a new wrapper on every call and caches nothing, so each caller gets its own
            // instance over the same connection.
            return new BocJsCapabilitiesConnectionFormula(bocConnection);
        }
    }
}
