/*
 * Wraps any exception in a CoException with a fixed notification ID and throws it. All
 * constructors are private, so instances come only from ThrowNestedException, which never returns
 * normally; the one-argument overload leaves Tag null.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.exceptions
{
    /// <summary>
    /// Description of CoNestedException.
    /// </summary>
    public class CoNestedException : CoException
    {
    
        public static void ThrowNestedException(Exception iInnerException) 
        {
			ThrowNestedException(iInnerException, null);
		}

		public static void ThrowNestedException(Exception iInnerException, Object iExTag)
		{
			throw CreateNestedException(iInnerException, iExTag);
		}

        private static CoNestedException CreateNestedException(Exception iInnerException, Object iExTag)
		{
			// The ID is fixed, so every nested exception resolves to the same message key.
			int id = 103042;
			CoNestedException exception = new CoNestedException(iInnerException, id);
			exception.Tag = iExTag;
			return exception;
		}

        private CoNestedException(int iNotificationID)
            : base(iNotificationID)
        {
        }

        private CoNestedException(Exception iInnerException, int iNotificationID)
            : base(iNotificationID, iInnerException)
        {
        }

        private CoNestedException(int iNotificationID, object iVar1)
            : base(iNotificationID, iVar1)
        {
        }

    }
}
