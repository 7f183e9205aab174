/*
 * Creates drillable dimension members. Plain members come from strings. Nodes also take an
 * IPolyHierarchy, another IPolyDrillableMember, a flag and two ints. Folded members come from an
 * int, result members from a PolyResultAggregationType, and result-member arrays are allocated by
 * size. It also returns a dimension's key and text presentations, measure members by name, an
 * artificial result measure, and a member chosen by hierarchy state.
 */
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.api.query.infoObject.presentation;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.types;
using java.util;

namespace dramevel.ip.bi.bics.poly.api.factory
{
	public interface IPolyMemberFactoryForDimensions
	{
		IPolyDrillableMember newMember(IPolyDimension ipd, string s1, string s2, string s3, List l);
		IPolyDrillableMember newMember(IPolyDimension ipd, string s1, string s2, string s3, string s4, string s5, string s6, string s7, List l);
		IPolyDrillableMember newNode(IPolyDimension ipd, string s1, string s2, string s3, string s4, List l, IPolyHierarchy iph, IPolyDrillableMember ipdm, bool b, int i1, int i2);
		/// <summary>
		/// This longer overload takes eight strings, whereas the long form of newMember takes
		/// seven.
		/// </summary>
		IPolyDrillableMember newNode(IPolyDimension ipd, string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, List l, IPolyHierarchy iph, IPolyDrillableMember ipdm, bool b, int i1, int i2);
		IPolyDrillableMember newFoldedMember(IPolyDimension ipd, int i);
		IPolyDrillableMember newResultMember(IPolyDimension ipd, PolyResultAggregationType prat);
		IPolyDrillableMember[] newResultMemberArray(int i);
		IPolyPresentation getKeyPresentation(IPolyDimension ipd);
		IPolyPresentation getTextPresentation(IPolyDimension ipd);
		IPolyDrillableMember getMeasureMember(string s);
		IPolyDrillableMember getArtificialResultMeasure();
		IPolyDrillableMember getMeasureConsideringHierarchyState(IPolyDrillableMember ipdm, bool b, int i);
	}
}
