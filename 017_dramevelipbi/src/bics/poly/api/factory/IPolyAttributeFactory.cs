/*
 * Builds an IPolyAttribute from two strings, value and semantic types, two raw lists and a
 * presentation type.
 */
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.types;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.factory
{
	public interface IPolyAttributeFactory
	{
		IPolyAttribute newAttribute(string s1, string s2, PolyValueType pvt, PolySemanticValueType psvt, List l1, List l2, PolyPresentationType ppt);
	}
}
