/*
 * Sets either a RangeOperator with one value or a low and high pair, and reads each part back
 * through its own getter.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional
{
	public interface ISelectionComponent
	{
		void setSelection(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator sro, object o);

		void setInterval(object o1, object o2);

		global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator getOperator();

		object getValue();

		object getLowValue();

		object getHighValue();
	}
}
