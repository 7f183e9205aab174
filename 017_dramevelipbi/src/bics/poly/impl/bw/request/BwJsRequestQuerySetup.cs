/*
 * Represents a query-setup request for one query id. getType reports QUERY_SETUP, and newJson
 * hands JSON construction to the query-setup JSON factory singleton, passing this request along
 * with the capabilities and client info that the base class holds.
 */
using java.util;

using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.impl.bw.jsonFactory;
using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.ina.req.api.type;

namespace dramevel.ip.bi.bics.poly.impl.bw.request {
    public class BwJsRequestQuerySetup : AbstractBwJsRequest {
        /// <summary>
        /// Set once in the constructor, never reassigned in this class, and exposed through
        /// getQueryId.
        /// </summary>
        private IPolyQueryId id;

        public BwJsRequestQuerySetup(IPolyQueryId id, Set capabilities, IInaCapability inaCapability, IPolyClientInfo clientInfo)
            : base(capabilities, inaCapability, clientInfo) {
            this.id = id;
        }

        public virtual IPolyQueryId getQueryId() {
            return id;
        }

        public override InaRequestType getType() {
            return InaRequestType.QUERY_SETUP;
        }

        public override IJsonObject newJson() {
            return BwJsonFactoryQuerySetup.INSTANCE.newJson(this, capabilities, clientInfo);
        }
    }
}
