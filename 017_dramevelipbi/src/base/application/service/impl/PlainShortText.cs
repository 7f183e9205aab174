/*
 * Wraps a fixed string as a short text whose localized form and string form are both that same
 * string, whatever locale is asked for.
 */
namespace dramevel.ip.bi.@base.application.service.impl
{
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.@base.application.message;
    using java.util;
    using IKVM.Attributes;

    internal sealed class PlainShortText : AbstractShortText
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string plainShortText;

        [MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 0x9f, 0x9d, 0x68, 0x67 })]
        internal PlainShortText(string a)
        {
            this.plainShortText = a;
        }

        /// <summary>
        /// The locale is ignored, so every locale, including null, gets back the string given at
        /// construction.
        /// </summary>
        public override string getText(Locale a)
        {
            return this.plainShortText;
        }

        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return this.plainShortText;
        }
    }
}
