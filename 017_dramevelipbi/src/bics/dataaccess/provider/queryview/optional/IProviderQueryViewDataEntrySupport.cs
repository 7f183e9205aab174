/*
 * Data entry switches for a query view: support for entry, deletion and a new-line check service,
 * the enabled flag, and several entry-behaviour flags.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQueryViewDataEntrySupport
	{
		bool supportsDataEntry();
		
		bool supportsDeleteData();
		
		bool isDataEntryEnabled();
		
		bool setDataEntryEnabled(bool b);
		
		bool isDisaggregateWithoutData();
		
		bool isNewLinesOnAnyLevel();
		
		bool supportsNewLineCheckService();
		
		bool isAllowActiveConditionsDataEntry();
		
		void setAllowActiveConditionsDataEntry(bool b);
	}
}
