/*
 * Defines the integer codes of the tokens a formula calculator parser tells apart, and a table
 * that maps each code to display text. The named codes run from 0 for end of input to 71. They are
 * grouped as punctuation and literals, identifiers, math and trigonometric functions, percent and
 * logical operators, comparisons, conditional keywords, and the SUM and PER totals. The table also
 * covers the unnamed codes 1 to 7 and 72 to 76. Because the table is indexed directly by code,
 * each code and its array position must stay aligned.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser
{
    public interface CalculatorConstants
    {
        /// <summary>
        /// tokenImage[EOF], that is tokenImage[0], is "&lt;EOF&gt;".
        /// </summary>
        public const int EOF = 0;
        /// <summary>
        /// Codes 1 to 7 have no constant; tokenImage gives them only the generic text "&lt;token of
        /// kind n&gt;".
        /// </summary>
        public const int COL = 8;
        public const int OPENBRACE = 9;
        public const int CLOSEBRACE = 10;
        /// <summary>
        /// The four literal kinds take consecutive codes 11 to 14. tokenImage shows them in angle
        /// brackets, for example tokenImage[11] is "&lt;INTEGER_LITERAL&gt;", whereas quoted
        /// entries such as "(" give the literal token text.
        /// </summary>
        public const int INTEGER_LITERAL = 11;
        public const int DECIMAL_LITERAL = 12;
        public const int HEX_LITERAL = 13;
        public const int OCTAL_LITERAL = 14;
        public const int IDENTIFIER = 15;
        public const int ALLOWED_VALUE = 16;
        public const int ABS = 17;
        public const int EXP = 18;
        public const int CEIL = 19;
        public const int FLOOR = 20;
        public const int LOG = 21;
        public const int MAX = 22;
        public const int MIN = 23;
        public const int MIN1 = 24;
        public const int MAX1 = 25;
        public const int TRUNC = 26;
        public const int FRAC = 27;
        public const int NOERR = 28;
        public const int NDIV0 = 29;
        public const int MOD = 30;
        public const int LOG10 = 31;
        public const int SIN = 32;
        public const int COS = 33;
        public const int TAN = 34;
        public const int ASIN = 35;
        public const int ATAN = 36;
        public const int ACOS = 37;
        public const int SINH = 38;
        public const int COSH = 39;
        public const int TANH = 40;
        /// <summary>
        /// The only percent-like codes with literal spellings: tokenImage[41] is "%" and
        /// tokenImage[42] is "%_A", both in quotes.
        /// </summary>
        public const int PERCENT = 41;
        public const int PERCENT_A = 42;
        public const int NODIM = 43;
        public const int DATE = 44;
        public const int TIME = 45;
        public const int AND = 46;
        public const int OR = 47;
        public const int XOR = 48;
        public const int NOT = 49;
        public const int LEAF = 50;
        /// <summary>
        /// tokenImage[POWER], at index 51, is "**". EQ at 52 is "==", and LT, LTEQ, GT and GTEQ
        /// follow as 53 to 56.
        /// </summary>
        public const int POWER = 51;
        public const int EQ = 52;
        public const int LT = 53;
        public const int LTEQ = 54;
        public const int GT = 55;
        public const int GTEQ = 56;
        public const int IF = 57;
        public const int THEN = 58;
        public const int ELSE = 59;
        /// <summary>
        /// SUMCT to PERYT occupy the ten consecutive codes 60 to 69, and each tokenImage entry is
        /// the quoted keyword itself, for example tokenImage[65] is "PERCT".
        /// </summary>
        public const int SUMCT = 60;
        public const int SUMRT = 61;
        public const int SUMGT = 62;
        public const int SUMXT = 63;
        public const int SUMYT = 64;
        public const int PERCT = 65;
        public const int PERRT = 66;
        public const int PERGT = 67;
        public const int PERXT = 68;
        public const int PERYT = 69;
        public const int SQRT = 70;
        /// <summary>
        /// tokenImage has 77 entries, indices 0 to 76; a new code needs a matching entry at the
        /// same position.
        /// </summary>
        public const int FUNCTION = 71;
        /// <summary>
        /// DEFAULT has the same value 0 as EOF, so tokenImage[DEFAULT] also yields "&lt;EOF&gt;".
        /// </summary>
        public const int DEFAULT = 0;
        /// <summary>
        /// Display text per token code, indexed by the codes above and by the unnamed operator codes
        /// 72 to 76 (";", "+", "-", "*", "/") that follow FUNCTION (71).
        /// </summary>
        public static readonly string[] tokenImage = {
            "<EOF>", "<token of kind 1>", "<token of kind 2>", "<token of kind 3>", "<token of kind 4>", "<token of kind 5>", "<token of kind 6>", "<token of kind 7>",
            "\"col\"", "\"(\"", "\")\"", "<INTEGER_LITERAL>", "<DECIMAL_LITERAL>", "<HEX_LITERAL>", "<OCTAL_LITERAL>", "<IDENTIFIER>", "<ALLOWED_VALUE>",
            "<ABS>", "<EXP>", "<CEIL>", "<FLOOR>", "<LOG>", "<MAX>", "<MIN>", "<MIN1>", "<MAX1>", "<TRUNC>", "<FRAC>", "<NOERR>", "<NDIV0>", "<MOD>", "<LOG10>",
            "<SIN>", "<COS>", "<TAN>", "<ASIN>", "<ATAN>", "<ACOS>", "<SINH>", "<COSH>", "<TANH>", "\"%\"", "\"%_A\"", "<NODIM>", "<DATE>", "<TIME>",
            "<AND>", "<OR>", "<XOR>", "<NOT>", "<LEAF>", "\"**\"", "\"==\"", "\"<\"", "\"<=\"", "\">\"", "\">=\"", "<IF>", "<THEN>", "<ELSE>",
            "\"SUMCT\"", "\"SUMRT\"", "\"SUMGT\"", "\"SUMXT\"", "\"SUMYT\"", "\"PERCT\"", "\"PERRT\"", "\"PERGT\"", "\"PERXT\"", "\"PERYT\"", "<SQRT>", "<FUNCTION>",
            "\";\"", "\"+\"", "\"-\"", "\"*\"", "\"/\""
        };

        /// <summary>
        /// Repeats every constant with the same value; the int constants are copied into using
        /// code, so both declarations must change together.
        /// </summary>
        public sealed class __Fields
        {
            public const int EOF = 0;
            public const int COL = 8;
            public const int OPENBRACE = 9;
            public const int CLOSEBRACE = 10;
            public const int INTEGER_LITERAL = 11;
            public const int DECIMAL_LITERAL = 12;
            public const int HEX_LITERAL = 13;
            public const int OCTAL_LITERAL = 14;
            public const int IDENTIFIER = 15;
            public const int ALLOWED_VALUE = 16;
            public const int ABS = 17;
            public const int EXP = 18;
            public const int CEIL = 19;
            public const int FLOOR = 20;
            public const int LOG = 21;
            public const int MAX = 22;
            public const int MIN = 23;
            public const int MIN1 = 24;
            public const int MAX1 = 25;
            public const int TRUNC = 26;
            public const int FRAC = 27;
            public const int NOERR = 28;
            public const int NDIV0 = 29;
            public const int MOD = 30;
            public const int LOG10 = 31;
            public const int SIN = 32;
            public const int COS = 33;
            public const int TAN = 34;
            public const int ASIN = 35;
            public const int ATAN = 36;
            public const int ACOS = 37;
            public const int SINH = 38;
            public const int COSH = 39;
            public const int TANH = 40;
            public const int PERCENT = 41;
            public const int PERCENT_A = 42;
            public const int NODIM = 43;
            public const int DATE = 44;
            public const int TIME = 45;
            public const int AND = 46;
            public const int OR = 47;
            public const int XOR = 48;
            public const int NOT = 49;
            public const int LEAF = 50;
            public const int POWER = 51;
            public const int EQ = 52;
            public const int LT = 53;
            public const int LTEQ = 54;
            public const int GT = 55;
            public const int GTEQ = 56;
            public const int IF = 57;
            public const int THEN = 58;
            public const int ELSE = 59;
            public const int SUMCT = 60;
            public const int SUMRT = 61;
            public const int SUMGT = 62;
            public const int SUMXT = 63;
            public const int SUMYT = 64;
            public const int PERCT = 65;
            public const int PERRT = 66;
            public const int PERGT = 67;
            public const int PERXT = 68;
            public const int PERYT = 69;
            public const int SQRT = 70;
            public const int FUNCTION = 71;
            public const int DEFAULT = 0;
            public static readonly string[] tokenImage;
            private __Fields() { }
            static __Fields()
            {
                // Shares the interface's array instance. readonly only fixes the reference, so an
                // element written through either name is seen through both.
                tokenImage = CalculatorConstants.tokenImage;
            }
        }
    }
}
