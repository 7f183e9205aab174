/*
 * Variable-set request that reuses the variable-submit JSON body and marks it as a variable
 * definition step; everything else in the body matches the variable-submit request.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using java.util;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.clientinfo;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.ina.req.api.type;

namespace dramevel.ip.bi.bics.poly.impl.bw.request
{
	public class BwJsRequestVariableSet : BwJsRequestVariable
	{
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)V"), LineNumberTable(new byte[]
		{
			159, 159, 107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public BwJsRequestVariableSet(IPolyResultSetRequest polyRequest, Set capabilities, IInaCapability inaCapability, IPolyClientInfo clientInfo) : base(polyRequest, capabilities, inaCapability, clientInfo)
		{
		}

		[LineNumberTable(22), MethodImpl(MethodImplOptions.NoInlining)]
		public override InaRequestType getType()
		{
			// Overriding the type makes the inherited getPurpose report VARIABLE_SET instead of
			// VARIABLE_SUBMIT.
			return InaRequestType.VARIABLE_SET;
		}

		[LineNumberTable(new byte[]
		{
			159, 169, 103, 118, 
			113
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override IJsonObject newJson()
		{
			IJsonObject jsonObject = base.newJson();
			// Expects the factory's JSON to contain an Analytics object holding
			// ProcessingDirectives; only ProcessingStep is set there, and the outer object is
			// returned so the change appears in the result.
			IJsonObject jsonObject2 = jsonObject.getJSONObject("Analytics").getJSONObject("ProcessingDirectives");
			jsonObject2.put("ProcessingStep", "VariableDefinition");
			return jsonObject;
		}
	}
}
