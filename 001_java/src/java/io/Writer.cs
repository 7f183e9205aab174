/*
 * Every write overload funnels into the abstract write(char[], int, int), so a subclass implements
 * that plus close and flush.
 */
using System;

namespace java.io
{
    public abstract class Writer : lang.Object
    {
        /// <summary>
        /// Either this writer or a non-null object the caller passed.
        /// </summary>
        protected object @lock;

        public abstract void close();

        public abstract void flush();

        /// <summary>
        /// With no lock given, the writer synchronizes on itself.
        /// </summary>
        protected Writer()
        {
            @lock = this;
        }

        protected Writer(object @lock)
        {
            if (@lock == null)
            {
                throw new lang.NullPointerException("The specified @lock is null.");
            }
            this.@lock = @lock;
        }

        public virtual void write(char[] cbuf)
        {
            write(cbuf, 0, cbuf.Length);
        }

        public abstract void write(char[] cbuf, int off, int len);

        public virtual void write(int c)
        {
            // The cast keeps only the low 16 bits of c.
            char[] ch = { (Char) c };
            write(ch, 0, 1);
        }

        public virtual void write(string str)
        {
            // A null str fails on Length before any write.
            write(str, 0, str.Length);
        }

        public virtual void write(String str, int off, int len)
        {
            // Substring throws on an out-of-range off or len before anything is written; for
            // example "hello", 1, 3 writes "ell".
            char[] ch = str.Substring(off, len).ToCharArray();
            write(ch, 0, ch.Length);
        }
    }
}
