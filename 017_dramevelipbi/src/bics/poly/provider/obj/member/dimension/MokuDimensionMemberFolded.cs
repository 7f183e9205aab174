/*
 * Stands for a block of dimension members folded into one entry, and records only the dimension
 * and how many members the block covers. Its member type is always FOLDED_MEMBER, and its text
 * form shows just the count. The explicit interface methods all forward to the public
 * getPolyInfoObject. As a result the provider, poly, drillable and dimension views all return the
 * same dimension given at construction.
 */
using java.lang;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.query.member;
using dramevel.ip.bi.bics.poly.api.query.member.drillable;
using dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvCharacteristicMemberFolded", "dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberRs", "dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMemberFolded" })]
	public class MokuDimensionMemberFolded : Object, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvCharacteristicMemberFolded, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, global::dramevel.ip.bi.bics.poly.provider.obj.member.dimension.IMokuDimensionMemberRs, IMokuDrillableMember, IMokuMemberRs, global::dramevel.ip.bi.bics.poly.api.query.member.IPolyMember, global::dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember, global::dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMember, global::dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMemberFolded
	{
		// Dimension the folded members belong to; it is returned both as the provider info object
		// and as the poly info object.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension;

		// Number of members folded into this entry, stored as passed in without any range check.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int memberCount;

		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension getPolyInfoObject()
		{
			return this.dimension;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 156, 104, 103, 103 })]
		public MokuDimensionMemberFolded(global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension.IMokuDimension dimension, int memberCount)
		{
			this.dimension = dimension;
			this.memberCount = memberCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(21)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
		{
			// The type is fixed, so consumers can tell this placeholder apart from real members
			// without inspecting the count.
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.FOLDED_MEMBER;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject getInfoObject()
		{
			return this.dimension;
		}

		public virtual int getMemberCount()
		{
			return memberCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable(41)]
		public override string ToString()
		{
			// Example: a count of 12 renders as "12 Members...".
			return new global::java.lang.StringBuilder(global::java.lang.String.valueOf(memberCount)).append(" Members...").ToString();
		}

		// Each explicit implementation returns the same IMokuDimension, which also satisfies the
		// wider return type the interface declares.
		[HideFromJava]
		global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyInfoObject IPolyMember.getPolyInfoObject()
		{
			return getPolyInfoObject();
		}

		[HideFromJava]
		global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable IPolyDrillableMember.getPolyInfoObject()
		{
			return getPolyInfoObject();
		}

		[HideFromJava]
		global::dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDimension IPolyDimensionMember.getPolyInfoObject()
		{
			return getPolyInfoObject();
		}
	}
}
