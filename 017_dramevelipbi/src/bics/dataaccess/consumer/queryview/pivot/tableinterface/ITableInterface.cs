using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.tableinterface
{

	/**
	 * the glue bewteen the query object and the UI Matrix object
	 */
	public interface ITableInterface
	{
		/**
		 * build matrix
		 * @param gct - generic client type
		 * @param imgm - IMxGridMatrix - dramevel.ip.bi.base.application.display.matrix.IMxGridMatrix
		 * @param i - int - page burst index - starts at 1 in FORMATTED and PLAIN - and starting at 0 it tries creating New matrix - this was to help HTML page bursting code only build dynamic rows only on 2nd and later page
		 * @return IMxGridMatrix - dramevel.ip.bi.base.application.display.matrix.IMxGridMatrix
		 */
		IMxGridMatrix getMatrix(GenericClientType gct, IMxGridMatrix imgm, int i);

		/// <summary>
		/// Settings object, which also carries the IPivotObjectFactory used during buildup.
		/// </summary>
		void setSettings(IPivotTableSettings ipts);

		/// <summary>
		/// Returns the settings last given to setSettings.
		/// </summary>
		IPivotTableSettings getSettings();
		
		/**
		 * on asynchronous buildups such as Web and IPAD - this houses a clean up routine that needs to run if not built from local document.
		 */
		void initMatrixBuild();
	} // interface ITableInterface
}
