/*
 * Defines the error raised by a generated lexer, which carries a reason code and a readable
 * message. The long constructor builds the message through LexicalError. LexicalError uses
 * addEscapes to turn the offending character and the text read before it into printable literal
 * text. It then hands that message and the reason to the two-argument constructor, which stores
 * the reason in errorCode.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using IKVM.Attributes;

#pragma warning disable 109


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser.generated
{
    public class TokenMgrError : global::java.lang.Error
    {
        /// <summary>
        /// Holds the reason given to the two-argument constructor, normally one of the four
        /// constants below; the parameterless constructor leaves it at 0, the same value as
        /// LEXICAL_ERROR.
        /// </summary>
        internal int errorCode;

        private const long serialVersionUID = 1L;

        internal const int LEXICAL_ERROR = 0;

        internal const int STATIC_LEXER_ERROR = 1;

        internal const int INVALID_LEXICAL_STATE = 2;

        internal const int LOOP_DETECTED = 3;

        [Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
        [LineNumberTable(new byte[]
        {
            0, 134, 103, 159, 79, 133, 108, 133,
            108, 133, 108, 133, 108, 133, 108, 133,
            108, 133, 108, 133, 108, 133, 108, 133,
            120, 125, 127, 16, 101, 232, 31, 240,
            102
        })]
        protected internal static string addEscapes(string str)
        {
            // Builds the escaped text one character at a time. Named control characters, quotes
            // and backslash become two-character escapes, and the result can be placed inside a
            // quoted literal.
            global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
            for (int i = 0; i < global::java.lang.String.instancehelper_length(str); i++)
            {
                switch (global::java.lang.String.instancehelper_charAt(str, i))
                {
                // NUL is dropped without appending anything, so "a\0b" comes out as "ab".
                case '\0':
                    break;
                case '\b':
                    stringBuffer.append("\\b");
                    break;
                case '\t':
                    stringBuffer.append("\\t");
                    break;
                case '\n':
                    stringBuffer.append("\\n");
                    break;
                case '\f':
                    stringBuffer.append("\\f");
                    break;
                case '\r':
                    stringBuffer.append("\\r");
                    break;
                case '"':
                    stringBuffer.append("\\\"");
                    break;
                case '\'':
                    stringBuffer.append("\\'");
                    break;
                case '\\':
                    stringBuffer.append("\\\\");
                    break;
                default:
                    char c = global::java.lang.String.instancehelper_charAt(str, i);
                    if (c < ' ' || c > 126)
                    {
                        string hex = new global::java.lang.StringBuilder("0000").append(global::java.lang.Integer.ToString(c, 16)).ToString();
                        stringBuffer.append(new global::java.lang.StringBuilder("\\u").append(global::java.lang.String.instancehelper_substring(hex, global::java.lang.String.instancehelper_length(hex) - 4, global::java.lang.String.instancehelper_length(hex))).ToString());
                    }
                    else
                    {
                        stringBuffer.append(c);
                    }
                    break;
                }
            }
            return stringBuffer.ToString();
        }

        [LineNumberTable(106)]
        protected internal static string LexicalError(bool EOFSeen, int lexState, int errorLine, int errorColumn, string errorAfter, char curChar)
        {
            // The numeric code printed after the quoted character, so a tab shows as "\t" (9).
            int code = curChar;
            return new global::java.lang.StringBuilder("Lexical error at line ").append(errorLine).append(", column ").append(errorColumn).append(".  Encountered: ").append(EOFSeen ? "<EOF> " : new global::java.lang.StringBuilder("\"").append(addEscapes(global::java.lang.String.valueOf(curChar))).append("\"").append(" (").append(code).append("), ").ToString()).append("after : \"").append(addEscapes(errorAfter)).append("\"").ToString();
        }

        // Builds the message from the state of the token manager at the lexical error.
        public TokenMgrError(bool EOFSeen, int lexState, int errorLine, int errorColumn, string errorAfter, char curChar, int reason) : this(LexicalError(EOFSeen, lexState, errorLine, errorColumn, errorAfter, curChar), reason)
        {
        }

        [LineNumberTable(new byte[]
        {
            82, 105, 103
        })]
        public TokenMgrError(string message, int reason)
            : base(message)
        {
            // The reason is kept in errorCode apart from the message, so the error kind can be
            // read without parsing the text.
            errorCode = reason;
        }

        [LineNumberTable(119)]
        public override string getMessage()
        {
            return base.getMessage();
        }

        [LineNumberTable(new byte[]
        {
            77, 102
        })]
        public TokenMgrError()
        {
        }
    }
}
