/*
 * IllegalArgumentException subtype for text that does not parse as a number.
 */
namespace java.lang
{
    public class NumberFormatException : IllegalArgumentException
    {
        public NumberFormatException() { }

        public NumberFormatException(string s) : base(s) { }

        /// <summary>
        /// Quotes the input: "12a" gives the message For input string: "12a".
        /// </summary>
        internal static NumberFormatException forInputString(string s) => new NumberFormatException("For input string: \"" + s + "\"");
    }
}
