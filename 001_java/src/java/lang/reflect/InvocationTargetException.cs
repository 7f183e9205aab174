/*
 * Wraps an exception thrown by a reflectively invoked method. The wrapped exception is kept in its
 * own field and returned both as the cause and as the target, while the base is always given a
 * null cause.
 */
using System;

namespace java.lang.reflect
{
    public class InvocationTargetException : Exception
    {
        private System.Exception target;
        /// <summary>
        /// Accepts any .NET exception, not only a Throwable.
        /// </summary>
        public InvocationTargetException(System.Exception iTarget) : base((Throwable)null)
        {
            target = iTarget;
        }
        public InvocationTargetException() : base((Throwable)null)
        {
        }
        public InvocationTargetException(Throwable target) : base((Throwable)null)
        {
            this.target = target;
        }
        /// <summary>
        /// The message goes to the base; the target is stored separately.
        /// </summary>
        public InvocationTargetException(Throwable target, string s) : base(s, (Throwable)null)
        {
            this.target = target;
        }
        public override System.Exception getCause()
        {
            return target;
        }
        public virtual System.Exception getTargetException()
        {
            return target;
        }
    }
}
