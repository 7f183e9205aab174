/*
 * Java Exception base type whose constructors forward to Throwable, plus an explicit conversion
 * from AggregateException that turns its inner exceptions into one numbered message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IKVM.Attributes;

namespace java.lang
{
    /// <summary>
    /// Summary description for Exception.
    /// </summary>
    [ExceptionIsUnsafeForMapping()]
    public class Exception : Throwable
    {
        public static Class @class
        {
            get
            {
                return Class.forName(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Exception");
            }
        }

        public Exception()
        {
        }

        public Exception(System.String message) : base(message)
        {
        }

        public Exception(System.String message, Throwable cause) : base(message, cause)
        {
        }

        public Exception(Throwable cause) : base(cause)
        {
        }

        /// <summary>
        /// The result carries only the flattened text as its message; no cause is attached.
        /// </summary>
        public static explicit operator Exception(AggregateException aggregateException)
        {
            return new Exception(Flatten(aggregateException));
        }

         /// <summary>
         /// Numbers each inner exception from 1, writes nested aggregates with dotted prefixes such
         /// as 1.2, and separates entries with a blank line. Two inner exceptions A and B give "1.
         /// A", a blank line, then "2. B".
         /// </summary>
         private static string Flatten(AggregateException aggregateException, string parentId = null)
        {
            var agg = aggregateException.Flatten();
            var exceptions = agg.InnerExceptions == null ? new List<System.Exception>() : agg.InnerExceptions.ToList();
            if (agg.InnerException != null)
            {
                // The inner exception is added at the front only if the flattened list does not
                // already hold it, so it is not listed twice.
                if (!exceptions.Contains(aggregateException.InnerException))
                    exceptions.Insert(0, aggregateException.InnerException);
            }

            var messages = exceptions.Select((e, i) =>
            {
                string prefix = parentId == null ? (i + 1).ToString() : parentId + "." + (i + 1);
                return prefix + ". " + (e is AggregateException ? Flatten((AggregateException) e, prefix) : e.ToString());
            });

            return string.Join("\r\n\r\n", messages);
        }

      }
}
