namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional
{
	/// <summary>
	/// Optional grouping and aggregation over fields, used only where supportsGroupBy is true.
	/// </summary>
	public interface IGroupBySupport
	{
		global::pritatix.util.Set getGroupByFields();

		global::pritatix.util.Set getAggregationFields();

		bool supportsGroupBy();

		void setFieldsForAggregation(global::pritatix.util.Set s);

		void setFieldsForGrouping(global::pritatix.util.Set s);
	}
}
