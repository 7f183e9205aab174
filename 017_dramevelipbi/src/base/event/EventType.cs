/*
 * Interns event types by lowercased name: a static table holds one root instance per name, and
 * each instance keeps its own table with one child per name. create and createChild each return
 * the stored instance if there is one, or else build, store and return a new one. The same name
 * under different parents therefore gives different objects. isDescendant compares by reference,
 * which works because a name maps to only one instance within each table.
 */
using System;

namespace dramevel.ip.bi.@base.@event
{
	using java;
	using System.Runtime.CompilerServices;
	
	
	public sealed class EventType : java.lang.Object
	{
		/// <summary>
		/// Root types keyed by canonical name; only create adds to it.
		/// </summary>
		private static java.util.Hashtable eventTypes;
		
		/// <summary>
		/// Children of this instance keyed by canonical name, filled only by createChild.
		/// </summary>
		private java.util.Hashtable childEventTypes;
		
		private string type;
		
		private dramevel.ip.bi.@base.@event.EventType parent;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName()]
		public static void cge()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
				20, 167, 146, 102, 194, 104, 
				142})]
		public dramevel.ip.bi.@base.@event.EventType createChild(string eventName)
		{
			string canonicalEventName = dramevel.ip.bi.@base.@event.EventType.getCanonicalEventName(eventName);
			// Lookup is by canonical name, so createChild("Click") and createChild("CLICK") return
			// the same child.
			dramevel.ip.bi.@base.@event.EventType eventType2 = (dramevel.ip.bi.@base.@event.EventType) this.childEventTypes.get(canonicalEventName);
			if (eventType2 != null)
			{
				return eventType2;
			}
			eventType2 = new dramevel.ip.bi.@base.@event.EventType(canonicalEventName, this);
			this.childEventTypes.put(canonicalEventName, eventType2);
			return eventType2;
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[] {
				43, 130, 101, 103, 162, 231, 59, 227, 
				72})]
		public bool isDescendant(dramevel.ip.bi.@base.@event.EventType ancestor)
		{
			// The walk starts at this, so a.isDescendant(a) is true; it stops when it reaches a
			// root's null parent.
			for (dramevel.ip.bi.@base.@event.EventType eventType = this; eventType != null; eventType = eventType.parent)
			{
				// Reference equality is enough because each name is stored as one instance in a
				// given table.
				if (eventType == ancestor)
				{
					return true;
				}
			}
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
				3, 102, 171, 140})]
		private static string getCanonicalEventName(string eventName)
		{
			if (eventName == null)
			{
				// A null name is rejected before any table is read or written.
				throw java.lang.Throwable.__unmap(new java.lang.NullPointerException());
			}
			// Fixing Locale.ENGLISH makes the key the same whatever the default locale, which
			// could otherwise change how some letters such as 'I' are lowercased.
			return java.lang.String.instancehelper_toLowerCase(eventName, java.util.Locale.ENGLISH);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
				159, 178, 232, 48, 235, 81, 103, 103})]
		private EventType(string type, dramevel.ip.bi.@base.@event.EventType parent) : 
				base()
		{
			this.childEventTypes = new java.util.Hashtable();
			this.type = type;
			this.parent = parent;
		}
		
		[IKVM.Attributes.LineNumberTable(15)]
		static EventType()
		{
			dramevel.ip.bi.@base.@event.EventType.eventTypes = new java.util.Hashtable();
		}
		
		[IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return this.type;
		}
		
		public dramevel.ip.bi.@base.@event.EventType getParent()
		{
			return this.parent;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] {
				72, 167, 145, 102, 194, 104, 
				141})]
		public static dramevel.ip.bi.@base.@event.EventType create(string eventName)
		{
			string canonicalEventName = dramevel.ip.bi.@base.@event.EventType.getCanonicalEventName(eventName);
			dramevel.ip.bi.@base.@event.EventType eventType2 = (dramevel.ip.bi.@base.@event.EventType) dramevel.ip.bi.@base.@event.EventType.eventTypes.get(canonicalEventName);
			if (eventType2 != null)
			{
				return eventType2;
			}
			// Root types get a null parent, which ends the walk in isDescendant.
			eventType2 = new dramevel.ip.bi.@base.@event.EventType(canonicalEventName, null);
			dramevel.ip.bi.@base.@event.EventType.eventTypes.put(canonicalEventName, eventType2);
			return eventType2;
		}
	}
}
