/*
 * Creates the parts a dimension refers to: presentations, generic key and text presentations that
 * need no input, hierarchies with their lists and flags, and hierarchy levels.
 */
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.types;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.factory
{
	public interface IPolyInfoObjectAncillaryFactory
	{
		IPolyPresentation newPresentation(string s, PolyPresentationType ppt);
		IPolyHierarchy newHierarchy(string s1, string s2, int i, List l1, List l2, PolyPresentationType ppt, bool b1, bool b2, bool b3);
		IPolyHierarchyLevel newHierarchyLevel(string s1, string s2, bool b);
		IPolyPresentation newGenericTextPresentation();
		IPolyPresentation newGenericKeyPresentation();
	}
}
