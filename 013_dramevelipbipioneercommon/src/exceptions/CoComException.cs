/*
 * An exception that keeps the caller's message and sets a fixed HResult.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.exceptions
{
    public class CoComException : Exception
    {
        public CoComException(string iMsg) : base(iMsg)
        {
            HResult = -2147220960;
        }
    }
}
