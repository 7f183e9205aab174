using System;
using EventType = dramevel.ip.bi.@base.@event.EventType;
using Object = java.lang.Object;


namespace dramevel.ip.bi.@base.application.preparation
{
	/// <summary> 
	/// Preparation event types
	/// 
	/// </summary>
	/// <seealso cref="dramevel.ip.bi.base.event.EventType">
	/// 
	/// </seealso>
	public class EventTypes : Object
	{
		/// <summary>
		/// Static initialisers run in textual order, so the root must be declared before its child
		/// is created from it.
		/// </summary>
		private static readonly EventType preparationRoot = EventType.create("prep.ROOT");

		/// <summary>
		/// Created as a child of the root, so listeners on the root type can also see this type.
		/// </summary>
		private static readonly EventType preparationStepExecuted = preparationRoot.createChild("prep.PREPARATION_STEP_EXECUTED");

		/// <summary> The root for all preparation event </summary>
		public static EventType PREPARATION_ROOT
		{
			get
			{
				return preparationRoot;
			}
		}

		/// <summary> Type for successfully executed preparation steps</summary>
		public static EventType PREPARATION_STEP_EXECUTED
		{
			get
			{
				return preparationStepExecuted;
			}
		}
	}
}
