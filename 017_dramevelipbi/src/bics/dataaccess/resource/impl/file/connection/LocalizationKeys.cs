/*
 * Holds string keys for file-connection messages, each value identical to its constant name; the
 * private constructor keeps the class from being instantiated.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.file.connection
{
	public sealed class LocalizationKeys : java.lang.Object
	{
		/// <summary>
		/// Being const, these values are copied into calling code at build time.
		/// </summary>
		public const string INVALID_CONFIG = "INVALID_CONFIG";

		public const string IS_NO_DIRECTORY = "IS_NO_DIRECTORY";

		public const string MISSING_PATH = "MISSING_PATH";

		public const string MISSING_CLASS = "MISSING_CLASS";

		public const string CLASS_NOT_FOUND = "CLASS_NOT_FOUND";

		public const string READ_ERROR = "READ_ERROR";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 180, 134 })]
		private LocalizationKeys()
		{
		}
	}
}
