/*
 * Turns one pasted clipboard token into an ICrSelectionElement with a sign, an operator and low
 * and high values. Parse trims the token and splits on a leading "!" into the excluding or
 * including branch. It then tests the Is* predicates in a fixed order, and the first match chooses
 * the operator and how much prefix is stripped. In SingleMembers mode every predicate except
 * IsExcluding returns false, so each token becomes an EQUAL value, optionally excluded. Extracted
 * values are finally trimmed and unescaped with CoEscapeUtil.
 */
using System;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.pasting
{
    internal class CrClipboardElementParser : ICrClipboardElementParser
    {
        protected const string EXCLUDING_TOKEN = "!";
        protected const string INTERVAL_TOKEN = " - ";
        protected const string GREATER_THAN_TOKEN = ">";
        protected const string GREATER_THAN_OR_EQUAL_TO_TOKEN = ">=";
        protected const string LESS_THAN_TOKEN = "<";
        protected const string LESS_THAN_OR_EQUAL_TO_TOKEN = "<=";
        protected const string CONTAINS_PATTERN_TOKEN = "CP";

        private CrClipBoardParsingOptions _options;

        public CrClipboardElementParser(CrClipBoardParsingOptions options)
        {
            _options = options;
        }

        /// <summary>
        /// The token needs a hyphen with a space on each side, so "A-B" is not an interval but "A -
        /// B" is.
        /// </summary>
        public bool IsInterval(string elementToParse)
        {
            if (_options == CrClipBoardParsingOptions.SingleMembers) {
                return false;
            }
            return elementToParse.Contains(INTERVAL_TOKEN);
        }

        public bool IsExcluding(string elementToParse)
        {
            return elementToParse.StartsWith(EXCLUDING_TOKEN);
        }

        public bool IsGreaterThan(string elementToParse)
        {
            if (_options == CrClipBoardParsingOptions.SingleMembers) {
                return false;
            }
            // ">=" also starts with ">", so it is rejected here; otherwise ">=5" would become
            // greater-than with the value "=5".
            if(elementToParse.StartsWith(GREATER_THAN_OR_EQUAL_TO_TOKEN)) return false;            
            return elementToParse.StartsWith(GREATER_THAN_TOKEN);
        }

        public bool IsGreaterThanOrEqualsTo(string elementToParse)
        {
            if (_options == CrClipBoardParsingOptions.SingleMembers) {
                return false;
            }
            return elementToParse.StartsWith(GREATER_THAN_OR_EQUAL_TO_TOKEN);
        }

        public bool IsLessThan(string elementToParse)
        {
            if (_options == CrClipBoardParsingOptions.SingleMembers) {
                return false;
            }
            if (elementToParse.StartsWith(LESS_THAN_OR_EQUAL_TO_TOKEN)) return false;
            return elementToParse.StartsWith(LESS_THAN_TOKEN);
        }

        public bool IsLessThanOrEqualsTo(string elementToParse)
        {
            if (_options == CrClipBoardParsingOptions.SingleMembers) {
                return false;
            }
            return elementToParse.StartsWith(LESS_THAN_OR_EQUAL_TO_TOKEN);
        }

        public bool IsContainsPattern(string elementToParse)
        {
            if (_options == CrClipBoardParsingOptions.SingleMembers) {
                return false;
            }
            return elementToParse.StartsWith(CONTAINS_PATTERN_TOKEN);
        }

        /// <summary>
        /// Matches the combined prefix "!CP"; the check is case-sensitive and depends on the
        /// position of the prefix.
        /// </summary>
        public bool IsNotContainedPattern(string elementToParse)
        {
            if (_options == CrClipBoardParsingOptions.SingleMembers) {
                return false;
            }
            return elementToParse.StartsWith(EXCLUDING_TOKEN + CONTAINS_PATTERN_TOKEN);
        }

        public ICrSelectionElement Parse(string elementToParse)
        {
            CrSelectionElement selection = new CrSelectionElement();
            string lowValue = null;
            string highValue = null;           
            elementToParse = CoEscapeUtil.Trim(elementToParse);
            // IsExcluding ignores the options, so a leading "!" is honoured even in SingleMembers
            // mode.
            if (IsExcluding(elementToParse)) {
                selection.Sign = RangeSign.EXCLUDING;
                if (_options == CrClipBoardParsingOptions.SingleMembers) {
                    selection.Operator = RangeOperator.EQUAL;
                    int index = elementToParse.IndexOf(EXCLUDING_TOKEN);
                    // After the trim, IsExcluding guarantees that "!" is at index 0, so only that
                    // first character is removed: "!abc" gives "abc".
                    lowValue = elementToParse.Remove(index, EXCLUDING_TOKEN.Length);
                }
                else if (IsInterval(elementToParse)) {
                        // "!1 - 5" splits into "!1" and "5", giving low "1" and high "5". Any
                        // pieces after a second separator are dropped.
                        selection.Operator = RangeOperator.BETWEEN;
                        var parsedElements = elementToParse.Split(new[] { INTERVAL_TOKEN }, StringSplitOptions.None);                            
                        var lowEndPoint = parsedElements[0];
                        int index = lowEndPoint.IndexOf(EXCLUDING_TOKEN);
                        lowValue = lowEndPoint.Remove(index, EXCLUDING_TOKEN.Length);
                        highValue = parsedElements[1];
                }
                else if (IsNotContainedPattern(elementToParse)) {
                        // Removes "!" and "CP" together, three characters from index 0: "!CPabc"
                        // gives the pattern "abc".
                        selection.Operator = RangeOperator.CONTAINS_PATTERN;
                        int index = elementToParse.IndexOf(EXCLUDING_TOKEN);
                        lowValue = elementToParse.Remove(index, EXCLUDING_TOKEN.Length + CONTAINS_PATTERN_TOKEN.Length);
                }
                else {
                        selection.Operator = RangeOperator.EQUAL;
                        // Any other text after "!" becomes the equality value as written.
                        lowValue = elementToParse.Substring(EXCLUDING_TOKEN.Length);
                }
            }
            else {
                selection.Sign = RangeSign.INCLUDING;
                if (_options == CrClipBoardParsingOptions.SingleMembers) {
                    selection.Operator = RangeOperator.EQUAL;
                    lowValue = elementToParse;
                }
                else if (IsInterval(elementToParse)) {
                        // The interval test runs before the comparison tests, so a token
                        // containing " - " is always BETWEEN, whatever its prefix.
                        selection.Operator = RangeOperator.BETWEEN;
                        var parsedElements = elementToParse.Split(new[] { INTERVAL_TOKEN }, StringSplitOptions.None);
                        lowValue = parsedElements[0];
                        highValue = parsedElements[1];
                }
                else if (IsGreaterThan(elementToParse)) {
                        selection.Operator = RangeOperator.GREATER_THAN;
                        // ">5" gives "5"; ">= 5" never reaches this branch, and for "> 5" the
                        // leading space is removed by the final trim.
                        lowValue = elementToParse.Substring(GREATER_THAN_TOKEN.Length);
                }
                else if (IsGreaterThanOrEqualsTo(elementToParse)) {
                        // ">= 5" strips two characters to " 5", which the final trim turns into
                        // "5".
                        selection.Operator = RangeOperator.GREATER_EQUAL;
                        lowValue = elementToParse.Substring(GREATER_THAN_OR_EQUAL_TO_TOKEN.Length);
                }
                else if (IsLessThan(elementToParse)) {
                        selection.Operator = RangeOperator.LESS_THAN;
                        lowValue = elementToParse.Substring(LESS_THAN_TOKEN.Length);
                }
                else if (IsLessThanOrEqualsTo(elementToParse)) {
                        selection.Operator = RangeOperator.LESS_EQUAL;
                        lowValue = elementToParse.Substring(LESS_THAN_OR_EQUAL_TO_TOKEN.Length);
                }
                else if (IsContainsPattern(elementToParse)) {
                        // A token that starts with uppercase "CP" is read as a pattern, so "CPabc"
                        // gives "abc".
                        selection.Operator = RangeOperator.CONTAINS_PATTERN;
                        lowValue = elementToParse.Substring(CONTAINS_PATTERN_TOKEN.Length);
                }
                else {
                        selection.Operator = RangeOperator.EQUAL;
                        lowValue = elementToParse;
                }
                                           
            }
            // Only BETWEEN sets highValue; for every other operator HighValue stays null. Trimming
            // runs before unescaping, so escaped edge characters survive.
            if (lowValue != null) {
                lowValue = CoEscapeUtil.Trim(lowValue);
                lowValue = CoEscapeUtil.UnEscape(lowValue);
            }
            if (highValue != null) {
                highValue = CoEscapeUtil.Trim(highValue);
                highValue = CoEscapeUtil.UnEscape(highValue);
            }
            selection.LowValue = lowValue;
            selection.HighValue = highValue;
            return selection;          
        }

        /// <summary>
        /// A "!" prefix or an interval counts as a range, but a plain "CP" pattern does not. In
        /// SingleMembers mode only a leading "!" can make this true.
        /// </summary>
        public bool IsRange(string elementToParse)
        {
            if (IsLessThan(elementToParse) || IsGreaterThan(elementToParse) || IsExcluding(elementToParse) || IsInterval(elementToParse) || IsLessThanOrEqualsTo(elementToParse) || IsGreaterThanOrEqualsTo(elementToParse)) {
                return true;
            }
            return false;
        }
    }
}
