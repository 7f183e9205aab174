/*
 * Holds a list of drillable members together with a list of root nodes and returns both unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.util;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.conn.api.response.resultSet;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.resultSet
{
	[Signature("<T::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/conn/api/response/resultSet/IConnRsDrillableMemberContainer<TT;>;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.api.response.resultSet.IConnRsDrillableMemberContainer" })]
	public class InaRsMemberContainer : global::java.lang.Object, IConnRsDrillableMemberContainer
	{
		// The members in the order supplied; rootNodes is kept separately, and its relation to
		// members is not checked here.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<TT;>;")]
		private List members;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<TT;>;")]
		private List rootNodes;

		[Signature("(Ljava/util/List<TT;>;Ljava/util/List<TT;>;)V")]
		[LineNumberTable(new byte[]
		{
			159, 156, 104, 103, 103
		})]
		public InaRsMemberContainer(List members, List rootNodes)
		{
			// Both lists are stored as given, without null checks or copies, so the getters return
			// the caller's own list objects and changes made on either side are visible to the
			// other.
			this.members = members;
			this.rootNodes = rootNodes;
		}

		[Signature("()Ljava/util/List<TT;>;")]
		public virtual List getMembers()
		{
			return this.members;
		}

		[Signature("()Ljava/util/List<TT;>;")]
		public virtual List getRootNodes()
		{
			return this.rootNodes;
		}
	}
}
