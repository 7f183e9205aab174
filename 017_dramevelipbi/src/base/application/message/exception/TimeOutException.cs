/*
 * Defines an exception for timeouts that adds no state or behaviour of its own. Both constructors
 * hand their arguments unchanged to MessageException.
 */
namespace dramevel.ip.bi.@base.application.message.exception {
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    using java;
    using java.util;

    public class TimeOutException : MessageException {
        private const long serialVersionUID = -4586370192085184943L;

        /// <summary>
        /// Passes the messages, title, context properties, user and locale through in the same
        /// order, with no checks or defaults.
        /// </summary>
        [LineNumberTable(new byte[] { 
            159, 173, 109
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeOutException(IMessage[] messages, string exceptionTitle, Properties exceptionContext, IApplicationUser user, Locale locale)
            : base(((IMessage[]) messages), ((string)(exceptionTitle)), ((Properties)(exceptionContext)), ((IApplicationUser)(user)), ((Locale)(locale))) {
        }
        
        /// <summary>
        /// Builds the exception from a single information bag instead of separate parts.
        /// </summary>
        [LineNumberTable(new byte[] { 
            159, 180, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeOutException(ExceptionInformationBag informationBag)
            : base(informationBag) {
        }
    }
}
