/*
 * Provider cursor for one tuple element, created by IProviderRsAxisTupleMx. It holds an
 * IRsAxisTupleElementMx, is notified of axis cursor changes and creates
 * IProviderQvCharacteristicMemberMx providers.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.base.IRsCursorMx"})]
	public interface IProviderRsAxisTupleElementMx : dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
	{
		void setTupleElement(dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleElementMx iratem);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleElementMx getTupleElement();
		void notifyAxisCursorChange(int i1, int i2);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvCharacteristicMemberMx createCharacteristicMemberProvider();
	}
}
