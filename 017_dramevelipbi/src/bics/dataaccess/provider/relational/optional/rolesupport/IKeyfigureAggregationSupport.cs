/*
 * Declares one getter that returns a DataCell.AggregationMode.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport
{
	public interface IKeyfigureAggregationSupport
	{
		global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getAggregationMode();
	}
}
