/*
 * Models a folded characteristic member whose key joins several member keys with slashes, and
 * records how many keys it holds. Its type is always FOLDED_MEMBER, and the info object comes from
 * the base member.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvCharacteristicMemberFolded" })]
	public class INAQvCharacteristicMemberFolded : INAQvCharacteristicMember, IProviderQvCharacteristicMemberFolded, IProviderQvCharacteristicMemberBase, IProviderInfoObjectMemberBase
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int memberCount;

		[LineNumberTable(new byte[] { 159, 168, 107, 108, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public INAQvCharacteristicMemberFolded(INAQvCharacteristic infoObject, string key, string text)
		  : base(infoObject, key, text)
		{
			// Counts slash-separated parts with Java split rules: A/B/C gives 3, a key without a
			// slash gives 1, and trailing empty parts are dropped, so A/B/ gives 2.
			this.memberCount = java.lang.String.instancehelper_split(key, "/").Length;
		}

		public virtual int getMemberCount()
		{
			return memberCount;
		}

		[LineNumberTable((ushort)38)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override MemberType getType()
		{
			return MemberType.FOLDED_MEMBER;
		}

		[HideFromJava]
		IProviderInfoObject IProviderInfoObjectMemberBase.getInfoObject()
        {
            // Forwards to the base class getter so the interface sees the same object.
            return getInfoObject();
        }
    }
}
