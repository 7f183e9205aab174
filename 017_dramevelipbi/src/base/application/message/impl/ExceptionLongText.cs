/*
 * Wraps an exception as a long text whose wording is computed once, when the object is built, from
 * the exception's string form. getText returns that stored string for any locale. ToString adds
 * diagnostic detail when the exception is a BIBaseRuntimeException.
 */
using java;
using java.io;
using java.lang;
using java.text;
using java.util;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.util;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.@base.application.message.impl
{
    sealed class ExceptionLongText : AbstractLongText
    {
        /// <summary>
        /// Kept so ToString can later check the exception's kind and read its localization class,
        /// key and arguments.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.lang.Exception throwable;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string text;

        [LineNumberTable(new byte[] {
            159, 161, 104, 103, 108
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ExceptionLongText(java.lang.Exception t)
        {
            throwable = t;
            // Computed once here, and both getText and ToString start from this value.
            text = ExceptionUtils.convertToString(t);
        }

        public override string getText(Locale locale)
        {
            // The locale is not consulted, so every locale gets the same text.
            return text;
        }

        [LineNumberTable(new byte[] {
            159, 179, 135, 112, 108, 103, 103, 127,
            23, 104, 103, 119, 105, 31, 3, 236,
            72
        })]
        [NameSig("toString", "()Ljava.lang.String;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            string result = this.text;
            if (throwable is BIBaseRuntimeException)
            {
                BIBaseRuntimeException ex = (BIBaseRuntimeException)throwable;
                Class classForExceptionAndLocalization = ex.getClassForExceptionAndLocalization();
                string key = ex.getKey();
                // Adds a line with the localization class name and the key. Example: text Failed,
                // class a.B, key K1 and arguments x and y give Failed, a.B K1, x and y on four
                // separate lines.
                result = new java.lang.StringBuilder(java.lang.String.valueOf((object)result)).append("\n").append(classForExceptionAndLocalization.getName()).append(" ").append(key).ToString();
                object[] arguments = ex.getArguments();
                // A null argument array leaves only the text followed by the class-and-key line.
                if (arguments != null)
                {
                    foreach (object argumentObject in arguments)
                    {
                        string argument = argumentObject.ToString();
                        result = new java.lang.StringBuilder(java.lang.String.valueOf((object)result)).append("\n").append(argument).ToString();
                    }
                }
            }
            // Exceptions of any other kind return the stored text unchanged.
            return result;
        }
    }
}
