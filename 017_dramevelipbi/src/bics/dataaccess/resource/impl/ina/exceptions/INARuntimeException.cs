/*
 * Runtime exception for errors in the INA data access layer, carrying a resource class, a message
 * key and optional arguments up to the shared base exception. The public string constants are the
 * keys callers pass in, naming failures such as invalid formats, result set or metadata parsing,
 * and variable handling. Every constructor only forwards to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions
{
	public class INARuntimeException : dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException
	{
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void fnc()
		{
		}

		/// <summary>
		/// Version number used by Java serialization to check that a stored exception matches this
		/// class.
		/// </summary>
		private const long serialVersionUID = 1L;

		public const string INVALID_FORMAT = "INVALID_FORMAT_INA";

		public const string INVALID_VARIABLE_VALUES = "INVALID_VARIABLE_VALUES_INA";

		public const string METADATA_DIMENSION_PARSING = "METADATA_DIMENSION_PARSING";

		public const string RESULTSET_PARSING = "RESULTSET_PARSING";

		public const string VARIABLE_SUBMIT_ERROR = "VARIABLE_SUBMIT_ERROR";

		public const string VARIABLE_CHARACTERISTIC_NOT_PRESENT = "VARIABLE_CHARACTERISTIC_NOT_PRESENT";

		public const string VARIABLE_CHARACTERISTIC_DOES_NOT_HAVE_HIERARCHY = "VARIABLE_CHARACTERISTIC_DOES_NOT_HAVE_HIERARCHY";

		public const string MISSING_JSON_ENTRY = "MISSING_JSON_ENTRY";

		public const string QUERY_VIEW_INITIALIZATION_ERROR = "QUERY_VIEW_INITIALIZATION_ERROR";

		public const string INVALID_VARIABLE_DEFAULT_VALUE = "INVALID_VARIABLE_DEFAULT_VALUE";

		/// <summary>
		/// Lets the caller choose the resource class that owns the key and pass values for the
		/// message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			14, 105
		})]
		[Signature("(Ljava/lang/Class<*>;Ljava/lang/String;[Ljava/lang/Object;)V")]
		public INARuntimeException(java.lang.Class resourceClass, string key, object[] arguments) : base(resourceClass, key, arguments)
		{
		}

		[LineNumberTable(new byte[]
		{
			10, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Class<*>;Ljava/lang/String;)V")]
		public INARuntimeException(java.lang.Class resourceClass, string key) : base(resourceClass, key)
		{
		}

		/// <summary>
		/// Wraps another exception without a key of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			2, 103
		})]
		public INARuntimeException(java.lang.Exception rootCause) : base(rootCause)
		{
		}

		/// <summary>
		/// Uses this exception class itself as the resource class, so callers need not supply one,
		/// and keeps the root cause.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			6, 115
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public INARuntimeException(string key, object[] arguments, java.lang.Exception rootCause) : base(Util.getClassFromTypeHandle(typeof(INARuntimeException).TypeHandle), key, arguments, rootCause)
		{
		}
	}
}
