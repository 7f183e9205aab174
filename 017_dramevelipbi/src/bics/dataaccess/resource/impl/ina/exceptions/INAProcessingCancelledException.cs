/*
 * Signals that INA processing was cancelled, reporting it under the fixed key
 * "PROCESSING_CANCELLED".
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions
{
    public class INAProcessingCancelledException : INARuntimeException
    {
        // Runs the static initializer of this class.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public static void hrr()
        {
        }

        /// <summary>
        /// Takes no arguments: it passes this class and the fixed key to the base, so every
        /// instance carries the same key.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 159, 117 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public INAProcessingCancelledException()
            : base(Util.getClassFromTypeHandle(typeof(INAProcessingCancelledException).TypeHandle), "PROCESSING_CANCELLED")
        {
        }

        /// <summary>
        /// Fixed serialization identifier, so serialized instances stay readable as long as the
        /// value is unchanged.
        /// </summary>
        private const long serialVersionUID = -2645718373991072177L;
    }
}
