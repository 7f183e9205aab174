using System;

namespace java.util
{
    /// <summary>
    /// This is a task to be run by a Timer. It is thus a runnable.
    /// </summary>
    public abstract class TimerTask : java.lang.Object, java.lang.Runnable
    {
        abstract public void run();
        /// <summary>
        /// Every subclass construction throws, so no TimerTask can currently be instantiated.
        /// </summary>
        protected internal TimerTask()
        {
            throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.TimerTask", "constructor");
        }
        /// <summary>
        /// Throws on every call.
        /// </summary>
        public virtual bool cancel()
        {
            throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.TimerTask", "cancel");
        }
        /// <summary>
        /// Throws on every call.
        /// </summary>
        public virtual long scheduledExecutionTime()
        {
            throw new Java.runtime.MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.TimerTask", "scheduledExecutionTime");
        }
    }

}
