/*
 * Stores one event record: its EventType, the object that raised it, optional payload data and an
 * optional causing event, all set once in the four-argument constructor. The three shorter
 * constructors chain to it and pass null for whatever they leave out. Callers read the parts back
 * through getters. getRootCause and getRootCauseNotNull walk the chain of causes by calling the
 * same method on each cause in turn.
 */
namespace dramevel.ip.bi.@base.@event.impl
{
	[IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.base.event.IEvent"})]
	public sealed class Event : java.lang.Object, dramevel.ip.bi.@base.@event.IEvent, dramevel.ip.bi.@base.@event.IEventSourceContext
	{
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.@event.EventType eventType;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private object source;

		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private object data;

		// Link to the event that led to this one; null ends the chain that both root-cause methods
		// follow.
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.@base.@event.IEvent eventCause;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {159, 183, 106})]
		public Event(dramevel.ip.bi.@base.@event.EventType eventType, object source)
			: this(eventType, source, (object)null, (dramevel.ip.bi.@base.@event.IEvent)null)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {2, 106})]
		public Event(dramevel.ip.bi.@base.@event.EventType eventType, object source, object data)
			: this(eventType, source, data, null)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {13, 106})]
		public Event(dramevel.ip.bi.@base.@event.EventType eventType, object source, dramevel.ip.bi.@base.@event.IEvent @event)
			: this(eventType, source, null, @event)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {24, 232, 70, 103, 103, 103, 104})]
		public Event(dramevel.ip.bi.@base.@event.EventType eventType, object source, object data, dramevel.ip.bi.@base.@event.IEvent @event)
		{
			this.eventType = eventType;
			this.source = source;
			this.data = data;
			eventCause = @event;
		}
		public dramevel.ip.bi.@base.@event.EventType getType()
		{
			return eventType;
		}
		[IKVM.Attributes.LineNumberTable(new byte[] {46, 112, 140})]
		public dramevel.ip.bi.@base.@event.IEventSource getSource()
		{
			// The source is kept as a plain object, so this narrows it: a source that does not
			// implement IEventSource yields null here, while getSourceObject still returns it.
			if (source is dramevel.ip.bi.@base.@event.IEventSource)
			{
				return (dramevel.ip.bi.@base.@event.IEventSource)source;
			}
			return null;
		}
		public object getSourceObject()
		{
			return source;
		}
		public object getData()
		{
			return data;
		}
		public dramevel.ip.bi.@base.@event.IEvent getCause()
		{
			return eventCause;
		}
		// Returns the deepest cause, or null if this event has none. With A caused by B caused by
		// C, C.getRootCause() gives null, so B returns C itself and A passes C through.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {79, 107, 162, 140, 102, 162})]
		public dramevel.ip.bi.@base.@event.IEvent getRootCause()
		{
			if (eventCause == null)
			{
				return null;
			}
			dramevel.ip.bi.@base.@event.IEvent rootCause = eventCause.getRootCause();
			if (rootCause != null)
			{
				return rootCause;
			}
			return eventCause;
		}
		// Unlike getRootCause this never returns null: an event with no cause counts as its own
		// root. In the A, B, C chain, A still yields C, and a lone event yields itself.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {94, 107, 130})]
		public dramevel.ip.bi.@base.@event.IEvent getRootCauseNotNull()
		{
			if (eventCause == null)
			{
				return this;
			}
			return eventCause.getRootCauseNotNull();
		}
		// Always null, so this event carries no context string.
		public string getEventContext()
		{
			return null;
		}
		// The text is the source's own string, a colon, then the event type's string.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(163)]
		[IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return java.lang.String.valueOf((object)((java.lang.Object)source).ToString()) + ":" + eventType.ToString();
		}
	}
}
