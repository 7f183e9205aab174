/*
 * Holds a filter condition for a query view: a flag saying whether it is applied, a list of
 * data-cell conditions and a list of drill-context characteristics. Both lists are created on
 * first access from the query view's session anchor and register this object as their listener.
 * Any state change reported by a list therefore reaches onEvent and is re-raised as a
 * STATE_CHANGED event to this object's own listeners. isSameConsumerCondition reads both sides
 * through the same list getters, so calling it also creates this object's lists if they do not
 * exist yet.
 */
using java.util;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.condition
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition",
		"dramevel.ip.bi.base.event.IEventListener"
	})]
	public class INAQvCondition : EventSource, IProviderQvCondition, IEventListener
	{
		// Starts false and changes only through setApplied, which raises no event.
		private bool applied;

		// Supplies the session anchor for the lists and is passed to each new data-cell condition;
		// if it is null, the first list access fails.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private INAQueryView queryView;

		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		private IModifiableListBase drillContextCharacteristics;

		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/condition/IProviderQvDataCellCondition;>;")]
		private IModifiableListBase dataCellConditions;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			181,
			232,
			50,
			231,
			79,
			103
		})]
		public INAQvCondition(INAQueryView queryView)
		{
			this.applied = false;
			this.queryView = queryView;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			51,
			127,
			1,
			114,
			114,
			113,
			130,
			113,
			130,
			116,
			162,
			127,
			3,
			130,
			125,
			130
		})]
		public virtual bool isSameConsumerCondition(IProviderQvCondition condition)
		{
			// If either side has no data-cell conditions, this block is skipped and only the
			// drill-context check below decides. Otherwise only the first entry on each side is
			// compared, with cell, operator and value each checked by !=.
			if (!getDataCellConditions().isEmpty() && !condition.getDataCellConditions().isEmpty())
			{
				IProviderQvDataCellCondition providerQvDataCellCondition = (IProviderQvDataCellCondition)getDataCellConditions().get(0);
				IProviderQvDataCellCondition providerQvDataCellCondition2 = (IProviderQvDataCellCondition)condition.getDataCellConditions().get(0);
				if (providerQvDataCellCondition.getDataCell() != providerQvDataCellCondition2.getDataCell())
				{
					return false;
				}
				if (providerQvDataCellCondition.getOperator() != providerQvDataCellCondition2.getOperator())
				{
					return false;
				}
				if (providerQvDataCellCondition.getValue() != providerQvDataCellCondition2.getValue())
				{
					return false;
				}
			}
			// Needs exactly one drill-context characteristic on each side, and the two entries
			// must be different references. Two lists of one distinct object each give true, while
			// an empty list or a list of two gives false.
			return getDrillContextCharacteristics().size() == 1 && condition.getDrillContextCharacteristics().size() == 1 && getDrillContextCharacteristics().get(0) != condition.getDrillContextCharacteristics().get(0);
		}

		public virtual void setApplied(bool applied)
		{
			this.applied = applied;
		}

		[LineNumberTable(45)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override ISessionAnchor getSessionAnchor()
		{
			return this.queryView.getSessionAnchor();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			9,
			107,
			114,
			140
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/condition/IProviderQvDataCellCondition;>;")]
		public virtual List getDataCellConditions()
		{
			if (this.dataCellConditions == null)
			{
				this.dataCellConditions = ModifiableList.createModifiableList(this.getSessionAnchor(), 1);
				this.dataCellConditions.registerListObjectStateChangedListener(this);
			}
			return this.dataCellConditions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		[LineNumberTable(new byte[]
		{
			0,
			107,
			114,
			140
		})]
		public virtual List getDrillContextCharacteristics()
		{
			if (this.drillContextCharacteristics == null)
			{
				this.drillContextCharacteristics = ModifiableList.createModifiableList(this.getSessionAnchor(), 1);
				this.drillContextCharacteristics.registerListObjectStateChangedListener(this);
			}
			return this.drillContextCharacteristics;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(68)]
		public virtual IProviderQvDataCellCondition createDataCellCondition()
		{
			// The new condition is not added to the list, so a caller must add it through
			// getDataCellConditions before isSameConsumerCondition will see it.
			return new INAQvDataCellCondition(this.queryView);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			23,
			107
		})]
		public virtual void onEvent(IEvent @event)
		{
			// The incoming event's details are dropped, and every notification becomes the same
			// STATE_CHANGED event.
			this.raiseEvent(EventTypes.STATE_CHANGED);
		}

		public virtual bool isApplied()
		{
			return this.applied;
		}
	}
}
