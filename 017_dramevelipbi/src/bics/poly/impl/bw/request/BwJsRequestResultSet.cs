/*
 * Wraps a poly result-set request as a request of type RESULTSET and builds its JSON body on
 * demand. The capabilities, capability descriptor and client info go to the base class. newJson
 * hands them, together with the stored request, to the shared result-set JSON factory.
 */
#pragma warning disable 109

namespace dramevel.ip.bi.bics.poly.impl.bw.request
{
	public class BwJsRequestResultSet : AbstractBwJsRequest
	{
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest polyRequest;

		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)V")]
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 159, 108, 103})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BwJsRequestResultSet(dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest polyRequest, java.util.Set capabilities, dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapability, dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo) : base(capabilities, inaCapability, clientInfo)
		{
			// Kept only so that newJson can pass it to the factory.
			this.polyRequest = polyRequest;
		}
		
		[IKVM.Attributes.LineNumberTable(23)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType getType()
		{
			return dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.RESULTSET;
		}
		
		[IKVM.Attributes.LineNumberTable(28)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.json.api.IJsonObject newJson()
		{
			// Each call builds a new JSON object from the current field values; this method keeps
			// no copy of the result.
			return dramevel.ip.bi.bics.poly.impl.bw.jsonFactory.BwJsonFactoryResultSet.INSTANCE.newJson(this.polyRequest, this.capabilities, this.inaCapability, this.clientInfo);
		}
	}
}
