/*
 * Declares a factory that builds the drillable members of a dimension: a result member for an
 * aggregation type, hierarchy nodes, flat members and a folded member. It extends
 * IConnPresentationFactory, so the same object also maps type strings to presentation types. In C#
 * every builder returns IPolyDrillableMember. The Signature attributes keep the Java generic form,
 * where each builder returns the type parameter MemberT, which is bounded by IPolyDrillableMember.
 */
using System;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.conn.api.factory {
	
	/// <summary>
	/// In the Java form this interface is generic over MemberT, bounded by IPolyDrillableMember; C#
	/// sees only the bound.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.factory.IConnPresentationFactory" })]
	[Signature("<MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/conn/api/factory/IConnPresentationFactory;")]
	public interface IConnMemberFactoryForDimension : IConnPresentationFactory {

		// Builds the member that stands for a result of the given aggregation type.
		[Signature("(Lcom/sap/ip/bi/bics/poly/api/types/PolyResultAggregationType;)TMemberT;")]
		IPolyDrillableMember newResultMember(PolyResultAggregationType prat);

		// The Java signature types attrMembers as a list of IPolyAttributeMember or a subtype, and
		// firstChild as MemberT, the same type the method returns.
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;TMemberT;ZII)TMemberT;")]
		IPolyDrillableMember newNode(String uName, String id, String text, String longText, List attrMembers, IPolyDrillableMember firstChild, bool hasChildren, int childCount, int index);

		// Takes parent, key and further string fields in place of text and longText; the trailing
		// child and index parameters match the first overload.
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;TMemberT;ZII)TMemberT;")]
		IPolyDrillableMember newNode(String uName, String id, String parentUName, String parentName, String pc, String ph, String key, String bmeh, List attrMembers, IPolyDrillableMember firstChild, bool hasChildren, int childCount, int index);

		bool hasHierarchy();

		// Both member overloads take an untyped obj first; the longer one adds id, name, longText
		// and text beside key.
		[Signature("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)TMemberT;")]
		IPolyDrillableMember newMember(Object obj, String uName, String key, List attrMembers);

		[Signature("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/member/attribute/IPolyAttributeMember;>;)TMemberT;")]
		IPolyDrillableMember newMember(Object obj, String uName, String id, String name, String longText, String key, String text, List attrMembers);

		// Builds a member from a count alone.
		[Signature("(I)TMemberT;")]
		IPolyDrillableMember newFoldedMember(int count);

	}
}
