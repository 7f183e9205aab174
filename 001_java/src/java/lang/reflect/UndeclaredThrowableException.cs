/*
 * Wraps a throwable in a runtime exception, keeping it in its own field, which both getters read,
 * rather than in the base class.
 */
using System;

namespace java.lang.reflect
{
    /// <summary>
    /// Holds a wrapped throwable. The base cause is null, so getCause and getUndeclaredThrowable
    /// both return the stored field.
    /// </summary>
    public class UndeclaredThrowableException : RuntimeException
    {
        private Throwable undeclaredThrowable;
        /// <summary>
        /// Each read resolves the class again by name through Class.forName, built from the
        /// namespace prefix.
        /// </summary>
        public static Class @class
        {
            get
            {
                return Class.forName($"{IKVM.Internal.StringConstants.NAMESPACEPREFIX}.lang.reflect.UndeclaredThrowableException");
            }
        }
        /// <summary>
        /// A null throwable is accepted and stored, and then both getters return null.
        /// </summary>
        public UndeclaredThrowableException(Throwable undeclaredThrowable) : base((Throwable)null)
        {
            this.undeclaredThrowable = undeclaredThrowable;
        }
        /// <summary>
        /// The message goes to the base class, but the throwable stays only in the field.
        /// </summary>
        public UndeclaredThrowableException(Throwable undeclaredThrowable, string s) : base(s, (Throwable)null)
        {
            this.undeclaredThrowable = undeclaredThrowable;
        }
        public virtual System.Exception getUndeclaredThrowable()
        {
            return undeclaredThrowable;
        }
        public override System.Exception getCause()
        {
            return undeclaredThrowable;
        }
    }
}
