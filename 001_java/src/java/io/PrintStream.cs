#region Using Directives


using Java.runtime;

using java.lang;

using classesToRemove;



#endregion

namespace java.io
{
	/// <summary>
	/// Implementation of PrintStream in C#
	/// </summary>
	public class PrintStream : FilterOutputStream
	{
		/// <summary>
		/// Looks the class up by name on every access, since nothing is cached.
		/// </summary>
		public static Class @class {
			get {
				return Class.forName(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".io.PrintStream");
			}
		}

		/// <summary>
		/// Set when an IOException is caught instead of being thrown. Only checkError reports it.
		/// </summary>
		private bool trouble = false;

		private bool autoFlush = false;

		/// <summary>
		/// Guards close so that the underlying streams are closed at most once.
		/// </summary>
		private bool closing = false;

		private BufferedWriter textOut;

		private OutputStreamWriter charOut;



		public PrintStream(OutputStream @out) 

			: this(@out, false) {

		}

		/// <summary>
		/// Chains to the private constructor first, so the base stream is set before init wraps
		/// this instance in an OutputStreamWriter.
		/// </summary>
		public PrintStream(OutputStream @out, bool autoFlush) 

			: this(autoFlush, @out) {

            // The writer targets this PrintStream, so encoded text passes back through
            // write(byte[],int,int) with its locking and error handling.
            init(new OutputStreamWriter(this));
            this.autoFlush = autoFlush;
		}

		public PrintStream(OutputStream @out, bool autoFlush, string encoding) : this(autoFlush, @out)
		{
            // A null encoding throws NullPointerException before any writer is built.
            if (encoding == null)
            {
                throw new NullPointerException();
            }

            init(new OutputStreamWriter(this, encoding));
            this.autoFlush = autoFlush;
        }

		/// <summary>
		/// The parameter order is swapped only so this signature differs from the public
		/// (OutputStream, bool) one.
		/// </summary>
		private PrintStream(bool autoFlush, OutputStream @out) 

			: base(@out) {

		}



        /// <summary>
        /// textOut buffers over charOut, which encodes into this stream. Both are set together here
        /// and cleared together in close.
        /// </summary>
        private void init(OutputStreamWriter osw) {
            this.charOut = osw;
            this.textOut = new BufferedWriter(osw);
        }

        private void ensureOpen()
		{
			// A null base stream marks this instance as closed.
			if (mLocalOutputStream == null) {
				throw new IOException("Stream closed");
			}
		}

        /// <summary>
        /// Flush stream and checks if error occured
        /// </summary>
        /// <returns>If error occurred or trouble</returns>
        public virtual bool checkError()
        {
            // Skips the flush once the stream is closed, so checkError still returns the flag
            // without throwing.
            if (mLocalOutputStream != null)
            {
                flush();
            }
            return trouble;
        }

        /// <summary>
        /// Closes stream once
        /// </summary>
		public override void close() {
            lock (this)
            {
                if (!closing)
                {
                    // The flag is set before the streams are closed, so a second call does nothing
                    // even if the first one failed.
                    closing = true;
                    try
                    {
                        textOut.close();
                        mLocalOutputStream.close();
                    }
                    catch (IOException x)
                    {
                        // A failed close is recorded, not thrown.
                        trouble = true;
                    }
                    // The references are dropped even when close threw, so later writes fail in
                    // ensureOpen and only set trouble.
                    textOut = null;
                    charOut = null;
                    mLocalOutputStream = null;
                }
            }
		}



		/// <summary>
		/// Flushes output stream
		/// </summary>
		public override void flush()
		{
			lock (this) {

                try
                {
                    // The exception from ensureOpen is caught here too, so flushing a closed
                    // stream only sets trouble.
                    ensureOpen();
                    mLocalOutputStream.flush();
                }
                catch (IOException e)
                {
                    trouble = true;
                }

            }
		}

		/// <summary>
		/// Writes byte to mLocalOutputStream
		/// </summary>
		/// <param name="b">Byte that shall be written to mLocalOutputStream</param>
		public override void write(int b)
		{
			try {
				lock (this) 
				{

                    ensureOpen();

					mLocalOutputStream.write(b);

					// With autoFlush, a newline byte ('\n', value 10) is flushed at once.
					if (b == '\n') {
						if (autoFlush) {
							mLocalOutputStream.flush();
						}
					}
				}
            } catch (InterruptedIOException x) {
				// Interruption is restored on the current thread instead of being recorded as
				// trouble.
				System.Threading.Thread.CurrentThread.Interrupt();
            } catch (IOException x) {
				trouble = true;
			}
        }

		/// <summary>
		/// Writes bytes to mLocalOutputStream
		/// </summary>
		/// <param name="buf">Buffer that contains bytes to write</param>
		/// <param name="off">Offset in buffer</param>
		/// <param name="len">Number of bytes to write</param>
        public override void write(byte[] buf, int off, int len)
		{
			try {
				lock (this) {

                    ensureOpen();

					mLocalOutputStream.write(buf, off, len);

					// Unlike write(int), autoFlush here flushes after every array, whether or not
					// it holds a newline.
					if (autoFlush) {
						mLocalOutputStream.flush();
					}
				}
            } catch (InterruptedIOException x) {

				System.Threading.Thread.CurrentThread.Interrupt();
            } catch (IOException x) {
				trouble = true;
			}
        }

        /// <summary>
        /// Writes char's to mLocalOutputStream
        /// </summary>
        /// <param name="buf">Char buffer</param>
        private void write(char[] buf)
		{
            try
            {
                lock (this)
                {
                    ensureOpen();
                    textOut.write(buf);
                    // The text is pushed through both writer layers right away, so nothing stays
                    // buffered between calls.
                    textOut.flushWriteBuffer();
                    charOut.flush();
                    if (autoFlush)
                    {
                        // Flushes once per newline in the buffer, so "a\nb\n" flushes twice.
                        for (int i = 0; i < buf.Length; i++)
                        {
                            if (buf[i] == '\n')
                            {
                                mLocalOutputStream.flush();
                            }
                        }
                    }
                }
            }
            catch (InterruptedIOException x)
            {
                System.Threading.Thread.CurrentThread.Interrupt();
            }
            catch (IOException x)
            {
                trouble = true;
            }
        }

        /// <summary>
        /// Writes string to mLocalOutputStream
        /// </summary>
        /// <param name="s">String</param>
        private void write(string s)
        {
            try
            {
                lock (this)
                {
                    ensureOpen();
                    textOut.write(s);
                    textOut.flushWriteBuffer();
                    charOut.flush();
                    // Unlike the char[] path, this flushes at most once, however many newlines the
                    // string holds.
                    if (autoFlush && (s.IndexOf('\n') >= 0))
                    {
                        mLocalOutputStream.flush();
                    }
                }
            }
            catch (InterruptedIOException x)
            {
                System.Threading.Thread.CurrentThread.Interrupt();
            }
            catch (IOException x)
            {
                trouble = true;
            }
        }

        /// <summary>
        /// Write NewLine to localOutputStream
        /// </summary>
        private void newLine()
        {
            try
            {
                lock (this)
                {
                    ensureOpen();
                    textOut.newLine();
                    textOut.flushWriteBuffer();
                    charOut.flush();
                    // Ending a line always flushes when autoFlush is set.
                    if (autoFlush)
                    {
                        mLocalOutputStream.flush();
                    }
                }
            }
            catch (InterruptedIOException x)
            {
                System.Threading.Thread.CurrentThread.Interrupt();
            }
            catch (IOException x)
            {
                trouble = true;
            }
        }

        /// <summary>
        /// Prints bool to mLocalOutputStream
        /// </summary>
        /// <param name="b">bool</param>
        public virtual void print(bool b)
		{
			if (b)
				write("true");
			else
				write("false");
		}

        /// <summary>
        /// Prints char to mLocalOutputStream
        /// </summary>
        /// <param name="c">char</param>
        public virtual void print(char c)
		{
			write(String.valueOf(c));
		}


        /// <summary>
        /// Prints char[] to mLocalOutputStream
        /// </summary>
        /// <param name="s">char[]</param>
        public virtual void print(char[] s)
		{
            // A null char array throws, whereas print(string) prints "null".
            if (s == null)
            {
                throw new NullPointerException();
            }
            write(s);
        }

        /// <summary>
        /// Prints double to mLocalOutputStream
        /// </summary>
        /// <param name="d">double</param>
        public virtual void print(double d)
		{
			write(String.valueOf(d));
		}

        /// <summary>
        /// Prints float to mLocalOutputStream
        /// </summary>
        /// <param name="f">float</param>
        public virtual void print(float f)
		{
			write(String.valueOf(f));
		}
        
        /// <summary>
        /// Prints int to mLocalOutputStream
        /// </summary>
        /// <param name="i">int</param>
        public virtual void print(int i)
		{
			write(String.valueOf(i));
		}

        /// <summary>
        /// Prints long to mLocalOutputStream
        /// </summary>
        /// <param name="l">long</param>
        public virtual void print(long l)
		{
			write(String.valueOf(l));
		}

        /// <summary>
        /// Prints object to mLocalOutputStream
        /// </summary>
        /// <param name="obj">object</param>
        public virtual void print(object obj)
		{
            write(String.valueOf(obj));
		}

        /// <summary>
        /// Prints string to mLocalOutputStream
        /// </summary>
        /// <param name="s">string</param>
        public virtual void print(string s)
		{
			// A null string prints as the four letters "null".
			if (s == null) {
				s = "null";
			}
			write(s);
		}

        /// <summary>
        /// Prints newLine to mLocalOutputStream
        /// </summary>
        public virtual void println() {
            newLine();
        }

        /// <summary>
        /// Prints string and newLine to mLocalOutputStream
        /// </summary>
        /// <param name="x">string</param>
        public virtual void println(string x)
		{
            // Holding the lock across print and the line end keeps a value and its newline
            // together when several threads print. The inner methods re-enter the same monitor.
            lock (this)
            {
                print(x);
                println();
            }
        }

        /// <summary>
        /// Prints object and NewLine to mLocalOutputStream
        /// </summary>
        /// <param name="x">object</param>
        public virtual void println(object x)
		{
            lock (this)
            {
                print(x);
                println();
            }
        }

        /// <summary>
        /// Prints bool and NewLine to mLocalOutputStream
        /// </summary>
        /// <param name="x">bool</param>
        public virtual void println(bool x)
		{
            lock (this)
            {
                print(x);
                println();
            }
        }

        /// <summary>
        /// Prints char and NewLine to mLocalOutputStream
        /// </summary>
        /// <param name="x">char</param>
        public virtual void println(char x)
		{
            lock (this)
            {
                print(x);
                println();
            }
        }

        /// <summary>
        /// Prints int and NewLine to mLocalOutputStream
        /// </summary>
        /// <param name="x">int</param>
        public virtual void println(int x)
		{
            lock (this)
            {
                print(x);
                println();
            }
        }

        /// <summary>
        /// Prints long and NewLine to mLocalOutputStream
        /// </summary>
        /// <param name="x">long</param>
        public virtual void println(long x)
		{
            lock (this)
            {
                print(x);
                println();
            }
        }

        /// <summary>
        /// Prints float and NewLine to mLocalOutputStream
        /// </summary>
        /// <param name="x">float</param>
        public virtual void println(float x)
		{
            lock (this)
            {
                print(x);
                println();
            }
        }

        /// <summary>
        /// Prints double and NewLine to mLocalOutputStream
        /// </summary>
        /// <param name="x">double</param>
        public virtual void println(double x)
		{
            lock (this)
            {
                print(x);
                println();
            }
        }

        /// <summary>
        /// Prints char[] and NewLine to mLocalOutputStream
        /// </summary>
        /// <param name="x">char[]</param>
        public virtual void println(char[] x)
		{
            lock (this)
            {
                print(x);
                println();
            }
        }

        /// <summary>
        /// Lets subclasses record an error without throwing an exception.
        /// </summary>
        protected internal void setError()
        {
            trouble = true;
        }
	}


}
