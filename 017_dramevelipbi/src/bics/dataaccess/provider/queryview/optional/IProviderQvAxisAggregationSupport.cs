/*
 * Axis aggregation: a support flag and a readable, writable Alignment for results.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvAxisAggregationSupport
	{
		bool supportsAggregation();
		
		dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getResultAlignment();
		
		void setResultAlignment(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment a);
	}
}
