/*
 * Represents a dimension member without attributes: it passes the member value to the base, keeps
 * its dimension, reports an empty attribute list and no hierarchy, and has the dimension build
 * member requests. newInstance returns the attribute-carrying subclass instead whenever the
 * attribute list is non-empty.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.poly.provider.conn.request.member;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
using dramevel.ip.bi.bics.poly.provider.obj.member.value;

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension
{
	public partial class MokuDimensionMember : AbstractMokuDimensionMember
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuDimension dimension;

		[LineNumberTable(new byte[] { 159, 159, 105, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuDimensionMember(IMokuMemberValue memberValue, IMokuDimension dimension) : base(memberValue)
		{
			this.dimension = dimension;
		}

		[LineNumberTable(new byte[] { 159, 164, 107, 138 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IMokuDimensionMember newInstance(IMokuMemberValue memberValue, List attributeMembers, IMokuDimension dimension)
		{
			// A null attribute list throws on isEmpty rather than counting as empty.
			if (attributeMembers.isEmpty())
			{
				return new MokuDimensionMember(memberValue, dimension);
			}
			return new MokuDimensionMemberWithAttributes(memberValue, attributeMembers, dimension);
		}

		protected internal override IMokuDimension getDimension()
		{
			return this.dimension;
		}

		[LineNumberTable(35)]
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/provider/obj/member/attribute/IMokuAttributeMember;>;")]
		public override List getAttributeMembers()
		{
			// Returns a shared immutable empty list; the subclass returns its own list instead.
			return Collections.emptyList();
		}

		[LineNumberTable(40)]
		protected internal override MokuMemberRequestBuilder newRequest()
		{
			return this.dimension.newRequest();
		}

		public override IMokuHierarchy getHierarchy()
		{
			return null;
		}
	}
}
