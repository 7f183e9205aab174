/*
 * Turns a message configuration into user-facing messages, logs it, and keeps the results in an
 * in-memory queue that callers read, trim or clear. Add first resolves a Nil severity, then
 * WriteToLog records the configuration. ConfigToMessages then builds messages from the supplied
 * list, the exception chain, backend text, UDF text and a notification ID. Add rewrites their text
 * and places them at the end of the queue or before a given message. GetMessageText resolves
 * notification texts with a generic fallback, and ShowMessages shows the whole queue in one
 * message box. ClearQueue reads from LoggingConfiguration on each call whether the queue may be
 * cleared.
 */
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.messagehandling;


namespace dramevel.ip.bi.pioneer.common.messagehandling
{

    public class CoMessenger : IMessenger
    {
        #region Members

        /// <summary>
        /// The list order is the display order. GetMessageQueue hands out this same list, so
        /// readers see later inserts and removals.
        /// </summary>
        readonly List<CoMessage> _messageQueue = new List<CoMessage>();

        private readonly bool _showImmediately;

        #endregion

        #region Life Cycle

        /// <summary>
        /// Constructs an instance of the default implementation of IMessenger
        /// </summary>
        public CoMessenger()
        {
            // The constructor only logs the setting; ClearQueue checks it again on every call.
            if (!LoggingConfiguration.Instance.ClearMessageUiQueue.Value)
            {
                CoLogger.Write("Message queue will not be cleared. Configuration setting [ClearMessageUiQueue: false]", CoLogger.Severity.Verbose);
            }
        }

        #endregion

        #region IMessenger impl

        /// <inheritdoc />
        public virtual IList<CoMessage> Add(CoMessengerConfig messageConfig, [System.Runtime.InteropServices.Optional] string beforeMessageId)
        {
            ValidateConfig(messageConfig);

            // some conveniences for users
            if (messageConfig.Severity == CoeMessageType.Nil)
            {
                // Nil severity is resolved before logging and message building, so both see the
                // resolved value. An exception makes it Error; otherwise it becomes Success.
                messageConfig.Severity = messageConfig.Exception != null ? CoeMessageType.Error : CoeMessageType.Success;
            }

            // Logging runs before any message is built, so it also covers configurations whose
            // message is later dropped, such as a suppressed notification 111006.
            WriteToLog(messageConfig);
            List<CoMessage> newMessages = ConfigToMessages(messageConfig);

            //Replace java path with bali
            foreach (CoMessage c in newMessages)
            { 
                    // ".java" is removed first and then each remaining "java" becomes "bali"; for
                    // example, "Error in Foo.java: java.io" becomes "Error in Foo: bali.io".
                    c.MessageText = c.MessageText?.Replace(".java", "").Replace("java", "bali");
                                               
                // Only the first level of details is rewritten; details nested deeper keep their
                // text.
                foreach (CoMessage c2 in c.Details)
                {
                    c2.MessageText = c2.MessageText?.Replace(".java", "").Replace("java", "bali");
                    
                }
            }

            // A beforeMessageId overrides InsertAtPosition with the index of the first queued
            // message that has that id; if none matches, InsertAtPosition keeps the value the
            // caller set.
            if (!string.IsNullOrEmpty(beforeMessageId))
            {
                // For example, with queued ids [a, b, c] and beforeMessageId "c", the position
                // becomes 2, so the new messages go in ahead of c.
                int position = 0;
                foreach (CoMessage item in _messageQueue)
                {
                    if (item.MessageId == beforeMessageId)
                    {
                        messageConfig.InsertAtPosition = position;
                        break;
                    }
                    position++;
                }
            }

            // An insert happens only for positions 0 to Count-1. With Count 3, a position of 3 or
            // more, or -1, appends instead.
            if (messageConfig.InsertAtPosition > -1 && _messageQueue.Count > messageConfig.InsertAtPosition)
            {
                _messageQueue.InsertRange(messageConfig.InsertAtPosition, newMessages);
            }
            else
            {
                _messageQueue.AddRange(newMessages);
            }

            if (_showImmediately)
            {
                ShowMessages(true);
            }

            return newMessages;
        }

        /// <inheritdoc />
        public virtual IReadOnlyList<CoMessage> GetMessageQueue()
        {
            // The live list itself is returned, not a snapshot.
            return _messageQueue;
        }

        public void ClearQueue()
        {
            // When the setting is false, clearing does nothing, and that includes the clear
            // requested by ShowMessages.
            if (!LoggingConfiguration.Instance.ClearMessageUiQueue.Value)
            {
                return;
            }
            _messageQueue.Clear();
        }

        /// <summary>
        /// Both indices are inclusive and the loop runs downward, so each removal does not shift
        /// entries still to visit. Indices past the end are skipped, and the loop stops at 0. For
        /// example, with 5 items, DeleteMessages(1, 7) skips 7 to 5, removes 4 to 1, and keeps item
        /// 0.
        /// </summary>
        public void DeleteMessages(int startIndex, int endIndex)
        {
            for (var i = endIndex; i >= startIndex && i >=0; i--)
            {
                if (_messageQueue.Count > i)
                {
                    _messageQueue.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Without a fallback text, the text key itself becomes the fallback passed to
        /// localization.
        /// </summary>
        public static string GetMessageText(int notificationId, CoeMessageType severity, params object[] vars)
        {
            return GetMessageText(notificationId, null, severity, vars);
        }

        /// <summary>
        /// The text key comes from the notification ID. With no key, or when localization returns
        /// "#", a generic text is used; for example, Warning with ID 5 gives "Warning 5 occurred.
        /// No detailed description available".
        /// </summary>
        public static string GetMessageText(int notificationId, string fallbackText, CoeMessageType severity, params object[] vars)
        {
            string textKey = CoNotificationOptions.getNotificationLinkedTextKey(notificationId);

            string fallback = string.IsNullOrWhiteSpace(fallbackText) ? textKey : fallbackText;

            string fallbackText2 = string.Format(
                "{0} {1} occurred. No detailed description available",
                severity,
                notificationId);

            string messageText = string.IsNullOrEmpty(textKey)
                ? fallbackText2
                : CoLanguageOptions.GetLocalizedText(textKey, fallback, vars);

            if (messageText.Equals("#")) messageText = fallbackText2;

            return messageText;
        }

        #endregion

        #region public methods

        public int Count()
        {
            return _messageQueue.Count;
        }

        #endregion

        #region Private Methods

        static void ValidateConfig(CoMessengerConfig messageConfig)
        {
        }

        /// <summary>
        /// Messages are collected in a fixed order: the supplied list, then exception-derived
        /// messages, then backend text, then UDF text, then the notification. A generic exception
        /// message is added only if all of these produced nothing.
        /// </summary>
        List<CoMessage> ConfigToMessages(CoMessengerConfig messageConfig)
        {
            List<CoMessage> newMessages = new List<CoMessage>();

            if (messageConfig.MessageList != null)
            {
                newMessages.AddRange(messageConfig.MessageList);
            }

            // With a positive NotificationID the exception is not expanded into messages; only its
            // error code prefixes the notification message below.
            if (messageConfig.Exception != null && messageConfig.NotificationID <= 0)
            {
                bool firstInChain = true;

                List<CoMessage> details = new List<CoMessage>();
                // The outermost exception becomes a top-level message and every inner one becomes
                // a detail. The chain is walked through GetInnerException, so subclasses can
                // change the traversal.
                for (Exception exception = messageConfig.Exception; exception != null; exception = GetInnerException(exception))
                {
                    AddMessageForException(messageConfig, newMessages, exception, firstInChain, details);
                    firstInChain = false;
                }
                //ucs-16150
                if (details.Count > 0 && newMessages.Count > 0)
                {
                    // Details are attached to the last message built so far, which can be an item
                    // from MessageList when the outermost exception gave no text. Details whose
                    // text equals that message's text are left out.
                    foreach (CoMessage m in details)
                    {
                        if (!(m.MessageText.Equals(newMessages[newMessages.Count - 1].MessageText)))
                        {
                            newMessages[newMessages.Count - 1].Details.Add(m);
                        }
                    }
                 }

                //UCSDEV-450
                foreach (CoMessage m in details)
                {
                    // With nothing to attach to, the details are not checked further.
                    if (newMessages.Count == 0)
                    {
                        break;
                    }
                    // The ERRNO markers must match, including their run of spaces. A later
                    // matching detail overwrites the text set by an earlier one.
                    if (m.MessageText.Contains("ERRNO       10053") || m.MessageText.Contains("ERRNO       10054"))
                    {
                        newMessages[newMessages.Count - 1].MessageText = CoLanguageOptions.GetLocalizedText("msl.excp.ConnectionLost","Connection to Server has been lost. \r\n\r\nAll data sources have been disconnected. \r\nIf you want to reconnect press the Restart button below.");
                        // 114200 is the ID that a later 111006 notification looks for in the queue
                        // before it adds itself.
                        newMessages[newMessages.Count - 1].NotificationId = 114200;
                    }
                    else if (m.MessageText.Contains("ERRNO       10051") || m.MessageText.Contains("ERRNO       10065"))
                    {
                        newMessages[newMessages.Count - 1].MessageText = CoLanguageOptions.GetLocalizedText("msg.conErr1", "The requested system could not be reached. Check your network connection and settings.");
                    }
                }

                //Update all new messages
                foreach (CoMessage m2 in newMessages)
                {

                    // The same rewrite is applied to the top-level messages themselves, including
                    // items that came from MessageList.
                    if (m2.MessageText.Contains("ERRNO       10053") || m2.MessageText.Contains("ERRNO       10054"))
                    {
                        m2.MessageText = CoLanguageOptions.GetLocalizedText("msl.excp.ConnectionLost", "Connection to Server has been lost. \r\n\r\nAll data sources have been disconnected. \r\nIf you want to reconnect press the Restart button below.");
                        m2.NotificationId = 114200;
                    }
                    else if (m2.MessageText.Contains("ERRNO       10051") || m2.MessageText.Contains("ERRNO       10065"))
                    {
                        m2.MessageText = CoLanguageOptions.GetLocalizedText("msg.conErr1", "The requested system could not be reached. Check your network connection and settings.");
                    }
                }
            }

            // A backend message takes the resolved severity and, when present, the class, number,
            // alias and id from BackendMessageConfig.
            if (!string.IsNullOrEmpty(messageConfig.BackendMessageText))
            {
                CoMessage backendMessage = new CoMessage
                {
                    Severity = messageConfig.Severity,
                    MessageText = messageConfig.BackendMessageText
                };
                if (messageConfig.BackendMessageConfig != null)
                {
                    CoBackendMessageConfig c = messageConfig.BackendMessageConfig;
                    backendMessage.MessageClass = c.MessageClass;
                    backendMessage.MessageNumber = c.MessageNumber;
                    backendMessage.SystemAlias = c.SystemAlias;
                    backendMessage.Id = c.Id;
                }
                // Var1 to Var4 become parameters 1 to 4 only when their string form is not empty.
                if (messageConfig.Var1 != null && !string.IsNullOrEmpty(messageConfig.Var1.ToString()))
                {
                    backendMessage.SetParameter(1, messageConfig.Var1.ToString());
                }
                if (messageConfig.Var2 != null && !string.IsNullOrEmpty(messageConfig.Var2.ToString()))
                {
                    backendMessage.SetParameter(2, messageConfig.Var2.ToString());
                }
                if (messageConfig.Var3 != null && !string.IsNullOrEmpty(messageConfig.Var3.ToString()))
                {
                    backendMessage.SetParameter(3, messageConfig.Var3.ToString());
                }
                if (messageConfig.Var4 != null && !string.IsNullOrEmpty(messageConfig.Var4.ToString()))
                {
                    backendMessage.SetParameter(4, messageConfig.Var4.ToString());
                }

                newMessages.Add(backendMessage);
            }

            if (!string.IsNullOrEmpty(messageConfig.UDFMessageText))
            {
                var message = new CoMessage { Severity = messageConfig.Severity, MessageText = messageConfig.UDFMessageText };
                // The detail is added even when UDFDetailText is empty.
                var detailMessage = new CoMessage { MessageText = messageConfig.UDFDetailText };

                message.Details.Add(detailMessage);
                newMessages.Add(message);
            }
            if (messageConfig.NotificationID > 0)
            {
                // The error code of the exception, if any, is put in front of the notification
                // text with a separating space; for example, code "E42" gives "E42 " followed by
                // the text.
                var presentationMessage = CoExceptionHelper.GetErrorCode(messageConfig.Exception);
                if (!string.IsNullOrEmpty(presentationMessage))
                {
                    presentationMessage = presentationMessage + " "; 
                }

                var message = new CoMessage 
                    {
                        Severity = messageConfig.Severity,
                        MessageText = presentationMessage + GetMessageText(messageConfig.NotificationID, 
                            messageConfig.FallbackText, 
                            messageConfig.Severity, new object[] { messageConfig.Var1, messageConfig.Var2, messageConfig.Var3, messageConfig.Var4 }),
                        NotificationId = messageConfig.NotificationID
                    };
                bool addMessageToQueue = true;
                //111006 message is for generic problem, do we already have a more suitable message in the message queue? then skip it
                if (message.NotificationId == 111006)
                {
                    // Only messages already in the queue are checked; messages built in this same
                    // call are not.
                    foreach (var messageInQueue in _messageQueue)
                    {
                        if (messageInQueue.NotificationId == 114200) // ConnectionHasBeenLost
                        {
                            addMessageToQueue = false;
                            break;
                        }
                    }
                }
                if (addMessageToQueue)
                    newMessages.Add(message);
            }

            // add at least some info if exceptions and missing details - at least a reference for our user to report to the support
            if (newMessages.Count == 0 && messageConfig.Exception != null)
            {
                // Reached, for example, when every exception in the chain was a CoException with
                // empty localized text, or when a 111006 notification was suppressed.
                var presentationMessage = CoExceptionHelper.GetErrorCode(messageConfig.Exception);
                if (!string.IsNullOrEmpty(presentationMessage))
                {
                    presentationMessage = presentationMessage + " ";
                }
                
                var message = new CoMessage 
                { 
                    Severity = messageConfig.Severity, 
                    MessageText = presentationMessage + CoLanguageOptions.GetLocalizedText("msl.genexcept2", "msl.genexcept2")
                };
                newMessages.Add(message);
            }

            return newMessages;
        }

        protected virtual Exception GetInnerException(Exception exception)
        {
            return exception.InnerException;
        }

        protected virtual void AddMessageForException(CoMessengerConfig messageConfig, List<CoMessage> newMessages, Exception exception, bool topLevel, List<CoMessage> details)
        {

            // The prefix comes from the outermost exception, so every level of the chain gets the
            // same error code.
            var presentationMessage = CoExceptionHelper.GetErrorCode(messageConfig.Exception);
            if (!string.IsNullOrEmpty(presentationMessage))
            {
                presentationMessage = presentationMessage + " ";
            }

            var coException = exception as CoException;
            if (coException != null)
            {
                // exception is Pioneer style

                if ( (!string.IsNullOrEmpty(coException.getLocalizedMessageText())))
                {
                    // A CoException without localized text adds nothing at this level.
                    CoMessage exceptionMessage = new CoMessage { Severity = messageConfig.Severity, MessageText = presentationMessage + coException.getLocalizedMessageText() };
                    if (topLevel)
                        newMessages.Add(exceptionMessage);
                    else
                        details.Add(exceptionMessage);
                }
            }
            else
            {
                // exception is not Pioneer style, try best effort!

                CoMessage exceptionMessage = new CoMessage { Severity = messageConfig.Severity };

                // Other exceptions fall back to their type name when their message is empty.
                if (string.IsNullOrEmpty(exception.Message))
                {
                    exceptionMessage.MessageText = presentationMessage + exception.GetType();
                }
                else
                {
                    exceptionMessage.MessageText = presentationMessage + exception.Message;
                }

                if (topLevel)
                    newMessages.Add(exceptionMessage);
                else
                    details.Add(exceptionMessage);
            }
        }

        private static void WriteToLog(CoMessengerConfig messageConfig)
        {
            // The cast maps by underlying numeric value, so both enums must keep matching values.
            var logSeverity = (CoLogger.Severity)messageConfig.Severity;

            if (messageConfig.Exception != null)
            {
                CoLogger.Write(messageConfig.Exception, logSeverity);
            }

            if (!string.IsNullOrEmpty(messageConfig.BackendMessageText))
            {
                CoLogger.Write(messageConfig.BackendMessageText, logSeverity);
            }

            if (messageConfig.NotificationID > 0)
            {
                string prefix = $"{messageConfig.NotificationID} ";
                string linkedString = CoNotificationOptions.getNotificationLinkedTextKey(messageConfig.NotificationID);
                CoLogger.Write(
                    prefix +
                    CoLanguageOptions.GetLogText(
                        linkedString,
                        messageConfig.Var1,
                        messageConfig.Var2,
                        messageConfig.Var3,
                        messageConfig.Var4),
                    logSeverity);
            }

            // Messages from the supplied list are logged one by one, each with its own severity.
            if (messageConfig.MessageList == null || !messageConfig.MessageList.Any())
            {
                return;
            }

            foreach (var message in messageConfig.MessageList)
            {
                CoLogger.Write(message.MessageText, (CoLogger.Severity)message.Severity);
            }
        }

        /// <summary>
        /// All queued texts are joined, each followed by a blank line, into a single message box.
        /// </summary>
        private void ShowMessages(bool clear)
        {
            // for the time being we only show all of them
            string messageString = "";
            CoeMessageType messageType = CoeMessageType.Nil;

            foreach (CoMessage message in _messageQueue)
            {
                messageString += message.MessageText + "\n\n";
                // The icon follows the severity of the last queued message only. An empty queue
                // keeps Nil, which gives the default Asterisk icon.
                messageType = message.Severity;
            }

            MessageBoxIcon messageBoxIcon;
            switch (messageType)
            {
                case CoeMessageType.Critical:
                    messageBoxIcon = MessageBoxIcon.Hand;
                    break;
                case CoeMessageType.Error:
                    messageBoxIcon = MessageBoxIcon.Hand;
                    break;
                case CoeMessageType.Warning:
                    messageBoxIcon = MessageBoxIcon.Exclamation;
                    break;
                default:
                    messageBoxIcon = MessageBoxIcon.Asterisk;
                    break;
            }
            MessageBox.Show(messageString, "Message", MessageBoxButtons.OK, messageBoxIcon);
            // Clearing still depends on ClearMessageUiQueue, so shown messages may stay queued.
            if (clear)
            {
                ClearQueue();
            }

        }

        #endregion
    }
}
