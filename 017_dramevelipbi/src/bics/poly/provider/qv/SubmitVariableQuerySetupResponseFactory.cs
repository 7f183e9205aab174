/*
 * Wraps one prepared result-set request so that create submits that request's variables over the
 * given connection and returns the query setup response.
 */
namespace dramevel.ip.bi.bics.poly.provider.qv
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	[global::IKVM.Attributes.Implements(new string[]{ "dramevel.ip.bi.bics.poly.provider.qv.IQuerySetupResponseFactory"})]
	internal sealed class SubmitVariableQuerySetupResponseFactory : java.lang.Object, global::dramevel.ip.bi.bics.poly.provider.qv.IQuerySetupResponseFactory
	{
		
		// Fixed at construction; the same request object is sent on every create call.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.provider.conn.request.MokuResultSetRequest mokuResultSetRequest;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 155, 104, 103 })]
		public SubmitVariableQuerySetupResponseFactory(dramevel.ip.bi.bics.poly.provider.conn.request.MokuResultSetRequest request) : base()
		{
			mokuResultSetRequest = request;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(19)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/connection/IPolyConnection<Lcom/sap/ip/bi/bics/poly/prov" + "ider/obj/measure/IMokuMeasure;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/di" + "mension/MokuDimension;*****>;)Lcom/sap/ip/bi/bics/poly/api/response/querySetup" + "/IPolyQuerySetupResponse<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/IMoku" + "Measure;Lcom/sap/ip/bi/bics/poly/provider/obj/infoObj/dimension/MokuDimension;>" + ";")]
		public dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQuerySetupResponse create(dramevel.ip.bi.bics.poly.api.connection.IPolyConnection connection)
		{
			// Delegates entirely to the connection: the response, or any failure, comes straight
			// from submitVariables.
			return connection.submitVariables(mokuResultSetRequest);
		}
	}
}
