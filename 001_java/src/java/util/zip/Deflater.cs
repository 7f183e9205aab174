using System;

using IKVM.Internal;

using Java.runtime;

namespace java.util.zip
{

	/// <summary> This class provides support for general purpose compression using the
	/// popular ZLIB compression library. The ZLIB compression library was
	/// initially developed as part of the PNG graphics standard and is not
	/// protected by patents. It is fully described in the specifications at
	/// the java.util.zip <a href="package-summary.html#package_description">package
	/// description</a>.
	/// 
	/// <p>The following code fragment demonstrates a trivial compression
	/// and decompression of a string using <tt>Deflater</tt> and
	/// <tt>Inflater</tt>.
	/// 
	/// <blockquote><pre>
	/// try {
	/// // Encode a String into bytes
	/// String inputString = "blahblahblah";
	/// byte[] input = inputString.getBytes("UTF-8");
	/// // Compress the bytes
	/// byte[] output = new byte[100];
	/// Deflater compresser = new Deflater();
	/// compresser.setInput(input);
	/// compresser.finish();
	/// int compressedDataLength = compresser.deflate(output);
	/// // Decompress the bytes
	/// Inflater decompresser = new Inflater();
	/// decompresser.setInput(output, 0, compressedDataLength);
	/// byte[] result = new byte[100];
	/// int resultLength = decompresser.inflate(result);
	/// // Decode the bytes into a String
	/// String outputString = new String(result, 0, resultLength, "UTF-8");
	/// } catch(java.io.UnsupportedEncodingException ex) {
	/// // handle
	/// } catch (java.util.zip.DataFormatException ex) {
	/// // handle
	/// }
	/// </pre></blockquote>
	/// 
	/// @see         Inflater
	/// </summary>
    public class Deflater : java.lang.Object
    {
		/// <summary> The best and slowest compression level. This level tries to achieve the
		/// best possible compression ratio at the cost of increased compression
		/// time. Compression time increases on average by 25% for each level
		/// increment.
		/// </summary>
		public static readonly int BEST_COMPRESSION = 9;
		
		/// <summary> The worst but fastest compression level. This level uses the least amount
		/// of time but produces the poorest compression ratio.
		/// </summary>
		public static readonly int BEST_SPEED = 1;
		
		/// <summary> The default compression level.</summary>
		public static readonly int DEFAULT_COMPRESSION = - 1;
		
		/// <summary> The default strategy. This strategy is only effective in conjunction
		/// with a best compression level setting.
		/// 
		/// </summary>
		/// <seealso cref="Filtered">
		/// </seealso>
		/// <seealso cref="HuffmanOnly">
		/// </seealso>
		public static readonly int DEFAULT_STRATEGY = 0;
		
		/// <summary> Compression method for the deflate algorithm (the only one currently
		/// supported).
		/// </summary>
		public static readonly int DEFLATED = 8;
		
		/// <summary> This strategy is used for data produced by a filter (or predictor).
		/// Filtered data consists mostly of small values with a somewhat
		/// random distribution. In this case, the compression algorithm
		/// is tuned to compress them better. The effect of Filtered is to
		/// force more Huffman coding and less string matching; it is
		/// somewhat intermediate between DEFAULT_STRATEGY and HuffmanOnly.
		/// Filtered encoding should be used when the input data are of a
		/// size that it can be processed in one chunk (i.e. only call
		/// <see cref="operation">deflate()</see> once). 
		/// 
		/// </summary>
		/// <seealso cref="DEFAULT_STRATEGY">
		/// </seealso>
		/// <seealso cref="HuffmanOnly">
		/// </seealso>
		public static readonly int FILTERED = 1;
		
		/// <summary> This strategy is used to force Huffman encoding only (no string matching).
		/// 
		/// </summary>
		/// <seealso cref="DEFAULT_STRATEGY">
		/// </seealso>
		/// <seealso cref="Filtered">
		/// </seealso>
		public static readonly int HUFFMAN_ONLY = 2;
		
		/// <summary> Compression level for no compression.</summary>
		public static readonly int NO_COMPRESSION = 0;

        /// <summary>
        /// These two flags are the only state that finished() and needsInput() report.
        /// </summary>
        private bool mFinished;
        private bool mNeedsInput = true;
		
        /// <summary>
        /// setInput stores the caller's array reference, offset and length as given.
        /// </summary>
        private byte[] inputb;
        private int inputoff;
        private int inputlen;

		/// <summary> Creates a new compressor.
		/// </summary>
		public Deflater()
        {
        }

        public Deflater(int level)
        {
        }
		
		/// <summary> Compresses the input data and fills specified buffer with compressed
		/// data. Returns actual number of bytes of compressed data. A return value
		/// of 0 indicates that <see cref="operation">needsInput()</see> or <see cref="operation">needsDictionary()</see>
		/// should be called in order to determine if more input data or a
		/// preset dictionary is required. A return value of -1 indicates
		/// that <see cref="operation">finish()</see> has been called but the compressor has
		/// not been finished (the compressed data has not been fully output).
		/// 
		/// </summary>
		/// <param name="b">buffer to store the compressed data</param>
		/// <returns> the actual number of bytes of compressed data
		/// </returns>
		public virtual int deflate(byte[] b)
        {
            // A null b throws NullReferenceException here, before any state is checked.
            return deflate(b, 0, b.Length);
        }

        public virtual int deflate(byte[] b, int off, int len)
        {
            // Until setInput has been called, deflate returns 0 and writes nothing into b.
            if (needsInput())
                return 0;

            // Once input has been set, every call ends here, whether or not finish() was called.
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.Deflater", "deflate(byte[],int,int)");
        }

		/// <summary> Closes the compressor and discards any unprocessed input.
		/// This method should be called when the compressor is no longer
		/// being used, but will also be called automatically by the
		/// <see cref="operation">finalize()</see> method. Once this method is called, the behavior
		/// of the Deflater object is undefined.
		/// </summary>
		public virtual void  end()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.Deflater", "end");
        }

        protected internal override void finalize()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.Deflater", "finalize");
        }

		/// <summary> Finishes the compression process. Call this method after reaching the
		/// end of input to indicate that <tt>dataInput</tt> does not contain any
		/// more input. Once the compressor has been finished, subsequent calls
		/// to <tt>setInput()</tt> are discarded.
		/// </summary>
		public virtual void  finish()
        {
            // finish only sets the flag, so finished() turns true at once without any output
            // having been produced.
            mFinished = true;
        }
		
		/// <summary> Returns true if the end of the compressed data output stream has
		/// been reached.
		/// </summary>
		/// <returns> <code>true</code> if the end of the compressed data output stream has been reached
		/// </returns>
		public virtual bool finished()
        {
            return mFinished;
        }

		/// <summary> Returns the ADLER-32 checksum of the compressed data output
		/// thus far.
		/// </summary>
		/// <returns> the ADLER-32 value of the data output so far
		/// </returns>
		public virtual int getAdler()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.Deflater", "getAdler");
        }

		/// <summary> Returns the total number of uncompressed bytes input so far.
		/// 
		/// </summary>
		/// <returns> the total number of bytes input so far.
		/// </returns>
		public virtual int getTotalIn()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.Deflater", "getTotalIn");
        }
		
		/// <summary> Returns the total number of compressed bytes output so far.
		/// 
		/// </summary>
		/// <returns> the total number of bytes output so far
		/// </returns>
		public virtual int getTotalOut()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.Deflater", "getTotalOut");
        }
		
		/// <summary> Returns true if the input data buffer is empty and setInput()
		/// should be called in order to provide more input.
		/// 
		/// </summary>
		/// <returns> <code>true</code> if the input data buffer is empty and
		/// { <see cref="setInput(byte[])" />} should be called to provide more input
		/// </returns>
		public virtual bool needsInput()
        {
            // This stays true until the first setInput. Nothing in this class sets it back to
            // true.
            return mNeedsInput;
        }

		/// <summary> Resets deflater so that a new set of input data can be processed.
		/// Keeps current compression level and strategy settings.
		/// </summary>
		public virtual void reset()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.Deflater", "reset");
        }

		/// <summary> Sets preset dictionary for compression. A preset dictionary is used
		/// when the history buffer can be predetermined. When the data is later
		/// uncompressed with Inflater.inflate(), Inflater.getAdler() can be called
		/// in order to get the Adler-32 value of the dictionary required for
		/// decompression.
		/// </summary>
		/// <param name="b">the dictionary data bytes
		/// </param>
		public virtual void  setDictionary(byte[] b)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.Deflater", "setDictionary");
        }

		/// <summary> Sets preset dictionary for compression. A preset dictionary is used
		/// when the history buffer can be predetermined. When the data is later
		/// uncompressed with Inflater.inflate(), Inflater.getAdler() can be called
		/// in order to get the Adler-32 value of the dictionary required for
		/// decompression.
		/// </summary>
		/// <param name="b">the dictionary data bytes
		/// </param>
		/// <param name="off">the start offset of the data
		/// </param>
		/// <param name="len">the length of the data
		/// </param>
		/// <seealso cref="Inflater.inflate">
		/// </seealso>
		/// <seealso cref="Inflater.getAdler">
		/// </seealso>
		public virtual void  setDictionary(byte[] b, int off, int len)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.Deflater", "setDictionary(byte[],int,int)");
        }
		
		/// <summary> Sets input data for compression.  This should be called whenever
		/// needsInput() returns true indicating that more input data is required.
		/// </summary>
		/// <param name="b">the input data bytes
		/// </param>
		public virtual void  setInput(byte[] b)
        {
            // This uses offset 0 and the full length. A null array throws before any state
            // changes.
            setInput(b, 0, b.Length);
        }
		
		/// <summary> Sets input data for compression.  This should be called whenever
		/// needsInput() returns true indicating that more input data is required.
		/// </summary>
		/// <param name="b">the input data bytes
		/// </param>
		/// <param name="off">the start offset of the data
		/// </param>
		/// <param name="len">the length of the data
		/// </param>
		public virtual void  setInput(byte[] b, int off, int len)
        {
            inputb = b;
            inputoff = off;
            inputlen = len;
            // Any call, even one with len 0, clears the needs-input flag.
            mNeedsInput = false;
        }

		/// <summary> Sets compression level. Compression level must be set before
		/// the first byte of input is set via setInput().
		/// </summary>
		/// <param name="level">the compression level
		/// </param>
		public virtual void  setLevel(int level)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.Deflater", "setLevel(int)");
        }

		/// <summary> Sets compression strategy. Strategy must be set before
		/// the first byte of input is set via setInput().
		/// 
		/// </summary>
		/// <param name="strategy">the new compression strategy
		/// </param>
		public virtual void  setStrategy(int strategy)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.Deflater", "setStrategy(int)");
        }
    }
}
