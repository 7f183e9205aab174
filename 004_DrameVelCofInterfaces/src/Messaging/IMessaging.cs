using DrameVel.Cof.Interfaces.Logging;
using System;
using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Messaging
{
    /// <summary>
    /// Message queue grouped by a stack of contexts; the before-add events can drop messages by
    /// throwing.
    /// </summary>
    public interface IMessaging : IMessagingListView
    {
        /// <summary>This event is fired just before a message is added to the queue.
        /// throwing an exception from the event client handler will not add the message, it will just
        /// silently throw away the message.</summary>
        event MessagingGlobals.BeforeMessageAdd BeforeMessageAdd;

        /// <summary>This event is fired just before the messaging module processes messages that
        /// are about to be added to the queue.
        /// This event allows for messages to be transformed/enriched before they are added to the queue.
        /// throwing an exception will not add the messages.</summary>
        event MessagingGlobals.BeforeMessageProcessingAddMessages BeforeMessageProcessingAddMessages;

        /// <summary>This event is fired just before the messaging module processes messages that
        /// are about to be returned from the queue.
        /// This event allows for messages to be transformed/enriched before returned or filtering the output messages.
        /// throwing an exception will not return the messages (but the API call will succeed).</summary>
        event MessagingGlobals.BeforeMessageProcessingFilterMessages BeforeMessageProcessingFilterMessages;

        /// <summary>
        /// The POC members keep a separate list of plain strings, apart from the IMessage queue.
        /// </summary>
        void ClearMessagesPOC();

        void AddMessagePOC(string iMsg);

        IReadOnlyList<String> MessagesPOC { get; }

        int Count { get; }

        // We had a concept that the message module has an implicit context. This
        // was awkward to actualy use, and it is safer to provide access to the context
        // directly.

        /// <summary>
        /// Returns the message context that is currently at the top of the
        /// stack. This makes it easy to add messages to a context, without
        /// knowing what that context is.
        /// </summary>
        /// <returns></returns>
        IMessageContext CurrentMessageContext { get; }

        IReadOnlyList<IMessage> Messages { get; }

        int GetCount(IMessageContext iContext);

        /// <summary>
        /// One configuration can produce several messages, so a list is returned.
        /// </summary>
        List<IMessage> Add(MessageConfig iMessageConfig);

        /// <summary>
        /// StartMessageContext pushes a context and EndMessageContext pops it, so calls must be
        /// paired.
        /// </summary>
        IMessageContext StartMessageContext(string iContext);

        void EndMessageContext();

        /// <summary>
        /// This overload also replaces the text of the context being closed.
        /// </summary>
        void EndMessageContext(string iContextUpdate);

        /// <summary>
        /// Both indices are given; the other overload limits the range to one context.
        /// </summary>
        void Delete(int iStartIndex, int iEndIndex);

        void Delete(int iStartIndex, int iEndIndex, IMessageContext iContext);
    }
}
