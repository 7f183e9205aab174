/*
 * Holds two Sets of fields, one for grouping and one for aggregation, each with a getter and a
 * setter, plus a boolean capability check.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional
{
	public interface IGroupBySupport
	{
		global::java.util.Set getGroupByFields();

		global::java.util.Set getAggregationFields();

		bool supportsGroupBy();

		void setFieldsForAggregation(global::java.util.Set s);

		void setFieldsForGrouping(global::java.util.Set s);
	}
}
