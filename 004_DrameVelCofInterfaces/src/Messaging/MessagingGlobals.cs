/*
 * Shared messaging definitions: three parameterless hook delegates, the MessageType severities and
 * a static slot for the IMessaging service.
 */
namespace DrameVel.Cof.Interfaces.Messaging
{
    public class MessagingGlobals
    {
        public delegate void BeforeMessageAdd();

        public delegate void BeforeMessageProcessingAddMessages();

        public delegate void BeforeMessageProcessingFilterMessages();

        /// <summary>
        /// Apart from Nil, each value is a distinct power of two.
        /// </summary>
        public enum MessageType
        {
            Nil = -1,
            Critical = 1,
            Error = 2,
            Warning = 4,
            Success = 8,
            CustomerDebug = 16
        }

        public static IMessaging Messaging { get; set; }
    }
}
