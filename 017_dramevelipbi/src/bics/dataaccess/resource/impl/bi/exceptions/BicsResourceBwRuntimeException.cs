/*
 * Defines a runtime exception for resource errors. Each constructor that takes a message key
 * passes this class's Java class object to the base, together with the key and, where given,
 * message arguments and a root cause. The constructor that takes only a root cause hands that
 * cause straight to the base. The static constructor calls the base class's dky once, when the
 * type is initialized.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions
{
	using HideFromJavaAttribute = IKVM.Attributes.HideFromJavaAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using BicsBaseRuntimeException = dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException;
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
	using SpecialName = System.Runtime.CompilerServices.SpecialNameAttribute;
	using Exception = java.lang.Exception;
	using Object = java.lang.Object;

	using global::dramevel.ip.bi.bics.exceptions;
	using Util = ikvm.runtime.Util;

	/// <summary>
	/// Repository exceptions are converted to java RuntimeException.
	/// <p>
	/// This is needed by the cobra team, not to modify API Code.
	/// </summary>
	public class BicsResourceBwRuntimeException : BicsBaseRuntimeException
	{
		private const long serialVersionUID = -533160750396661186L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void hst()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 163, 113 })]
		public BicsResourceBwRuntimeException(string key) : base(Util.getClassFromTypeHandle(typeof(BicsResourceBwRuntimeException).TypeHandle), key)
		{
		}

		/// <summary>
		/// Arguments are forwarded as given; when none are passed, the params array is empty rather
		/// than null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 171, 114 })]
		public BicsResourceBwRuntimeException(string key, params object[] arguments) : base(Util.getClassFromTypeHandle(typeof(BicsResourceBwRuntimeException).TypeHandle), key, arguments)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 180, 115 })]
		public BicsResourceBwRuntimeException(string key, object[] arguments, Exception rootCause) : base(Util.getClassFromTypeHandle(typeof(BicsResourceBwRuntimeException).TypeHandle), key, arguments, rootCause)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 159, 188, 114 })]
		public BicsResourceBwRuntimeException(string key, Exception rootCause) : base(Util.getClassFromTypeHandle(typeof(BicsResourceBwRuntimeException).TypeHandle), key, rootCause)
		{
		}

		/// <summary>
		/// This is the only constructor that passes neither a key nor the class object; the base
		/// receives the root cause alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 3, 103 })]
		public BicsResourceBwRuntimeException(Exception rootCause) : base(rootCause)
		{
		}

		/// <summary>
		/// Runs once when the type is first initialized, before any constructor body, and calls dky
		/// on the base class.
		/// </summary>
		[HideFromJavaAttribute]
		static BicsResourceBwRuntimeException()
		{
			BicsBaseRuntimeException.dky();
		}
	}
}
