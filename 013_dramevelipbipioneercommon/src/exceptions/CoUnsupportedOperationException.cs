/*
 * A CoRuntimeException subtype with three pass-through constructors; the inner-exception overload
 * takes the ID last, matching its parent's (CoException, int) order rather than the (int,
 * Exception) order of CoException.
 */
namespace dramevel.ip.bi.pioneer.common.exceptions
{
  /// <summary>
  /// Description of CoUnsupportedOperationException.
  /// </summary>
     public class CoUnsupportedOperationException : CoRuntimeException
    {
        public CoUnsupportedOperationException(int iNotificationID)
            : base(iNotificationID)
        {
        }

        public CoUnsupportedOperationException(CoException iInnerException, int iNotificationID)
            : base(iInnerException, iNotificationID)
        {
        }

        public CoUnsupportedOperationException(int iNotificationID, object iVar1)
            : base(iNotificationID, iVar1)
        {
        }
    }
}
