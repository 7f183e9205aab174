/*
 * Provider cursor for one characteristic member. It holds an IQvCharacteristicMemberMx, is
 * notified of axis cursor changes, and creates IProviderQvAttributeMemberMx providers, the last
 * step in the chain of provider factories. It also exposes the provider-side info object member.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.base.IRsCursorMx"})]
	public interface IProviderQvCharacteristicMemberMx : dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
	{
		void setCharacteristicMember(dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvCharacteristicMemberMx iqcmm);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvCharacteristicMemberMx getCharacteristicMember();
		void notifyAxisCursorChange(int i1, int i2);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvAttributeMemberMx createAttributeMemberProvider();
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getProviderInfoObjectMember();
	}
}
