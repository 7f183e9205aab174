/*
 * Defines the runtime exception of the table design module. Its constructors pass a resource
 * class, a message key and optional arguments to BicsBaseRuntimeException. The nested
 * TdExceptionKeys enum names the keys that the module can use.
 */
using System;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.exceptions
{
	using BicsBaseRuntimeException = dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException;

	using Class = java.lang.Class;
	using Enum = java.lang.Enum;
	using Util = ikvm.runtime.Util;

	public class BicsTableDesignException : BicsBaseRuntimeException
	{
		private const long serialVersionUID = 1L;

		public BicsTableDesignException(Class resourceClass, string key) : base(resourceClass, key)
		{
		}

		/// <summary>
		/// Without a resource class, the class of this exception is used as the resource class.
		/// </summary>
		public BicsTableDesignException(string key) : base(Util.getClassFromTypeHandle(typeof(BicsTableDesignException).TypeHandle), key)
		{
		}

		public BicsTableDesignException(Class resourceClass, string key, object[] arguments) : base(resourceClass, key, arguments)
		{
		}

		/// <summary>
		/// Keep these keys in sync with /dramevel.ip.bi.bics.dataaccess.tabledesign.exceptions/resources/BicsTableDesignMessages.properties's keys.
		/// </summary>
		public sealed class TdExceptionKeys : Enum
		{
			public static readonly TdExceptionKeys AXIS_HIERARCHY;

			public static readonly TdExceptionKeys QUERYVIEW_NULL;

			public static readonly TdExceptionKeys NO_DATA_AVAILABLE;

			/// <summary>
			/// Holds the constants in ordinal order: AXIS_HIERARCHY is 0, QUERYVIEW_NULL is 1 and
			/// NO_DATA_AVAILABLE is 2.
			/// </summary>
			private static readonly TdExceptionKeys[] enumValues;

			static TdExceptionKeys()
			{
				AXIS_HIERARCHY = new TdExceptionKeys("AXIS_HIERARCHY", 0);
				QUERYVIEW_NULL = new TdExceptionKeys("QUERYVIEW_NULL", 1);
				NO_DATA_AVAILABLE = new TdExceptionKeys("NO_DATA_AVAILABLE", 2);
				enumValues = new TdExceptionKeys[]{AXIS_HIERARCHY, QUERYVIEW_NULL, NO_DATA_AVAILABLE};
			}

			private TdExceptionKeys(string name, int ordinal) : base(name, ordinal)
			{
				GC.KeepAlive(this);
			}

			public static TdExceptionKeys[] values()
			{
				TdExceptionKeys[] array = enumValues;

				// Returns a clone, so callers cannot reorder or replace the shared array.
				TdExceptionKeys[] array2 = (TdExceptionKeys[]) array.Clone();

				return array2;
			}

			public static TdExceptionKeys valueOf(string name)
			{
				// Looks up a constant by its exact name through java.lang.Enum.valueOf, which
				// throws IllegalArgumentException for an unknown name.
				return (TdExceptionKeys) Enum.valueOf(Util.getClassFromTypeHandle(typeof(TdExceptionKeys).TypeHandle), name);
			}
		}
	}
}
