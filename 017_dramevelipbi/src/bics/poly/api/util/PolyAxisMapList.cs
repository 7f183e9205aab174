/*
 * A PolyAxisMap whose two slots hold lists. getInstance stores copies of the lists it is given,
 * and emptyAxisMapList uses empty lists. valuesInLists joins the row values and then the column
 * values into one new list.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.util;

namespace dramevel.ip.bi.bics.poly.api.util
{
	public class PolyAxisMapList : PolyAxisMap, IAxisMapList, IAxisMap
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolyAxisMapList(List rows, List cols)
			: base(rows, cols)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolyAxisMapList()
			: base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PolyAxisMapList getInstance(List rows, List cols)
		{
			// Copies both lists, so later changes the caller makes to them do not reach the map.
			return new PolyAxisMapList(new ArrayList(rows), new ArrayList(cols));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List valuesInLists()
		{
			// Rows come first and then columns, so rows [r1] and columns [c1, c2] give [r1, c1,
			// c2]; both slots must hold collections.
			ArrayList arrayList = new ArrayList((Collection)get(PolyAxis.ROWS));
			arrayList.addAll((Collection)get(PolyAxis.COLUMNS));
			return arrayList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static PolyAxisMapList emptyAxisMapList()
		{
			// Collections.emptyList is immutable, so nothing can be added to these slots.
			return new PolyAxisMapList(Collections.emptyList(), Collections.emptyList());
		}
	}
}
