/*
 * Builds dimensions and their presentations. newDimension takes the whole dimension description,
 * including hierarchy and axis, in one call.
 */
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.api.util;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.factory
{
	public interface IPolyDimensionFactory
	{
		/// <summary>
		/// The eight untyped lists and two PolyReadMode values are told apart only by position, so
		/// the argument order must match exactly.
		/// </summary>
		IPolyDimension newDimension(string s1, string s2, PolyValueType pvt, PolySemanticValueType psvt, List l1, List l2, List l3, PolyPresentationType ppt, IPolyHierarchy iph, List l4, List l5, bool b1, PolyAxis pa, List l6, List l7, bool b2, PolyReadMode prm1, PolyReadMode prm2, List l8);
		IPolyPresentation newPresentation(string s, PolyPresentationType ppt);
	}
}
