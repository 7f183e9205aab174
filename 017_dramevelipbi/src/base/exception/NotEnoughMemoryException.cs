using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace dramevel.ip.bi.@base.exception {
    //
    // <summary>* This exception is thrown if there's not enough memory available. The exception occurs mostly during the<br/>
    // * initialization stage of a runtime object. It's the responsibility of the caller to free some memory and perform<br/>
    // * the required actions again. </summary>
    // *
    // <remarks>
    // 
    // @version $Id$
    // </remarks>
    //
    public class NotEnoughMemoryException : global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException {
        public static void initializeClass() {
        }
        
        /// <summary>
        /// Base exception static setup runs first. The shared counter starts at 0.
        /// </summary>
        static NotEnoughMemoryException() {
            global::dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
            global::dramevel.ip.bi.@base.exception.NotEnoughMemoryException.counter = 0;
        }
        
        /// <summary>
        /// The message key is fixed as NOT_ENOUGH_MEMORY. Reason and level are plain codes stored
        /// as given, with no check on their range.
        /// </summary>
        [LineNumberTable(new byte[] {
            159,
            154,
            151,
            103,
            103
        })]
        public NotEnoughMemoryException(int reason, int level) : base(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.@base.exception.NotEnoughMemoryException).TypeHandle), "NOT_ENOUGH_MEMORY") {
            this.reason = reason;
            this.level = level;
        }
        
        public virtual int getReason() {
            return reason;
        }

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int reason;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int level;

		private const long serialVersionUID = 1L;

		/// <summary>
		/// Shared mutable static with no locking of its own, so updates from several threads can
		/// race.
		/// </summary>
		public static int counter;
	}

}
