/*
 * Models one named axis of a relational query view. It owns a modifiable list of characteristics
 * created from the session anchor, and listens to that list so each list change is re-raised as a
 * state-changed event from the axis itself. It also keeps a result alignment that starts at
 * bottom.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.@base.impl;
	using dramevel.ip.bi.@base.@event;
	using dramevel.ip.bi.@base.service.session;
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	using java.util;

	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvAxis", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAxisAggregationSupport", "dramevel.ip.bi.base.event.IEventListener" })]
	public class RelAxis : EventSource, IProviderQvAxis, IProviderQvAxisAggregationSupport, IEventListener
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Axis name;

		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/IRelCharacteristic;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IModifiableListBase characteristics;

		private Alignment resultAlignment;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ISessionAnchor application;

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/IRelCharacteristic;>;")]
		public virtual List getCharacteristics()
		{
			// Returns the field itself, so adding or removing through it fires the list-changed
			// event that onEvent turns into a state change.
			return characteristics;
		}

		public virtual Alignment getResultAlignment()
		{
			return resultAlignment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 173, 104, 103, 110, 113, 107, 103 })]
		internal RelAxis(ISessionAnchor anchor, Axis name)
		{
			this.name = name;
			// The axis registers as the list's listener right after creating it, so later list
			// changes reach onEvent.
			characteristics = ModifiableList.createModifiableList(anchor, 10);
			((IEventSource)characteristics).registerEventListener(EventTypes.LIST_CHANGED, this);
			resultAlignment = Alignment.BOTTOM;
			application = anchor;
		}

		public override ISessionAnchor getSessionAnchor()
		{
			return application;
		}

		public virtual Axis getAxisName()
		{
			return name;
		}

		public virtual bool supportsAggregation()
		{
			return true;
		}

		public virtual void setResultAlignment(Alignment position)
		{
			// Only a different value is stored, and unlike list changes, a new alignment raises no
			// state-changed event.
			if (position != resultAlignment)
			{
				resultAlignment = position;
			}
		}

		[LineNumberTable(new byte[] { 41, 107 })]
		public virtual void onEvent(IEvent @event)
		{
			// The incoming event is not inspected; whatever arrives is forwarded as STATE_CHANGED
			// to this axis's own listeners.
			raiseEvent(EventTypes.STATE_CHANGED);
		}
	}
}
