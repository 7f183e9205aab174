/*
 * Keeps set membership in the base HashSet and insertion order in a LinkedList; add, remove and
 * clear update both, and iteration walks the list so elements come back in first-insertion order.
 */
using System;

namespace java
{
	namespace util
	{
		public class LinkedHashSet : HashSet , Set , Collection , java.lang.Iterable , java.io.Serializable
		{
		/// <summary>
		/// Insertion order, holding each element once.
		/// </summary>
		private LinkedList mLinkedList;

		public LinkedHashSet() : this(16, 0.75f)
		{
			return;
		}

		public LinkedHashSet(int initialCapacity) : this(initialCapacity, 0.75f)
		{
			return;
		}

		public LinkedHashSet(int initialCapacity, float loadFactor) : base(initialCapacity, loadFactor)
		{
			mLinkedList = new LinkedList();
		}

		public LinkedHashSet(java.util.Collection c) : base(c.@size(), 0.75f)
		{
			mLinkedList = new LinkedList();
			this.@addAll(c);
		}

		public override void clear()
		{
			base.@clear();
			mLinkedList.@clear();
		}

		public override bool add(object e)
		{
			// A linear search of the list; an already present equal element is overwritten in
			// place and so keeps its original position.
			int index = mLinkedList.@indexOf(e);
			if (index == -1)
			{
				mLinkedList.@addLast(e);
			}
			else
			{
				mLinkedList.@set(index, e);
			}
			
			return base.@add(e);
		}

		public override bool remove(object e)
		{
			mLinkedList.@remove(e);
			return base.@remove(e);
		}

		public override java.util.Iterator iterator()
		{
			return new LinkedHashSet.Itr(this);
		}

		private class Itr : Iterator
		{
			private java.util.LinkedHashSet mLinkedHashSet;
			private java.util.Iterator mLinkedListIterator;
			private object mNextElement;

			public Itr(java.util.LinkedHashSet iLinkedHashSet)
			{
				mLinkedHashSet = iLinkedHashSet;
				mLinkedListIterator = mLinkedHashSet.mLinkedList.@iterator();
			}

			public bool hasNext()
			{
				return mLinkedListIterator.@hasNext();
			}

			public object next()
			{
				mNextElement = mLinkedListIterator.@next();			
				return mNextElement;
			}

			public void remove()
			{
				mLinkedListIterator.@remove();
				// Unlinks through the list iterator first, so the list removal inside remove finds
				// nothing more and only the base set changes.
				mLinkedHashSet.@remove(mNextElement);
			}
		}
		}
	}
}
