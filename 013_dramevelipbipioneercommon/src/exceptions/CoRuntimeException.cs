/*
 * A CoException subtype whose constructors mirror the base ones, passing the notification ID, up
 * to four message variables and an optional inner exception through unchanged.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.exceptions
{  
  /// <summary>
  /// Description of CoRuntimeException.
  /// </summary>
    public class CoRuntimeException : CoException
    {
        /// <summary>
        /// Variables that are not passed stay Type.Missing, as set by the base constructors.
        /// </summary>
        public CoRuntimeException(int iNotificationID)
            : base(iNotificationID)
        {
        }

        /// <summary>
        /// Here the inner exception must be a CoException and comes before the ID, the reverse of
        /// the base order.
        /// </summary>
        public  CoRuntimeException(CoException iInnerException, int iNotificationID)
            : base(iNotificationID, iInnerException)
        {  
        }

        public  CoRuntimeException(int iNotificationID, object iVar1)
            : base(iNotificationID, iVar1)
        {  
        }

        public  CoRuntimeException(int iNotificationID, object iVar1, object iVar2)
            : base(iNotificationID, iVar1, iVar2)
        {  
        }

        public  CoRuntimeException(int iNotificationID, object iVar1, object iVar2, object iVar3)
            : base(iNotificationID, iVar1, iVar2, iVar3)
        {  
        }

        public  CoRuntimeException(int iNotificationID, object iVar1, object iVar2, object iVar3, object iVar4)
            : base(iNotificationID, iVar1, iVar2, iVar3, iVar4)
        {  
        }

        public  CoRuntimeException(int iNotificationID, object iVar1, Exception iInnerException)
            : base(iNotificationID, iVar1, iInnerException)
        {  
        }

        public  CoRuntimeException(int iNotificationID, object iVar1, object iVar2, Exception iInnerException)
            : base(iNotificationID, iVar1, iVar2, iInnerException)
        {  
        }

        public  CoRuntimeException(int iNotificationID, object iVar1, object iVar2, object iVar3, Exception iInnerException)
            : base(iNotificationID, iVar1, iVar2, iVar3, iInnerException)
        {  
        }

        /// <summary>
        /// Unlike the other overloads, the inner exception comes second, before the four variables,
        /// and is moved to the last position for the base call.
        /// </summary>
        public  CoRuntimeException(int iNotificationID, Exception iInnerException, object iVar1, object iVar2, object iVar3, object iVar4)
            : base(iNotificationID, iVar1, iVar2, iVar3, iVar4, iInnerException)
        {  
        }
    
    }
}
