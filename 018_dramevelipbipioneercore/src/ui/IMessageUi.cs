/*
 * Message display contract covering showing messages, error dialogs with an optional restart
 * button, logon errors, clearing, and events raised around display.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.exceptions;

namespace dramevel.ip.bi.pioneer.core.ui {
	public interface IMessageUi {
		void Show();

		void ShowErrorDialog(bool clearMessages);
		DialogResult ShowErrorDialogWithRestartButtonEnabled(bool clearMessages = true);

		void ClearMessages();

		void ShowLogonError(CoException exception);

		event EventHandler Messages;

		event EventHandler BeforeMessagesDisplay;
	}
}
