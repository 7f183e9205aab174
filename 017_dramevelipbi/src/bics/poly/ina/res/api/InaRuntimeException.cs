/*
 * Unchecked exception for this area that adds nothing of its own: both constructors pass the
 * message, and optionally a cause, straight to RuntimeException.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;
using java;
using java.lang;

namespace dramevel.ip.bi.bics.poly.ina.res.api
{
    public class InaRuntimeException : RuntimeException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            152,
            104
        })]
        public InaRuntimeException(string message, Exception cause) : base(message, cause)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            159,
            148,
            103
        })]
        public InaRuntimeException(string message) : base(message)
        {
        }
    }
}
