/*
 * Adds to the IRsCursorMx lifecycle a notification of an axis cursor change that carries two ints.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.base.IRsCursorMx"})]
	public interface IRsAxisCursorMx : dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx
	{
		void notifyAxisCursorChange(int i1, int i2);
	}
}
