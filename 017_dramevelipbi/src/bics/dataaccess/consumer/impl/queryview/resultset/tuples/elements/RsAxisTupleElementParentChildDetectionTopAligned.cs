/*
 * Collects normal tuple elements in display order and, when a display level closes, gives the
 * parent element its child range. The parent is the last element one level up, and the range runs
 * from the first to the last element seen at the closed level. Levels are counted from the
 * smallest display level seen so far. For display levels 0,1,1,0 with elements A,B,C,D, D closes
 * level 1, so A gets the range B..C. flushNormalElements closes every open level and resets the
 * state.
 */
using dramevel.ip.bi.bics.exceptions;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

#pragma warning disable 1634, 1691

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements
{
	[Modifiers(Modifiers.Super)]
	internal sealed class RsAxisTupleElementParentChildDetectionTopAligned : RsAxisTupleElementParentChildDetection
	{
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/tuples/elements/RsAxisTupleElement;>;")]
		internal java.util.List firstElement;

		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/tuples/elements/RsAxisTupleElement;>;")]
		internal java.util.List lastElement;

		internal int elementsLevel;

		internal int levelShift;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 170, 105, 107, 107, 103, 103
		})]
		internal RsAxisTupleElementParentChildDetectionTopAligned(IRsAxisTupleElementParentChildDetection originalParentChildDetection)
			: base(originalParentChildDetection)
		{
			firstElement = new java.util.ArrayList();

			lastElement = new java.util.ArrayList();

			// -1 means no level is open, and the list size is elementsLevel + 1.
			elementsLevel = -1;

			levelShift = -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			30, 103, 223, 6, 108, 116, 127, 9, 109, 109, 238, 59,
			232, 71
		})]
		private void flushLevels(int focusLevel)
		{
			if (focusLevel < 0)
			{
				BicsProgrammErrorException.fly();
				throw java.lang.Throwable.__unmap(new BicsProgrammErrorException("Focus level negative: " + focusLevel));
			}
			// Closes levels from the deepest down to focusLevel + 1. With elementsLevel 3 and
			// focus 1, levels 3 and 2 are assigned to their parents and removed.
			for (int i = elementsLevel; i > focusLevel; i--)
			{
				RsAxisTupleElement parentElement = (RsAxisTupleElement)(object)lastElement.get(i - 1);

				parentElement.setNodeChildTupleRange((RsAxisTupleElementBase)(object)firstElement.get(i), (RsAxisTupleElementBase)(object)lastElement.get(i));

				firstElement.remove(i);

				lastElement.remove(i);

				elementsLevel--;
			}
		}

		public override void destroy()
		{
			firstElement = null;

			lastElement = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 189, 130, 135, 120, 199, 137, 108, 110, 223, 29,
			109, 109, 110, 133, 140, 199, 142
		})]
		protected internal override void addNormalElement(RsAxisTupleElement tupleElement)
		{
			int level = tupleElement.getDisplayLevel();

			// Keeps the smallest display level seen and uses it as relative level 0.
			if (levelShift < 0 || level < levelShift)
				levelShift = level;

			level -= levelShift;

			if (level > elementsLevel)
			{
				// Levels may only deepen one step at a time: going from 0 to 2 throws.
				if (level - 1 != elementsLevel)
				{
					BicsProgrammErrorException.fly();
					throw java.lang.Throwable.__unmap(new BicsProgrammErrorException("Invalid new element, level to high: " + level + " but expected " + (elementsLevel + 1)));
				}
				firstElement.add(tupleElement);

				lastElement.add(tupleElement);

				elementsLevel++;
			}
			else
			{
				if (level < elementsLevel)
					flushLevels(level);

				// At the same or a shallower level, the element becomes the newest last element
				// there, while the first element stays.
				lastElement.set(level, tupleElement);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			51, 167, 107, 107, 103, 103
		})]
		protected internal override void flushNormalElements()
		{
			// Level 0 has no parent, so it is only cleared, never assigned a range.
			flushLevels(0);

			firstElement.clear();

			lastElement.clear();

			elementsLevel = -1;

			levelShift = -1;
		}
	}
}
