/*
 * Wraps one fixed string as a long text that reads the same in every locale.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.message;
using Locale = java.util.Locale;

namespace dramevel.ip.bi.@base.application.service.impl {
    
    
    internal sealed class PlainLongText : AbstractLongText {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                    159, 157, 104, 103})]
        internal PlainLongText(string st) {
            // Stored exactly as given, null included, and returned unchanged by getText.
            this.plainLongText = st;
        }
        
        /// <summary>
        /// The locale is never read, so a null locale is accepted.
        /// </summary>
        public override string getText(Locale locale) {
            return plainLongText;
        }
        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private readonly string plainLongText;
    }
}
