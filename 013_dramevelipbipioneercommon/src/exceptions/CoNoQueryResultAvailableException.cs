/*
 * A CoException subtype with three pass-through constructors; the inner-exception overload takes
 * the exception first and the notification ID second, and accepts any Exception.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.exceptions
{
    public class CoNoQueryResultAvailableException : CoException
    {
        public CoNoQueryResultAvailableException(int iNotificationID)
            : base(iNotificationID)
        {
        }

        public CoNoQueryResultAvailableException(Exception iInnerException, int iNotificationID)
            : base(iNotificationID, iInnerException)
        {
        }


        public CoNoQueryResultAvailableException(int iNotificationID, object iVar1)
            : base(iNotificationID, iVar1)
        {
        }
    }
}
