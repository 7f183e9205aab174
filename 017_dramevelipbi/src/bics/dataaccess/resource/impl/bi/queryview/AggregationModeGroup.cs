/*
 * Holds a named group of aggregation modes together with the characteristics that group supports
 * and a cap on how many characteristics it allows. The constructor stores all four values as
 * given. The name is fixed; the cap and both lists can later be replaced through the internal
 * setters. The lists are kept by reference, so any change the caller makes to a passed list shows
 * through the getters.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using __String = System.String;
using __StringComparison = System.StringComparison;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview
{

	public class AggregationModeGroup : java.lang.Object
	{

		/// <summary>
		/// Neither the constructor nor the setter checks the range, so zero and negative values are
		/// stored as given.
		/// </summary>
		private int maxNumberOfCharacteristics;

		/// <summary>
		/// Raw list whose declared element type is the aggregation mode constant. It may be null,
		/// because the constructor and setter store whatever they receive.
		/// </summary>
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		private java.util.List aggregationModes;

		/// <summary>
		/// Raw list of query view characteristics, with the same storage rules as the aggregation
		/// mode list.
		/// </summary>
		[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		private java.util.List supportedCharacteristics;

		/// <summary>
		/// Only the constructor assigns it, so it is the one value of the group that cannot be
		/// replaced later.
		/// </summary>
		private readonly string groupName;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 171, 104, 103, 103, 104, 103 }), Signature("(Ljava/lang/String;ILjava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataC" + "ell$AggregationMode;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IPro" + "viderQvCharacteristic;>;)V")]
		public AggregationModeGroup(string groupName, int maxNumberOfChracteristics, java.util.List aggregationModes, java.util.List supportedCharacteristics)
		{
			this.maxNumberOfCharacteristics = maxNumberOfChracteristics;
			this.aggregationModes = aggregationModes;
			this.supportedCharacteristics = supportedCharacteristics;
			this.groupName = groupName;
		}

		internal virtual int getMaxNumberOfCharacteristics()
		{
			return maxNumberOfCharacteristics;
		}

		/// <summary>
		/// Overwrites the cap without validation. The change is seen by the next
		/// getMaxNumberOfCharacteristics call.
		/// </summary>
		internal virtual void setMaxNumberOfCharacteristics(int maxNumberOfCharacteristics)
		{
			this.maxNumberOfCharacteristics = maxNumberOfCharacteristics;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		internal virtual java.util.List getAggregationModes()
		{
			return aggregationModes;
		}

		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;)V")]
		internal virtual void setAggregationModes(java.util.List aggregationModes)
		{
			this.aggregationModes = aggregationModes;
		}

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		internal virtual java.util.List getSupportedCharacteristics()
		{
			return supportedCharacteristics;
		}

		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;)V")]
		internal virtual void setSupportedCharacteristics(java.util.List supportedCharacteristics)
		{
			this.supportedCharacteristics = supportedCharacteristics;
		}

		internal virtual string getGroupName()
		{
			return this.groupName;
		}
	}

}
