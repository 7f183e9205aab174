/*
 * Immutable tree node that pairs a drillable member with its depth in the tree. Both values are
 * fixed at construction and read back through the getters. ToString combines them into a short
 * text label.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.runtime;
using IKVM.Attributes;
using IKVM.Internal;

namespace dramevel.ip.bi.bics.poly.pipe.impl.response.resultSet.factory.tupleTree
{
	[Signature("<MemberT::Lcom/sap/ip/bi/bics/poly/api/query/member/drillable/IPolyDrillableMember;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/pipe/api/response/resultSet/factory/tupleTree/IPipeTupleTreeNode;")]
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTupleTreeNode" })]
	public class PipeNodeInfo : java.lang.Object, dramevel.ip.bi.bics.poly.pipe.api.response.resultSet.factory.tupleTree.IPipeTupleTreeNode
	{
		// Typed as the MemberT parameter of the generic signature, which is bounded by the
		// drillable member interface.
		[Signature("TMemberT;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember member;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int depth;

		[LineNumberTable(new byte[]
		{
			159, 154, 104, 103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(TMemberT;I)V")]
		internal PipeNodeInfo(dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember member, int depth) : base()
		{
			this.member = member;
			this.depth = depth;
		}

		[Signature("()TMemberT;")]
		public virtual dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember getMember()
		{
			return this.member;
		}

		public virtual int getDepth()
		{
			return this.depth;
		}

		[LineNumberTable(29)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Produces the member's text followed by the depth in parentheses, e.g. member text
			// "Total" at depth 1 gives "Total (1)".
			return new java.lang.StringBuilder(java.lang.String.valueOf(((java.lang.Object)this.member).ToString())).append(" (").append(this.depth).append(")").ToString();
		}
	}
}
