/*
 * A named group of exception aggregation modes with a count of allowed characteristics;
 * IQvDataCell returns a list of these groups.
 */
using System.Collections.Generic;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	public interface IQvDataCellExceptionAggregationGroup
	{
		string getGroupName();
		int getNumberOfAllowedCharacterstics();
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		java.util.List getAggregationModes();
	}
}
