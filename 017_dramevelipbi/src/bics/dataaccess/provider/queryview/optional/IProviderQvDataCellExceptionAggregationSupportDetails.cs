/*
 * Detailed exception aggregation limits: per AggregationMode, the maximum number of
 * characteristics and the supported characteristics; also the modes grouped under string keys and
 * the list of IProviderQvDataCellExceptionAggregationGroup objects.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvDataCellExceptionAggregationSupportDetails
	{
		int getMaxAllowedCharacterstics(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode dcam);
		
		/// <summary>
		/// Per the Signature attribute, keys are strings and values are lists of AggregationMode.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;>;")]
		global::java.util.Map getGroupAggregationModes();
		
		/// <summary>
		/// Returns the IProviderQvCharacteristic list supported for the given mode.
		/// </summary>
		[IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		global::java.util.List getSupportedCharacteristics(dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode dcam);
		
		[IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/IProviderQvDataCellExceptionAggregationGroup;>;")]
		global::java.util.List getExceptionAggregationGroups();
	}
}
