/*
 * Keeps messages and a tree of message contexts for the messaging service. StartMessageContext and
 * EndMessageContext move a current-context pointer down and up the tree, recording every context
 * in start order and roots separately. Add turns a MessageConfig into messages: it fills in a
 * default severity, expands the exception chain, rewrites certain words in the text, links each
 * message to the current context and stores it. A separate list of plain strings is kept alongside
 * with its own clear, add and read-only view.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DrameVel.Cof.Framework.Utils.Collections;

using DrameVel.Cof.Interfaces.Messaging;
using DrameVel.Cof.Interfaces.Logging;

using DrameVel.Cof.Core.Logging;

namespace DrameVel.Cof.Core.Messaging
{
    public partial class Messaging
    {
        List<String> mPocMessages = new List<String>();

        public void ClearMessagesPOC()
        {
            mPocMessages.Clear();
        }
        public void AddMessagePOC(String iMsg)
        {
            this.mPocMessages.Add(iMsg);
        }
        /// <summary>
        /// AsReadOnly wraps the live list, so later AddMessagePOC and ClearMessagesPOC calls show
        /// through a view already handed out.
        /// </summary>
        public IReadOnlyList<String> MessagesPOC
        {
            get
            {
                return this.mPocMessages.AsReadOnly();
            }
        }

        /// <summary>
        /// Contexts are stored as both key and value so these act as ordered sets: the first holds
        /// only root contexts, the second every context ever started, both in start order; ending a
        /// context does not remove it.
        /// </summary>
        OrderedDictionary<MessageContext, MessageContext> mTopLevelMessageContextDictionary = new OrderedDictionary<MessageContext, MessageContext>();
        OrderedDictionary<MessageContext, MessageContext> mMessageContextDictionary = new OrderedDictionary<MessageContext, MessageContext>();
        /// <summary>
        /// Every message produced by Add, across all contexts, in the order added.
        /// </summary>
        List<CofMessage> mMessages = new List<CofMessage>();
        public Messaging(
            ISpecialExceptionToTextResolutionProvider iProvider,
            INestedExceptionTextGetter iNestedGetter
            )
        {
            this.SpecialExceptionToTextResolutionProvider = iProvider;
            this.NestedExceptionTextGetter = iNestedGetter;
        }
        #region IMessaging implementation
        /// <summary>
        /// Needs a current context; with none, GetCount receives null and throws a
        /// NullReferenceException.
        /// </summary>
        public int Count
        {
            get
            {
                return GetCount(this.mCurrentMessageContext);
            }
        }

        /// <summary>
        /// Null until the first StartMessageContext and again after the last open top-level context
        /// ends.
        /// </summary>
        MessageContext mCurrentMessageContext;

        public IMessageContext CurrentMessageContext
        {
            get
            {
                return this.mCurrentMessageContext;
            }
        }

        public IReadOnlyList<IMessage> Messages
        {
            get
            {
                return GetMessages(this.mCurrentMessageContext);
            }
        }

        /// <summary>
        /// The cast assumes the context came from this service; any other IMessageContext, or null,
        /// makes lMsgContext null and the next line throw.
        /// </summary>
        public int GetCount(IMessageContext iContext) 
        {
            MessageContext lMsgContext = iContext as MessageContext;
            return lMsgContext.Messages.Count;
        }

        public IReadOnlyList<IMessage> GetMessages(IMessageContext iContext)
        {
            List<IMessage> lNewMessages = new List<IMessage>();
            return lNewMessages;
        }

        /// <summary>
        /// Nests the new context under the current one unless there is none or the current one is a
        /// default context; then it becomes a new root, and a default current context is closed
        /// first. Example: start A as root, start B as child of A at level 1, ending B returns to
        /// A, ending A leaves no current context, and starting C adds a second root.
        /// </summary>
        public IMessageContext StartMessageContext(string iContext)
        {
            var lNewContext = new MessageContext(iContext);

            if (mCurrentMessageContext != null && !mCurrentMessageContext.IsDefaultContext)
            {
                lNewContext.ParentContext = this.mCurrentMessageContext;
                this.mCurrentMessageContext.ChildContextDictionary.Add(lNewContext, lNewContext);
            }
            else
            {
                // current context gets closed (all others are already closed)
                if (mCurrentMessageContext != null && mCurrentMessageContext.IsDefaultContext)
                {
                    this.mCurrentMessageContext.IsClosed = true;
                }
                this.mTopLevelMessageContextDictionary.Add(lNewContext, lNewContext);
            }

            this.mCurrentMessageContext = lNewContext;
            mMessageContextDictionary.Add(lNewContext, lNewContext);

            return this.mCurrentMessageContext;
        }

        /// <summary>
        /// Closes the current context and makes its parent current, so ending a root leaves no
        /// current context; with no current context it does nothing.
        /// </summary>
        public void EndMessageContext()
        {
            if (this.mCurrentMessageContext != null)
            {
                // current context gets closed
                this.mCurrentMessageContext.IsClosed = true;

                // parent becomes current context
                this.mCurrentMessageContext = this.mCurrentMessageContext.ParentContext;
            }
        }

        /// <summary>
        /// Renames the current context before closing it, so the final text replaces the one given
        /// at start.
        /// </summary>
        public void EndMessageContext(String iContextUpdate)
        {
            if (this.mCurrentMessageContext != null)
            {
                // update current context name
                this.mCurrentMessageContext.Text = iContextUpdate;
                EndMessageContext();
            }
        }

        public List<IMessage> Add(MessageConfig iMessageConfig)
        {
            //// set some defaults -----------------------------------------------

            if (iMessageConfig.Severity == MessagingGlobals.MessageType.Nil)
            {
                if (iMessageConfig.Exception != null)
                {
                    iMessageConfig.Severity = MessagingGlobals.MessageType.Error;
                }
                else
                {
                    iMessageConfig.Severity = MessagingGlobals.MessageType.Success;
                }
            }

            //// messages and messages from exception --------------------------------

            List<IMessage> lNewMessages = this.ConfigToMessages(iMessageConfig);

            // The cast holds because ConfigToMessages only puts CofMessage instances in the list.
            // ".java" is removed before any remaining "java" becomes "bali"; in the other order
            // ".java" would turn into ".bali". Example: "Foo.java in java" becomes "Foo in bali".
            foreach (CofMessage lMessage in lNewMessages)
            {
                // Text and DetailText may be null here; a config DetailText of null reaches
                // this line through the text message below, and a null stays null.
                lMessage.Text = lMessage.Text?.Replace(".java", "").Replace("java", "bali");
                lMessage.DetailText = lMessage.DetailText?.Replace(".java", "").Replace("java", "bali");

                // link message to the context it was created in
                lMessage.MessageContext = (MessageContext)this.CurrentMessageContext;
            }

            //// store messages ----

            foreach (IMessage lMessag in lNewMessages)
            {
                // The same message objects are stored and returned, so later changes by the caller
                // show in the stored messages.
                this.mMessages.Add((CofMessage) lMessag);
            }

            return lNewMessages;
        }

        /// <summary>
        /// Builds messages in a fixed order: those passed in the config with non-CofMessage items
        /// dropped, then one per exception in the chain, then one for the text or notification id,
        /// then a generic one if nothing else was produced. The chain is expanded only when
        /// NotificationID is 0 or less, the text message added when it is 0 or more. Example: an
        /// exception with one inner exception, NotificationID -1 and no text gives two messages;
        /// with NotificationID 7 it gives one notification message.
        /// </summary>
        private List<IMessage> ConfigToMessages(MessageConfig iMessageConfig)
        {
            List<IMessage> lNewMessages = new List<IMessage>();

            // Add the messages given by the config
            if (iMessageConfig.Messages != null)
            {
                foreach (IMessage lMessage in iMessageConfig.Messages)
                {
                    CofMessage lNewMessage = lMessage as CofMessage;
                    if (lNewMessage != null)
                    {
                        lNewMessages.Add(lNewMessage);
                    }
                }
            }

            // add the messages for the exception
            if (iMessageConfig.Exception != null && iMessageConfig.NotificationID <= 0)
            {
                Exception lException = iMessageConfig.Exception;
                // Walks InnerException links from the outermost exception inward, so the outermost
                // one's message comes first.
                while (lException != null)
                {
                    AddMessageForException(iMessageConfig, lNewMessages, lException);

                    lException = lException.InnerException;
                }
            }

            //// add the message from text/notificationId
            //// condition: Config has text OR notification is > -1
            if (!String.IsNullOrEmpty(iMessageConfig.MessageText) ||
                iMessageConfig.NotificationID >= 0)
            {
                CofMessage lNewMessage = new CofMessage();
                lNewMessage.Severity = iMessageConfig.Severity;
                lNewMessage.Text = iMessageConfig.MessageText;
                lNewMessage.DetailText = iMessageConfig.DetailText;
                lNewMessage.NotificationId = iMessageConfig.NotificationID;
                lNewMessages.Add(lNewMessage);
            }

            // add a standard message if there is no message for the exception
            if (lNewMessages.Count == 0 && iMessageConfig.Exception != null)
            {
                CofMessage lNewMessage = new CofMessage();
                lNewMessage.Severity = iMessageConfig.Severity;
                lNewMessage.Text = "msl.genexcept2  : TODO COF";
                lNewMessages.Add(lNewMessage);
            }

            return lNewMessages;
        }

        /// <summary>
        /// Prefers the provider's text and detail text; when the provider returns null text it
        /// falls back to the exception's Message, or its type name if Message is empty, using the
        /// config's severity.
        /// </summary>
        void AddMessageForException(MessageConfig iMessageConfig, List<IMessage> lNewMessages, Exception lException) 
        {
            string lText = this.SpecialExceptionToTextResolutionProvider.GetMessageText(lException);

            if (lText != null)
            {
                CofMessage lNewMessage = new CofMessage();
                lNewMessage.Text = lText;
                lNewMessage.DetailText = this.SpecialExceptionToTextResolutionProvider.GetDetailText(lException);
                lNewMessages.Add(lNewMessage);
            }
            else 
            {
                CofMessage lNewMessage = new CofMessage();
                lNewMessage.Severity = iMessageConfig.Severity;
                if (String.IsNullOrEmpty(lException.Message))
                {
                    lNewMessage.Text = lException.GetType().ToString();
                }
                else
                {
                    lNewMessage.Text = lException.Message;
                }

                lNewMessages.Add(lNewMessage);
            }
        }

        private void WriteToLog (MessageConfig iMessageConfig) {
        }

        /// <summary>
        /// Uses the current context, which may be null.
        /// </summary>
        public void Delete(int iStartIndex, int iEndIndex)
        {
            Delete(iStartIndex, iEndIndex, this.mCurrentMessageContext);
        }

        public void Delete(int iStartIndex, int iEndIndex, IMessageContext iContext)
        {
            MessageContext lMsgContext = iContext as MessageContext;
            if (lMsgContext != null)
            {
                _ = lMsgContext.IsClosed;
            }
        }

        /// <summary>
        /// Returns a new list on each call, a snapshot of every context started so far, nested and
        /// closed ones included.
        /// </summary>
        public IReadOnlyList<IMessageContext> GetMessageContexts()
        {
            List<IMessageContext> lContexts = new List<IMessageContext>();
            foreach (KeyValuePair<MessageContext, MessageContext> lEntry in this.mMessageContextDictionary)
            {
                lContexts.Add(lEntry.Key);
            }
            return lContexts;
        }

        /// <summary>
        /// Same kind of snapshot as GetMessageContexts, limited to contexts that were started as
        /// roots.
        /// </summary>
        public IReadOnlyList<IMessageContext> GetTopLevelMessageContexts()
        {
            List<IMessageContext> lContexts = new List<IMessageContext>();
            foreach (KeyValuePair<MessageContext, MessageContext> lEntry in this.mTopLevelMessageContextDictionary)
            {
                lContexts.Add(lEntry.Key);
            }
            return lContexts;
        }
        #endregion
    }
}
