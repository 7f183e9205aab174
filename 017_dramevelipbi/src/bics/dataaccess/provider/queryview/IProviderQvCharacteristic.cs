/*
 * Query-view characteristic that is also a selector characteristic, a query-view info object and a
 * capability. It adds result visibility, whose setter returns a bool outcome, and the sorting
 * applied in the result set.
 */
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	public interface IProviderQvCharacteristic : dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, IProviderQvInfoObject, IProviderCapability
	{
		dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility getResultVisibility();
		
		bool setResultVisibility(dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility v);
		
		dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting getResultSetSorting();
	}
}
