using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Profiling;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using BiControls.ErrorDialogs.ViewModels;
using dramevel.ip.bi.pioneer.controls.errorDialogs;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.ViewModels;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.ui;
using BiControls.ErrorDialogs;

namespace dramevel.ip.bi.pioneer.controls.uiservices {
  /// <summary>
  /// Shows messages in message viewer.
  /// </summary>
  public class CnMessageUiService : IMessageUi {
    /// <summary>
    /// Threshold determining up to which Message Severity a common winform MessageBox
    /// will be shown instead of just updating the StatusBar text.
    /// </summary>
    public CoeMessageType MessagePopupSeverity { get; set; } = CoeMessageType.Nil;
    /// <summary>
    /// Appended to the status bar text when more than one message is pending, after a leading
    /// space.
    /// </summary>
    private readonly string _statusBarText;
    /// <summary>
    /// Captured in the constructor, so the service must be created on the UI thread; alerts and
    /// alert clicks are posted back to it.
    /// </summary>
    private readonly SynchronizationContext _syncCtxCurrent;

    public CnMessageUiService() {
      _syncCtxCurrent = SynchronizationContext.Current;
      _statusBarText = " " + CoLanguageOptions.GetLocalizedText("lbl.ErrorMsgSplash", "... and more messages");
      var config = UiCommonConfiguration.Instance;
      // An empty or unparsable setting keeps the default Unknown threshold; a bad value is logged
      // and ignored rather than thrown.
      if (!string.IsNullOrEmpty(config.MessagePopupSeverity.Value)) {
        if (System.Enum.TryParse(config.MessagePopupSeverity.Value, out CoeMessageType readSeverity)) {
          MessagePopupSeverity = readSeverity;
          CoLogger.Write($@"MessagePopupSeverity read from configuration: ""{config.MessagePopupSeverity.Value}""",
            CoLogger.Severity.Verbose);
        } else {
          CoLogger.Write($@"MessagePopupSeverity defined with invalid value: ""{config.MessagePopupSeverity.Value}"", will be ignored",
            CoLogger.Severity.Warning);
        }
      } else {
        CoLogger.Write("MessagePopupSeverity not defined in configuration, using default setup",
          CoLogger.Severity.Verbose);
      }
    }

    /// <summary>
    /// Show messages
    /// </summary>
    public void Show() {
      int messageCount = 0;
      string messageText = null;
      bool raiseEvent = false;

      // ShowInner sets raiseEvent only once at least one message will be shown, so an exception
      // raised before that point never fires Messages.
      try {
        ShowInner(out messageCount, out messageText, out raiseEvent);
      } finally {
        // In case of an exception, we must guarantee, that the event isn't tried to be raised
        if (raiseEvent) {
          Messages?.Invoke(this, new MessagesEventArgs(messageText ?? string.Empty, messageCount));
        }
      }
    }

    /// <summary>
    /// Show message dialog (respecting container level of popup severity)
    /// </summary>
    /// <param name="clearMessages">True to clear internally stored messages</param>
    public void ShowErrorDialog(bool clearMessages) {
      ShowErrorDialog(clearMessages, false);
    }

    /// <summary>
    /// Show message dialog with activated restart button
    /// </summary>
    /// <param name="clearMessages">True to clear internally stored messages</param>
    public DialogResult ShowErrorDialogWithRestartButtonEnabled(bool clearMessages) {
      return ShowErrorDialog(clearMessages, true);
    }

    /// <summary>
    /// Event used for showing alerts in the status bar.
    /// </summary>
    public event System.EventHandler Messages;

    /// <summary>
    /// Event used for presenting messages
    /// </summary>
    public event System.EventHandler BeforeMessagesDisplay;

    private void ShowInner(out int msgCount, out string text, out bool raiseEvent) {
      msgCount = 0;
      text = string.Empty;
      raiseEvent = false;

      List<CoMessage> messages = null;
      var messenger = CrSession.Instance.Messenger;
      // A quick count first, so nothing below, neither the event nor pulling BICS messages, runs
      // when the queue is empty.
      int queueCount = messenger.GetMessageQueue(true).Count;

      if (queueCount <= 0) {
        return;
      }

      bool clearQueue = LoggingConfiguration.Instance.ClearMessageUiQueue.Value;
      // When the queue is not cleared, messages already notified via the UI are filtered out
      // first, so the count can fall to zero here.
      if (!clearQueue) {
        queueCount = PrepareAndGetMessages(out messages, false);

        if (queueCount < 1) {
          return;
        }
      }

      bool wasMessageQueueChangedByEvent = false;

      // The guard flag prevents the event from running again if a handler itself calls Show; it is
      // reset in finally even when a handler throws.
      if (BeforeMessagesDisplay != null && !messenger.CurrentlyInBeforeMessageDisplayEvent) {
        messenger.CurrentlyInBeforeMessageDisplayEvent = true;
        try {
          BeforeMessagesDisplay(this, new MessagesEventArgs(string.Empty, queueCount));
          // Any handler that ran counts as a possible change, so the messages are collected again
          // below.
          wasMessageQueueChangedByEvent = true;
        } finally {
          messenger.CurrentlyInBeforeMessageDisplayEvent = false;
        }
      }

      if (clearQueue || wasMessageQueueChangedByEvent) {
        queueCount = PrepareAndGetMessages(out messages, clearQueue);

        if (queueCount < 1) {
          return;
        }
      }

      raiseEvent = true;

      // find the highest severity
      var highestRankedMessage = messenger.FindMostSevereMessageForDisplay(messages);
      // raiseEvent stays true here, so Messages still fires with an empty text.
      if (highestRankedMessage == null) {
        return;
      }

      if (Messages != null) {
        text = highestRankedMessage.MessageText.Replace('\n', ' ');
        // messages is non-null here because one of the PrepareAndGetMessages calls above has
        // always run.
        if (messages.Count > 1) {
          text += _statusBarText;
        }
      }

      // Lower enum values are more severe: anything at or below the threshold opens the full
      // dialog, everything else gets a desktop alert only.
      if (highestRankedMessage.Severity <= MessagePopupSeverity) {
        // Even if we free the message queue we show the not subsequently displayed messages
        // which are processed by the ShowMessageDialog
        ShowErrorDialog(true);
      } else {
        ShowDesktopAlert(highestRankedMessage, messages);
      }
      messenger.SetMessagesForDisplayNotificationDone();
    }

    private static int PrepareAndGetMessages(out List<CoMessage> queue, bool pullBicsMessages = true) {
      var messenger = CrSession.Instance.Messenger;
      messenger.PopulateDisplayQueue(true, pullBicsMessages);
      // Messages already shown as alerts are skipped so the same message is not announced twice.
      queue = messenger.GetMessagesForDisplay().Where(m => m.IsNotifiedViaUi == false).ToList();

      return queue.Count;
    }

    private DialogResult ShowErrorDialog(bool clearMessages, bool enableRestartButton) {
      var messenger = CrSession.Instance.Messenger;

      DialogResult dialogResult = DialogResult.Cancel;

      // Check if any new messages from BICS have to be pulled
      messenger.PullBicsMessages();

      // Populate display queue based on pulled messages and the stored ones
      messenger.PopulateDisplayQueue(clearMessages, true);

      if (CnSession.Instance.ShowMessageUi) {
        // create a new viewModel with the current queue
        using (ErrorMessagesViewModel viewModel = new ErrorMessagesViewModel()) {
          viewModel.SetMessages(messenger.GetMessagesForDisplay().Distinct(), enableRestartButton);
          dialogResult = ShowMessageDialog(viewModel);
        }
      }

      // The stored exception is dropped only at the outermost callback level, so nested callbacks
      // still see it.
      if (CnSession.Instance?.CallBackCount == 1)
        CnSession.Instance.ExceptionStore = null;
      return dialogResult;
    }

    /// <summary>
    /// Clears all messages and hides message window
    /// </summary>
    public void ClearMessages() {
      CrSession.Instance.Messenger.ClearMessagesForDisplay();
      Messages?.Invoke(this, new MessagesEventArgs(string.Empty, 0));
    }

    private void DesktopAlert_AlertClick(IList<CoMessage> messages) {
      // Loki 34688: Because this method is mainly called in worker thread context (alert lifecycle monitoring)
      // we have to upcall the main UI thread again for consistency (creating or getting dialog from message queues, thread safety...)
      _syncCtxCurrent.Post(o => {
        // No GUI popup allowed by current configuration
        if (!CnSession.Instance.ShowMessageUi) {
          return;
        }

        // Only get messages from queue if there are 
        var queue = CrSession.Instance.Messenger.GetMessagesForDisplay().ToList();
        // The queue may already have been cleared by ShowInner, so the list held by the alert is
        // used instead; a null list gives an empty dialog.
        if (queue.Count == 0 ) {
          // Trust the given list (passed from alert frame) which can be the last remaining items which already been cleared (as aligned with CnMessageUiService.ShowInner())
          queue = (messages as List<CoMessage> ?? messages?.ToList()) ?? new List<CoMessage>();
        }

        // create a new viewModel with the previously prepared message list
        using (ErrorMessagesViewModel viewModel = new ErrorMessagesViewModel()) {
          viewModel.SetMessages(queue.Distinct(), false);
          ShowMessageDialog(viewModel);
        }

        if (CnSession.Instance?.CallBackCount == 1)
          CnSession.Instance.ExceptionStore = null;
      }, null);
    }

    /// <summary>
    /// Synchronized locks on this instance, so only one error dialog opens at a time per service.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    private DialogResult ShowMessageDialog(ErrorMessagesViewModel viewModel) {
      // Don't use DPI aware dialog, because ShowErrorDialogWithRestartButtonEnabled even shows the dialog
      // while Office is still Initializing, and InitializeDpiAwareness would fail in this phase because it requires an existing
      // ExcelDnaUtil.Application - and within ExcelDna Validation Mode (performing parallel tests), it would also take ages to wait
      // for it to be available (preventing document opening).
      bool? result;
      using (var dlgErrorMessages = new ErrorMessagesDialog()) {
        dlgErrorMessages.DataContext = viewModel;
        result = dlgErrorMessages.ShowDialog();
      }
      // Any result other than true, including null from closing the window, counts as Cancel.
      return result == true ? DialogResult.OK : DialogResult.Cancel;
    }

    /// <summary>
    /// Method for showing a minimal dialog that contains an error message about failed logon.
    /// </summary>
    /// <param name="exception">Exception that has been thrown on logon attempt.</param>
    public void ShowLogonError(CoException exception) {
      // Other exception types are ignored and no dialog is shown.
      switch (exception) {
        case CoLogonException exceptionLogon:
          ShowErrorDialog(exceptionLogon.BackendMessage);
          break;
        case CoConnectionException exceptionConnection:
          ShowErrorDialog(exceptionConnection.BackendMessage);
          break;
      }
    }

    /// <summary>
    /// Method for showing a minimal dialog that contains an error message.
    /// </summary>
    /// <param name="message">Message that should appear in the dialog.</param>
    private static void ShowErrorDialog(string message) {
      using (new DefaultWinFormsDpiContextBlock()) {
        CnLogonErrorDialog dialog = new CnLogonErrorDialog();

        // Set a custom message when it was given
        if (!string.IsNullOrEmpty(message)) {
          dialog.Message = message;
        }

        // Unlike ShowDialogEx, a missing Office application is not handled here.
        var officeApp = CnSession.Instance.OfficeApplication.Hwnd;
        dialog.ShowDialog(new CrWin32Window(new System.IntPtr(officeApp)));
        dialog.Dispose();
      }
      // Resets the cursor after the modal dialog, in case a wait cursor was still set.
      Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    private void ShowDesktopAlert(CoMessage displayMessage, List<CoMessage> messageList) {
      // Because this is called from message queue worker thread,
      // wrapping it into syncronization context Post() call for thread safety during new dialog is allocated
      _syncCtxCurrent.Post(o => {
        try {

          DesktopAlertViewModel viewModel = new DesktopAlertViewModel(displayMessage, messageList, DesktopAlert_AlertClick);

          // Loki 38196: Mark the collected messages as "notified" in order to not louse them during further
          // message content re-grouping etc.
          messageList.ForEach(m => m.IsNotifiedViaUi = true);
          DesktopAlert.Show(viewModel);
        } catch (System.Exception e) // assuring we never raise exceptions on the message worker thread in GUI
        {
          CoLogger.Write($"Error while showing the desktop alert (toaster): {e}", CoLogger.Severity.Error);
        }
      }, null);

    }

  }
}
