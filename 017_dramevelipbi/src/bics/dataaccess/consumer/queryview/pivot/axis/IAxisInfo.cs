/*
 * Exposes an axis's name, its pivot table settings, and the matching query view and result set
 * axes, and takes an int refresh request.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis {

	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
	using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;

	public interface IAxisInfo {
		IPivotTableSettings getSettings();

		Axis getAxisName();

		IQvAxis getQueryViewAxis();

		void refresh(int i);

		IRsAxis getResultsetAxis();
	}

}
