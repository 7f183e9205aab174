/*
 * Declares an event source helper that implements IEventSourceHelper. Each constructor, the create
 * factory and every instance method throws UnsupportedOperationException as soon as it is called,
 * and that includes event raising and listener registration. The only member that yields a value
 * is the static EMPTY enumeration, built once in the static initializer over a new
 * UniqueEventRegistrationStorage. EMPTY can be read without an instance, which no call here can
 * create.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using IKVM.Attributes;


namespace dramevel.ip.bi.@base.@event
{

	[Implements(new string[]{"dramevel.ip.bi.base.event.IEventSourceHelper"})]
	public sealed class EventSourceHelper : java.lang.Object, IEventSourceHelper
	{

		// Backing field for EMPTY. The static constructor assigns it once, before any static
		// member is read, and every caller that reads EMPTY shares it.
		internal static EventRegistrationEnumeration __EMPTY;



		[Obsolete]
		[LineNumberTable(new byte[]{159, 164, 102})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventSourceHelper(object eventSource)
		{
			// Throws before any field is set, so no instance can be obtained through this
			// constructor or through create.
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[Obsolete]
		[LineNumberTable(35)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEventSourceHelper create(object eventSource)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(40), MethodImpl(MethodImplOptions.NoInlining)]
		public void destroy()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(45), MethodImpl(MethodImplOptions.NoInlining)]
		public EventRegistrationEnumeration getEventRegistrations()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(50), MethodImpl(MethodImplOptions.NoInlining)]
		public void raiseEvent(EventType eventType)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(55), MethodImpl(MethodImplOptions.NoInlining)]
		public void raiseEvent(EventType eventType, object data)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(60), MethodImpl(MethodImplOptions.NoInlining)]
		public void raiseEvent(EventType eventType, object data, IEvent causeEvent)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(65), MethodImpl(MethodImplOptions.NoInlining)]
		public void raiseEvent(EventType eventType, IEvent causeEvent)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(70), MethodImpl(MethodImplOptions.NoInlining)]
		public void raiseEvent(EventType eventType, IEvent causeEvent, bool excludeSelf)
		{
			// The excludeSelf flag is accepted here and in raiseEvent(IEvent, bool), but the body
			// throws without reading it.
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(75), MethodImpl(MethodImplOptions.NoInlining)]
		public void raiseEvent(IEvent @event)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(80), MethodImpl(MethodImplOptions.NoInlining)]
		public void raiseEvent(IEvent @event, bool excludeSelf)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(85)]
		public void registerEventListener(EventType eventType, IEventListener listener)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[LineNumberTable(90), MethodImpl(MethodImplOptions.NoInlining)]
		public void unregisterEventListener(EventType eventType, IEventListener listener)
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		public static EventRegistrationEnumeration EMPTY { [HideFromJava] get {return __EMPTY;} }




		[LineNumberTable(13)]
		static EventSourceHelper()
		{
			// Runs once per type load, so every read of EMPTY sees the same enumeration object
			// over the same storage.
			__EMPTY = new EventRegistrationEnumeration(new UniqueEventRegistrationStorage());
		}






	}

}
