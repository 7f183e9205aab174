/*
 * Static, settable slot for the shared IMessageAndErrorUi implementation.
 */
namespace DrameVel.Cof.Interfaces.Messaging
{
    public class MessageAndErrorUiGlobals
    {
        
        public static IMessageAndErrorUi MessageAndErrorUi { get; set; }

      
    }
}
