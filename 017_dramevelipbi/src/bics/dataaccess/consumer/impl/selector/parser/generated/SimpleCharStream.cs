/*
 * Buffers the characters of a java.io.Reader together with the line and column of each, so a
 * tokenizer can read ahead, give characters back and then take a token's text and position. ReInit
 * sets the reader and resets all state. readChar either replays characters given back by backup or
 * reads a new one and records where it sits. BeginToken marks where a token starts, and GetImage,
 * GetSuffix and the begin and end getters read between that mark and the current position. Nothing
 * is dropped from the buffer, so it grows with the whole input until Done releases it.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.parser.generated
{
    /// <summary>
    /// The character stream the generated parsers read from. It keeps every character read
    /// with its line and column, so that the token manager can step back and take the image of
    /// the current token.
    /// </summary>
    public class SimpleCharStream : java.lang.Object
    {
        /// <summary>
        /// Tab stops fall every 8 columns; see the tab branch of updateLineColumn.
        /// </summary>
        private const int TabSize = 8;

        private java.io.Reader input;

        /// <summary>
        /// Parallel with lines and columns: index i holds the i-th character read since ReInit, and
        /// the other two hold that character's line and column.
        /// </summary>
        private char[] buffer;

        private int[] lines;

        private int[] columns;

        /// <summary>
        /// Number of characters taken from input so far; entries at and beyond this index are
        /// unused.
        /// </summary>
        private int count;

        /// <summary>
        /// Index of the last character handed out, or -1 before the first read; backup lowers it so
        /// that readChar replays the entries up to count - 1.
        /// </summary>
        private int position;

        private int tokenBegin;

        /// <summary>
        /// Line and column of the last character taken from input, not of the one at position.
        /// </summary>
        private int line;

        private int column;

        private bool prevCharIsCR;

        private bool prevCharIsLF;

        public SimpleCharStream(java.io.Reader stream) : this(stream, 1, 1, 4096)
        {
        }

        public SimpleCharStream(java.io.Reader stream, int startLine, int startColumn) : this(stream, startLine, startColumn, 4096)
        {
        }

        public SimpleCharStream(java.io.Reader stream, int startLine, int startColumn, int bufferSize)
        {
            ReInit(stream, startLine, startColumn, bufferSize);
        }

        public SimpleCharStream(java.io.InputStream stream, string encoding, int startLine, int startColumn)
            : this(encoding == null ? new java.io.InputStreamReader(stream) : new java.io.InputStreamReader(stream, encoding), startLine, startColumn, 4096)
        {
        }

        public virtual void ReInit(java.io.InputStream stream, string encoding, int startLine, int startColumn)
        {
            ReInit(encoding == null ? new java.io.InputStreamReader(stream) : new java.io.InputStreamReader(stream, encoding), startLine, startColumn, 4096);
        }

        public virtual void ReInit(java.io.Reader stream)
        {
            ReInit(stream, 1, 1, 4096);
        }

        public virtual void ReInit(java.io.Reader stream, int startLine, int startColumn)
        {
            ReInit(stream, startLine, startColumn, 4096);
        }

        public virtual void ReInit(java.io.Reader stream, int startLine, int startColumn, int bufferSize)
        {
            input = stream;
            // The floor of 16 keeps the buffer non-empty; a zero-length buffer would stay at zero
            // length when readChar doubles it.
            int size = System.Math.Max(bufferSize, 16);
            buffer = new char[size];
            lines = new int[size];
            columns = new int[size];
            count = 0;
            // Starts at -1 so the first readChar's ++position yields index 0.
            position = -1;
            tokenBegin = 0;
            line = startLine;
            // One less than startColumn, because updateLineColumn increments before storing, so
            // the first character gets startColumn.
            column = startColumn - 1;
            prevCharIsCR = false;
            prevCharIsLF = false;
        }

        /// <summary>
        /// Starts a new token with the next character.
        /// </summary>
        [Throws(new string[] { "java.io.IOException" })]
        public virtual char BeginToken()
        {
            // tokenBegin is set after the read, so it names the character just returned.
            char c = readChar();
            tokenBegin = position;
            return c;
        }

        /// <summary>
        /// Returns the next character, first those given back by backup; at the end of the input
        /// it throws an IOException, which the token manager takes as the end of the text.
        /// </summary>
        [Throws(new string[] { "java.io.IOException" })]
        public virtual char readChar()
        {
            // Replay path: characters given back by backup are still buffered, and input is not
            // touched.
            if (position + 1 < count)
            {
                return buffer[++position];
            }
            int read = input.read();
            if (read == -1)
            {
                throw new java.io.IOException();
            }
            char c = (char)read;
            // All three arrays double together so their indexes stay aligned; earlier characters
            // are kept because backup and GetImage can refer back to them.
            if (count == buffer.Length)
            {
                System.Array.Resize(ref buffer, count * 2);
                System.Array.Resize(ref lines, count * 2);
                System.Array.Resize(ref columns, count * 2);
            }
            // The update runs before storing, so lines and columns hold the position of c itself.
            updateLineColumn(c);
            buffer[count] = c;
            lines[count] = line;
            columns[count] = column;
            count++;
            return buffer[++position];
        }

        private void updateLineColumn(char c)
        {
            column++;
            // The line advances on the character after an LF, or after a CR not followed by LF;
            // for CR LF, the LF sees prevCharIsCR but is '\n', so the pair counts as one break and
            // the next character starts column 1.
            if (prevCharIsLF || (prevCharIsCR && c != '\n'))
            {
                line++;
                column = 1;
            }
            prevCharIsLF = c == '\n';
            prevCharIsCR = c == '\r';
            if (c == '\t')
            {
                // Rounds up to the next tab stop: a tab read with column at 8 becomes 9, then 8,
                // then 8 + (8 - 0) = 16.
                column--;
                column += TabSize - (column % TabSize);
            }
        }

        /// <summary>
        /// Gives back the last characters read; the next readChar returns them again.
        /// </summary>
        public virtual void backup(int amount)
        {
            // amount must not exceed position + 1, or position falls below -1 and later indexing
            // fails.
            position -= amount;
        }

        [System.Obsolete]
        public virtual int getColumn()
        {
            // Same result as getEndColumn.
            return columns[position];
        }

        [System.Obsolete]
        public virtual int getLine()
        {
            // Same result as getEndLine.
            return lines[position];
        }

        public virtual int getEndColumn()
        {
            return columns[position];
        }

        public virtual int getEndLine()
        {
            return lines[position];
        }

        public virtual int getBeginColumn()
        {
            return columns[tokenBegin];
        }

        public virtual int getBeginLine()
        {
            return lines[tokenBegin];
        }

        public virtual string GetImage()
        {
            // Both ends are inclusive: tokenBegin 5 and position 7 give 3 characters.
            return new string(buffer, tokenBegin, position - tokenBegin + 1);
        }

        public virtual char[] GetSuffix(int length)
        {
            char[] suffix = new char[length];
            // Takes the length characters ending at position; length above position + 1 makes
            // Array.Copy throw.
            System.Array.Copy(buffer, position - length + 1, suffix, 0, length);
            return suffix;
        }

        public virtual void Done()
        {
            // After this, any read or getter fails until ReInit allocates new arrays.
            buffer = null;
            lines = null;
            columns = null;
        }
    }
}
