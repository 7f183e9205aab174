/*
 * Pairs an event type with a listener as a value whose equality and hash use both fields, so
 * registrations can be compared and found in hash collections.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using IKVM.Attributes;
namespace dramevel.ip.bi.@base.@event.impl
{
	[Implements(new string[] { "dramevel.ip.bi.base.event.IEventRegistration" })]
	public sealed class EventRegistration : java.lang.Object, IEventRegistration
	{
		private EventType type;

		private IEventListener eventListener;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 173, 104, 104
		})]
		public EventRegistration(EventType type, IEventListener eventListener)
		{
			set(type, eventListener);
		}

		// Lets same-assembly code re-point an existing registration; doing so while it sits in a
		// hash-based collection changes its hash code under that collection.
		internal void set(EventType type, IEventListener eventListener)
		{
			this.type = type;
			this.eventListener = eventListener;
		}

		public EventType getType()
		{
			return type;
		}

		public IEventListener getEventListener()
		{
			return eventListener;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			24, 107, 162, 135
		})]
		public override bool equals(object obj)
		{
			if (!(obj is IEventRegistration))
			{
				return false;
			}
			IEventRegistration other = (IEventRegistration)obj;
			// Both fields are compared by reference, so two registrations match only when they
			// hold the very same type and listener objects; the other side may be any
			// IEventRegistration implementation.
			if ((object)type == (object)other.getType() && (object)eventListener == (object)other.getEventListener())
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(new byte[]
		{
			38, 99, 113, 145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			// Usual 17/37 combination, e.g. 37*(37*17 + listenerHash) + typeHash; a null listener
			// or type throws here.
			int number = 17;
			number = 37 * number + ((java.lang.Object)eventListener).GetHashCode();
			return 37 * number + type.GetHashCode();
		}

		[LineNumberTable(new byte[]
		{
			50, 159, 42
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder("Type: ").append((object)type).append("\n").append("Listener: ");
			string listenerText = ((java.lang.Object)eventListener).ToString();
			string s = stringBuilder.append(listenerText).append("\n").ToString();
			return s;
		}
	}
}
