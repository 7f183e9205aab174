/*
 * A CoException that stores a backend message text, set once by its constructor, alongside the
 * notification ID and inner exception.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.exceptions
{
    public class CoLogonException : CoException
    {
        private String mBackendMessage;

        public CoLogonException(int iNotificationId, String iBackendMessage, Exception iInnerException)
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
