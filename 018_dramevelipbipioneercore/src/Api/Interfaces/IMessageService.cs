/*
 * Declares how scripts read the session's messages as IMessage objects and add new ones. Overloads
 * add a severity, details, or a position given by index.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.analysis.api.main
{
    /// <summary>
    /// Reads and adds the session's messages for scripts.
    /// </summary>
    public interface IMessageService
    {
        List<IMessage> GetMessages();

        void AddMessageAsInfo(string text);

        void AddMessage(string text, string severity);

        void AddMessageWithDetails(string text, string severity, string details);

        void AddMessageAtIndex(string text, string severity, string details, int iIndex);

        void AddToLog(string text, string severity);

        bool ActivateMessageDisplay();

        void SuppressAllMessages();
    }
}
