/*
 * Narrows the characteristic members exit to exactly one member. The constructor accepts only an
 * IProviderSingleMemberExit. getMember resolves that exit's provider member to its consumer
 * counterpart on the first call and caches the result. The explicit IInfoObjectMember
 * implementations point back at the inherited typed accessors.
 */
using System.Runtime.CompilerServices;

using java;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.ISingleMemberExit" })]
	public class CharacteristicSingleMemberExit : CharacteristicMembersExit, ISingleMemberExit, IMembersExit, IInfoObjectMember, IDocumentsEnabled, IObject, ISender
	{
		// Cache filled by getMember; it stays null until the first successful lookup.
		private ICharacteristicMember member;

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 164, 104 }), MethodImpl(MethodImplOptions.NoInlining)]
		public CharacteristicSingleMemberExit(ICharacteristicBase characteristic, IProviderSingleMemberExit providerMembersExit)
			: base(characteristic, providerMembersExit)
		{
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 172, 107, 113, 188 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IInfoObjectMember getMember()
		{
			if (member == null)
			{
				// The cast holds for the exit given to this constructor, whose parameter is typed
				// IProviderSingleMemberExit.
				IProviderInfoObjectMember providerMember = ((IProviderSingleMemberExit)(object)providerMembersExit).getMember();
				// The characteristic's getMember maps the provider member to a consumer member,
				// and the result is cast and stored, so later calls skip both lookups. A null
				// result is not cached, and the lookup runs again on the next call.
				this.member = (ICharacteristicMember)(object)((IInfoObjectBase)(ICharacteristicBase)(object)getInfoObject()).getMember(providerMember);
			}
			return member;
		}

		[HideFromJava]
		IInfoObjectMember? dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.retrievePermaObject()
		{
			return retrievePermaObjectAsInfoObjectMember();
		}

		[HideFromJava]
		IInfoObjectMember? dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getPermaObject()
		{
			return getPermaObjectAsInfoObjectMember();
		}
	}
}
