/*
 * Lazily resolves the one member behind a single-member exit. getMember asks the provider exit for
 * its only provider attribute member and converts it through the owning attribute's getMember. It
 * caches the result in a field, so later calls skip the provider and return the same object. The
 * explicit interface method passes getInfoObject straight to the base class.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.ISingleMemberExit" })]
    public class QvAttributeSingleMemberExit : QvAttributeMembersExit, ISingleMemberExit
    {

		// Cache filled by the first getMember call; null means no lookup has happened yet.
		private IAttributeMember member;

		[MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 165, 104 })]
        public QvAttributeSingleMemberExit(IQvAttributeInternal attribute, IProviderSingleMemberExit providerMembersExit)
			: base(attribute, providerMembersExit)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
            159, 173, 107, 118, 188 })]
        public virtual IInfoObjectMember getMember()
		{
			// A null cache triggers the provider lookup, so it runs once per instance unless the
			// conversion itself yields null.
			if (member == null)
			{
				// The cast assumes the constructor received an IProviderSingleMemberExit, which
				// its parameter type guarantees.
				IProviderAttributeMember attributeMember = (IProviderAttributeMember)((IProviderSingleMemberExit)providerMembersExit).getMember();
				// The attribute turns the provider-side member into the consumer-side
				// IAttributeMember that is stored and returned.
				member = (IAttributeMember)((IInfoObjectBase)((IAttributeBase)getAttribute()).getMember(attributeMember));
			}
			return member;
		}

		[HideFromJava]
		IInfoObject IInfoObjectMember.getInfoObject()
		{
			 // Satisfies the IInfoObjectMember contract with the base class result, so both access
			 // paths give the same info object.
			 return base.getInfoObject();
		}
	}
}
