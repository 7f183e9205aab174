/*
 * A map keyed by PolyAxis. put and get both take an axis, and the Signature types the stored value
 * as T.
 */
namespace dramevel.ip.bi.bics.poly.api.util
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;")]
	public interface IAxisMap
	{
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;TT;)V")]
		void put(PolyAxis pa, object o);

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;)TT;")]
		object get(PolyAxis pa);
	}

}
