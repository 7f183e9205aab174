/*
 * Walks the elements of a result-set axis that are direct children of one parent element, or whose
 * parent is null when no parent is given, and hands them out as an Iterator. Each step reads the
 * element at one fixed position in the current tuple and checks its parent links. It then moves
 * the current tuple past that element and its descendants. hasNext does the search and caches the
 * match, and next hands out the match and marks it returned, so repeated hasNext calls do not
 * advance.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements
{
	[Implements(new string[] { "java.util.Iterator" })]
	[Signature("Ljava/lang/Object;Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
	public partial class ElementChildrenIterator : Object, Iterator
	{
		// Index of the element that is examined inside each tuple; the same index is used for
		// every tuple visited.
		private int elementPosition;

		private bool done;

		private IRsAxisTupleElement currentElement;

		// True when no cached match is waiting. next sets it, and hasNext clears it when it finds
		// a match.
		private bool nextReturned;

		private RsAxisTupleBase firstTuple;

		private RsAxisTupleBase lastTuple;

		private IRsAxisCommon axis;

		private RsAxisTupleElement parent;

		// done starts as true, so hasNext returns false at once and this iterator yields nothing.
		[LineNumberTable(new byte[] { 159, 178, 232, 51, 135, 135, 135, 231, 72, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ElementChildrenIterator()
		{
			this.elementPosition = 0;
			this.done = false;
			this.currentElement = null;
			this.nextReturned = true;
			this.done = true;
			this.nextReturned = true;
		}

		// With parent null, a match is an element whose getParent is null or whose parent list
		// contains null. If the position is at or past the size of the first tuple, the iterator
		// starts as done.
		[LineNumberTable(new byte[] { 13, 232, 24, 135, 135, 135, 231, 99, 103, 103, 103, 103, 108, 127, 4 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ElementChildrenIterator(int elementPosition, RsAxisTupleBase firstTuple, RsAxisTupleBase lastTuple)
		{
			this.elementPosition = 0;
			this.done = false;
			this.currentElement = null;
			this.nextReturned = true;
			parent = null;
			this.firstTuple = firstTuple;
			this.lastTuple = lastTuple;
			this.elementPosition = elementPosition;
			this.axis = firstTuple.getAxis();
			this.done = this.firstTuple.size() <= this.elementPosition;
		}

		// The position comes from the parent element. done stays false, so the first hasNext call
		// always examines firstTuple.
		[LineNumberTable(new byte[] { 159, 190, 232, 39, 135, 135, 135, 231, 84, 103, 103, 103, 109, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ElementChildrenIterator(RsAxisTupleElement rsAxisTupleElement, RsAxisTupleBase firstTuple, RsAxisTupleBase lastTuple)
		{
			this.elementPosition = 0;
			this.done = false;
			this.currentElement = null;
			this.nextReturned = true;
			parent = rsAxisTupleElement;
			this.firstTuple = firstTuple;
			this.lastTuple = lastTuple;
			this.elementPosition = rsAxisTupleElement.m_position;
			this.axis = firstTuple.getAxis();
		}

		[LineNumberTable(new byte[] { 36, 118, 194, 107, 194, 162, 103, 146, 159, 19, 103, 103, 194, 98, 131, 108, 
			104, 167, 130, 127, 4, 111, 108, 144, 114, 143, 101, 175, 127, 10, 103, 101, 179, 119, 
			149, 177 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasNext()
		{
			if (this.currentElement != null && !this.nextReturned)
			{
				return true;
			}
			if (this.done)
			{
				return false;
			}
			// Even after a match the loop moves firstTuple forward before it exits, so the next
			// call resumes after the matched element.
			bool found = false;
			do
			{
				RsAxisTupleBase rsAxisTupleBase = this.firstTuple;
				RsAxisTupleElementBase element = this.firstTuple.getElement(this.elementPosition);
				if (this.parent == element.getParent() || (element.getParents() != null && element.getParents().contains(this.parent)))
				{
					this.currentElement = element;
					this.nextReturned = false;
					found = true;
				}
				IRsAxisTupleElement firstDescendant = null;
				IRsAxisTupleElement lastDescendant = null;
				if (element != this.parent)
				{
					lastDescendant = element.getLastDescendant();
					firstDescendant = element.getFirstDescendant();
				}
				// The jump skips the element's tuples and, when they follow on directly, its
				// descendants' tuples too. Example: an element on tuples 2–3 whose last descendant
				// ends at 7 gives 8. If its first descendant starts at 6, which is past 3+1, the
				// jump is only to 4.
				int nextIndex;
				if (firstDescendant != null && firstDescendant.getFirstTuple().getAxisIndex() > element.getLastTuple().getAxisIndex() + 1)
				{
					nextIndex = element.getLastTuple().getAxisIndex() + 1;
				}
				else if (lastDescendant != null)
				{
					nextIndex = lastDescendant.getLastTuple().getAxisIndex() + 1;
					if (nextIndex <= element.getLastTuple().getAxisIndex())
					{
						nextIndex = element.getLastTuple().getAxisIndex() + 1;
					}
				}
				else
				{
					nextIndex = element.getLastTuple().getAxisIndex() + 1;
				}
				// Iteration stops once the index passes lastTuple or the end of the axis;
				// otherwise the iterator moves to the tuple at that index.
				if (this.lastTuple.getAxisIndex() < nextIndex || this.lastTuple.getAxis().size() <= nextIndex)
				{
					this.done = true;
				}
				else
				{
					this.firstTuple = this.axis.getTuple(nextIndex);
				}
				// An unchanged tuple that is not done would be read again forever, so this case
				// throws instead.
				if (this.firstTuple == rsAxisTupleBase && !this.done)
				{
					ApplicationProgramErrorException.cvh();
					throw Throwable.__unmap(new ApplicationProgramErrorException("Invalid tuple - tuple element relations: Endless loop detected"));
				}
			}
			while (!found && !this.done);
			return found;
		}

		[LineNumberTable(new byte[] { 102, 107, 171, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IRsAxisTupleElement next()
		{
			// The search itself is left to hasNext; NoSuchElementException is thrown when nothing
			// remains.
			if (!this.hasNext())
			{
				throw Throwable.__unmap(new NoSuchElementException());
			}
			this.nextReturned = true;
			return this.currentElement;
		}

		[LineNumberTable(77)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void remove()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[HideFromJava]
		object Iterator.next()
		{
			return this.next();
		}
	}
}
