/*
 * Abstract character reader in which subclasses supply read(char[], int, int) and close. read(),
 * read(char[]) and skip are all built on that ranged read. The lock object defaults to the reader
 * itself. Mark and reset are refused unless a subclass overrides them. skip reads into a reusable
 * buffer of at most 4096 chars while holding the lock.
 */
#region Using Directives


using classesToRemove;

using Java.runtime;

using java.lang;



#endregion

namespace java.io
{
	public abstract class Reader : java.lang.Object
	{
		/// <summary>
		/// Lock used for synchronization
		/// </summary>
		protected object @lock;

		/// <summary>
		/// The maximum size of skip buffer.
		/// </summary>
		private static readonly int mMaxSizeOfSkipBuffer = 4096;

		protected internal Reader() : base()
		{
			/* Muss eine Referenz auf das Reader Objekt selbst sein*/

			@lock = this;
		}

		protected internal Reader(object @lock) : base()
		{
			this.@lock = @lock;
		}

        public abstract void close(); // /* throws IOException*/

		public virtual void mark(int readAheadLimit) 
		{
			// Throws IOException unless a subclass overrides markSupported to return true.
			if (!this.markSupported())
			{
				throw new IOException("mark() is not supported by this instance of Reader. Use the markSupported() method to check before calling mark()");
			}
		}

		public virtual bool markSupported() 
		{
			return false;
		}

		public virtual int read() 
		{
			char[] singleCharBuffer = new char[1];

			// Reads one char into a temporary array and returns it as 0 to 65535, or -1 at end of
			// stream.
			if (read(singleCharBuffer,0,1) == -1) 
			{
				return -1;
			}

			return singleCharBuffer[0];
		}

		public virtual int read(char[] cbuf) 
		{
			return read(cbuf,0,cbuf.Length);
		}

        public abstract int read(char[] cbuf, int off, int len); // throws IOException;

		public virtual bool ready() 
		{
			return false;
		}

		public virtual void reset()
		{
			throw new IOException("reset() is not supported by this instance of Reader.");
		}

		/// <summary>
		/// Buffer for skip.
		/// </summary>
		private char[] mSkipBuffer;

		public virtual long skip(long n) 
		{
			if (n < 0L)
			{
				throw new IllegalArgumentException("Skip value < 0");
			}

			// The cast only matters when n is 4096 or less, because larger values are replaced by
			// the 4096 cap just below.
			int bufferSizeToUse = (int) n;

			if (mMaxSizeOfSkipBuffer < n)
			{
				bufferSizeToUse = mMaxSizeOfSkipBuffer;
			}

			lock(@lock) 
			{
				// The buffer is kept between calls and grows when a larger chunk is needed. It
				// never shrinks.
				if ((mSkipBuffer == null) || (mSkipBuffer.Length < bufferSizeToUse))
				{
					mSkipBuffer = new char[bufferSizeToUse];
				}

				long remainingToSkip = n;

				while (remainingToSkip > 0L)
				{
					int chunkToRead = bufferSizeToUse;

					if (remainingToSkip < bufferSizeToUse)
					{
						chunkToRead = (int) remainingToSkip;
					}

					// With n = 10000, the chunks are 4096, 4096 and 1808. If the stream ends after
					// 5000 chars, the loop stops and 5000 is returned.
					int readReturnChars = read(mSkipBuffer,0,chunkToRead);

					if (readReturnChars == -1)
					{
						break;
					}

					remainingToSkip -= readReturnChars;
				}

				return n - remainingToSkip;
			}
		}
	}
}
