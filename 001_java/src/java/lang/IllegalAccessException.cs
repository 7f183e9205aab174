/*
 * An exception type deriving from Exception that exposes its own Class object through a static
 * property.
 */
using System;

namespace java.lang
{
    // Referenced classes of package java.lang:
    //            Exception

    public class IllegalAccessException : Exception
    {
        public static Class @class
        {
            // The Class is looked up by name on every get; nothing is cached.
            get { return Class.forName(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.IllegalAccessException"); }
        }

        public IllegalAccessException()
        {
        }

        public IllegalAccessException(string s) : base(s)
        {
        }
    }
}
