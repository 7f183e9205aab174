/*
 * Exception raised when a design-time action is not authorized; both constructors hand everything
 * straight to the base class.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;

using java.lang;

namespace dramevel.ip.bi.bics.exceptions
{
    public class BicsDtNotAuthorizedException : BicsBaseRuntimeException
    {
        // Has no body; calling it runs this class's static initialization first.
        internal static void hrq()
        {
        }

        /// <summary>
        /// Wraps only the underlying cause, adding no key or message arguments.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 160, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BicsDtNotAuthorizedException(Exception rootCause)
            : base(rootCause)
        {
        }

        /// <summary>
        /// Forwards the key, its message arguments and the cause unchanged to the base class.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 164, 105 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BicsDtNotAuthorizedException(string key, object[] arguments, Exception rootCause)
            : base(key, arguments, rootCause)
        {
        }

        /// <summary>
        /// Fixed serialization identifier for this exception type.
        /// </summary>
        private const long serialVersionUID = -7287924576759672202L;
    }
}
