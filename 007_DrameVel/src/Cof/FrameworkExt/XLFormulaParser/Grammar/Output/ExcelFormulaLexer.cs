/*
 * Breaks a formula character stream into the token types that ExcelFormulaParser defines. The
 * ANTLR Lexer base calls mTokens once per token. mTokens folds each run of white space into one
 * hidden WS token and sends every other character to NextType. NextType tries, in order: quoted
 * strings, bracketed workbook names, numbers, operators and names. Operators are looked up by
 * their quoted literal in the parser's tokenNames, with two-character operators tried before
 * one-character ones. MatchName classifies a name by the character after it and by _previousType,
 * the type of the last non-blank token.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Antlr.Runtime;

namespace DrameVel.Cof.FrameworkExt.XLFormulaParser.Grammar.Output
{
    /// <summary>
    /// Splits an Excel formula into the tokens of <see cref="ExcelFormulaParser"/>; the token types are the
    /// parser's. Function names keep their opening bracket ("SUM("), white space goes to the hidden channel.
    /// </summary>
    public class ExcelFormulaLexer : Lexer
    {
        /// <summary>
        /// Keys are upper case because MatchName looks up the upper-cased name, so "sum(" and
        /// "SUM(" give the same token; any other name followed by '(' becomes FUNCTION_CALL.
        /// </summary>
        private static readonly Dictionary<string, int> FunctionTokens = new Dictionary<string, int>
        {
            { "SUM", ExcelFormulaParser.FUNCTION_SUM }, { "AVERAGE", ExcelFormulaParser.FUNCTION_AVERAGE },
            { "ABS", ExcelFormulaParser.FUNCTION_ABS }, { "ISBLANK", ExcelFormulaParser.FUNCTION_ISBLANK },
            { "AND", ExcelFormulaParser.FUNCTION_AND }, { "OR", ExcelFormulaParser.FUNCTION_OR },
            { "IF", ExcelFormulaParser.FUNCTION_IF }, { "MAX", ExcelFormulaParser.FUNCTION_MAX },
            { "MIN", ExcelFormulaParser.FUNCTION_MIN }, { "MEDIAN", ExcelFormulaParser.FUNCTION_MEDIAN },
            { "COUNT", ExcelFormulaParser.FUNCTION_COUNT }
        };

        /// <summary>
        /// The whole text must be a cell: optional '$', one to three letters, optional '$', digits;
        /// "$A$1" and "ab12" match, "ABCD1" does not.
        /// </summary>
        private static readonly Regex CellPattern = new Regex(@"^\$?[A-Za-z]{1,3}\$?[0-9]+$");
        /// <summary>
        /// Letters alone, such as "C" or "$AB"; this is only taken as a column next to ':' (see
        /// MatchName).
        /// </summary>
        private static readonly Regex ColumnPattern = new Regex(@"^\$?[A-Za-z]{1,3}$");

        /// <summary>
        /// Whitespace returns before this is updated, so in "A : C" the C still sees ':' as the
        /// previous token.
        /// </summary>
        private int _previousType;

        public ExcelFormulaLexer()
        {
        }

        public ExcelFormulaLexer(ICharStream input)
            : base(input)
        {
        }

        public override void mTokens()
        {
            // LA(1) only peeks; nothing is consumed until a branch decides on a token.
            int c = input.LA(1);
            if (IsOneOf(c, " \t\r\n"))
            {
                while (IsOneOf(input.LA(1), " \t\r\n"))
                {
                    input.Consume();
                }

                state.type = ExcelFormulaParser.WS;
                state.channel = Hidden;
                return;
            }

            state.type = NextType(c);
            _previousType = state.type;
        }

        private int NextType(int c)
        {
            switch (c)
            {
                case '"':
                    MatchQuoted('"');
                    return ExcelFormulaParser.STRDQ;
                case '\'':
                    MatchQuoted('\'');
                    return ExcelFormulaParser.STRSQ;
                case '[':
                    // Consumes '[' and everything up to ']' or end of input; Match(']') then fails
                    // if the input ended first.
                    do
                    {
                        MatchAny();
                    } while (input.LA(1) != ']' && input.LA(1) != CharStreamConstants.EndOfFile);
                    Match(']');
                    return ExcelFormulaParser.WORKBOOKNAME;
            }

            // ".5" starts a number, but a '.' not followed by a digit falls through to the
            // operator lookup.
            if (IsDigit(c) || (c == '.' && IsDigit(input.LA(2))))
            {
                return MatchNumber();
            }

            // Operators are the parser's literal tokens, such as '<=' and '+'; the longer one wins.
            int type = input.LA(2) > 0 ? OperatorType("" + (char)c + (char)input.LA(2)) : -1;
            // LA(2) is -1 at end of input, so no pair is built there; "<=" finds "'<='" and
            // consumes both characters, while "<1" finds nothing and falls to the single
            // character.
            if (type >= 0)
            {
                input.Consume();
                input.Consume();
                return type;
            }

            type = OperatorType(((char)c).ToString());
            if (type >= 0)
            {
                input.Consume();
                return type;
            }

            if (IsLetter(c) || IsOneOf(c, "$_\\"))
            {
                return MatchName();
            }

            throw new NoViableAltException(string.Empty, 0, 0, input);
        }

        private static int OperatorType(string text)
        {
            // ANTLR indexes tokenNames by token type, so the index found is the type; -1 (not
            // found) tells callers the text is no operator.
            return Array.IndexOf(ExcelFormulaParser.tokenNames, "'" + text + "'");
        }

        private int MatchNumber()
        {
            // The number stays INT unless a fraction or an exponent follows.
            int type = ExcelFormulaParser.INT;
            MatchDigits();
            if (input.LA(1) == '.')
            {
                input.Consume();
                MatchDigits();
                type = ExcelFormulaParser.FLOAT;
            }

            // Exponent: e or E, an optional sign, digits.
            int sign = input.LA(2) == '+' || input.LA(2) == '-' ? 1 : 0;
            // Trace "1.5e-3": "1", '.', "5" make a FLOAT, sign is 1 because LA(2) is '-', LA(3) is
            // '3', so 'e', '-' and "3" are consumed; in "2e" no digit follows, so 'e' is left for
            // the next token.
            if ((input.LA(1) == 'e' || input.LA(1) == 'E') && IsDigit(input.LA(2 + sign)))
            {
                input.Consume();
                if (sign == 1)
                {
                    input.Consume();
                }

                MatchDigits();
                type = ExcelFormulaParser.FLOAT;
            }

            return type;
        }

        private int MatchName()
        {
            var name = new StringBuilder();
            // After the first character, digits and '.' are allowed as well, so "Sheet1.x" is one
            // name.
            while (IsLetter(input.LA(1)) || IsDigit(input.LA(1)) || IsOneOf(input.LA(1), "$_.\\"))
            {
                name.Append((char)input.LA(1));
                input.Consume();
            }

            string text = name.ToString();
            string upper = text.ToUpperInvariant();
            if (input.LA(1) == '(')
            {
                // The '(' is consumed, so a function token includes its opening bracket.
                input.Consume();
                return FunctionTokens.TryGetValue(upper, out int functionType) ? functionType : ExcelFormulaParser.FUNCTION_CALL;
            }

            if (input.LA(1) == '!')
            {
                // The '!' is not consumed and becomes a token of its own.
                return ExcelFormulaParser.SHEET_IDENTIFIER;
            }

            if (upper == "TRUE" || upper == "FALSE")
            {
                return ExcelFormulaParser.BOOLEAN;
            }

            // Tested before the column rule, so "A1" is always a CELL.
            if (CellPattern.IsMatch(text))
            {
                return ExcelFormulaParser.CELL;
            }

            // A column stands on either side of the range operator, as in A:C.
            if (ColumnPattern.IsMatch(text) && (input.LA(1) == ':' || _previousType == OperatorType(":")))
            {
                // For "A:C", A sees ':' ahead and C sees ':' as the previous token.
                return ExcelFormulaParser.COLUMN;
            }

            return ExcelFormulaParser.IDENTIFIER;
        }

        private void MatchQuoted(char quote)
        {
            // Consumes the opening quote.
            Match(quote);
            while (true)
            {
                int c = input.LA(1);
                if (c == CharStreamConstants.EndOfFile)
                {
                    // At end of input this Match fails, which ends the loop for an unterminated
                    // string.
                    Match(quote);
                }

                input.Consume();
                if (c == quote)
                {
                    // A doubled quote stands for the quote character itself.
                    if (input.LA(1) != quote)
                    {
                        // In "a""b" the second quote is followed by a third, which is consumed,
                        // and the loop goes on; the fourth quote ends the string.
                        return;
                    }

                    input.Consume();
                }
            }
        }

        private bool MatchOptional(char c)
        {
            if (input.LA(1) != c)
            {
                return false;
            }

            input.Consume();
            return true;
        }

        private void MatchDigits()
        {
            while (IsDigit(input.LA(1)))
            {
                input.Consume();
            }
        }

        private static bool IsDigit(int c) => c >= '0' && c <= '9';

        /// <summary>
        /// c &gt; 0 excludes end of input (-1) before the cast to char.
        /// </summary>
        private static bool IsLetter(int c) => c > 0 && char.IsLetter((char)c);

        private static bool IsOneOf(int c, string chars) => c > 0 && chars.IndexOf((char)c) >= 0;
    }
}
