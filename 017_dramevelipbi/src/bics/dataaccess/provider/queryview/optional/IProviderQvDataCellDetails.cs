/*
 * Data cell details on top of structure member details: default scaling factor and decimal places,
 * a flag to use the default decimals, and the AggregationMode.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDataCellDetails : dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails
	{
		int getDefaultScalingFactor();
		
		int getDefaultDecimalPlaces();
		
		bool useDefaultDecimalPlaces();
		
		dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getAggregationMode();
	}
}
