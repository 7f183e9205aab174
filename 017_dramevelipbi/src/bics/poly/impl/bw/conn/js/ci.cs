/*
 * Formula capabilities object tied to a BwJsConnection that reports no formula operators as
 * supported via request.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.capabilities.connection;
using java.lang;
using java.util;
namespace dramevel.ip.bi.bics.poly.impl.bw.conn.js
{
	[SourceFile("BwJsConnection.java")]
	[InnerClass(null, 0)]
	[Modifiers(Modifiers.Super)]
	[Implements(new[]
	         {
	         "dramevel.ip.bi.bics.poly.api.capabilities.connection.IPolyCapabilitiesConnectionFormula"
	         })]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.impl.bw.conn.js.BwJsConnection$1", "getFormulaCapabilities", "()Ldramevel.ip.bi.bics.poly.api.capabilities.connection.IPolyCapabilitiesConnectionFormula;")]
	internal sealed class ci : Object, IPolyCapabilitiesConnectionFormula
	{
		// The BwJsConnection this object was created for, set in the constructor.
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal BwJsConnection outer;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(131)]
		internal ci(BwJsConnection outer)
		{
			this.outer = outer;
		}

		[LineNumberTable(135)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/member/measure/runtime/formula/operator/PolyFormulaOperatorType;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List newSupportedOperatorsViaRequest()
		{
			// Collections.emptyList returns a shared immutable list, so callers get no operators
			// and cannot add to the result.
			return Collections.emptyList();
		}
	}
}
