/*
 * Provider cursor for one attribute member. It holds an IQvAttributeMemberMx through a setter and
 * getter, follows the IRsCursorMx lifecycle and is notified of axis cursor changes with two ints.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.base.IRsCursorMx"})]
	public interface IProviderQvAttributeMemberMx : dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
	{
		void setAttributeMember(dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvAttributeMemberMx iqamm);
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IQvAttributeMemberMx getAttributeMember();
		void notifyAxisCursorChange(int i1, int i2);
	}
}
