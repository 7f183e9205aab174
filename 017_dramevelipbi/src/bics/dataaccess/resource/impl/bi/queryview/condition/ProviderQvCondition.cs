/*
 * Represents one query-view condition identified by an integer id and backed by an RFC structure
 * created from the query view's proxy. checkValidity marks the condition applied when its id
 * appears in a table of valid ids. Its drill-context characteristics and data-cell conditions are
 * lists built lazily over tables inside that structure. The condition listens to both lists and
 * re-raises any event from them as a state change to its own listeners. The ignore-null flag is
 * written to the structure only when the system's capability service reports support for it.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.condition
{
	using System.Runtime.CompilerServices;

	using dramevel.ip.bi.bics.dataaccess.provider.queryview;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
	using dramevel.ip.bi.bics.dataaccess.resource.bi.@base;
	using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.environment;
	using dramevel.ip.bi.@base.application.service.rfcproxy;
	using dramevel.ip.bi.@base.@event;
	using dramevel.ip.bi.@base.service.session;
	using IKVM.Attributes;
	using java;
	using java.lang;
	using java.util;

	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvCondition", "dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.base.IRfcStructureBackedObject", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvConditionIgnoreNullValues" })]
	public class ProviderQvCondition : EventSource, IProviderQvCondition, IEventListener, IRfcStructureBackedObject, IProviderQvConditionIgnoreNullValues
	{
		// Set only by checkValidity; stays false until a scan finds this id.
		private bool m_isApplied = false;

		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final), ConstantValue("IGNORE_NULLS")]
		private string RFC_FIELD_IGNORE_NULL_VALUES = "IGNORE_NULLS";

		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private ProviderQueryView m_queryView;

		[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private int m_id;

		private IRfcStructure m_rfcContainer;
		private IRequestedObjectListBase m_characteristics;

		[Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/RfcTableBackedList<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/condition/IProviderQvDataCellCondition;>;")]
		private RfcTableBackedList m_dataCellConditions;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 3, 232, 53, 167, 235, 73, 103, 167, 123, 118 })]
		public ProviderQvCondition(ProviderQueryView queryView, int id) : base()
		{
			this.m_queryView = queryView;
			this.m_id = id;
			this.m_rfcContainer = this.m_queryView.getRfcProxy().createStructure("BICS_PROV_STATE_CONDITION");
			this.m_rfcContainer.set("ID", this.m_id);
		}

		// With resetState false, an already applied condition is not rescanned and stays applied;
		// otherwise the flag is cleared and set again only on a match. validIds is read both as a
		// List, to count rows, and as an IRfcStructure, for the current row's ID, so firstRow and
		// nextRow keep the row cursor in step with the iterator. Example: id 7 with rows 3 and 7:
		// row 3 misses, nextRow moves on, row 7 matches and the loop stops with the flag true.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 111, 131, 113, 103, 134, 115, 118, 103, 165, 231, 58, 232, 73 })]
		public virtual void checkValidity(IRfcTable validIds, bool resetState)
		{
			bool reset = resetState;
			if (reset || !this.m_isApplied)
			{
				this.m_isApplied = false;
				validIds.firstRow();
				Iterator iterator = ((List) validIds).iterator();
				while (iterator.hasNext())
				{
					iterator.next();
					if (this.m_id == ((IRfcStructure) validIds).getInt("ID"))
					{
						this.m_isApplied = true;
						break;
					}
					// The cursor advances only after a miss; on a match the break leaves it on the
					// matching row.
					validIds.nextRow();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(64)]
		public sealed override ISessionAnchor getSessionAnchor()
		{
			return this.m_queryView.getSessionAnchor();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 124, 113, 102, 142 })]
		public virtual bool supportsIgnoreNullValues()
		{
			ICapabilityService capabilityService = this.m_queryView.getSystemDescription().getCapabilityService();
			// A system without a capability service counts as not supporting the option.
			return capabilityService != null && capabilityService.isSupported((SystemCapability) BWProviderCapability.CONDITION_IGNORE_NULL_VALUES);
		}

		// Built on the first call from the DRILL_CONTEXT_CHARACTERISTICS table and the query
		// view's characteristics, then cached; later calls return the same list.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
		[LineNumberTable(new byte[] { 22, 139, 113, 125, 172 })]
		public virtual List getDrillContextCharacteristics()
		{
			if (this.m_characteristics == null)
			{
				IRfcTable table = this.m_rfcContainer.getTable("DRILL_CONTEXT_CHARACTERISTICS");
				this.m_characteristics = RequestedObjectList.createRequestedObjectList((IObjectListBase) (object) this.m_queryView.getCharacteristics(), table, true);
				((IUnmodifiableList)this.m_characteristics).registerListObjectStateChangedListener(this);
			}
			return this.m_characteristics;
		}

		// Same lazy pattern over the DATA_CELL_CONDITIONS table; registering this object as
		// listener makes edits to the list reach onEvent.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 37, 107, 127, 2, 172 })]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/condition/IProviderQvDataCellCondition;>;")]
		public virtual List getDataCellConditions()
		{
			if (this.m_dataCellConditions == null)
			{
				this.m_dataCellConditions = new RfcTableBackedList(getSessionAnchor(), this.m_rfcContainer.getTable("DATA_CELL_CONDITIONS"));
				this.m_dataCellConditions.registerListObjectStateChangedListener(this);
			}
			return this.m_dataCellConditions;
		}

		// The new condition is only constructed; this method does not add it to the list returned
		// by getDataCellConditions.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(100)]
		public virtual IProviderQvDataCellCondition createDataCellCondition()
		{
			return new ProviderQvDataCellCondition(this.m_queryView);
		}

		// Ignores the content of the incoming event and raises STATE_CHANGED from this object, so
		// listeners of the condition learn about changes in either child list.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 58, 107 })]
		public virtual void onEvent(IEvent @event)
		{
			raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
		}

		public virtual bool isApplied()
		{
			return this.m_isApplied;
		}

		public virtual IRfcStructure getRfcContainer()
		{
			return this.m_rfcContainer;
		}

		// Lists already built by the getters keep the tables they were created from; only getters
		// called for the first time afterwards read the new container.
		public virtual void setNewRfcContainer(IRfcStructure rfcContainer)
		{
			this.m_rfcContainer = rfcContainer;
		}

		// Both setters do nothing when supportsIgnoreNullValues is false, so IGNORE_NULLS is then
		// left untouched in the structure.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 109, 107, 145 })]
		public virtual void setIgnoreNullValuesActive()
		{
			if (supportsIgnoreNullValues())
			{
				this.m_rfcContainer.set("IGNORE_NULLS", true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 116, 107, 177 })]
		public virtual void setIgnoreNullValuesInActive()
		{
			if (supportsIgnoreNullValues())
			{
				this.m_rfcContainer.set("IGNORE_NULLS", false);
			}
		}
	}

}
#pragma warning restore 1591
