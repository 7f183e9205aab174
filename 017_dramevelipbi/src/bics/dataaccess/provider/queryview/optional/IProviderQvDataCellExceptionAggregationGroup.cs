/*
 * Named group of exception aggregation modes with a maximum count of reference characteristics and
 * the characteristics it supports.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDataCellExceptionAggregationGroup
	{
		string getGroupName();
		
		int getMaxRefCharacteristics();
		
		/// <summary>
		/// Despite the singular name, this returns a list of DataCell AggregationMode values.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		global::java.util.List getAggregationMode();
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		global::java.util.List getSupportedCharacteristics();
	}
}
