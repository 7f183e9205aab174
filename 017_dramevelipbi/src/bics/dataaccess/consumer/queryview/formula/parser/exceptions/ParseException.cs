/*
 * Carries a formula parse error. The three-argument constructor stores the current token, the
 * expected kind sequences and the kind-to-text table, and getMessage builds the text from them on
 * each call. The other constructors leave these unset, and getMessage then returns the base
 * message.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.exceptions
{
    /// <summary>
    /// Thrown by the formula parser when the input does not fit the grammar. Built from token
    /// data, its message names the text found, where it starts and the tokens expected there.
    /// </summary>
    public class ParseException : java.lang.Exception
    {
        /// <summary>
        /// The last token read; the unexpected text and its line and column come from its
        /// getNext().
        /// </summary>
        public IFormularParserToken currentToken;

        /// <summary>
        /// One row per accepted kind sequence; each kind is an index into tokenImage.
        /// </summary>
        public int[][] expectedTokenSequences;

        public string[] tokenImage;

        private readonly bool specialConstructor;

        /// <summary>
        /// The base message is empty because getMessage builds the real text from the stored token
        /// data.
        /// </summary>
        public ParseException(IFormularParserToken currentTokenVal, int[][] expectedTokenSequencesVal, string[] tokenImageVal) : base("")
        {
            specialConstructor = true;
            currentToken = currentTokenVal;
            expectedTokenSequences = expectedTokenSequencesVal;
            tokenImage = tokenImageVal;
        }

        public ParseException()
        {
        }

        public ParseException(string message) : base(message)
        {
        }

        public override string getMessage()
        {
            if (!specialConstructor)
            {
                return base.getMessage();
            }
            string eol = java.lang.System2.getProperty("line.separator", "\n");
            var expected = new System.Text.StringBuilder();
            int maxSize = 0;
            // Every row must be non-empty and every kind a valid tokenImage index; the longest row
            // length caps how many found tokens are echoed.
            foreach (int[] sequence in expectedTokenSequences)
            {
                maxSize = System.Math.Max(maxSize, sequence.Length);
                foreach (int kind in sequence)
                {
                    expected.Append(tokenImage[kind]).Append(' ');
                }
                // Rows not ending in kind 0 get a trailing "...", so the row {4, 6} prints two
                // images and then "...".
                if (sequence[sequence.Length - 1] != 0)
                {
                    expected.Append("...");
                }
                expected.Append(eol).Append("    ");
            }
            var message = new System.Text.StringBuilder("Encountered \"");
            IFormularParserToken token = currentToken.getNext();
            for (int i = 0; i < maxSize; i++)
            {
                if (i != 0)
                {
                    message.Append(' ');
                }
                // At a kind 0 token, its tokenImage[0] text is printed and the echo stops, even
                // before maxSize tokens are shown.
                if (token.getKind() == 0)
                {
                    message.Append(tokenImage[0]);
                    break;
                }
                message.Append(token.getImage());
                token = token.getNext();
            }
            message.Append("\" at line ").Append(currentToken.getNext().getBeginLine()).Append(", column ").Append(currentToken.getNext().getBeginColumn()).Append('.').Append(eol);
            message.Append(expectedTokenSequences.Length == 1 ? "Was expecting:" : "Was expecting one of:").Append(eol).Append("    ");
            return message.Append(expected).ToString();
        }
    }
}
