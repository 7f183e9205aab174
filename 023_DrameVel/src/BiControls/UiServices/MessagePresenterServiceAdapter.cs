/*
 * Adapter that routes toasts and modal message dialogs through the session messenger and message
 * UI. Every overload builds a CoMessengerConfig from an id, text or exception, copies up to four
 * string arguments into it, adds it to the messenger, and then shows it. A toast ends in
 * IMessageUi.Show, a dialog in ShowErrorDialog with the queue-clearing flag. The shared Instance
 * is created on first use from the current CnSession.
 */
using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.ui;

namespace BiControls.UiServices
{
    public class MessagePresenterServiceAdapter : IMessagePresenterService
    {
        /// <summary>
        /// The session's messenger and message UI are read once, on first use, and reused
        /// afterwards.
        /// </summary>
        private static readonly Lazy<IMessagePresenterService> LazySingleton = new Lazy<IMessagePresenterService>(() =>
            new MessagePresenterServiceAdapter(CnSession.Instance.Messenger, CnSession.Instance.MessageUi));

        private readonly IMessenger _messenger;
        private readonly IMessageUi _messageUi;

        public static IMessagePresenterService Instance => LazySingleton.Value;

        public MessagePresenterServiceAdapter(IMessenger messenger, IMessageUi messageUi)
        {
            // Both dependencies are required; a null throws here instead of on the first message.
            _messenger = messenger ?? throw new ArgumentNullException(nameof(messenger));
            _messageUi = messageUi ?? throw new ArgumentNullException(nameof(messageUi));
        }

        public void ShowToast(int notificationId, CoeMessageType messageType, params string[] args)
        {
            var messengerConfig = new CoMessengerConfig(messageType, notificationId);
            FillConfigWithParams(messengerConfig, args);
            ShowToast(messengerConfig);
        }

        public void ShowToast(int notificationId, Exception exception, CoeMessageType messageType, params string[] args)
        {
            var messengerConfig = new CoMessengerConfig(messageType, exception, notificationId);
            FillConfigWithParams(messengerConfig, args);
            ShowToast(messengerConfig);
        }

        public void ShowToast(string message, CoeMessageType messageType)
        {
            ShowToast(new CoMessengerConfig(messageType, message));
        }

        public void ShowToast(Exception exception, CoeMessageType messageType)
        {
            ShowToast(new CoMessengerConfig(messageType, exception));
        }

        /// <summary>
        /// The message is queued before the UI is shown, so the UI finds it when it displays.
        /// </summary>
        public void ShowToast(CoMessengerConfig messengerConfig)
        {
            _messenger.Add(messengerConfig);
            _messageUi.Show();
        }

        /// <summary>
        /// With positional arguments, clearMessageQueue comes before the params array, so callers
        /// passing message arguments must also pass the flag.
        /// </summary>
        public void ShowDialog(int notificationId, CoeMessageType messageType, bool clearMessageQueue = false, params string[] args)
        {
            var messengerConfig = new CoMessengerConfig(messageType, notificationId);
            FillConfigWithParams(messengerConfig, args);
            ShowDialog(messengerConfig, clearMessageQueue);
        }

        public void ShowDialog(int notificationId, Exception exception, CoeMessageType messageType, bool clearMessageQueue = false, params string[] args)
        {
            var messengerConfig = new CoMessengerConfig(messageType, exception, notificationId);
            FillConfigWithParams(messengerConfig, args);
            ShowDialog(messengerConfig, clearMessageQueue);
        }

        public void ShowDialog(string message, CoeMessageType messageType, bool clearMessageQueue = false)
        {
            ShowDialog(new CoMessengerConfig(messageType, message), clearMessageQueue);
        }

        public void ShowDialog(Exception exception, CoeMessageType messageType, bool clearMessageQueue = false)
        {
            ShowDialog(new CoMessengerConfig(messageType, exception), clearMessageQueue);
        }

        /// <summary>
        /// Same queue-then-show order as the toast path, but the error dialog is shown and may
        /// clear the queue.
        /// </summary>
        public void ShowDialog(CoMessengerConfig messengerConfig, bool clearMessageQueue = false)
        {
            _messenger.Add(messengerConfig);
            _messageUi.ShowErrorDialog(clearMessageQueue);
        }

        /// <summary>
        /// Null or empty args leave the config unchanged.
        /// </summary>
        private static void FillConfigWithParams(CoMessengerConfig config, string[] args)
        {
            if (args == null || args.Length == 0)
                return;

            // More than four arguments throws, because the config has only the slots Var1 to Var4.
            if (args.Length > 4)
                throw new ArgumentException("Messenger supports max 4 parameters at the moment", nameof(args));

            // Arguments fill the slots in order: ("a", "b") sets Var1 to "a" and Var2 to "b", and
            // Var3 and Var4 are left untouched.
            for (int i = 0; i < args.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        config.Var1 = args[i];
                        break;
                    case 1:
                        config.Var2 = args[i];
                        break;
                    case 2:
                        config.Var3 = args[i];
                        break;
                    case 3:
                        config.Var4 = args[i];
                        break;
                }
            }
        }
    }
}
