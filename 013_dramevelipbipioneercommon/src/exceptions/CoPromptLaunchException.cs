/*
 * An exception with no message, inner exception or data of its own.
 */
using System;

namespace  dramevel.ip.bi.pioneer.common.exceptions
{
    public class CoPromptLaunchException : Exception
    {

        public CoPromptLaunchException()
        {
        }
    }
}
