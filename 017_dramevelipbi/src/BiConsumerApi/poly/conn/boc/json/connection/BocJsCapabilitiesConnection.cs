using System;
using BrimeVex;
using BiConsumerApi.BiNetFields;
using BiConsumerApi.poly.api.capabilities.connection;
using BiConsumerApi.poly.bsp.json.connection;

namespace BiConsumerApi.poly.conn.boc.json.connection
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
            // A new capabilities object is made on each call.
            return new BocJsCapabilitiesConnectionFormula(bocConnection);
        }
    }
}
