/*
 * Declares an exception type with no state or behavior of its own. Each constructor forwards its
 * arguments unchanged to BIKmBaseException, covering plain text, a wrapped cause, and a class plus
 * key with optional arguments and cause.
 */
using System.Runtime.CompilerServices;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.km.@base
{
	public class AccessDeniedException : BIKmBaseException
	{
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			156,
			103
		})]
		public AccessDeniedException(string text) : base(text)
		{
		}

		/// <summary>
		/// The class, key, arguments and cause pass straight to the base constructor, which decides
		/// how they become a message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			166,
			107
		})]
		public AccessDeniedException(Class classForExceptionAndLocalization, string key, object[] arguments, Exception rootCause) : base(classForExceptionAndLocalization, key, arguments, rootCause)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			175,
			105
		})]
		public AccessDeniedException(Class classForExceptionAndLocalization, string key, object[] arguments) : base(classForExceptionAndLocalization, key, arguments)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159,
			184,
			105
		})]
		public AccessDeniedException(Class classForExceptionAndLocalization, string key, Exception rootCause) : base(classForExceptionAndLocalization, key, rootCause)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			0,
			104
		})]
		public AccessDeniedException(Class classForExceptionAndLocalization, string key) : base(classForExceptionAndLocalization, key)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			8,
			104
		})]
		public AccessDeniedException(string text, Exception throwable) : base(text, throwable)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			15,
			103
		})]
		public AccessDeniedException(Exception throwable) : base(throwable)
		{
		}

		[SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
		public static void fft()
		{
		}

		/// <summary>
		/// Static constructor runs once, before the type is first used, and calls the base class's
		/// static method cwu.
		/// </summary>
		[HideFromJava]
		static AccessDeniedException()
		{
			BIKmBaseException.cwu();
		}
	}
}
