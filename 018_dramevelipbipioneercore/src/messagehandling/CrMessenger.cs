/*
 * Gathers messages from the BICS applications of the current CrSession (the open-services
 * application and the active application) into the inherited message queue, and keeps a separate
 * set of messages for the UI. Add, GetMessageQueue and GetNewMessages first pull BICS messages:
 * GetBicsMessages reads the system and regular message managers, GetMessageFromBicsMessage
 * converts each message and drops ignored IDs, and BicsMessagesProcessed then tells each manager
 * that all its messages were processed. The display set is filled by Add and PopulateDisplayQueue.
 * Suppression, removal and notification flags act on that set and, for suppression and removal,
 * also on the queue. FindMostSevereMessageForDisplay picks one message to show from the display
 * set or from a given list.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.service.impl;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.messagehandling
{
    /// <summary>
    /// Single shared messenger reached through Instance, since the constructor is private. Most
    /// public members are marked Synchronized, so they lock on this one instance and run one at a
    /// time.
    /// </summary>
    public class CrMessenger : CoMessenger, IBicsBasedMessenger
    {
        /// <summary>
        /// Action run by GetNewMessages between two reads of the queue; its bool result is passed
        /// back unchanged.
        /// </summary>
        public delegate bool MessengerAction();
        public const string MsgRsplf113 = "RSPLF-113"; // Selection changed to compounding attribute
        public const string MsgRsplf019 = "RSPLF-019"; // Variable &1 does not exist
        public const string MsgR9023 = "R9-023"; // One of the applied measure based filters or conditions does not return a unique result
        public const string MsgBrain557 = "BRAIN-557"; // Query &1 cannot be exported in &2 format
        public const string MsgBrain599 = "BRAIN-599"; // Updating a CO-PA Characteristic Value may lead to unexpected results
        /// <summary>
        /// No comment is given for this ID; it and BRAIN_DEV-626 below are both dropped while
        /// IgnoreSystemMessageBrain626 is true.
        /// </summary>
        public const string MsgBrain626 = "BRAIN-626";
        public const string MsgBrainDev626 = "BRAIN_DEV-626";
        public const string MsgBrain629 = "BRAIN-629"; // Plan data for the reporting currency could not be converted since the translation currency is not valid.

        #region DMP-868 - Pick up messages issued in the system
        /// <summary>
        /// One-shot flag that can only be set from outside. When true, the next GetBicsMessages
        /// call also gathers invalid changed data cell messages and then resets it to false. If an
        /// open-services application and a different active application are both pulled, only the
        /// first one pulled gets these messages.
        /// </summary>
        private bool _retrieveInvalidChangedDataCellMessages;
        public bool RetrieveInvalidChangedDataCellMessages { set => this._retrieveInvalidChangedDataCellMessages = value; }

        /// <summary>
        /// Ignore flags read by GetMessageFromBicsMessage, which returns null for a matching ID so
        /// the message is never queued. They stay set until a caller clears them.
        /// </summary>
        public bool IgnoreSystemMessageR9023;
        public bool IgnoreSystemMessageBrain629;
        public bool IgnoreSystemMessageBrain626;
        public bool IgnoreSystemMessageBrain599;
        #endregion

        public static CrMessenger Instance { get; } = new CrMessenger();

        /// <summary>
        /// HashSet, so messages that compare equal are kept only once, and its enumeration order is
        /// not guaranteed to match the order in which messages were added.
        /// </summary>
        private readonly HashSet<CoMessage> _messagesForDisplay = new HashSet<CoMessage>();

        /// <summary>
        /// PopulateDisplayQueue sets this to true after its first clear, so later calls in the same
        /// user action do not clear again. Nothing in this class sets it back to false.
        /// </summary>
        public bool MessagesClearedInUserAction { get; set; }
        /// <summary>
        /// While true, Add skips the BICS pull, so handlers of that event can add messages without
        /// starting the pull again.
        /// </summary>
        public bool CurrentlyInBeforeMessageDisplayEvent { get; set; }

        private CrMessenger()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void Add(CoMessengerConfig messageConfig, [System.Runtime.InteropServices.Optional] string beforeMessageId)
        {
            // Only pull if not in "BeforeMessageDisplayEvent" to avoid infinite loop of BeforeMessageDisplayEvent.
            if (!CurrentlyInBeforeMessageDisplayEvent)
            {
                // Pulling first puts pending BICS messages into the base queue ahead of the
                // messages this call adds.
                PullBicsMessages();
            }

            // base.Add returns only the messages this call created, so earlier queue entries are
            // not copied to the display set again.
            var addedMessages = base.Add(messageConfig, beforeMessageId);

            // A message is shown unless it is suppressed or has already been notified through both
            // UI and API. For example, IsNotifiedViaUi true with IsNotifiedViaApi false still
            // qualifies.
            foreach (var message in addedMessages.Where(m => (!m.IsSuppressed && (!m.IsNotifiedViaUi || !m.IsNotifiedViaApi))))
            {
                _messagesForDisplay.Add(message);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void PullBicsMessages()
        {
            var session = CrSession.Instance;

            // Either application may be missing. Each one that exists is read separately below.
            IApplicationBase openServiceBicsApplication = null;
            if (session.ConnectivityContextForOpenServices != null)
            {
                openServiceBicsApplication = session.GetOpenServicesConnectivityContext().BicsApplication;
            }

            IApplicationBase appBeingRun = null;
            if (session.ActiveApplication != null)
            {
                appBeingRun = session.ActiveApplication.BicsApplication;
            }

            if (openServiceBicsApplication != null)
            {
                CoMessengerConfig bicsMessageConfig = new CoMessengerConfig
                {
                    MessageList = GetBicsMessages(openServiceBicsApplication)
                };

                // base.Add is called rather than this.Add, so there is no second pull and nothing
                // is put into the display set. Pulled messages reach that set only through
                // PopulateDisplayQueue.
                base.Add(bicsMessageConfig, null);
            }

            // When the active application is the open-services application, the reference check
            // stops its messages from being read a second time.
            if (appBeingRun != null && appBeingRun != openServiceBicsApplication)
            {
                CoMessengerConfig bicsMessageConfig = new CoMessengerConfig
                {
                    MessageList = GetBicsMessages(appBeingRun)
                };

                base.Add(bicsMessageConfig, null);
            }

            // Runs after both reads, so the managers are marked processed only after their
            // messages have been copied into the queue.
            BicsMessagesProcessed();
        }

        /// <summary>
        /// Returns a new list built at call time, so later changes to the display set do not affect
        /// a list already returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public IReadOnlyList<CoMessage> GetMessagesForDisplay()
        {
            // Make sure to only return not suppressed messages. Only messages that are not suppressed are added to message queue,
            // however, it is possible that a message is suppressed afterwards so we have to filter again here.
            return _messagesForDisplay.Where(m => !m.IsSuppressed).ToList();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void PopulateDisplayQueue(bool clearMessages, bool pullBicsMessages = true)
        {
            // Despite the name, this is the base queue as read after an optional pull; nothing is
            // swapped here.
            IReadOnlyList<CoMessage> swappedMessageQueue = GetMessageQueue(pullBicsMessages);
            // With an empty queue the method returns early, so even clearMessages true leaves both
            // the display set and the queue untouched.
            if (swappedMessageQueue.Count <= 0)
            {
                return;
            }

            // only clear messages in the UI display queue once per user action
            if (clearMessages && !CrSession.Instance.Messenger.MessagesClearedInUserAction)
            {
                _messagesForDisplay.Clear();
                CrSession.Instance.Messenger.MessagesClearedInUserAction = true;
            }

            foreach (var message in swappedMessageQueue)
            {
                _messagesForDisplay.Add(message);
            }

            // The internal queue is cleared only after its messages were copied into the display
            // set, so they remain visible there.
            if (clearMessages)
            {
                ClearQueue(); // for messages in the internal history queue (Messenger)
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void ClearMessagesForDisplay()
        {
            _messagesForDisplay.Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void SetMessagesForDisplayNotificationDone()
        {
            // Once flagged, these messages are skipped by the first pass of
            // FindMostSevereMessageForDisplay and, if also notified via API, by the filter in Add.
            foreach (var item in _messagesForDisplay)
            {
                item.IsNotifiedViaUi = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public IList<CoMessage> GetMessagesForDisplay(CoeMessageType severity)
        {
            // Keeps messages whose severity value is at or below the given one. The ordering in
            // FindMostSevereMessageForDisplay treats lower values as more severe.
            return _messagesForDisplay.Where(m => (!m.IsSuppressed && (m.Severity <= severity))).ToList();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public bool SuppressMessages(List<string> messageIds = null)
        {
            bool suppressedSomething = false;
            // When the ShowSuppressedMessages setting is on, nothing is suppressed and the method
            // returns false.
            if (!UiCommonConfiguration.Instance.ShowSuppressedMessages.Value)
            {
                foreach (CoMessage message in _messagesForDisplay)
                {
                    // A null list suppresses every message; otherwise only messages whose
                    // MessageId is in the list are suppressed.
                    if (messageIds != null && !messageIds.Contains(message.MessageId))
                    {
                        continue;
                    }
                    message.IsSuppressed = true;
                    suppressedSomething = true;
                }
                // also suppress messages in the queue, since they will be retrieved with GetMessageQueue() the next time
                IReadOnlyList<CoMessage> messageQueue = GetMessageQueue(true);
                foreach (CoMessage message in messageQueue)
                {
                    if (messageIds != null && !messageIds.Contains(message.MessageId))
                    {
                        continue;
                    }
                    message.IsSuppressed = true;
                    suppressedSomething = true;
                }
            }
            else
            {
                CoLogger.Write("SuppressMessages: Messages are not suppressed as ShowSuppressedMessages is set to true.",
                    CoLogger.Severity.Verbose, null);
            }
            // True when at least one message in either collection was flagged.
            return suppressedSomething;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public bool RemoveMessages(List<int> messageIds = null)
        {
            // Unlike SuppressMessages, a null list here removes nothing and reports success.
            if (messageIds == null)
            {
                return true;
            }

            // Remove messages from the displayed message queue
            var numberOfRemovedMessages = _messagesForDisplay.RemoveWhere(m => messageIds.Contains(m.NotificationId));

            // remove the messages in the queue, since they will be retrieved with GetMessageQueue() the next time
            var messageQueue = GetMessageQueue(true);
            // Removal runs by index from the end of the queue, so a deletion by DeleteMessages(k, k)
            // never shifts the index of an entry that is still to be checked.
            for (int i = messageQueue.Count, k = i - 1; k >= 0; k--)
            {
                // Queue entries are matched by NotificationId, the same key used for the display
                // set above.
                CoMessage message = messageQueue[k];
                if (messageIds.Contains(message.NotificationId))
                {
                    // DeleteMessages(k, k) is called to remove the single entry at index k.
                    DeleteMessages(k, k);
                    numberOfRemovedMessages++;
                }
            }

            // True only when the total count removed from both collections equals the number of
            // IDs given.
            return numberOfRemovedMessages == messageIds.Count;
        }


        /// <summary>
        /// Not synchronized. Counts the queue, runs the action, counts again and takes the entries
        /// in between. For example, 3 before and 5 after gives GetRange(3, 2), the last two
        /// entries. This relies on the action only appending to the end of the queue.
        /// </summary>
        public Boolean GetNewMessages(MessengerAction delegateAction, out List<CoMessage> newMessages, out int initialMessageCount)
        {
            // Pulling before the first count keeps BICS messages already pending from being
            // counted as new.
            PullBicsMessages();
            initialMessageCount = GetMessageQueue(true).Count;

            var result = delegateAction();

            var laterMessageCount = GetMessageQueue(true).Count;
            newMessages = GetMessageQueue(true).ToList().GetRange(initialMessageCount, laterMessageCount - initialMessageCount);
            return result;
        }

        public IReadOnlyList<CoMessage> GetMessageQueue(bool pullBicsMessages = true)
        {
            // Always pull the BICS messages before retrieving the messageqeueu from the base class to get messages
            // in corretc order
            if (pullBicsMessages)
            {
                // Pulling before reading puts BICS messages that arrived earlier ahead of messages
                // added later through Add.
                PullBicsMessages();
            }
            return base.GetMessageQueue();
        }

        /// <summary>
        /// Static conversion that skips list elements that are not IMessage. It applies no ignore
        /// flags and no duplicate check, and it does not mark messages as processed.
        /// </summary>
        public static List<CoMessage> MessagesFromBicsMessages(java.util.List bicsMessages, IApplication bicsApplication)
        {
            List<CoMessage> messages = new List<CoMessage>();

            for (int i = 0; i < bicsMessages.size(); i++)
            {
                if (bicsMessages.get(i) is IMessage bicsMessage)
                {
                    CoMessage message = MessageFromBicsMessage(bicsMessage, bicsApplication);
                    messages.Add(message);
                }
            }

            return messages;
        }

        /// <summary>
        /// Sets the text in the application's locale and the mapped severity. Only IAbapMessage
        /// input also gets variables 1 to 4, class, key and system alias. Unlike
        /// GetMessageFromBicsMessage, it does not set the message Id.
        /// </summary>
        public static CoMessage MessageFromBicsMessage(IMessage bicsMessage, IApplication bicsApplication)
        {
            CoMessage message = new CoMessage()
            {
                MessageText = bicsMessage.getShortText().getText(bicsApplication.getLocale()),
                Severity = GetSeverity(bicsMessage)
            };

            if (bicsMessage is IAbapMessage abapMessage)
            {
                for (int i = 1; i <= 4; i++)
                {
                    message.SetParameter(i, abapMessage.getMessageVariable(i));
                }
                message.MessageClass = abapMessage.getMessageClass();
                message.MessageNumber = abapMessage.getMessageKey();
                message.SystemAlias = abapMessage.getSystemAlias();
            }
            return message;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public CoMessage FindMostSevereMessageForDisplay(IEnumerable<CoMessage> messageList = null)
        {
            CoMessage displayMessage = null;
            // Nil is only a starting value; the displayMessage == null check below makes the first
            // unsuppressed message the first candidate whatever its severity.
            CoeMessageType minSeverity = CoeMessageType.Nil;

            // A null argument means the display set is used. Copying it to a list allows access by
            // index in the second pass.
            List<CoMessage> messages = (messageList ?? _messagesForDisplay).ToList();

            if (messages.Count <= 0)
            {
                return displayMessage;
            }

            // PASS 1 check for messages for display - these are the messages that the UI wants to see
            if (!LoggingConfiguration.Instance.ClearMessageUiQueue.Value)
            {
                // Suppressed messages are filtered out here, so only unnotified messages that are
                // not suppressed can be chosen.
                var messageLevels = messages.Where(m => !m.IsSuppressed && !m.IsNotifiedViaUi).OrderBy(m => m.Severity).ToList(); // Order by severity

                if (messageLevels.Count > 0)
                {
                    return messageLevels.First(); // Select most severe
                }

                // PASS 1.5 Take the most severe message of the last issued messages
                IGrouping<DateTime, CoMessage> lastMessageTime = messages.Where(m => !m.IsSuppressed).GroupBy(m => m.Timestamp)
                                                                   .OrderByDescending((g) => g.Key)
                                                                   .FirstOrDefault();

                // Reached when every message is suppressed.
                if (lastMessageTime == null)
                {
                    return null;
                }

                // Take most severe message from last message time
                return lastMessageTime.OrderBy(m => m.Severity).FirstOrDefault();
            }

            // PASS 2 check for most severe messages
            int messagesCount = messages.Count;

            // The loop stops once a Critical message is chosen, because no message can be more
            // severe. The strict less-than check below means the first message of equal severity
            // is kept.
            for (int i = 0; i < messagesCount && minSeverity != CoeMessageType.Critical; i++)
            {
                CoMessage message = messages[i];

                if (message.IsSuppressed)
                {
                    continue;
                }

                if (message.Severity < minSeverity || displayMessage == null)
                {
                    minSeverity = message.Severity;
                    displayMessage = message;
                }
            }

            return displayMessage;
        }

        protected override void AddMessageForException(CoMessengerConfig messageConfig, List<CoMessage> newMessages,
            Exception exception, bool topLevel, List<CoMessage> details)
        {
            // Only Java exceptions are handled here; all other exceptions go to the base
            // implementation.
            if (!(exception is java.lang.Exception bicsException))
            {
                base.AddMessageForException(messageConfig, newMessages, exception, topLevel, details);
                return;
            }

            // The severity comes from the config, not from the exception.
            CoMessage message = new CoMessage { Severity = messageConfig.Severity };

            try
            {
                // A message is added only when the localized text is not empty. topLevel decides
                // whether it goes to the new messages or to the details list.
                if (bicsException.getLocalizedMessage() != null && bicsException.getLocalizedMessage() != "")
                {
                    message.MessageText = bicsException.getLocalizedMessage(); // do not use ovewritten function                                         
                    if (topLevel)
                    {
                        newMessages.Add(message);
                    }
                    else
                    {
                        details.Add(message);
                    }
                }
            }
            catch
            {
                // If reading the localized message throws, the exception's type name is appended
                // to the message text.
                message.MessageText += bicsException.GetType().ToString();
            }
        }

        /// <summary>
        /// For BIBaseRuntimeException the Java cause is returned as the inner exception; other
        /// exceptions use the base lookup.
        /// </summary>
        protected override System.Exception GetInnerException(System.Exception exception)
        {
            if (!(exception is BIBaseRuntimeException bibaseException))
            {
                return base.GetInnerException(exception);
            }
            return bibaseException.getCause();
        }

        #region private methods

        /// <summary>
        /// Uses the same rules as PullBicsMessages to find the two applications, including skipping
        /// the active application when it is the open-services one. It calls allMessagesProcessed
        /// on each manager; a missing system manager is skipped through the null-conditional call.
        /// </summary>
        private static void BicsMessagesProcessed()
        {
            var session = CrSession.Instance;

            // Make sure that the messenger in OS application is cleared when reloading to get clean log
            IApplicationBase openServiceBicsApplication = null;
            if (session.ConnectivityContextForOpenServices != null)
            {
                openServiceBicsApplication = session.GetOpenServicesConnectivityContext().BicsApplication;
            }

            // Make sure that the messenger in active application is cleared when reloading to get clean log
            IApplicationBase appBeingRun = null;
            if (session.ActiveApplication != null)
            {
                appBeingRun = session.ActiveApplication.BicsApplication;
            }

            if (openServiceBicsApplication != null)
            {
                openServiceBicsApplication.getSystemMessageManager()?.allMessagesProcessed();
                openServiceBicsApplication.getMessageManager().allMessagesProcessed();
            }

            if (appBeingRun != null && appBeingRun != openServiceBicsApplication)
            {
                appBeingRun.getSystemMessageManager()?.allMessagesProcessed();
                appBeingRun.getMessageManager().allMessagesProcessed();
            }
        }

        /// <summary>
        /// Reads system messages first, then regular messages, then the optional invalid data cell
        /// messages, in that order in the result.
        /// </summary>
        private IEnumerable<CoMessage> GetBicsMessages(IApplicationBase bicsApplication)
        {
            List<CoMessage> messages = new List<CoMessage>();

            // retrieve BICS system messages from application only if not switched off
            if (!new DataSourceConfiguration().NoSystemMessages.Value && bicsApplication.getSystemMessageManager() != null) // get system messages, e.g. AMDP stuff
            {
                MessageEnumeration bicsSystemMessages = bicsApplication.getSystemMessageManager().getMessages();

                messages.AddRange(GetBicsMessages(bicsApplication, bicsSystemMessages));
            }

            if (bicsApplication.getMessageManager() != null) // get messages, e.g. filter messages out of HANA Optiomizer
            {
                MessageEnumeration bicsMessages = bicsApplication.getMessageManager().getMessages();

                messages.AddRange(GetBicsMessages(bicsApplication, bicsMessages));
            }


            #region DMP-868 - Pick up messages issued in the system
            // Check needed to enable all the areas in BRAIN where _retrieveInvalidChangedDataCellMessages gets set to true in the code,
            // i.e. CrMessenger.Instance.RetrieveInvalidChangedDataCellMessages = true
            if (_retrieveInvalidChangedDataCellMessages)
            {
                MessageEnumeration invalidDataCellMessages = GetInvalidChangedDataCellMessages();

                // Loop through messages in order to not add duplicated messages
                foreach (CoMessage message in GetBicsMessages(bicsApplication, invalidDataCellMessages))
                {
                    if (!messages.Contains(message))
                    {
                        messages.Add(message);
                    }
                }



                // Reset after one use, so each time the flag is set it brings in these messages
                // only once.
                _retrieveInvalidChangedDataCellMessages = false;
            }
            #endregion
            // if multiple messages were retrieved and they are all no logger and they haven't a timestamp
            // use the same timestamp since there could be some sorting problems in the logger otherwise
            if (messages.Count > 1)
            {
                var firstTimestamp = messages.Min(m => m.Timestamp);
                messages.ForEach(m => m.Timestamp = firstTimestamp);
            }

            return messages;
        }

        #region DMP-14928 display status save error
        /*
         * Collects the messages of invalid changed data cells of all data providers of the active application.
         */
        static MessageEnumeration GetInvalidChangedDataCellMessages()
        {
            // Java list that collects messages from every data provider. It stays empty, and the
            // enumeration returned is empty, when there is no active application or no provider
            // qualifies.
            List messages = new ArrayList();

            CrDataProviderManager dataProviders = null;
            if (CrSession.Instance.ActiveApplication != null)
            {
                dataProviders = CrSession.Instance.ActiveApplication.DataProviderManager;
            }

            if (dataProviders != null)
            {
                foreach (ICrDataProvider dataProvider in dataProviders)
                {
                    // Only providers with a query view that reports ready are read.
                    if (dataProvider?.CrQueryView != null && dataProvider.IsQueryViewReady())
                    {
                        // A null result set leaves the iterator null, so the loop is skipped;
                        // elements that are not IRsDataCell are ignored.
                        Iterator iterator = dataProvider.CrQueryView.GetResultSet()?.getInvalidChangedDataCellsExt().iterator();
                        while (iterator != null && iterator.hasNext())
                        {
                            if (iterator.next() is IRsDataCell dataCell)
                            {
                                List invalidDataCellMessages = dataCell.getInvalidValueMessages();
                                messages.addAll(invalidDataCellMessages);
                            }
                        }
                    }
                }
            }

            return new MessageEnumeration(messages);
        }
        #endregion

        /// <summary>
        /// Drains the given enumeration, so it cannot be read again afterwards. Messages dropped by
        /// the ignore flags come back as null and are skipped.
        /// </summary>
        private List<CoMessage> GetBicsMessages(IApplicationBase bicsApplication, MessageEnumeration bicsSystemMessages)
        {
            List<CoMessage> messages = new List<CoMessage>();

            while (bicsSystemMessages.hasMoreElements())
            {
                IMessage bicsMessage = bicsSystemMessages.nextElement();

                CoMessage message = GetMessageFromBicsMessage(bicsMessage, bicsApplication);

                if (message != null)
                {
                    // Duplicates are checked only within this call's list. They are still kept
                    // when ShowSuppressedMessages is on or for the two RSPLF IDs named here.
                    if (UiCommonConfiguration.Instance.ShowSuppressedMessages.Value || bicsMessage.getId() == MsgRsplf113 // for non-VL
                        || bicsMessage.getId() == MsgRsplf019 || !messages.Contains(message)) //for VL hana opt
                    {
                        messages.Add(message);
                    }

                    // With ShowSuppressedMessages on, a BRAIN-557 message is followed by a clone
                    // carrying the raw BICS text, so both texts appear.
                    if (message.Id == MsgBrain557 && UiCommonConfiguration.Instance.ShowSuppressedMessages.Value) // display only BICS message
                    {
                        CoMessage bicsOnlyMessage = message.CloneMessage();
                        bicsOnlyMessage.MessageText = bicsMessage.getShortText().getText(bicsApplication.getLocale());
                        messages.Add(bicsOnlyMessage);
                    }
                }
            }

            return messages;
        }

        /// <summary>
        /// Sets the Id first so the ignore checks can return null before any other work is done.
        /// </summary>
        private CoMessage GetMessageFromBicsMessage(IMessage bicsMessage, IApplicationBase bicsApplication)
        {
            CoMessage message = new CoMessage();
            // The as cast gives null for messages that are not RfcMessage; only RFC messages get
            // variables, class, key and system alias.
            RfcMessage bicsRfcMessage = bicsMessage as RfcMessage; // test for sysmessage

            message.Id = bicsMessage.getId();

            if (MsgR9023.Equals(message.Id) && IgnoreSystemMessageR9023)
            {
                return null;
            }
            if (MsgBrain629.Equals(message.Id) && IgnoreSystemMessageBrain629)
            {
                return null;
            }
            if (IgnoreSystemMessageBrain626)
            {
                if (MsgBrain626.Equals(message.Id) || MsgBrainDev626.Equals(message.Id))
                {
                    return null;
                }
            }
            if (IgnoreSystemMessageBrain599 && MsgBrain599.Equals(message.Id))
            {
                return null;
            }

            message.Severity = GetSeverity(bicsMessage);

            if (bicsRfcMessage != null)
            {
                for (int i = 1; i <= 4; i++)
                {
                    message.SetParameter(i, bicsRfcMessage.getMessageVariable(i));
                }
                message.MessageClass = bicsRfcMessage.getMessageClass();
                message.MessageNumber = bicsRfcMessage.getMessageKey();
                message.SystemAlias = bicsRfcMessage.getSystemAlias();
            }

            // BRAIN-557 gets its text from CoLanguageOptions by key, with the inline English text
            // as the fallback; all other messages use the BICS short text in the application's
            // locale.
            message.MessageText = MsgBrain557.Equals(message.Id) ?
                CoLanguageOptions.GetLocalizedText("msg.exchange.R9.023", "One of the applied measure based filters or conditions does not return a unique result") :
                bicsMessage.getShortText().getText(bicsApplication.getLocale());

            return message;
        }

        /// <summary>
        /// ERROR maps to Error, INFO and SUCCESS both map to Success, WARNING to Warning and ABEND
        /// to Critical. Any other level gives Nil.
        /// </summary>
        private static CoeMessageType GetSeverity(IMessage bicsMessage)
        {
            Level level = bicsMessage.getLevel();
            if (Equals(level, dramevel.ip.bi.@base.application.message.Level.ERROR))
            {
                return CoeMessageType.Error;
            }
            if (Equals(level, dramevel.ip.bi.@base.application.message.Level.INFO) || Equals(level, dramevel.ip.bi.@base.application.message.Level.SUCCESS))
            {
                return CoeMessageType.Success;
            }
            if (Equals(level, dramevel.ip.bi.@base.application.message.Level.WARNING))
            {
                return CoeMessageType.Warning;
            }
            if (Equals(level, dramevel.ip.bi.@base.application.message.Level.ABEND))
            {
                return CoeMessageType.Critical;
            }
            return CoeMessageType.Nil; // Invalid
        }
        #endregion
    }
}
