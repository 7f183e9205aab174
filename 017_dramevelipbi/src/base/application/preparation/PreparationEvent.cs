/*
 * Defines a fixed set of named preparation events as shared instances of a Constant subtype, each
 * carrying its own name as the constant string. The static constructor creates the five instances
 * once, and the read-only properties hand out those same objects, so every read of a given
 * property yields the same instance.
 */
using ikvm.@internal;
using ikvm.runtime;


namespace dramevel.ip.bi.@base.application.preparation
{
	public class PreparationEvent : dramevel.ip.bi.@base.constants.Constant
	{
		/// <summary>
		/// Backing fields for the public properties, assigned in this class only by the static
		/// constructor.
		/// </summary>
		internal static global::dramevel.ip.bi.@base.application.preparation.PreparationEvent
			 serviceIsApplicable;
		internal static global::dramevel.ip.bi.@base.application.preparation.PreparationEvent
			 serviceInitialization;
		internal static global::dramevel.ip.bi.@base.application.preparation.PreparationEvent
			 variableContainerRequestorNotification;
		internal static global::dramevel.ip.bi.@base.application.preparation.PreparationEvent
			 serviceRelease;
		internal static global::dramevel.ip.bi.@base.application.preparation.PreparationEvent
			 queryViewBeforeResultSet;

		/// <summary>
		/// Each property returns its backing field. C# runs the static constructor before the first
		/// access to any static member, so a successful read through these properties sees the
		/// created instance.
		/// </summary>
		public static global::dramevel.ip.bi.@base.application.preparation.PreparationEvent
			 SERVICE_IS_APPLICABLE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::dramevel.ip.bi.@base.application.preparation.PreparationEvent.serviceIsApplicable;
			}
		}

		public static global::dramevel.ip.bi.@base.application.preparation.PreparationEvent
			 SERVICE_INITIALIZATION
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::dramevel.ip.bi.@base.application.preparation.PreparationEvent.serviceInitialization;
			}
		}

		public static global::dramevel.ip.bi.@base.application.preparation.PreparationEvent
			 VARIABLE_CONTAINER_REQUESTOR_NOTIFICATION
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::dramevel.ip.bi.@base.application.preparation.PreparationEvent.variableContainerRequestorNotification;
			}
		}

		public static global::dramevel.ip.bi.@base.application.preparation.PreparationEvent
			 SERVICE_RELEASE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::dramevel.ip.bi.@base.application.preparation.PreparationEvent.serviceRelease;
			}
		}

		public static global::dramevel.ip.bi.@base.application.preparation.PreparationEvent
			 QUERY_VIEW_BEFORE_RESULT_SET
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return global::dramevel.ip.bi.@base.application.preparation.PreparationEvent.queryViewBeforeResultSet;
			}
		}

		/// <summary>
		/// Protected internal, so code in this assembly or a subclass can define further events.
		/// The name string goes unchanged to the Constant base.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 162, 103 })]
		protected internal PreparationEvent(string constant)
			: base(constant)
		{
		}

		/// <summary>
		/// Creates the five instances, each named with the same text as its public property. The
		/// creation order differs from the field order, but each assignment stands alone, so the
		/// order has no effect.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 166, 175, 175, 175, 175 })]
		static PreparationEvent()
		{
			dramevel.ip.bi.@base.application.preparation.PreparationEvent.serviceIsApplicable = new dramevel.ip.bi.@base.application.preparation.PreparationEvent
				("SERVICE_IS_APPLICABLE");
			dramevel.ip.bi.@base.application.preparation.PreparationEvent.serviceInitialization = new dramevel.ip.bi.@base.application.preparation.PreparationEvent
				("SERVICE_INITIALIZATION");
			dramevel.ip.bi.@base.application.preparation.PreparationEvent.variableContainerRequestorNotification = new dramevel.ip.bi.@base.application.preparation.PreparationEvent
				("VARIABLE_CONTAINER_REQUESTOR_NOTIFICATION");
			dramevel.ip.bi.@base.application.preparation.PreparationEvent.queryViewBeforeResultSet = new dramevel.ip.bi.@base.application.preparation.PreparationEvent
				("QUERY_VIEW_BEFORE_RESULT_SET");
			dramevel.ip.bi.@base.application.preparation.PreparationEvent.serviceRelease = new dramevel.ip.bi.@base.application.preparation.PreparationEvent
				("SERVICE_RELEASE");
		}
	}
}
