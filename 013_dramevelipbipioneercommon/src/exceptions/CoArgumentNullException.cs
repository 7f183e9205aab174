/*
 * A CoException subtype that adds nothing of its own: its three constructors pass the notification
 * ID, and either an inner CoException or one message variable, straight to the base.
 */
namespace dramevel.ip.bi.pioneer.common.exceptions
{
  /// <summary>
  /// Description of CoArgumentNullException.
  /// </summary>
     public class CoArgumentNullException : CoException
    {
        public CoArgumentNullException(int iNotificationID)
            : base(iNotificationID)
        {
        }

        public CoArgumentNullException(CoException iInnerException, int iNotificationID)
            : base(iNotificationID, iInnerException)
        {
        }
           
        public CoArgumentNullException(int iNotificationID, object iVar1)
            : base(iNotificationID, iVar1)
        {
        }
    }
}
