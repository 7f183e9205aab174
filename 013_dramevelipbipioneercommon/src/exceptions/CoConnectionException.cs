/*
 * A CoException that also stores the backend's message text beside the notification ID and inner
 * exception; the text can only be set by the constructor.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.exceptions
{
    public class CoConnectionException : CoException
    {
        private String mBackendMessage;

        public CoConnectionException(int iNotificationId, String iBackendMessage, Exception iInnerException)
            : base(iNotificationId, iInnerException)
        {
            mBackendMessage = iBackendMessage;
        }

        public String BackendMessage
        {
            get { return mBackendMessage; }
        }
    }
}
