/*
 * Member exit that yields exactly one member. It finds that member on first use by asking the
 * provider single-member exit and turning the provider member into a consumer member through the
 * characteristic, then keeps the result for later calls.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.@base.application.rri;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	using IObject = dramevel.ip.bi.@base.application.@base.IObject;
	using ISender = dramevel.ip.bi.@base.application.rri.ISender;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using ICharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic;
	using IContext = dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext;
	using IInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;
	using IInfoObject = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject;
	using ISelector = dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;
	using IDocumentsEnabled = dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderSingleMemberExit = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSingleMemberExit;
	using IAttributeMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember;
	using IAttribute = dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute;
	using ICharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember;
	
	public class QvCharacteristicSingleMemberExit:QvCharacteristicMembersExit, ISingleMemberExit
	{
		/// <summary>
		/// Cache for getMember. It stays null until the first lookup gives a non-null result.
		/// </summary>
		private ICharacteristicMember member;
		
		/// <summary>
		/// The provider exit is handed to the base unchanged. getMember later casts the inherited
		/// providerMembersExit field back to IProviderSingleMemberExit.
		/// </summary>
		public QvCharacteristicSingleMemberExit(IQvCharacteristicInternal characteristic, IProviderSingleMemberExit providerMembersExit) : base(characteristic, providerMembersExit)
		{
		}

		public virtual IInfoObjectMember getMember()
		{
			// If the lookup gives null, it runs again on the next call because nothing is cached.
			if (member == null)
			{
				IProviderInfoObjectMember providerMember = ((IProviderSingleMemberExit) providerMembersExit).getMember();
				// The provider member is turned into a consumer member by the characteristic. This
				// requires the info object to be an IQvCharacteristicInternal.
				member = ((IQvCharacteristicInternal) getInfoObject()).getMember(providerMember);
			}
			return member;
		}
	}
}
