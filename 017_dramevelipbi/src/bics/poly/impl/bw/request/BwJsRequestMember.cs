/*
 * Builds a member request. The constructor passes capabilities, the capability descriptor and
 * client info to the base class and keeps the member request, getType reports MEMBER, and newJson
 * hands all four to a shared member JSON factory that builds value-help JSON.
 */
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.poly.impl.bw.request {
    
    public class BwJsRequestMember : AbstractBwJsRequest {
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bics.poly.api.request.member.IPolyMemberRequest polyRequest;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
            159, 159, 108, 103})]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/request/member/I" +
            "PolyMemberRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/" +
            "InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lco" +
            "m/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)V")]
        public BwJsRequestMember(dramevel.ip.bi.bics.poly.api.request.member.IPolyMemberRequest polyRequest, java.util.Set capabilities, dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapability, dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo) : 
                base(capabilities, inaCapability, clientInfo) {
            // Stored once and read on every newJson call.
            this.polyRequest = polyRequest;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(23)]
        public override dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType getType() {
            // A fixed type identifies this request kind to callers of getType.
            return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.MEMBER;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(28)]
        public override dramevel.ip.bi.bics.json.api.IJsonObject newJson() {
            // A new JSON object is built on each call. capabilities, inaCapability and clientInfo
            // are base-class fields set through the constructor's base call.
            return dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryMember.INSTANCE.newValueHelpJson(this.polyRequest, this.capabilities, this.inaCapability, this.clientInfo);
        }
    }
}
