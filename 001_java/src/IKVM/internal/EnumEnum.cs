/*
 * Defines an enum type with no constants: valueOf resolves names via java.lang.Enum.valueOf using
 * the Class from this type's handle, and values copies the empty table through arraycopy_fast.
 */
using System;

namespace ikvm.@internal
{
	sealed class EnumEnum : java.lang.Enum
	{
		/// <summary>
		/// The constant table is empty, so values() always returns a new zero-length array.
		/// </summary>
		private static readonly EnumEnum[] ENUM_VALUES = new EnumEnum[0];

		private object typeWrapper;

		private EnumEnum(String name, int ordinal)
			: base(name, ordinal)
		{
			GC.KeepAlive(this);
		}

		public static EnumEnum valueOf(String name)
		{
			return (EnumEnum)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(EnumEnum).TypeHandle), name);
		}

		public static EnumEnum[] values()
		{
			EnumEnum[] source = ENUM_VALUES;
			EnumEnum[] sourceAlias = source;
			int offset = 0;
			int length;
			EnumEnum[] copy = new EnumEnum[length = sourceAlias.Length];
			EnumEnum[] result = copy;
			arraycopy_fast(source, offset, copy, 0, length);
			return result;
		}

		public static void arraycopy_fast(Array src, int srcStart, Array dest, int destStart, int len)
		{
			// ArgumentNullException derives from ArgumentException, so it must be caught first, as
			// C# rejects the reverse order; null arrays become NullPointerException and bad ranges
			// ArrayIndexOutOfBoundsException.
			try
			{
				Array.Copy(src, srcStart, dest, destStart, len);
			}
			catch (ArgumentNullException)
			{
				throw new java.lang.NullPointerException();
			}
			catch (ArgumentException)
			{
				throw new java.lang.ArrayIndexOutOfBoundsException();
			}
		}
	}
}
