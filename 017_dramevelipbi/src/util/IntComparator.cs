/*
 * Orders Integer values ascending or descending, with the direction chosen once at construction.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.util
{
	[Signature("Ljava/lang/Object;Ljava/util/Comparator<Ljava/lang/Integer;>;")]
	[Implements(new string[] { "java.util.Comparator" })]
	public class IntComparator : java.lang.Object, java.util.Comparator
	{
		internal bool m_isAscending;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 158, 107, 138 })]
		public virtual int compare(java.lang.Integer o1, java.lang.Integer o2)
		{
			// Descending order swaps the operands rather than negating the result. For 1 and 2,
			// ascending gives a negative value and descending gives 2.CompareTo(1), which is
			// positive, so 2 sorts first.
			if (m_isAscending)
			{
				return o1.CompareTo(o2);
			}
			return o2.CompareTo(o1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 140, 99, 104, 103 })]
		public IntComparator(bool isAscending)
		{
			int ascending = (isAscending ? 1 : 0);
			m_isAscending = ascending != 0;
		}

		// Untyped overload that casts both arguments to Integer. A non-Integer argument throws
		// InvalidCastException before any comparison.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public virtual int compare(object o1, object o2)
		{
			return compare((java.lang.Integer)o1, (java.lang.Integer)o2);
		}

		[HideFromJava]
		bool java.util.Comparator.Equals(object other)
		{
			return Equals(other);
		}
	}
}
