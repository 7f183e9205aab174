using Java.runtime;
using IKVM.Internal;

namespace java.util.zip
{

    /// <summary>  This class provides support for general purpose decompression using the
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
    /// @see         Deflater
    /// 
    /// </summary>

    public class Inflater : java.lang.Object
    {
        /// <summary>
        /// These flags are the only state that finished() and needsInput() report.
        /// </summary>
        private bool mFinished;
        private bool mNeedsInput = true;

        byte[] inputb;
        int inputoff;
        int inputlen;

        /// <summary> Creates a new decompressor. If the parameter 'nowrap' is true then
        /// the ZLIB header and checksum fields will not be used. This provides
        /// compatibility with the compression format used by both GZIP and
        /// PKZIP.
        /// </summary>
        /// <param name="nowrap">if true then support GZIP compatible compression
        /// </param>
        public Inflater(bool nowrap)
       {
            
        }

        /// <summary>
        /// Creates a new decompressor.
        /// </summary>
        public Inflater()
        {
        }

        /// <summary> Returns true if the end of the compressed data stream has been
        /// reached.
        /// </summary>
        /// <returns><code>true</code> if the end of the compressed data stream has been reached
        /// </returns>
        public virtual bool finished()
        {
            // Nothing in this class sets mFinished, so this always returns false.
            return mFinished;
        }
		
		/// <summary> Uncompresses bytes into specified buffer. Returns actual number
		/// of bytes uncompressed. A return value of 0 indicates that
		/// needsInput() or needsDictionary() should be called in order to
		/// determine if more input data or a preset dictionary is required.
		/// In the latter case, getAdler() can be used to get the Adler-32
		/// value of the dictionary required.
		/// </summary>
		/// <param name="b">buffer for the uncompressed data.</param>
		/// <exception cref="DataFormatException">if the compressed data format is invalid</exception>
		/// <returns> the actual number of uncompressed bytes
		/// </returns>
		public virtual int inflate(byte[] b)
        {
            // This uses offset 0 and the full length. A null buffer throws NullReferenceException.
            return inflate(b, 0, b.Length);
        }

        public virtual int inflate(byte[] b, int off, int len)
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.zip.Inflater", "inflate(byte[],int,int)");
        }

        
		/// <summary> Returns true if a preset dictionary is needed for decompression.
		/// 
		/// </summary>
		/// <returns> <code>true</code> if a preset dictionary is needed for decompression
		/// </returns>
		public virtual bool needsDictionary()
        {
            // This always returns false, so callers never take a dictionary step.
            return false;
        }

		/// <summary> Returns true if the input data buffer is empty and setInput()
		/// should be called in order to provide more input.
		/// 
		/// </summary>
		/// <returns> true if the input data buffer is empty and setInput()
		/// should be called in order to provide more input.
		/// </returns>
		public virtual bool needsInput()
        {
            // This stays true until the first setInput and is never set back.
            return mNeedsInput;
        }

		/// <summary> Sets input data for decompression. Should be called whenever
		/// needsInput() returns true indicating that more input data is
		/// required.
		/// </summary>
		/// <param name="b">the input data bytes
		/// </param>
		public virtual void  setInput(byte[] b)
        {
            setInput(b, 0, b.Length);
        }

		/// <summary> Sets input data for decompression. Should be called whenever
		/// needsInput() returns true indicating that more input data is
		/// required.
		/// </summary>
		/// <param name="b">the input data bytes
		/// </param>
		/// <param name="off">the start offset of the input data
		/// </param>
		/// <param name="len">the length of the input data
		/// </param>
		public virtual void  setInput(byte[] b, int off, int len)
        {
            inputb = b;
            inputoff = off;
            inputlen = len;
            // Any call, even one with len 0, clears the needs-input flag. The array is kept by
            // reference.
            mNeedsInput = false;
        }
    }
}
