/*
 * Represents a resource connection failure without adding any behavior of its own. Each
 * constructor passes its class, key, optional argument array and optional root cause unchanged to
 * the ConnectionException base. The static constructor calls the base type's dio when this type is
 * first initialized.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

#pragma warning disable 1591

namespace dramevel.ip.bi.@base.application.service.connection.file
{
	public class ResourceConnectionException : global::dramevel.ip.bi.@base.service.connection.impl.ConnectionException
	{
		/// <summary>
		/// This method is empty, so calling it only runs the static constructor, and with it the
		/// base dio, if that has not run yet.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void epg()
		{
		}

		/// <summary>
		/// Takes only a class and a key, with no message arguments and no root cause.
		/// </summary>
		[LineNumberTable(new byte[] {6, 104})]
		[Signature("(Ljava/lang/Class<*>;Ljava/lang/String;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResourceConnectionException(java.lang.Class classForExceptionAndLocalization, string key) : base(classForExceptionAndLocalization, key)
		{
		}
		
		/// <summary>
		/// The argument array goes to the base together with the key.
		/// </summary>
		[LineNumberTable(new byte[] {159, 177, 105})]
		[Signature("(Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResourceConnectionException(java.lang.Class classForExceptionAndLocalization, string key, object[] arguments) : base(classForExceptionAndLocalization, key, arguments)
		{
		}
		
		/// <summary>
		/// Keeps the root cause so the underlying failure stays attached to this exception.
		/// </summary>
		[LineNumberTable(new byte[] {159, 188, 105})]
		[Signature("(Ljava/lang/Class<*>;Ljava/lang/String;Ljava/lang/Throwable;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResourceConnectionException(java.lang.Class classForExceptionAndLocalization, string key, java.lang.Exception rootCause) : base(classForExceptionAndLocalization, key, rootCause)
		{
		}
		
		/// <summary>
		/// This is the fullest form, and each part is forwarded in the same order the base takes
		/// it.
		/// </summary>
		[LineNumberTable(new byte[] {159, 166, 107})]
		[Signature("(Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;Ljava/lang/Throwable;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResourceConnectionException(java.lang.Class classForExceptionAndLocalization, string key, object[] arguments, java.lang.Exception rootCause) : base(classForExceptionAndLocalization, key, arguments, rootCause)
		{
		}
		
		/// <summary>
		/// Like epg, this has no body, so its only effect is to force type initialization.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ensureInitialized()
		{
		}
		
		/// <summary>
		/// Serialization version identifier, in the Java style.
		/// </summary>
		private const long serialVersionUID = 7184443227646263687L;
		
		/// <summary>
		/// Initializes the base type through dio before any member of this type is used.
		/// </summary>
		[HideFromJava]
		static ResourceConnectionException()
		{
			global::dramevel.ip.bi.@base.service.connection.impl.ConnectionException.dio();
		}
	}
}

#pragma warning restore 1591
