/*
 * A variable request that reports the VARIABLE_CANCEL request type. It marks its JSON with a
 * "VariableCancel" processing step. Construction passes every argument unchanged to the base
 * variable request.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.request
{
	public class BwJsRequestVariableCancel : BwJsRequestVariable
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 159, 107 })]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/request/resultSet/IPolyResultSetRequest;Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;Lcom/sap/ip/bi/bics/poly/ina/req/api/IInaCapability;Lcom/sap/ip/bi/bics/poly/api/clientinfo/IPolyClientInfo;)V")]
		public BwJsRequestVariableCancel(global::dramevel.ip.bi.bics.poly.api.request.resultSet.IPolyResultSetRequest polyRequest, global::java.util.Set capabilities, global::dramevel.ip.bi.bics.poly.ina.req.api.IInaCapability inaCapability, global::dramevel.ip.bi.bics.poly.api.clientinfo.IPolyClientInfo clientInfo)
			: base(polyRequest, capabilities, inaCapability, clientInfo)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(22)]
		public override global::dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType getType()
		{
			return global::dramevel.ip.bi.bics.poly.ina.req.api.type.InaRequestType.VARIABLE_CANCEL;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 169, 103, 118,
			113
		})]
		public override global::dramevel.ip.bi.bics.json.api.IJsonObject newJson()
		{
			// Builds the full base request first; this override only adjusts it afterwards.
			global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject = base.newJson();
			// Fetches the nested Analytics / ProcessingDirectives object from the base output.
			// Changes made to it show up in the outer object returned below.
			global::dramevel.ip.bi.bics.json.api.IJsonObject jsonObject2 = jsonObject.getJSONObject("Analytics").getJSONObject("ProcessingDirectives");
			// Sets or replaces the processing step that marks this request as a variable cancel.
			jsonObject2.put("ProcessingStep", "VariableCancel");
			return jsonObject;
		}
	}
}
