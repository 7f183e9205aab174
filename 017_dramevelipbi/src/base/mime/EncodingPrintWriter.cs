/*
 * Wraps an output stream in a character writer, optionally with a named encoding. Its print
 * methods write and flush on every call and turn IOException into the project's unchecked
 * BIBaseRuntimeException. When the wrapped stream is a ByteArrayOutputStream, it is also kept so
 * that getOutputStream can return it; for any other stream type getOutputStream returns null.
 */
using System;
#pragma warning disable 109
namespace dramevel.ip.bi.@base.mime
{
	public class EncodingPrintWriter : java.io.OutputStreamWriter
	{
		private java.io.ByteArrayOutputStream outputStream;
		private int initialSize;
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 170, 107, 108, 139 })]
		private void setupWriter(global::java.io.OutputStream outputStream)
		{
			// Only a byte-array stream is remembered; for other streams both fields keep their
			// defaults (null and 0).
			if (outputStream is java.io.ByteArrayOutputStream)
			{
				this.outputStream = (java.io.ByteArrayOutputStream)outputStream;
				initialSize = 2000000;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 160, 106, 103 })]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.UnsupportedEncodingException" })]
		public EncodingPrintWriter(java.io.OutputStream outputStream, string encoding)
			: base(outputStream, encoding)
		{
			setupWriter(outputStream);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 165, 105, 103 })]
		public EncodingPrintWriter(java.io.OutputStream outputStream)
			: base(outputStream)
		{
			setupWriter(outputStream);
		}

		/// <summary>
		/// Flushing after each write pushes the encoded bytes straight into the underlying stream,
		/// so a reader of the ByteArrayOutputStream sees the text as soon as print returns instead
		/// of after a later flush or close.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 178, 231, 71, 105, 127, 15, 102, 150 })]
		public virtual void print(string stringUtf16)
		{
			try
			{
				int length = java.lang.String.instancehelper_length(stringUtf16);
				base.write(stringUtf16, 0, length);
				((global::java.io.Writer)this).flush();
			}
			catch (java.io.IOException ex)
			{
				// The checked IOException is rethrown as BIBaseRuntimeException with the message
				// "Write Exception" and the original as its cause, so callers need no checked
				// handling.
				global::java.lang.Throwable.__map(ex, true);
				dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Write Exception", ex));
			}
		}

		/// <summary>
		/// The char is widened to its UTF-16 code value for write(int), with the same flush and
		/// exception wrapping as the string overload.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 129, 99, 103, 127, 15, 102, 150 })]
		public virtual void print(char charValue)
		{
			int code = charValue;
			try
			{
				base.write(code);
				((global::java.io.Writer)this).flush();
			}
			catch (java.io.IOException ex)
			{
				global::java.lang.Throwable.__map(ex, true);
				dramevel.ip.bi.@base.exception.BIBaseRuntimeException.ne();
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("Write Exception", ex));
			}
		}

		public virtual java.io.ByteArrayOutputStream getOutputStream()
		{
			return outputStream;
		}
	}

}
#pragma warning restore 109
