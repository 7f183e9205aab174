/*
 * A writer-style wrapper that appends everything to the BiStringBuilder it is given. The append
 * overloads route through write and return this for chaining, and a null string passed to append
 * is written as the text null. ToString resolves and releases the builder, so it belongs after the
 * last write. flush and close do nothing.
 */
namespace dramevel.ip.bi.util.writers {
    public class BiStringWriter : java.lang.Object {
        private readonly dramevel.ip.bi.util.builder.bi.BiStringBuilder internalBuilder;
        private const string lineSeparator = "\n";

        public BiStringWriter(dramevel.ip.bi.util.builder.bi.BiStringBuilder sb) {
            internalBuilder = sb;
        }

        public virtual void write(string str) {
            internalBuilder.append(str);
        }

        /// <summary>
        /// The cast keeps only the low 16 bits. For example, 65 writes A, and 65601 (0x10041) also
        /// writes A.
        /// </summary>
        public virtual void write(int c) {
            internalBuilder.append((char)c);
        }

        public virtual void write(char[] cbuf, int off, int len) {
            // Rejects a negative or too-large offset or length. The last test catches off + len
            // overflowing to a negative int.
            if (off < 0 || off > cbuf.Length || len < 0 || off + len > cbuf.Length || off + len < 0) {
                throw new java.lang.IndexOutOfBoundsException();
            }
            if (len == 0) {
                return;
            }
            internalBuilder.append(cbuf, off, len);
        }

        public virtual void write(string str, int off, int len) {
            internalBuilder.append(str.Substring(off, len));
        }

        public virtual BiStringWriter append(string csq) {
            if (csq == null) {
                write("null");
            } else {
                write(csq);
            }
            return this;
        }

        /// <summary>
        /// end is exclusive: append("abcdef", 1, 4) writes bcd.
        /// </summary>
        public virtual BiStringWriter append(string csq, int start, int end) {
            string sequence = csq != null ? csq : "null";
            write(sequence.Substring(start, end - start));
            return this;
        }

        public virtual BiStringWriter append(char c) {
            write((int)c);
            return this;
        }

        public virtual BiStringWriter append(int integer) {
            write(integer.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return this;
        }

        public override string ToString() {
            return internalBuilder.resolveAndRelease();
        }

        public virtual void flush() {
        }

        public virtual void close() {
        }

        public virtual void newLine() {
            write(lineSeparator);
        }

        public virtual void print(string @string) {
            write(@string);
        }
    }
}
