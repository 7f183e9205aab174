/*
 * Wraps an exception thrown by a privileged action: getCause and getException both return the
 * stored exception, and ToString appends its text.
 */
namespace java.security
{
	using System;
    using java.lang;
    using java.text;

	public class PrivilegedActionException : java.lang.Exception
	{
        private java.lang.Exception ex;

        /// <summary>
        /// The base receives no message; a null ex is accepted and makes ToString fall back to the
        /// base text alone.
        /// </summary>
        public PrivilegedActionException(java.lang.Exception ex) : base()
        {
            this.ex = ex;
        }

        public override System.Exception getCause()
        {
            return ex;
        }

        public virtual java.lang.Exception getException() 
        {
            return ex;
        }

        public override string ToString()
        {
            if (ex != null)
            {
                return base.ToString() + " - " + ex.ToString();
            }
            else
            {
                return base.ToString();
            }
        }
    }
}
