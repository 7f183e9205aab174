/*
 * Represents a request of type MEASURE_PROPERTIES and produces its JSON body. The constructor
 * passes capabilities, the ina capability and client info to AbstractBwJsRequest, and keeps the
 * measure member request and query id itself. newJson later hands all five, read back from this
 * object and its base, to the shared BwJsonFactoryMeasureStructure instance. The JSON is built on
 * each call to newJson, not at construction.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.ina.req.api.type;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.impl.bw.jsonFactory;
namespace dramevel.ip.bi.bics.poly.impl.bw.request
{
    public class BwJsRequestMeasureStructure : dramevel.ip.bi.bics.poly.impl.bw.request.AbstractBwJsRequest
    {
        /// <summary>
        /// Member request passed on to the factory in newJson; it is stored as given, with no null
        /// check.
        /// </summary>
        [ModifiersAttribute((Modifiers)18)]
        private dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest measureMemberRequest;
        
        /// <summary>
        /// Query identity forwarded to the factory on each newJson call.
        /// </summary>
        [ModifiersAttribute((Modifiers)18)]
        private dramevel.ip.bi.bics.poly.api.query.IPolyQueryId polyQueryId;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SignatureAttribute("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType" +
";>;Lcom/sap/ip/bi/bics/poly/api/query/IPolyQueryId;Ljava/lang/String;Ljava/lang/Str" +
"ing;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/in" +
"a/req/api/IInaRequest;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)V" +
"")]
        [LineNumberTable(new byte[] { 
        159, 163, 109, 104, 103})]
        public BwJsRequestMeasureStructure(global::java.util.Set capabilities, dramevel.ip.bi.bics.poly.api.query.IPolyQueryId queryId, string measureStructureName, string measureStructureHierarchy, dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapability, dramevel.ip.bi.bics.poly.ina.req.api.IInaRequest measureMemberRequest, dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo) : 
                base(capabilities, inaCapability, clientInfo)
        {
            this.measureMemberRequest = measureMemberRequest;
            this.polyQueryId = queryId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)28)]
        public override dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType getType()
        {
            // A fixed type that does not depend on the constructor arguments.
            return global::dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.MEASURE_PROPERTIES;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)33)]
        public override global::dramevel.ip.bi.bics.json.api.IJsonObject newJson()
        {
            // Builds a new JSON object on every call through the singleton factory; capabilities,
            // inaCapability and clientInfo come from the base class fields.
            return global::dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryMeasureStructure.INSTANCE.newJson(this.measureMemberRequest, this.capabilities, this.inaCapability, this.polyQueryId, this.clientInfo);
        }
    }
}
