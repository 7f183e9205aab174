/*
 * Static helpers that turn a string, a string builder or a list of builders into an in-memory
 * UTF-8 input stream, and that read an input stream fully into a byte array.
 */
namespace dramevel.ip.bi.util
{
	public class StreamUtils : global::java.lang.Object
	{
		/// <summary>
		/// Encodes the whole string as UTF-8 up front, and the stream reads from that byte array. A
		/// character such as é therefore becomes two bytes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 12, 150 })]

		public static global::java.io.InputStream toInputStream(global::System.String content)
		{
			global::java.io.ByteArrayInputStream byteArrayInputStream = new global::java.io.ByteArrayInputStream(global::java.lang.String.instancehelper_getBytes(content, global::java.nio.charset.Charset.forName("UTF-8")));
			return byteArrayInputStream;
		}

		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]{"java.io.IOException"})]
		[global::IKVM.Attributes.LineNumberTable(35)]
		public static byte[] readInputStream(global::java.io.InputStream inputStream)
		{
			// Uses a default read chunk of 1024 bytes.
			return global::dramevel.ip.bi.util.StreamUtils.readInputStream(inputStream, 1024);
		}

		/// <summary>
		/// Reads until the stream reports no more bytes and returns everything read. A chunk size
		/// of zero or less falls back to 4096. The stream is closed in the finally block even when
		/// a read throws, so a caller hands the stream over by calling this.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]{"java.io.IOException"})]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 181, 103, 167, 166, 167, 101, 41, 172, 127, 4, 102, 134, 232, 61, 102, 198 })]
		public static byte[] readInputStream(global::java.io.InputStream inputStream, int buffer)
		{
			int chunkSize = buffer;
			if (chunkSize <= 0)
			{
				chunkSize = 4096;
			}
			global::java.io.ByteArrayOutputStream byteArrayOutputStream = new global::java.io.ByteArrayOutputStream();
			try
			{
				byte[] array = new byte[chunkSize];
				int len;
				// A return of -1 at end of stream, or 0, stops the loop. For example, 2500 bytes
				// read in full 1024-byte chunks arrive as 1024, 1024 and 452.
				while ((len = inputStream.read(array)) > 0)
				{
					byteArrayOutputStream.write(array, 0, len);
				}
			}
			finally
			{
				if (inputStream != null)
				{
					inputStream.close();
				}
			}
			return byteArrayOutputStream.toByteArray();
		}

		/// <summary>
		/// Private, so the class is used only through its static methods.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 165, 134 })]
		private StreamUtils()
		{
		}

		/// <summary>
		/// Gets the builder's content through resolveAndRelease and encodes it as UTF-8.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 18, 103, 150 })]
		public static global::java.io.InputStream toInputStream(global::dramevel.ip.bi.util.builder.bi.BiStringBuilder builder)
		{
			global::System.String content = builder.resolveAndRelease();
			global::java.io.ByteArrayInputStream byteArrayInputStream = new global::java.io.ByteArrayInputStream(global::java.lang.String.instancehelper_getBytes(content, global::java.nio.charset.Charset.forName("UTF-8")));
			return byteArrayInputStream;
		}

		/// <summary>
		/// Joins the builders' contents in a pooled builder obtained for this class, appending the
		/// separator after every entry, including the last. Contents a and b with a comma separator
		/// give the text a,b, with a trailing comma. An empty list gives an empty stream.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 25, 144, 120, 109, 8, 232, 69, 103, 151 })]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/util/builder/bi/BiStringBuilder;>;Ljava/lang/String;)Ljava/io/InputStream;")]
		public static global::java.io.InputStream toInputStream(global::java.util.List builders, global::System.String separator)
		{
			global::dramevel.ip.bi.util.builder.bi.BiStringBuilder nextAvailable = global::dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.util.StreamUtils).TypeHandle));
			global::java.util.Iterator iterator = builders.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.util.builder.bi.BiStringBuilder builder = (global::dramevel.ip.bi.util.builder.bi.BiStringBuilder)iterator.next();
				nextAvailable.append(builder.resolveAndRelease());
				nextAvailable.append(separator);
			}
			global::System.String content = nextAvailable.resolveAndRelease();
			global::java.io.ByteArrayInputStream byteArrayInputStream = new global::java.io.ByteArrayInputStream(global::java.lang.String.instancehelper_getBytes(content, global::java.nio.charset.Charset.forName("UTF-8")));
			return byteArrayInputStream;
		}
	}
}
