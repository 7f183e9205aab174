/*
 * A two-slot map keyed by the ROWS and COLUMNS values of PolyAxis. Equality and hashing are based
 * on the contents of both slots. Any other key, including null, makes put and get throw
 * NullPointerException.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.util;

namespace dramevel.ip.bi.bics.poly.api.util
{
	public class PolyAxisMap : java.lang.Object, IAxisMap
	{
		private object rows;

		private object cols;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolyAxisMap()
			: base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void put(PolyAxis axis, object value)
		{
			// Keys are matched by reference.
			if (PolyAxis.ROWS == axis)
			{
				rows = value;
			}
			else if (PolyAxis.COLUMNS == axis)
			{
				cols = value;
			}
			else
			{
				// Thrown for every key other than ROWS and COLUMNS, null included.
				throw new NullPointerException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object get(PolyAxis axis)
		{
			if (PolyAxis.ROWS == axis)
			{
				return rows;
			}
			if (PolyAxis.COLUMNS == axis)
			{
				return cols;
			}
			throw new NullPointerException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = 1;
			// Hashes cols first and then rows with the factor 31; with both slots null the result
			// is 31 * (31 * 1 + 0) + 0 = 961.
			hash = 31 * hash + ((cols != null) ? cols.GetHashCode() : 0);
			return 31 * hash + ((rows != null) ? rows.GetHashCode() : 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			// Subclass instances such as PolyAxisMapList pass this check, so one can equal a plain
			// PolyAxisMap that holds equal slots.
			if (!(obj is PolyAxisMap))
			{
				return false;
			}
			PolyAxisMap polyAxisMap = (PolyAxisMap)obj;
			if (cols == null)
			{
				if (polyAxisMap.cols != null)
				{
					return false;
				}
			}
			else if (!cols.Equals(polyAxisMap.cols))
			{
				return false;
			}
			if (rows == null)
			{
				if (polyAxisMap.rows != null)
				{
					return false;
				}
			}
			else if (!rows.Equals(polyAxisMap.rows))
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolyAxisMap(object rows, object cols)
			: this()
		{
			// The given objects are stored as they are, without copying.
			this.rows = rows;
			this.cols = cols;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// A null slot prints as "null", so a map with both slots empty prints as
			// "ROWS=null\nCOLS=null".
			string rowsText = ((rows != null) ? rows.ToString() : "null");
			string colsText = ((cols != null) ? cols.ToString() : "null");
			return new StringBuilder("ROWS=").append(rowsText).append("\nCOLS=")
				.append(colsText)
				.ToString();
		}
	}
}
