/*
 * Wraps core messages and the session messenger for API callers. CrApiMessage turns a CoMessage
 * severity into an upper-case string and forwards the message's other fields. CrApiMessageService
 * takes the messenger from the session when constructed. It reads messages from the messenger's
 * queue, or from its display list while the before-message-display event runs. It wraps each
 * distinct message and adds new ones by turning severity strings back into message types. Severity
 * strings are matched case-insensitively. Unknown values become Success for messages and
 * Information for log entries. Most exceptions are logged and swallowed.
 */
using System;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi;
using dramevel.ip.bi.pioneer.common.commands;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using dramevel.ip.bi.analysis.api.main;

namespace dramevel.ip.bi.pioneer.core.api
{
    /// <summary>
    /// Wrapper class for CoMessage, to be used via OM.
    /// </summary>
    public class CrApiMessage : IMessage
    {
        [NonSerialized]
        private CoMessage _internalMessage;

        public CrApiMessage(CoMessage coMessage)
        {
            _internalMessage = coMessage;

            // Critical, Error and Warning map to their own names; every other type, e.g. Success,
            // becomes "INFORMATION". AddMessageAtIndex maps "INFORMATION" back to Success.
            switch (coMessage.Severity)
            {
                case CoeMessageType.Critical:
                    Severity = "CRITICAL";
                    break;
                case CoeMessageType.Error:
                    Severity = "ERROR";
                    break;
                case CoeMessageType.Warning:
                    Severity = "WARNING";
                    break;
                default:
                    Severity = "INFORMATION";
                    break;
            }
        }

        public string Text => _internalMessage.MessageText;

        public string Severity { get; }

        public string Id
        {
            get
            {
                string id = null;

                // The Id is exposed only when the message has a class or a notification id of 0 or
                // more; an empty class with NotificationId -1 yields null.
                if (!string.IsNullOrEmpty(_internalMessage!.MessageClass) || (_internalMessage.NotificationId > -1))
                {
                    id = _internalMessage.Id;
                }

                return id;
            }
        }

        public string GetParameter(int index)
        {
            return _internalMessage.GetParameter(index);
        }

        public string MessageNumber => _internalMessage.MessageNumber;

        public string MessageClass => _internalMessage.MessageClass;

        public int NotificationId => _internalMessage.NotificationId;

        public bool Suppressed
        {
            get => _internalMessage.IsSuppressed;
            set
            {
                // While the ShowSuppressedMessages setting is on, assigning Suppressed is ignored
                // and the message keeps its current state.
                if (!UiCommonConfiguration.Instance.ShowSuppressedMessages.Value)
                {
                    _internalMessage.IsSuppressed = value;
                }
            }
        }

        public bool NotificationDone => _internalMessage.IsNotifiedViaApi;

        public CoMessage InternalMessage
        {
            get => _internalMessage;
            set => _internalMessage = value;
        }
    }

    /// <summary>
    /// Wrapper class for CrMessenger, to be used via OM.
    /// </summary>
    public class CrApiMessageService : IMessageService
    {
        private delegate void DAddMessage(string iText, string iSeverity, string iDetails);
        private readonly CrMessenger _messenger;

        public CrApiMessageService()
        {
            try
            {
                CrSession.Instance.CallbackStart();
                // A missing messenger is turned into an exception so it goes to
                // ProcessUnhandledExceptionForRemoting; _messenger then stays null.
                _messenger = CrSession.Instance.Messenger ?? throw new System.NullReferenceException();
            }
            catch (System.Exception ex)
            {
                CrSession.Instance.ProcessUnhandledExceptionForRemoting(ex);
            }
            finally
            {
                CrSession.Instance.CallbackEnd(MethodInfo.GetCurrentMethod().Name);
            }
        }

        public List<IMessage> GetMessages()
        {
            try
            {
                IReadOnlyList<CoMessage> messages;

                // The source switches on the before-message-display event, so callbacks during
                // that event see the list prepared for the dialog.
                if (!CrSession.Instance.Messenger.CurrentlyInBeforeMessageDisplayEvent)
                {
                    messages = CrSession.Instance.Messenger.GetMessageQueue(true);
                }
                else
                {
                    IReadOnlyList<CoMessage> list = CrSession.Instance.Messenger.GetMessagesForDisplay().ToList();
                    messages = list;
                }

                // Distinct drops duplicate messages by CoMessage equality before wrapping. Each
                // call creates new CrApiMessage wrappers.
                return ConvertMessages(messages.Distinct<CoMessage>().ToList());
            }
            catch (System.Exception ex)
            {
                CoLogger.Write(ex);
                return null;
            }
        }

        public void AddMessageAsInfo(string text)
        {
            AddMessageWithDetails(text, "INFORMATION", "");
        }

        public void AddMessage(string text, string severity)
        {
            AddMessageWithDetails(text, severity, "");
        }

        public void AddMessageWithDetails(string text, string severity, string details)
        {
            IReadOnlyList<CoMessage> list = CrSession.Instance.Messenger.CurrentlyInBeforeMessageDisplayEvent
                ? CrSession.Instance.Messenger.GetMessagesForDisplay()
                : CrSession.Instance.Messenger.GetMessageQueue(true);
            // The default index is the count of the same list GetMessages reads, so the message is
            // appended: with 3 messages listed, it goes to position 3.
            int count = list.Count;

            AddMessageAtIndex(text, severity, details, count);
        }

        public void AddMessageAtIndex(string text, string severity, string details, int iIndex)
        {
            // CallbackStart sits outside the try, but the finally still closes the bracket for any
            // failure inside it.
            CrSession.Instance.CallbackStart();

            try
            {
                CoeMessageType type = CoeMessageType.Success;
                // "warning", "Warning" and "WARNING" all map to Warning. "INFORMATION" or any
                // unrecognized text keeps Success. A null severity throws here and is only logged.
                if (severity.ToUpperInvariant().Equals("WARNING"))
                {
                    type = CoeMessageType.Warning;
                }
                else if (severity.ToUpperInvariant().Equals("ERROR"))
                {
                    type = CoeMessageType.Error;
                }
                else if (severity.ToUpperInvariant().Equals("CRITICAL"))
                {
                    type = CoeMessageType.Critical;
                }

                // Also while the before-message-display event runs, the message goes to the
                // messenger's queue at the given position, from which the dialog's list is filled
                // after the event.
                CoMessengerConfig messengerConfig = new CoMessengerConfig(type, text, details)
                {
                    InsertAtPosition = iIndex,
                };

                _messenger.Add(messengerConfig);
            }
            catch (System.Exception ex)
            {
                CoLogger.Write(ex);
            }
            finally
            {
                CrSession.Instance.CallbackEnd(MethodInfo.GetCurrentMethod().Name);
            }
        }

        public void AddToLog(string text, string severity)
        {
            try
            {
                // Same case-insensitive mapping as AddMessageAtIndex, but the fallback is
                // Information instead of Success.
                CoLogger.Severity severity1 = CoLogger.Severity.Information;
                if (severity.ToUpperInvariant().Equals("WARNING"))
                {
                    severity1 = CoLogger.Severity.Warning;
                }
                else if (severity.ToUpperInvariant().Equals("ERROR"))
                {
                    severity1 = CoLogger.Severity.Error;
                }
                else if (severity.ToUpperInvariant().Equals("CRITICAL"))
                {
                    severity1 = CoLogger.Severity.Critical;
                }

                CoLogger.Write(text, severity1);
            }
            catch (System.Exception ex)
            {
                CoLogger.Write(ex);
            }
        }

        private static List<IMessage> ConvertMessages(IReadOnlyList<CoMessage> messages)
        {
            List<IMessage> messengerList = new List<IMessage>();
            if (messages != null && messages.Count > 0)
            {
                // Copies the messages in list order, one wrapper per entry.
                for (int i = messages.Count, j = 0; j < i; j++)
                {
                    CrApiMessage apiMessage = new CrApiMessage(messages[j]);
                    messengerList.Add(apiMessage);
                }
            }

            return messengerList;
        }

        public bool ActivateMessageDisplay()
        {
            // Only sets the session flag; the return value is true on every call.
            CrSession.Instance.DisplayMessengerDialog = true;
            return true;
        }

        public void SuppressAllMessages()
        {
            CrSession.Instance.Messenger.SuppressMessages(null);
        }
    }
}
