/*
 * Builds selection-option lines from three kinds of input: enum sign and operator values, text
 * operator codes with an excluding flag, or a single value matched by equality. Star characters
 * are handled in mirrored ways by the first two builders. When built from enums, a star in the
 * value of an equality or range line is escaped, so it is stored as "\*". When built from text
 * codes, that escaping is removed again for the same operators. Pattern operators keep their stars
 * unchanged in both directions.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
using dramevel.ip.bi.util;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser
{
    public class SelOptLineBuilder : Object, ISelOptLineBuilder
    {
        public SelOptLineBuilder() : base()
        {
        }

        private const string cOperatorEqual = "=";

        private const string cOperatorNotEqual = "<>";

        private const string cOperatorGreaterThanOrEqual = ">=";

        private const string cOperatorGreaterThan = ">";

        private const string cOperatorLessThanOrEqual = "<=";

        private const string cOperatorLessThan = "<";

        private const string cOperatorBetween = "BT";

        private const string cOperatorNotBetween = "NB";

        private const string cOperatorContainsPattern = "CP";

        private const string cOperatorNotContainsPattern = "NP";

        private const string cOperatorSpecialKey = "SK";

        /// <summary>
        /// Checks if the value provided contains any wildcards
        /// </summary>
        /// <param name="iValue">The field string</param>
        /// <returns>Boolean value if the string contains a wildcard</returns>
        public static bool containsWildCards(string iValue)
        {
            // Any star counts, escaped or not, so "a\*b" also returns true; a null value is passed
            // straight to indexOf.
            if (String.instancehelper_indexOf(iValue, "*") != -1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Identify if given string is a special key (key with form #+)
        /// </summary>
        /// <param name="value">String to check</param>
        /// <returns> True if string is a special key, false if not</returns>
        public static bool isSpecialKey(string value)
        {
            // Java matches needs the whole string to fit the pattern, so "###" is true while "#1"
            // and "" are false.
            return String.instancehelper_matches(value, "#+");
        }

        /// <summary>
        /// Escape star character in given String.
        /// eg. "a*h*b" --> "a\*h\*b"
        /// </summary>
        /// <param name="a">String to modify</param>
        /// <returns> Escaped string</returns>
        private static string escapeStarCharacter(string a)
        {
            return StringUtils.replaceInString(a, "*", "\\*");
        }

        /// <summary>
        /// Unescape star character in given String.
        /// eg. "a\*h\*b" --> "a*h*b"
        /// </summary>
        /// <param name="a">String to modify</param>
        /// <returns> Unescaped string</returns>
        private static string removeEscapeStarCharacter(string a)
        {
            return StringUtils.replaceInString(a, "\\*", "*");
        }

        public virtual ISelOptLine createSelOptLine(SelOptSign sign, SelOptOperator @operator, string low, string high)
        {
            SelOptLine result;
            result = new SelOptLine();
            result.setSign(sign);
            result.setOperator(@operator);
            string lowValue = low;
            // Only EQ, NE, BT and NB escape the low value, so a star there is stored as a literal;
            // for example EQ with "a*b" stores "a\*b", while CP with "a*b" keeps "a*b" as a
            // pattern.
            if (@operator == SelOptOperator.EQ || @operator == SelOptOperator.NE || @operator == SelOptOperator.BT || @operator == SelOptOperator.NB)
            {
                lowValue = escapeStarCharacter(lowValue);
            }
            result.setLow(lowValue);
            string highValue = high;
            // Only the range operators BT and NB use a high value, so only they escape it; other
            // operators store high as given.
            if (@operator == SelOptOperator.BT || @operator == SelOptOperator.NB)
            {
                highValue = escapeStarCharacter(highValue);
            }
            result.setHigh(highValue);
            return result;
        }

        /// <summary>
        /// Maps a text operator code to its enum value and reverses the star escaping that the
        /// enum-based overload applies. This lets a line written with escaped stars read back with
        /// its original values.
        /// </summary>
        public virtual ISelOptLine createSelOptLine(bool iExcluding, string iOperator, string iLow, string iHigh)
        {

            int tmp = iExcluding ? 1 : 0;

            string low = iLow;
            string high = iHigh;

            SelOptLine selOptLine = new SelOptLine();
            // Codes are compared case-sensitively and in order. An unknown code sets no operator
            // at all, but the sign and values are still stored.
            if (String.instancehelper_equals(iOperator, cOperatorEqual))
            {
                selOptLine.setOperator(SelOptOperator.EQ);
                // Turns "a\*b" back into "a*b" for equality lines, mirroring the escaping done
                // when such a line is built from enums.
                low = removeEscapeStarCharacter(low);
            }
            else if (String.instancehelper_equals(iOperator, cOperatorNotEqual))
            {
                selOptLine.setOperator(SelOptOperator.NE);
                low = removeEscapeStarCharacter(low);
            }
            else if (String.instancehelper_equals(iOperator, cOperatorGreaterThanOrEqual))
            {
                // The comparison operators, CP, NP and SK store low and high exactly as given,
                // with no star handling.
                selOptLine.setOperator(SelOptOperator.GE);
            }
            else if (String.instancehelper_equals(iOperator, cOperatorGreaterThan))
            {
                selOptLine.setOperator(SelOptOperator.GT);
            }
            else if (String.instancehelper_equals(iOperator, cOperatorLessThanOrEqual))
            {
                selOptLine.setOperator(SelOptOperator.LE);
            }
            else if (String.instancehelper_equals(iOperator, cOperatorLessThan))
            {
                selOptLine.setOperator(SelOptOperator.LT);
            }
            else if (String.instancehelper_equals(iOperator, cOperatorBetween))
            {
                selOptLine.setOperator(SelOptOperator.BT);
                low = removeEscapeStarCharacter(low);
                high = removeEscapeStarCharacter(high);
            }
            else if (String.instancehelper_equals(iOperator, cOperatorNotBetween))
            {
                selOptLine.setOperator(SelOptOperator.NB);
                low = removeEscapeStarCharacter(low);
                high = removeEscapeStarCharacter(high);
            }
            else if (String.instancehelper_equals(iOperator, cOperatorContainsPattern))
            {
                selOptLine.setOperator(SelOptOperator.CP);
            }
            else if (String.instancehelper_equals(iOperator, cOperatorNotContainsPattern))
            {
                selOptLine.setOperator(SelOptOperator.NP);
            }
            else if (String.instancehelper_equals(iOperator, cOperatorSpecialKey))
            {
                selOptLine.setOperator(SelOptOperator.SK);
            }
            // The flag was turned into 1 or 0 above, so any non-zero value here means an excluding
            // line.
            if (tmp != 0)
            {
                selOptLine.setSign(SelOptSign.EXCLUDING);
            }
            else
            {
                selOptLine.setSign(SelOptSign.INCLUDING);
            }

            selOptLine.setLow(low);
            selOptLine.setHigh(high);
            return selOptLine;
        }

        /// <summary>
        /// Makes an including equality line for one value and sets no high value. Unlike the enum
        /// overload, it does not escape stars here.
        /// </summary>
        public virtual ISelOptLine createSelOptLine(string iValue)
        {
            SelOptLine selOpt = new SelOptLine();
            selOpt.setLow(iValue);
            selOpt.setOperator(SelOptOperator.EQ);
            selOpt.setSign(SelOptSign.INCLUDING);
            return selOpt;
        }
    }
}
