#region Using Directives


using classesToRemove;

using Java.runtime;

using java.lang;



#endregion

namespace java.io
{
    /// <summary>
    /// C# Implementation of Java PrintWriter
    /// </summary>
	public class PrintWriter : Writer
	{
        /// <summary>
        /// Underlying writer
        /// </summary>
        protected Writer @out;

        /// <summary>
        /// Flush after each written line
        /// </summary>
        private bool autoFlush = false;

        /// <summary>
        /// Set when an I/O error occurred
        /// </summary>
        private bool trouble = false;

		/// <summary>
		/// Set only when the wrapped stream's exact type is PrintStream, so subclasses leave it
		/// null.
		/// </summary>
		private PrintStream psOut = null;

		/// <summary>
		/// Always "\n", whatever the platform's own line end is.
		/// </summary>
		private string lineSeparator = "\n";		

		private void ensureOpen() 
		{
			// A null writer marks this instance as closed.
			if (@out == null) {
				throw new IOException("Stream closed");
			}
		}
        public PrintWriter(OutputStream @out) 
			: this(@out, false)	{

		}

		/// <summary>
		/// Wraps the byte stream in a buffered writer using the default charset. Without autoflush,
		/// output can wait in that buffer until flush or close.
		/// </summary>
		public PrintWriter(OutputStream @out, bool autoflush) 
			: this(new BufferedWriter(new OutputStreamWriter(@out)), autoflush) {
				if (@out.GetType().Equals(typeof(PrintStream))) {
					psOut = (PrintStream) @out;
				}
		}

		public PrintWriter(Writer @out)
			: this(@out, false) {

		}        

		/// <summary>
		/// autoFlush takes effect only in newLine, so plain write and print calls never flush.
		/// </summary>
		public PrintWriter(Writer @out, bool autoFlush) : base(@out) {
			this.@out = @out;
			this.autoFlush = autoFlush;
		}

		/// <summary>
		/// Closes stream
		/// </summary>
		public override void close() {
			try {
				lock (@lock) {
					// Returns early on a second call, so the wrapped writer is closed only once.
					if (@out == null) {
						return;
					}
					@out.close();
					// This is skipped when close throws, so out stays set and a later close tries
					// again.
					@out = null;
                }
			}
			catch (IOException x) {
				trouble = true;
			}
		}

		/// <summary>
		/// Flushes stream
		/// </summary>
		public override void flush() {
			try {
				lock (@lock) {
					// ensureOpen throws inside the try, so flushing after close only sets trouble.
					ensureOpen();
					@out.flush();
				}
			}
			catch (IOException x) {
				trouble = true;
			}
		}
        /// <summary>
        ///  Writes int to mocalOutputStream
        /// </summary>
        /// <param name="c">int to be written</param>
        public override void write(int c) {
            try {
                lock (@lock) {
                    ensureOpen();

                    @out.write(c);
                }
            }
            catch (InterruptedIOException x) {
                // Restores the thread's interrupt status instead of flagging trouble.
                System.Threading.Thread.CurrentThread.Interrupt();
            }
            catch (IOException x) {
                trouble = true;
            }
        }

        /// <summary>
        /// Writes char[] to localOutputStream
        /// </summary>
        /// <param name="buf">ChAr[] to be written</param>
        /// <param name="off">Offset in buffer</param>
        /// <param name="len">Number of chars to write</param>
        public override void write(char[] buf, int off, int len) {
            try {
                lock (@lock) {
                    ensureOpen();
                    @out.write(buf, off, len);
                }
            }
            catch (InterruptedIOException x) {
                System.Threading.Thread.CurrentThread.Interrupt();
            }
            catch (IOException x) {
                trouble = true;
            }
        }

        /// <summary>
        /// Writes char[] to localOutputStream
        /// </summary>
        /// <param name="buf">char[] to be written</param>

        public override void write(char[] buf) {
            // A null array fails here when Length is read, before the lock and the error handling.
            write(buf, 0, buf.Length);
        }

        /// <summary>
        /// Writes String to localOutputStream
        /// </summary>
        /// <param name="s">String to be written</param>
        /// <param name="off">Offset in string</param>
        /// <param name="len">Number of chars to write</param>
        public override void write(string s, int off, int len) {
            try {
                lock (@lock) {
                    ensureOpen();
                   @out.write(s, off, len);

                }
            }
            catch (InterruptedIOException x) {
                System.Threading.Thread.CurrentThread.Interrupt();
            }
            catch (IOException x) {
                trouble = true;
            }
        }

        /// <summary>
        /// Writes String to localOutputStream
        /// </summary>
        /// <param name="lstring">String to be written</param>
        public override void write(string lstring) {
            // A null string fails here when Length is read. print(string) replaces null before
            // reaching this point.
            write(lstring, 0, lstring.Length);
        }

        /// <summary>
        /// Writes new line to localOutputStream
        /// </summary>
        private void newLine() {
            try {
                lock (@lock) {
                    ensureOpen();
                    // The separator goes through write(string) on the wrapped writer and is
                    // flushed only when autoFlush is set.
                    @out.write(lineSeparator);
                    if (autoFlush) {
                        @out.flush();
                    }
                }
            }
            catch (InterruptedIOException x) {
                System.Threading.Thread.CurrentThread.Interrupt();
            }
            catch (IOException x) {
                trouble = true;
            }
        }

        /// <summary>
        /// Flushes localOutputStream and checks if trouble occured
        /// </summary>
        /// <returns>True if an error occurred</returns>
		public virtual bool checkError() {
            // Skips the flush once the writer is closed, so the flag is returned without an
            // exception.
            if (@out != null) {
                flush();
            }
            return trouble;
        }

        /// <summary>
        /// Marks that an error occurred
        /// </summary>
        protected void setError() {
			trouble = true;
		}

        /// <summary>
        /// Wirtes true / false to localOutputStream
        /// </summary>
        /// <param name="lbool">Bool to be written</param>
        public virtual void print(bool lbool) {
            if (lbool) {
                write("true");
            }
            else {
                write("false");
            }
        }
        /// <summary>
        /// Writes char to localOutputStream
        /// </summary>
        /// <param name="lchar">Char to be written</param>
        public virtual void print(char lchar) {
            // The char goes through write(int), which writes the character itself rather than its
            // numeric text.
            write(lchar);
        }

        /// <summary>
        /// Writes char[] to localOutputStream
        /// </summary>
        /// <param name="lchararray">char[] to be written</param>
        public virtual void print(char[] lchararray) {
            // A null array is passed on to write(char[]) and fails there outside the error
            // handling.
            write(lchararray);
        }

        /// <summary>
        /// Writes double to localOutputStream
        /// </summary>
        /// <param name="ldouble">Double to be written</param>
        public virtual void print(double ldouble) {
            write(String.valueOf(ldouble));
        }

        /// <summary>
        /// Writes float to localOutputStream
        /// </summary>
        /// <param name="lfloat">float to be written</param>
        public virtual void print(float lfloat) {
            write(String.valueOf(lfloat));
        }

        /// <summary>
        /// Writes int to localOutputStream
        /// </summary>
        /// <param name="lint">int to be written</param>
        public virtual void print(int lint) {
            write(String.valueOf(lint));
        }

        /// <summary>
        /// Writes long to localOutputStream
        /// </summary>
        /// <param name="llong">Long to be written</param>
        public virtual void print(long llong) {
            write(String.valueOf(llong));
        }

        /// <summary>
        /// Writes object to localOutputStream
        /// </summary>
        /// <param name="lobj">Object to be written</param>
        public virtual void print(object lobj) {
            write(String.valueOf(lobj));
        }

        /// <summary>
        /// Writes string to localOutputStream
        /// </summary>
        /// <param name="lstring">String to be written</param>
        public virtual void print(string lstring) {
            // A null string prints as "null".
            if (lstring == null) {
                lstring = "null";
            }
            write(lstring);
        }

        /// <summary>
        /// Writes new Line to localOutputStream
        /// </summary>
        public virtual void println() {
            newLine();
        }

        /// <summary>
        /// Writes true / false and new line to localOutputStream
        /// </summary>
        /// <param name="lbool">Bool to be written</param>
        public virtual void println(bool lbool) {
            // Holding the lock across the value and the line end keeps them together. The inner
            // calls re-enter the same lock.
            lock (@lock) {
                print(lbool);
                println();
            }
        }

        /// <summary>
        /// Writes char and new line to localOutputStream
        /// </summary>
        /// <param name="lchar">Char to be written</param>
        public virtual void println(char lchar) {
            lock (@lock) {
                print(lchar);
                println();
            }
        }

        /// <summary>
        /// Writes char[] and new line to localOutputStream
        /// </summary>
        /// <param name="lchararray">char[] to be written</param>
        public virtual void println(char[] lchararray) {
            lock (@lock) {
                print(lchararray);
                println();
            }
        }

        /// <summary>
        /// Writes double and new line to localOutputStrem
        /// </summary>
        /// <param name="ldouble">Double to be written</param>
        public virtual void println(double ldouble) {
            lock (@lock) {
                print(ldouble);
                println();
            }
        }

        /// <summary>
        /// Writes float and new line to localOutputStream
        /// </summary>
        /// <param name="lfloat">Float to be written</param>
        public virtual void println(float lfloat) {
            lock (@lock) {
                print(lfloat);
                println();
            }
        }

        /// <summary>
        /// Writes int and new line to localOutputStream
        /// </summary>
        /// <param name="lint">Int to be written</param>
        public virtual void println(int lint) {
            lock (@lock) {
                print(lint);
                println();
            }
        }

        /// <summary>
        /// Writes long and new line to localOutputStream
        /// </summary>
        /// <param name="llong">Long to be written</param>
        public virtual void println(long llong) {
            lock (@lock) {
                print(llong);
                println();
            }
        }

        /// <summary>
        /// Writes object and new line to localOutputStream
        /// </summary>
        /// <param name="lobj">Object to be written</param>
        public virtual void println(object lobj) {
            lock (@lock) {
                print(lobj);
                println();
            }
        }

        /// <summary>
        /// Writes string and new line to localOutputStream
        /// </summary>
        /// <param name="lstring">String to be written</param>
        public virtual void println(string lstring) {
            lock (@lock) {
                print(lstring);
                println();
            }
        }
	}
}
