/*
 * Defines a small tree of event types: a root, two children under it for state changes and state
 * initialization, and a list-change type under the state-change type. The static constructor
 * builds the tree and the properties only return the stored fields. Each child is made from a
 * parent that must already be assigned, so the order of the assignments matters.
 */
using java;
using java.lang;
using dramevel.ip.bi.@base.@event;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.application.@base
{
	public class EventTypes : Object
	{
		internal static EventType stateChanged;

		internal static EventType root;

		internal static EventType listChanged;

		internal static EventType stateInitialized;

		public static EventType STATE_CHANGED
		{
			[HideFromJava]
			get
			{
				return stateChanged;
			}
		}

		public static EventType ROOT
		{
			[HideFromJava]
			get
			{
				return root;
			}
		}

		public static EventType LIST_CHANGED
		{
			[HideFromJava]
			get
			{
				return listChanged;
			}
		}

		public static EventType STATE_INITIALIZED
		{
			[HideFromJava]
			get
			{
				return stateInitialized;
			}
		}

		[LineNumberTable(new byte[] { 159, 155, 175, 180, 180 })]
		static EventTypes()
		{
			root = EventType.create("apps.ROOT");
			// ROOT reads the root field, so that field has to be assigned first; before it is
			// assigned it is null and createChild would be called on null.
			stateChanged = ROOT.createChild("apps.STATE_CHANGED");
			stateInitialized = ROOT.createChild("apps.STATE_INITIALIZED");
			// This runs after stateChanged is set, so the list-change type nests two levels below
			// the root.
			listChanged = STATE_CHANGED.createChild("apps.LIST_CHANGED");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(10)]
		public EventTypes()
		{
		}
	}
}
