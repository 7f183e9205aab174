/*
 * A CoException subtype for bad arguments whose constructors only forward a notification ID, plus
 * an optional inner CoException or one message variable, to the base.
 */
namespace dramevel.ip.bi.pioneer.common.exceptions
{
    public class CoArgumentException : CoException
    {
        public CoArgumentException(int iNotificationID)
            : base(iNotificationID)
        {
        }

        public CoArgumentException(CoException iInnerException, int iNotificationID)
            : base(iNotificationID, iInnerException)
        {
        }
           
        public CoArgumentException(int iNotificationID, object iVar1)
            : base(iNotificationID, iVar1)
        {
        }
    }
}
