/*
 * Gives cursor objects a lifecycle: destroy, data refresh, and a prepare and post-process pair
 * around a cursor change.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base
{
	public interface IRsCursorMx
	{
		void destroy();
		void refreshData();
		void prepareCursorChange();
		void postprocessCursorChange();
	}
}
