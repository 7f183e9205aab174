/*
 * Offers read-only queries over messaging: the messages of one context, all contexts, or only the
 * top-level contexts.
 */
using DrameVel.Cof.Interfaces.Logging;
using System.Collections.Generic;

namespace DrameVel.Cof.Interfaces.Messaging
{
    public interface IMessagingListView
    {
        IReadOnlyList<IMessage> GetMessages(IMessageContext iContext);
        IReadOnlyList<IMessageContext> GetMessageContexts();
        IReadOnlyList<IMessageContext> GetTopLevelMessageContexts();
    }
}
