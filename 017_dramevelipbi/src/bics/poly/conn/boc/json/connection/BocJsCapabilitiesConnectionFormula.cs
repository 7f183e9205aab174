using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.capabilities.connection;
using java.util;

namespace dramevel.ip.bi.bics.poly.conn.boc.json.connection
{
	/// <summary>
	/// Formula capabilities of a BOC connection: the supported operators are asked from the
	/// server with a formula functions request, and the function names it returns are mapped to
	/// operators by the InA response factory.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.capabilities.connection.IPolyCapabilitiesConnectionFormula" })]
	public class BocJsCapabilitiesConnectionFormula : java.lang.Object, IPolyCapabilitiesConnectionFormula
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private BocJsConnection bocConnection;

		public BocJsCapabilitiesConnectionFormula(BocJsConnection bocConnection)
		{
			this.bocConnection = bocConnection;
		}

		/// <summary>
		/// Sends one request on each call; nothing is cached here (the query view caches the
		/// result).
		/// </summary>
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/operator/PolyFormulaOperatorType;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List newSupportedOperatorsViaRequest()
		{
			IJsonObject response = BocJsConnectionDispatcher.getInstance().newFormulaFunctions(this.bocConnection);
			return dramevel.ip.bi.bics.poly.ina.res.impl.service.InaResponseFactoryService.INSTANCE.getFactory().newFormulaOperators(response);
		}
	}
}
