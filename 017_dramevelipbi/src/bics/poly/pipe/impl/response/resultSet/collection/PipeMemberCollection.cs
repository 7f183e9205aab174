/*
 * Read-only view over result-set members arranged by axis, then by characteristic index, then by
 * member index. It also holds a root-node structure with the same layout and a result-set state.
 * All three are supplied at construction and stored as given. Each accessor takes the PolyAxisMap
 * entry for the requested axis and indexes into its nested lists.
 */
using System.Runtime.CompilerServices;

using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.response.member;
using dramevel.ip.bi.bics.poly.api.util;
using dramevel.ip.bi.bics.poly.api.response.resultSet;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.collection
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.api.response.member.IPolyMemberCollection" })]
	[Signature("<MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/api/response/member/IPolyMemberCollection<TMemberT;>;")]
	public class PipeMemberCollection : Object, IPolyMemberCollection
	{
		[Signature("Lcom/sap/ip/bi/bics/poly/api/util/PolyAxisMap<Ljava/util/List<Ljava/util/List<TMemberT;>;>;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyAxisMap members;

		[Signature("Lcom/sap/ip/bi/bics/poly/api/util/PolyAxisMap<Ljava/util/List<Ljava/util/List<TMemberT;>;>;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyAxisMap rootNodes;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PolyResultSetState state;

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxisMap<Ljava/util/List<Ljava/util/List<TMemberT;>;>;>;Lcom/sap/ip/bi/bics/poly/api/util/PolyAxisMap<Ljava/util/List<Ljava/util/List<TMemberT;>;>;>;Lcom/sap/ip/bi/bics/poly/api/response/resultSet/PolyResultSetState;)V")]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 162, 104, 103, 103, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		public PipeMemberCollection(PolyAxisMap members, PolyAxisMap rootNodes, PolyResultSetState state)
		{
			// The maps are kept by reference, so later changes the supplier makes show through
			// this view.
			this.members = members;
			this.rootNodes = rootNodes;
			this.state = state;
		}

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;II)TMemberT;")]
		[IKVM.Attributes.LineNumberTable(28), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IPolyDrillableMember getMember(PolyAxis axis, int charIndex, int memberIndex)
		{
			// Makes three lookups: the axis gives its list of characteristics, charIndex picks
			// that characteristic's members, and memberIndex picks the member. Out-of-range
			// indexes throw from List.get, since there is no bounds check here as there is in
			// getMemberList.
			return (IPolyDrillableMember)(object)((List)((List)members.get(axis)).get(charIndex)).get(memberIndex);
		}

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;I)Ljava/util/List<TMemberT;>;")]
		[IKVM.Attributes.LineNumberTable(33), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getRootNodes(PolyAxis axis, int charIndex)
		{
			// Returns the inner list itself. A charIndex past the axis's characteristic list
			// throws rather than yielding an empty list.
			return (List)(object)((List)(List)rootNodes.get(axis)).get(charIndex);
		}

		[Signature("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;I)Ljava/util/List<TMemberT;>;")]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 180, 124, 136 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getMemberList(PolyAxis axis, int charIndex)
		{
			// A charIndex at or past the number of characteristics gives an empty immutable list
			// instead of throwing. For example, with 2 characteristics on the axis, index 2
			// returns Collections.emptyList(). A negative index still reaches get and throws.
			if (((List)(List)members.get(axis)).size() <= charIndex)
			{
				return Collections.emptyList();
			}
			return (List)(object)((List)(List)members.get(axis)).get(charIndex);
		}

		[IKVM.Attributes.LineNumberTable(46), MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return members.ToString();
		}

		[IKVM.Attributes.LineNumberTable(51), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isEmpty()
		{
			// Only the COLUMNS and ROWS entries are checked, and only their outer lists. An axis
			// holding characteristic lists that contain no members still counts as non-empty.
			if (((List)members.get(PolyAxis.COLUMNS)).isEmpty() && ((List)members.get(PolyAxis.ROWS)).isEmpty())
			{
				return true;
			}
			return false;
		}

		public virtual PolyResultSetState getState()
		{
			return state;
		}
	}
}
