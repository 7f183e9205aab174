/*
 * An exception type derived from BIKmBaseException that adds no state: each of its seven
 * constructors passes its arguments unchanged to the matching base constructor. The overloads take
 * a plain message, a message with a cause, a cause alone, or a class plus key with an optional
 * argument array, root cause, or both.
 */
using System;
using java;
using java.lang;
using String = System.String;

namespace dramevel.ip.bi.km.@base
{
    public class NotSupportedException : BIKmBaseException
    {
        public NotSupportedException(String text)
            : base(text)
        {
        }

        /// <summary>
        /// The fullest of the class-and-key overloads; the shorter ones below drop the argument
        /// array, the root cause, or both.
        /// </summary>
        public NotSupportedException(Class classForExceptionAndLocalization, String key, object[] arguments, java.lang.Exception rootCause)
            : base(classForExceptionAndLocalization, key, arguments, rootCause)
        {
        }

        public NotSupportedException(Class classForExceptionAndLocalization, String key, object[] arguments)
            : base(classForExceptionAndLocalization, key, arguments)
        {
        }

        public NotSupportedException(Class classForExceptionAndLocalization, String key, java.lang.Exception rootCause)
            : base(classForExceptionAndLocalization, key, rootCause)
        {
        }

        public NotSupportedException(Class classForExceptionAndLocalization, String key)
            : base(classForExceptionAndLocalization, key)
        {
        }

        public NotSupportedException(String text, java.lang.Exception throwable)
            : base(text, throwable)
        {
        }

        public NotSupportedException(java.lang.Exception throwable)
            : base(throwable)
        {
        }

        private const long serialVersionUID = 6447350029279923787L;
    }
}
