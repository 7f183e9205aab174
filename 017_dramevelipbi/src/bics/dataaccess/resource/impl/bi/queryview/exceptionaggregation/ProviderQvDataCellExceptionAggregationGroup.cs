/*
 * Holds one exception-aggregation group and the modes read from its table. The constructor stores
 * the session anchor, the mode table, the group name, the reference-characteristic limit and the
 * supported characteristics, then calls setup. Setup walks the table and builds one
 * ProviderQvDataCellExceptionAggregationMode per row, handing each one the same session, group
 * name and characteristic list. The getters return the stored values, and getAggregationMode maps
 * the built modes to their aggregation mode values.
 */
using System;
using System.Runtime.CompilerServices;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.service.session;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation
{
	[global::IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellExceptionAggregationGroup"})]
	public class ProviderQvDataCellExceptionAggregationGroup : global::dramevel.ip.bi.@base.@event.EventSource, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellExceptionAggregationGroup
	{
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private ISessionAnchor sessionAnchor;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private IRfcTable aggregationModes;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string groupName;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int maxRefCharacteristics;
		// The same list object is passed to every mode built in setup and returned as is by
		// getSupportedCharacteristics, so a change made through one of them is seen by all.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		private List supportedCharacteristics;
		// Not final, because setup assigns it after construction; it stays null until setup runs.
		[global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/exceptionaggregation/ProviderQvDataCellExceptionAggregationMode;>;")]
		private List aggreModes;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTable;Ljava/lang/String;ILjava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 188, 104, 103, 103, 103, 104, 104, 102 })]
		public ProviderQvDataCellExceptionAggregationGroup(global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable aggregationModes, string groupName, int maxRefCharacteristics, global::java.util.List supportedCharacteristics)
		{
			// All five fields must be assigned before setup() is called, because setup reads
			// aggregationModes, sessionAnchor, groupName and supportedCharacteristics.
			this.sessionAnchor = sessionAnchor;
			this.aggregationModes = aggregationModes;
			this.groupName = groupName;
			this.maxRefCharacteristics = maxRefCharacteristics;
			this.supportedCharacteristics = supportedCharacteristics;
			setup();
		}

		// Returns the stored list itself, not a copy.
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/exceptionaggregation/ProviderQvDataCellExceptionAggregationMode;>;")]
		public virtual List getAggreModes()
		{
			return aggreModes;
		}

		public virtual int getMaxRefCharacteristics()
		{
			return maxRefCharacteristics;
		}

		// Creates a fresh list, moves the table cursor before the first row and reads rows until
		// nextRow returns false. The list order follows the row order, and an empty table gives an
		// empty list. For example, a table with three rows yields three modes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 6, 107, 107, 101, 127, 9, 13, 205 })]
		private void setup()
		{
			aggreModes = new ArrayList();
			aggregationModes.beforeFirstRow();
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregationMode providerQvDataCellExceptionAggregationMode;
			while (aggregationModes.nextRow())
			{
				// The table object is cast to IRfcStructure so the string can be read from the
				// current row.
				providerQvDataCellExceptionAggregationMode = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregationMode(sessionAnchor, ((IRfcStructure)aggregationModes).getString(""), groupName, supportedCharacteristics);
				aggreModes.add(providerQvDataCellExceptionAggregationMode);
			}
		}

		// Overrides the EventSource accessor with the anchor given to the constructor.
		public override ISessionAnchor getSessionAnchor()
		{
			return sessionAnchor;
		}

		public virtual string getGroupName()
		{
			return groupName;
		}

		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		public virtual List getSupportedCharacteristics()
		{
			return supportedCharacteristics;
		}

		// Builds a new list on every call, one entry per element of aggreModes and in the same
		// order, so three stored modes give three aggregation mode values.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$AggregationMode;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 44, 102, 125, 45, 168 })]
		public virtual List getAggregationMode()
		{
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList();
			global::java.util.Iterator iterator = aggreModes.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregationMode _mode = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.ProviderQvDataCellExceptionAggregationMode)iterator.next();
				arrayList.add(_mode.getAggregationMode());
			}
			return arrayList;
		}
	}
}
