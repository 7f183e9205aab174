/*
 * Wraps one fixed string as a message text whose wording never depends on the locale.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;
using java.io;
using java.lang;
using java.net;
using java.text;
using java.util;

namespace dramevel.ip.bi.@base.application.message.impl
{

    public class PlainText : AbstractShortLongText
    {

        [LineNumberTable(new byte[] { 159, 158, 104, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
        public PlainText(string shortText)
            : base()
        {
            this.shortText = shortText;
        }
        /// <summary>
        /// Ignores the locale, including a null one, and returns the text given to the constructor,
        /// which may itself be null.
        /// </summary>
        public override string getText(Locale locale)
        {
            return shortText;
        }

        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return shortText;
        }
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string shortText;
    }
}
