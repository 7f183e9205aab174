/*
 * Holds one exception-aggregation setting for query-view data cells: a mode name, a group name,
 * and the characteristics the setting applies to. It also holds the session anchor that it reports
 * through the EventSource base. The constructor sets all four values once, and afterwards they are
 * only read. The mode name is turned into a DataCell.AggregationMode each time it is asked for.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation
{
	public class ProviderQvDataCellExceptionAggregationMode : EventSource
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ISessionAnchor sessionAnchor;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string groupName;

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private List supportedCharacteristics;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string aggregationModeName;

		[LineNumberTable(49)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual DataCell.AggregationMode getAggregationMode()
		{
			// The name is looked up through AggregationMapper on every call and the result is not
			// stored, so each call repeats the lookup for aggregationModeName.
			return AggregationMapper.get(this.aggregationModeName);
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		internal virtual List getSupportedCharacteristics()
		{
			// Returns the list that was passed to the constructor, not a copy, so a change made
			// through any reference to it shows up for every holder.
			return this.supportedCharacteristics;
		}

		[LineNumberTable(new byte[]
		{
			159,
			178,
			104,
			103,
			103,
			104,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Ljava/lang/String;Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;)V")]
		public ProviderQvDataCellExceptionAggregationMode(ISessionAnchor sessionAnchor, string aggregationMode, string groupName, List supportedChara)
		{
			// No argument is checked; a null aggregationMode is stored and reaches
			// AggregationMapper.get unchanged when getAggregationMode is called.
			this.sessionAnchor = sessionAnchor;
			this.groupName = groupName;
			this.supportedCharacteristics = supportedChara;
			this.aggregationModeName = aggregationMode;
		}

		public override ISessionAnchor getSessionAnchor()
		{
			return this.sessionAnchor;
		}

		internal virtual string getGroupName()
		{
			return this.groupName;
		}
	}
}
