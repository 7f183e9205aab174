/*
 * Base value details of a data cell: its ValueType and its currency and unit awareness, each with
 * a support flag.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDataCellBaseValueDetails
	{
		bool supportsBaseValueType();
		
		dramevel.ip.bi.@base.application.@base.ValueType getBaseValueType();
		
		bool supportsBaseValueCurrencyUnitAwareness();
		
		bool isBaseValueCurrencyAware();
		
		bool isBaseValueUnitAware();
	}
}
