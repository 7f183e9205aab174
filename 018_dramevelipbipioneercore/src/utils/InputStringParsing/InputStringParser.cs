/*
 * Turns a typed selection string into a selection-option table. The input is split on unescaped
 * ';' separators, and each piece is trimmed and given an including sign, or an excluding one if it
 * starts with '!'. The piece is then mapped to one operator by its leading token, or by the
 * wildcard and range markers it contains. Parse adds one line per non-empty segment in input
 * order. The text comes from the constructor or from setup, and getInput parses it in strict mode.
 * A backslash escapes the next character, and escapes stay in place until an operand is finally
 * unescaped.
 */
namespace dramevel.ip.bi.pioneer.core.utils.InputStringParsing
{
    #region Using Directives
    using System;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions;
    using dramevel.ip.bi.@base.service.session;
    using static dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptOperator;
    using static dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.SelOptSign;
    using static dramevel.ip.bi.pioneer.core.utils.InputStringParsing.ParsingUtils;
    #endregion

    public partial class InputStringParser : ISelOptParser
    {
        #region Members

        private const string ExcludingSignToken = "!";
        private const string NodeOperatorToken = "+";
        private const string GreaterThanOperatorToken = ">";
        private const string GreaterEqualOperatorToken = ">=";
        private const string LessThanOperatorToken = "<";
        private const string LessEqualOperatorToken = "<=";
        private const string NotEqualOperatorToken = "<>";
        /// <summary>
        /// The between token is searched anywhere in the segment and needs a space on each side, so
        /// "1 - 5" is a range while "1-5" stays a single value.
        /// </summary>
        private const string BetweenOperatorToken = " - ";
        private const string NotBetweenOperatorToken = "]";
        /// <summary>
        /// A value that is exactly "#" or exactly "##" is kept as written and switches equality and
        /// node lines to their SK and SN operators.
        /// </summary>
        private const string NullOperandToken = "#";
        private const string EmptyOperandToken = "##";
        /// <summary>
        /// Wildcard and separator only count when not preceded by an unescaped backslash, so "a\;b"
        /// stays one segment.
        /// </summary>
        private const char WildcardToken = '*';
        private const char SeparatorToken = ';';

        /// <summary>
        /// Raw, still escaped input, set by the one-argument constructor or by setup and read only
        /// by Parse; the parameterless constructor therefore needs setup before parsing.
        /// </summary>
        private string _inputString;

        #endregion

        #region Constructor

        public InputStringParser()
        {
        }

        public InputStringParser(string inputString)
        {
            _inputString = inputString;
        }

        #endregion

        #region Public Class Methods

        /// <summary>
        /// Null or empty input yields an empty table. For "x;!&gt;5;;1 - 3" the segments "x",
        /// "!&gt;5" and "1 - 3" give an EQ line, an excluding GT line and a BT line in that order;
        /// the empty piece between ";;" is dropped by the split.
        /// </summary>
        public ISelOptTable Parse(bool strict = false)
        {
            SelOptTable table = new SelOptTable();
            if (string.IsNullOrEmpty(_inputString))
            {
                return table;
            }

            foreach (string segment in SplitUnescaped(_inputString, SeparatorToken))
            {
                // A ParseException thrown for one segment ends the whole parse, so no partial
                // table is returned.
                ISelOptLine selOptLine = ParseSegment(segment, strict);
                table.add(selOptLine);
            }

            return table;
        }

        #endregion

        #region Interface Method Implementations
        #region ISelOptParser

        /// <summary>
        /// The session anchor is ignored; only the text is stored, replacing any earlier input.
        /// </summary>
        public void setup(ISessionAnchor sessionAnchor, string inputString)
        {
            _inputString = inputString;
        }

        /// <summary>
        /// Strict mode makes a plain value containing an unescaped '(' throw ParseException.
        /// </summary>
        public ISelOptTable getInput()
        {
            return Parse(true);
        }

        /// <summary>
        /// Character-stream input is not supported; this overload always throws
        /// NotSupportedException.
        /// </summary>
        public void setup(ISessionAnchor sessionAnchor, ISelOptCharStream inputString)
        {
            throw new NotSupportedException();
        }

        #endregion
        #endregion

        #region Private Class Methods

        /// <summary>
        /// The order of the checks matters: "&lt;&gt;" and "&lt;=" must be tested before "&lt;",
        /// and "&gt;=" before "&gt;", because the shorter token is a prefix of the longer one.
        /// Testing "&gt;" first would read "&gt;=5" as GT with operand "=5".
        /// </summary>
        private ISelOptLine ParseSegment(string segmentToParse, bool strict)
        {
            // Trimming first lets spaces precede '!' or an operator; escaped whitespace is kept.
            string segment = Trim(segmentToParse);
            SelOptSign selOptSign;
            if (segment.StartsWith(ExcludingSignToken))
            {
                selOptSign = EXCLUDING;
                // The sign is stripped and the rest trimmed again, so "! >5" and "!>5" both give
                // an excluding GT line with operand "5".
                segment = Trim(segment.Substring(1));
            }
            else
            {
                selOptSign = INCLUDING;
            }

            ISelOptLine selOptLine;
            if (segment.StartsWith(NodeOperatorToken))
            {
                selOptLine = ProcessNodeOperator(segment, selOptSign);
            }
            else if (segment.StartsWith(NotEqualOperatorToken))
            {
                selOptLine = ProcessNotEqualOperator(segment, selOptSign);
            }
            else if (segment.StartsWith(GreaterEqualOperatorToken))
            {
                selOptLine = ProcessGreaterEqualOperator(segment, selOptSign);
            }
            else if (segment.StartsWith(GreaterThanOperatorToken))
            {
                selOptLine = ProcessGreaterThanOperator(segment, selOptSign);
            }
            else if (segment.StartsWith(LessEqualOperatorToken))
            {
                selOptLine = ProcessLessEqualOperator(segment, selOptSign);
            }
            else if (segment.StartsWith(LessThanOperatorToken))
            {
                selOptLine = ProcessLessThanOperator(segment, selOptSign);
            }
            else if (segment.StartsWith(NotBetweenOperatorToken))
            {
                selOptLine = ProcessNotBetweenOperator(segment, selOptSign, strict);
            }
            else
            {
                selOptLine = ProcessContainsPatternBetweenAndEqualOperators(segment, selOptSign, strict);
            }

            return selOptLine;
        }

        /// <summary>
        /// Reads "]start - end" ranges as NB lines. The first and last characters are cut off
        /// before searching, so "]1 - 5[" becomes "1 - 5" and yields "1" and "5". Without an
        /// unescaped " - ", the whole segment, bracket included, goes to the plain-value path, so
        /// "]abc[" gives an EQ line with operand "]abc[". The strict flag only matters for that
        /// path.
        /// </summary>
        private ISelOptLine ProcessNotBetweenOperator(string segment, SelOptSign selOptSign, bool strict)
        {
            string segmentWithoutBracket = segment.Substring(1, segment.Length - 2);
            int indexOfBetweenOperatorToken = IndexOfFirstUnescaped(segmentWithoutBracket, BetweenOperatorToken);
            if (indexOfBetweenOperatorToken > -1)
            {
                string startOperand = TrimAndUnescape(segmentWithoutBracket.Substring(0, indexOfBetweenOperatorToken));
                string endOperand = TrimAndUnescape(segmentWithoutBracket.Substring(indexOfBetweenOperatorToken + BetweenOperatorToken.Length));

                return CreateSelOptLine(selOptSign, NB, startOperand, endOperand);
            }

            return ProcessEqualOperator(segment, selOptSign, strict);
        }

        /// <summary>
        /// The wildcard test runs first, so "a* - b" becomes one CP line with operand "a* - b"
        /// rather than a range. Only then is " - " looked for, and anything left is a plain value.
        /// </summary>
        private ISelOptLine ProcessContainsPatternBetweenAndEqualOperators(string segment, SelOptSign selOptSign, bool strict)
        {
            if (IndexOfFirstUnescaped(segment, WildcardToken) > -1)
            {
                return ProcessContainsPatternOperator(segment, selOptSign);
            }

            int indexOfBetweenOperatorToken = IndexOfFirstUnescaped(segment, BetweenOperatorToken);
            if (indexOfBetweenOperatorToken > -1)
            {
                return ProcessBetweenOperator(segment, selOptSign, indexOfBetweenOperatorToken);
            }

            return ProcessEqualOperator(segment, selOptSign, strict);
        }

        /// <summary>
        /// A segment that is exactly "#" or "##" gives an SK line whose operand is that token
        /// unchanged. Any other text gives an EQ line with escape backslashes removed, so "a\;b"
        /// becomes "a;b".
        /// </summary>
        private ISelOptLine ProcessEqualOperator(string segment, SelOptSign selOptSign, bool strict)
        {
            // In strict mode an unescaped '(' is rejected, while "\(" passes and is unescaped to
            // "(".
            if (strict && IndexOfFirstUnescaped(segment, '(') > -1)
            {
                throw new ParseException("Unexpected character '('");
            }

            SelOptOperator selOptOperator;
            string equalEndOperand;

            if (IsNullOrEmptyOperand(segment))
            {
                selOptOperator = SK;
                equalEndOperand = segment;
            }
            else
            {
                selOptOperator = EQ;
                equalEndOperand = Unescape(segment);
            }

            return CreateSelOptLine(selOptSign, selOptOperator, equalEndOperand);
        }

        private ISelOptLine ProcessBetweenOperator(string segment, SelOptSign selOptSign, int indexOfBetweenOperatorToken)
        {
            // The split uses only the first unescaped " - ", so in "1 - 2 - 3" the start operand
            // is "1" and the end operand is "2 - 3".
            string startOperand = TrimAndUnescape(segment.Substring(0, indexOfBetweenOperatorToken));
            string endOperand = TrimAndUnescape(segment.Substring(indexOfBetweenOperatorToken + BetweenOperatorToken.Length));

            return CreateSelOptLine(selOptSign, BT, startOperand, endOperand);
        }

        private ISelOptLine ProcessContainsPatternOperator(string segment, SelOptSign selOptSign)
        {
            // The whole segment, minus its escape backslashes, becomes the CP operand; "ab*" stays
            // "ab*".
            string containsPatternEndOperand = Unescape(segment);

            return CreateSelOptLine(selOptSign, CP, containsPatternEndOperand);
        }

        /// <summary>
        /// Expects "+name(parent)": the text before the first unescaped '(' is the node name and
        /// the text inside the brackets is the second operand. Without '(' a parse error is
        /// thrown.
        /// </summary>
        private ISelOptLine ProcessNodeOperator(string segment, SelOptSign selOptSign)
        {
            int indexOfOpeningNodeBracket = IndexOfFirstUnescaped(segment, '(');
            if (indexOfOpeningNodeBracket < 0)
            {
                throw new ParseException("Missing character '('");
            }

            SelOptOperator selOptOperator;
            // For "+A(B)" the bracket is at index 2, so the name is "A". The bracket content, read
            // up to the segment's last character, is "B".
            string nodeEndOperand = Trim(segment.Substring(1, indexOfOpeningNodeBracket - 1));

            // A name of "#" or "##" yields SN and is kept as written; other names yield ND and are
            // unescaped.
            if (IsNullOrEmptyOperand(nodeEndOperand))
            {
                selOptOperator = SN;
            }
            else
            {
                selOptOperator = ND;
                nodeEndOperand = Unescape(nodeEndOperand);
            }

            string nodeStartOperand = TrimAndUnescape(segment.Substring(indexOfOpeningNodeBracket + 1, segment.Length - indexOfOpeningNodeBracket - 2));

            return CreateSelOptLine(selOptSign, selOptOperator, nodeEndOperand, nodeStartOperand);
        }

        private ISelOptLine ProcessLessThanOperator(string segment, SelOptSign selOptSign)
        {
            string ltEndOperand = GetUnescapedOperand(segment, LessThanOperatorToken);

            return CreateSelOptLine(selOptSign, LT, ltEndOperand);
        }

        private ISelOptLine ProcessLessEqualOperator(string segment, SelOptSign selOptSign)
        {
            string leEndOperand = GetUnescapedOperand(segment, LessEqualOperatorToken);

            return CreateSelOptLine(selOptSign, LE, leEndOperand);
        }

        private ISelOptLine ProcessGreaterThanOperator(string segment, SelOptSign selOptSign)
        {
            string gtEndOperand = GetUnescapedOperand(segment, GreaterThanOperatorToken);

            return CreateSelOptLine(selOptSign, GT, gtEndOperand);
        }

        private ISelOptLine ProcessGreaterEqualOperator(string segment, SelOptSign selOptSign)
        {
            string geEndOperand = GetUnescapedOperand(segment, GreaterEqualOperatorToken);

            return CreateSelOptLine(selOptSign, GE, geEndOperand);
        }

        /// <summary>
        /// The operand is the text after "&lt;&gt;". If the segment holds an unescaped '*', the
        /// line becomes NP instead of NE, so "&lt;&gt;ab*" gives NP with operand "ab*".
        /// </summary>
        private ISelOptLine ProcessNotEqualOperator(string segment, SelOptSign selOptSign)
        {
            string nonEqualEndOperand = GetUnescapedOperand(segment, NotEqualOperatorToken);

            SelOptOperator selOptOperator;
            if (IndexOfFirstUnescaped(segment, WildcardToken) > -1)
            {
                selOptOperator = NP;
            }
            else
            {
                selOptOperator = NE;
            }

            return CreateSelOptLine(selOptSign, selOptOperator, nonEqualEndOperand);
        }

        /// <summary>
        /// The comparison is on exact text, so " #" or "#a" do not count; callers pass already
        /// trimmed text.
        /// </summary>
        private static bool IsNullOrEmptyOperand(string nodeName)
        {
            return NullOperandToken == nodeName || EmptyOperandToken == nodeName;
        }

        /// <summary>
        /// The operator token is dropped by its length before trimming and unescaping, so "&gt;=
        /// 10" with token "&gt;=" yields "10".
        /// </summary>
        private string GetUnescapedOperand(string segment, string operatorToken)
        {
            return TrimAndUnescape(segment.Substring(operatorToken.Length));
        }

        private string Trim(string stringToTrim)
        {
            return TrimUnescaped(stringToTrim);
        }

        /// <summary>
        /// Trimming must come before unescaping. In the other order, "a\ " would lose its backslash
        /// first and then its space to the trim; this way it ends as "a ".
        /// </summary>
        private string TrimAndUnescape(string stringToTrim)
        {
            return Unescape(Trim(stringToTrim));
        }

        private string Unescape(string escapedString)
        {
            return ParsingUtils.Unescape(escapedString);
        }

        #endregion
    }
}
