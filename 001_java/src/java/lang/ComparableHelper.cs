/*
 * Forwards a Java-style compareTo call to the .NET IComparable implementation.
 */
using System;

namespace java.lang
{
    public sealed class ComparableHelper
    {
        public static int CompareTo(IComparable o, object oo)
        {
            return o.CompareTo(oo);
        }
    }
}
