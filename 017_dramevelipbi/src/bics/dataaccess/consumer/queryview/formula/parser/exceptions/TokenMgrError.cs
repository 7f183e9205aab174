/*
 * Defines the error raised by the formula parser's token manager, which carries a numeric reason
 * code alongside its message. Callers either pass a ready message or the lexer state, and
 * LexicalError turns that state into a readable line, column and character report. addEscapes
 * makes the offending character and the preceding text printable, so control and non-ASCII
 * characters appear as escape sequences instead of raw bytes.
 */
using System;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.exceptions
{
    public class TokenMgrError : java.lang.Error
    {
        /// <summary>
        /// Holds the reason given to the constructor, expected to be one of the constants below.
        /// </summary>
        internal int errorCode;

        public const int LEXICAL_ERROR = 0;
        public const int STATIC_LEXER_ERROR = 1;
        public const int INVALID_LEXICAL_STATE = 2;
        internal const int LOOP_DETECTED = 3;
        private const long serialVersionUID = 1L;

        // Builds the message from the state of the token manager at the lexical error.
        public TokenMgrError(bool EOFSeen, int lexState, int errorLine, int errorColumn, string errorAfter, char curChar, int reason) : this(LexicalError(EOFSeen, lexState, errorLine, errorColumn, errorAfter, curChar), reason)
        {
        }

        /// <summary>
        /// Every other constructor path that sets a message ends here, and it is the only place
        /// errorCode is assigned.
        /// </summary>
        public TokenMgrError(string message, int reason) :
            base(message)
        {
            this.errorCode = reason;
        }

        /// <summary>
        /// Walks the string one character at a time into a BiStringBuilder and returns its text,
        /// and NUL characters are dropped without any output.
        /// </summary>
        protected internal static string addEscapes(string str)
        {
            dramevel.ip.bi.util.builder.bi.BiStringBuilder retval;

            // The builder taken here is finished by resolveAndRelease at the end, so any new exit
            // from the loop must still reach that call.
            retval = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TokenMgrError).TypeHandle));
            for (int i = 0; i < java.lang.String.instancehelper_length(str); i++)
            {
                char ch;
                ch = java.lang.String.instancehelper_charAt(str, i);
                if (ch != '\0')
                {
                    if (ch != '\b')
                    {
                        if (ch != '\t')
                        {
                            if (ch != '\n')
                            {
                                if (ch != '\f')
                                {
                                    if (ch != '\r')
                                    {
                                        if (ch != '"')
                                        {
                                            if (ch != '\'')
                                            {
                                                if (ch != '\\')
                                                {
                                                    int chCode;
                                                    ch = java.lang.String.instancehelper_charAt(str, i);
                                                    chCode = (int)ch;
                                                    if (ch < ' ' || chCode > 126)
                                                    {
                                                        string s;

                                                        // Prefixing "0000" and keeping the last four
                                                        // characters pads short hex values, so 0x20AC yields
                                                        // "000020ac", which is cut to "20ac".
                                                        s = new java.lang.StringBuilder().append("0000").append(java.lang.Integer.toString(chCode, 16)).ToString();
                                                        retval.append("\\u").append(java.lang.String.instancehelper_substring(s, java.lang.String.instancehelper_length(s) - 4, java.lang.String.instancehelper_length(s)));
                                                    }
                                                    else
                                                    {
                                                        // Printable ASCII characters other than quotes and
                                                        // the backslash are copied unchanged.
                                                        retval.append(ch);
                                                    }
                                                }
                                                else
                                                {
                                                    retval.append("\\\\");
                                                }
                                            }
                                            else
                                            {
                                                retval.append("\\'");
                                            }
                                        }
                                        else
                                        {
                                            retval.append("\\\"");
                                        }
                                    }
                                    else
                                    {
                                        retval.append("\\r");
                                    }
                                }
                                else
                                {
                                    retval.append("\\f");
                                }
                            }
                            else
                            {
                                retval.append("\\n");
                            }
                        }
                        else
                        {
                            retval.append("\\t");
                        }
                    }
                    else
                    {
                        retval.append("\\b");
                    }
                }
            }
            return retval.resolveAndRelease();
        }

        protected internal static string LexicalError(bool EOFSeen, int lexState, int errorLine, int errorColumn, string errorAfter, char curChar)
        {
            int curCharCode = (int)curChar;
            return new java.lang.StringBuilder("Lexical error at line ").
                append(errorLine).
                append(", column ").
                append(errorColumn).
                append(".  Encountered: ").
                append(!EOFSeen ? new java.lang.StringBuilder("\"").append(TokenMgrError.addEscapes(java.lang.String.valueOf((char)curCharCode))).append("\"").append(" (").append(curCharCode).append("), ").ToString() : "<EOF> ").
                append("after : \"").
                append(TokenMgrError.addEscapes(errorAfter)).
                append("\"").
                ToString();
        }

        public override string getMessage()
        {
            return base.getMessage();
        }

        /// <summary>
        /// The reason is not set here, so errorCode keeps its default 0, which equals
        /// LEXICAL_ERROR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TokenMgrError()
        {
        }
    }
}
