/*
 * Exception aggregation for a data cell: a support flag, the supported modes, the current mode
 * with its setter, and the characteristics it aggregates over.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDataCellExceptionAggregationSupport
	{
		bool supportsExceptionAggregation();
		
		/// <summary>
		/// Per the Signature attribute, the list holds DataCell AggregationMode values.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		global::java.util.List getSupportedExceptionAggregationModes();
		
		void setExceptionAggregationMode(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode dcam);
		
		dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getExceptionAggregationMode();
		
		/// <summary>
		/// Wildcard signature: elements are IProviderQvCharacteristic or a subtype.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		global::java.util.List getExceptionAggregationCharacteristics();
	}
}
