/*
 * Value object wrapping one filter function, which the constructor requires to be non-null.
 * Equality and hash code both depend only on that function. Two filters wrapping equal functions
 * are therefore interchangeable as map keys or set members.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java;
using java.math;
using java.text;
using java.lang;
using java.io;
using java.util;
using java.util.regex;
using java.util.zip;
using java.util.concurrent;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter;
namespace dramevel.ip.bi.bics.poly.provider.conn.request.filter
{
	[Implements(new string[] {
		"dramevel.ip.bi.bics.poly.api.request.resultSet.filter.IPolyFilter"
	})]
	public class MokuFilter : java.lang.Object, IPolyFilter
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyFilterFunction filterFunction;

		[LineNumberTable(new byte[] {
			159, 151, 104, 102, 139,
			103
		})]
		public MokuFilter(IPolyFilterFunction filterFunction)
		{
			// Rejecting null here means the private field, which is assigned only in this
			// constructor, is never null afterwards.
			if (filterFunction == null)
			{
				throw new NullPointerException();
			}
			this.filterFunction = filterFunction;
		}

		public virtual IPolyFilterFunction getFilterFunction()
		{
			return filterFunction;
		}

		[LineNumberTable(new byte[] {
			159, 166, 98, 127, 3
		})]
		public override int hashCode()
		{
			// The standard 31-multiplier scheme over a single field. For example, a function hash
			// of 5 gives 31*1+5 = 36. Large hashes wrap around in an unchecked context.
			int hash = 1;
			hash = 31 * hash + ((filterFunction == null) ? 0 : filterFunction.GetHashCode());
			return hash;
		}

		[LineNumberTable(new byte[] {
			159, 173, 103, 130, 102,
			130, 107, 130, 103, 107,
			107, 130, 118, 130
		})]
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
			// The is-check also accepts subclasses of MokuFilter.
			if (!(obj is MokuFilter))
			{
				return false;
			}
			MokuFilter mokuFilter = (MokuFilter) obj;
			// Two filters are equal exactly when their wrapped functions are equal. This matches
			// hashCode, which is built from the same function.
			if (filterFunction == null)
			{
				if (mokuFilter.filterFunction != null)
				{
					return false;
				}
			}
			else if (!filterFunction.Equals(mokuFilter.filterFunction))
			{
				return false;
			}
			return true;
		}
	}
}
