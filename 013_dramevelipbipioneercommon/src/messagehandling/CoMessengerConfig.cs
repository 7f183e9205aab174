/*
 * Carries the settings for raising one message: severity, an optional exception, a notification
 * id, backend or UDF texts, fallback text, up to four parameter values and a list of sub-messages.
 * Each constructor fills one combination of these, and every property it leaves alone keeps its
 * initializer, so an unset id reads -1 and an unused parameter slot reads Type.Missing.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.common.messagehandling
{
	public class CoMessengerConfig
	{
		public CoMessengerConfig(){}

		public CoMessengerConfig(CoeMessageType severity, Exception exception)
		{
			Severity = severity;
			Exception = exception;
		}

		public CoMessengerConfig(CoeMessageType severity, Exception exception, int notificationId)
		{
			Severity = severity;
			Exception = exception;
			NotificationID = notificationId;
		}

		public CoMessengerConfig(CoeMessageType severity, string backendMessage)
		{
			Severity = severity;
			BackendMessageText = backendMessage;
		}

		/// <summary>
		/// Chains to the severity-and-text constructor first; this is the only way to give
		/// BackendMessageConfig a value, since that property has no setter.
		/// </summary>
		public CoMessengerConfig(CoeMessageType severity, string backendMessage, CoBackendMessageConfig backendMessageConfig) : this(severity, backendMessage)
		{
			BackendMessageConfig = backendMessageConfig;
		}

		public string BackendMessageText { get; set; } = string.Empty;
		public CoBackendMessageConfig BackendMessageConfig { get; }
		public string UDFMessageText { get; set; } = string.Empty;
		public string UDFDetailText { get; set; } = string.Empty;

		public CoMessengerConfig(CoeMessageType severity, string udfMessage, string udfDetail)
		{
			Severity = severity;
			UDFMessageText = udfMessage;
			UDFDetailText = udfDetail;
		}

		public CoMessengerConfig(CoeMessageType severity, int notificationId)
		{
			Severity = severity;
			NotificationID = notificationId;
		}
		public string FallbackText { get; set; }
		public int NotificationID { get; set; } = -1;
		public CoeMessageType Severity { get; set; } = CoeMessageType.Nil;
		public int InsertAtPosition { get; set; } = -1;
		/// <summary>
		/// Type.Missing rather than null marks a slot with no value, which leaves null free to be
		/// passed as a real argument.
		/// </summary>
		public object Var1 { get; set; } = Type.Missing;
		public object Var2 { get; set; } = Type.Missing;
		public object Var3 { get; set; } = Type.Missing;
		public object Var4 { get; set; } = Type.Missing;

		public Exception Exception { get; set; }
		public IEnumerable<CoMessage> MessageList { get; set; }
	}
}
