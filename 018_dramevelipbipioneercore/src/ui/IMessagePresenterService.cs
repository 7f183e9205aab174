/*
 * Shows messages either as toasts or as dialogs. A message can come from a notification id with
 * format arguments, a plain string, an exception, or a full messenger config.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using System;

namespace dramevel.ip.bi.pioneer.core.ui {
	public interface IMessagePresenterService {
		void ShowToast(int notificationId, CoeMessageType messageType, params string[] args);
		void ShowToast(int notificationId, Exception exception, CoeMessageType messageType, params string[] args);
		void ShowToast(string message, CoeMessageType messageType);
		void ShowToast(Exception exception, CoeMessageType messageType);
		void ShowToast(CoMessengerConfig messengerConfig);
		/// <summary>
		/// The dialog overloads add clearMessageQueue, which defaults to false; because it sits
		/// before params args, a caller that passes args one by one must also state the flag.
		/// </summary>
		void ShowDialog(int notificationId, CoeMessageType messageType, bool clearMessageQueue = false, params string[] args);
		void ShowDialog(int notificationId, Exception exception, CoeMessageType messageType, bool clearMessageQueue = false, params string[] args);
		void ShowDialog(string message, CoeMessageType messageType, bool clearMessageQueue = false);
		void ShowDialog(Exception exception, CoeMessageType messageType, bool clearMessageQueue = false);
		void ShowDialog(CoMessengerConfig messengerConfig, bool clearMessageQueue = false);
	}
}
