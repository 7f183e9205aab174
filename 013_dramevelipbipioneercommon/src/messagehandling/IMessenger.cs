/*
 * A message queue that can be added to, counted, cleared and trimmed by index range.
 */
namespace dramevel.ip.bi.pioneer.common.messagehandling
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public interface IMessenger
    {
        /// <summary>
        /// beforeMessageId is Optional, so callers may omit it.
        /// </summary>
        IList<CoMessage> Add(CoMessengerConfig messageConfig, [Optional] string beforeMessageId);

        void ClearQueue();

        int Count();

        void DeleteMessages(int startIndex, int endIndex);
    }
}
