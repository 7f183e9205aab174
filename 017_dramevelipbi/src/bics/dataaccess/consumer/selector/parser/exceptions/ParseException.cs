/*
 * Parse error for the selector option parser that either carries a plain message or builds one
 * from the parser state. The three-argument constructor stores three things: the last token read
 * before the failure, the expected token kind sequences and the printable image of each kind. It
 * also sets specialConstructor, so getMessage assembles a text from these: the tokens it met,
 * their line and column, and the expected alternatives. add_escapes makes token images printable
 * for that text. The other constructors leave specialConstructor false, and getMessage then
 * returns the ordinary message.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.parser.exceptions {
    
    public class ParseException : java.lang.Exception {
        
        /// <summary>
        /// Each inner array is one sequence of token kinds the parser would have accepted;
        /// getMessage reads the kinds as indices into tokenImage.
        /// </summary>
        public int[][] expectedTokenSequences;
        /// <summary>
        /// Printable image per token kind, indexed by kind; when getMessage meets a token of kind 0
        /// it prints tokenImage[0] and stops listing tokens.
        /// </summary>
        public string[] tokenImage;
        
        /// <summary>
        /// Line separator from the system property line.separator, with \n as the fallback; it ends
        /// each line of the built message.
        /// </summary>
        protected internal string eol;
        
        /// <summary>
        /// True only for the three-argument constructor; getMessage uses it to choose between the
        /// built message and the plain one.
        /// </summary>
        protected internal bool specialConstructor;
        
        /// <summary>
        /// Last token read before the error; getMessage reports from its next token on, so getNext
        /// must return a token in the three-argument case.
        /// </summary>
        public ISelOptParserToken currentToken;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                17, 233, 122, 245, 7, 103})]
        public ParseException(string message) : 
                base(message) {
            this.eol = java.lang.System2.getProperty("line.separator", "\n");
            this.specialConstructor = false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                82, 144, 103, 159, 79, 133, 108, 133, 108, 133, 108, 133, 108, 133, 108, 
                133, 108, 133, 108, 133, 108, 133, 120, 125, 127, 6, 101, 232, 31, 240, 
                102})]
        protected internal virtual string add_escapes(string str) {
            // Builder obtained from the factory for this class; the escaped text is taken from it
            // with resolveAndRelease after the loop.
            dramevel.ip.bi.util.builder.bi.BiStringBuilder retval = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ParseException).TypeHandle));
            for (int i = 0; (i < java.lang.String.instancehelper_length(str)); i = (i + 1)) {
                char ch = java.lang.String.instancehelper_charAt(str, i);
                // Null characters are dropped from the output entirely.
                if ((ch == 0)) {
                    continue;
                }
                // Control characters, quotes and the backslash that have a short escape get the
                // two-character form; a tab, for example, becomes backslash followed by t.
                if ((ch == '\b')) {
                    retval.append("\\b");
                    continue;
                }
                if ((ch == '\t')) {
                    retval.append("\\t");
                    continue;
                }
                if ((ch == '\n')) {
                    retval.append("\\n");
                    continue;
                }
                if ((ch == '\f')) {
                    retval.append("\\f");
                    continue;
                }
                if ((ch == '\r')) {
                    retval.append("\\r");
                    continue;
                }
                if ((ch == '\"')) {
                    retval.append("\\\"");
                    continue;
                }
                if ((ch == '\'')) {
                    retval.append("\\\'");
                    continue;
                }
                if ((ch == '\\')) {
                    retval.append("\\\\");
                    continue;
                }
                char current = java.lang.String.instancehelper_charAt(str, i);
                int c = ((int)(current));
                if (((current < ' ') 
                            || (c > 126))) {
                    string s = new java.lang.StringBuilder("0000").append(java.lang.Integer.ToString(c, 16)).ToString();
                    retval.append("\\u").append(java.lang.String.instancehelper_substring(s, (java.lang.String.instancehelper_length(s) - 4), java.lang.String.instancehelper_length(s)));
                }
                else {
                    // Printable ASCII from space to 126 is copied unchanged.
                    retval.append(((char)(c)));
                }
            }
            return retval.resolveAndRelease();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 189, 237, 160, 78, 245, 159, 179, 103, 103, 103, 103})]
        public ParseException(ISelOptParserToken currentTokenVal, int[][] expectedTokenSequencesVal, string[] tokenImageVal) : 
                base("") {
            this.eol = java.lang.System2.getProperty("line.separator", "\n");
            // Tells getMessage to build its text from the token data instead of the empty base
            // message.
            this.specialConstructor = true;
            this.currentToken = currentTokenVal;
            this.expectedTokenSequences = expectedTokenSequencesVal;
            this.tokenImage = tokenImageVal;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                12, 232, 127, 245, 2, 103})]
        public ParseException() {
            this.eol = java.lang.System2.getProperty("line.separator", "\n");
            this.specialConstructor = false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                30, 107, 137, 102, 98, 120, 105, 132, 119, 63, 10, 172, 109, 155, 255, 7, 
                54, 238, 76, 103, 141, 103, 102, 157, 108, 127, 1, 133, 127, 6, 233, 55, 
                235, 75, 127, 50, 127, 9, 109, 127, 19, 101, 159, 19, 121})]
        public override string getMessage() {
            // Exceptions made by the plain constructors keep the ordinary message.
            if (!(this.specialConstructor)) {
                return base.getMessage();
            }
            string expected = "";
            int maxSize = 0;
            int[][] sequences = this.expectedTokenSequences;
            int sequenceCount = sequences.Length;
            // Builds the expected list one line per sequence. Each kind's image is followed by a
            // space, ... is added when the sequence's last kind is not 0, and then come the line
            // separator and a four-space indent. maxSize ends as the longest sequence length.
            for (int sequenceIndex = 0; (sequenceIndex < sequenceCount); sequenceIndex++) {
                int[] expectedTokenSequence = sequences[sequenceIndex];
                if ((maxSize < expectedTokenSequence.Length)) {
                    maxSize = expectedTokenSequence.Length;
                }
                int[] tokens = expectedTokenSequence;
                int tokenCount = tokens.Length;
                for (int tokenIndex = 0; (tokenIndex < tokenCount); tokenIndex++) {
                    int kind = tokens[tokenIndex];
                    expected = new java.lang.StringBuilder(java.lang.String.valueOf(((object)(expected)))).append(this.tokenImage[kind]).append(" ").ToString();
                }
                // Each sequence must be non-empty here, since it reads the element at Length - 1.
                if ((expectedTokenSequence[(expectedTokenSequence.Length - 1)] != 0)) {
                    expected = new java.lang.StringBuilder(java.lang.String.valueOf(((object)(expected)))).append("...").ToString();
                }
                expected = new java.lang.StringBuilder(java.lang.String.valueOf(((object)(expected)))).append(this.eol).append("    ").ToString();
            }
            string retval = "Encountered \"";
            // Shows up to maxSize tokens after currentToken, separated by spaces and escaped; a
            // kind 0 token prints tokenImage[0] and ends the list early. With sequences of lengths
            // 1 and 3, for example, up to three tokens are shown.
            ISelOptParserToken tok = this.currentToken.getNext();
            for (int i = 0; (i < maxSize); i = (i + 1)) {
                if ((i != 0)) {
                    retval = new java.lang.StringBuilder(java.lang.String.valueOf(((object)(retval)))).append(" ").ToString();
                }
                if ((tok.getKind() == 0)) {
                    retval = new java.lang.StringBuilder(java.lang.String.valueOf(((object)(retval)))).append(this.tokenImage[0]).ToString();
                    break;
                }
                retval = new java.lang.StringBuilder(java.lang.String.valueOf(((object)(retval)))).append(this.add_escapes(tok.getImage())).ToString();
                tok = tok.getNext();
            }
            // The reported line and column are those of the first token after currentToken.
            retval = new java.lang.StringBuilder(java.lang.String.valueOf(((object)(retval)))).append("\" at line ").append(this.currentToken.getNext().getBeginLine()).append(", column ").append(this.currentToken.getNext().getBeginColumn()).ToString();
            retval = new java.lang.StringBuilder(java.lang.String.valueOf(((object)(retval)))).append(".").append(this.eol).ToString();
            // Uses the singular wording for exactly one expected sequence and the one-of wording
            // otherwise; the list built above follows either one.
            if ((this.expectedTokenSequences.Length == 1)) {
                retval = new java.lang.StringBuilder(java.lang.String.valueOf(((object)(retval)))).append("Was expecting:").append(this.eol).append("    ").ToString();
            }
            else {
                retval = new java.lang.StringBuilder(java.lang.String.valueOf(((object)(retval)))).append("Was expecting one of:").append(this.eol).append("    ").ToString();
            }
            retval = new java.lang.StringBuilder(java.lang.String.valueOf(((object)(retval)))).append(expected).ToString();
            return retval;
        }
    }
}
