using java.lang;

namespace java.io
{
    /// <summary>
    /// A sink of bytes: write(int) takes the low eight bits of its argument.
    /// </summary>
    public abstract class OutputStream : Object
    {
        public abstract void write(int b);

        public virtual void write(byte[] b) => write(b, 0, b.Length);

        public virtual void write(byte[] b, int off, int len)
        {
            if (b == null) throw new NullPointerException();
            if (off < 0 || len < 0 || len > b.Length - off) throw new IndexOutOfBoundsException();
            for (int i = 0; i < len; i++) write(b[off + i]);
        }

        public virtual void flush() { }

        public virtual void close() { }
    }
}
