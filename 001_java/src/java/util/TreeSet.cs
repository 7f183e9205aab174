/*
 * Gives a Java-style sorted set on top of a .NET SortedSet<object> kept in mSortedSet, which
 * orders elements either by a wrapped Java Comparator or by the default .NET comparer. Range views
 * are built with GetViewBetween, and the new TreeSet wraps that view, so it reflects the parent
 * set. Exclusive bounds are made inclusive by moving to the neighbouring element with lower or
 * higher. floor runs a binary search by index, and ceiling takes the first element of a view. The
 * iterator walks by index through ElementAt and counts on removals going through its own remove.
 */
#pragma warning disable 109
namespace java.util
{
	using System.Linq;
	using java.lang;
	
	[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;>Ljava/util/NavigableSet<TE;>;Ljava/util/SortedSet<TE;>;Ljava/lang/Cloneable;Ljava/io/Serializable;")]
	[global::IKVM.Attributes.Implements(new System.String[]{"java.util.NavigableSet", "java.util.SortedSet", "java.lang.Cloneable", "java.io.Serializable"})]
	public class TreeSet : global::java.util.AbstractSet, global::java.util.NavigableSet, global::java.util.SortedSet, global::java.lang.Cloneable.__Interface, global::java.io.Serializable
	{
		// Holds the elements; its Comparer is either the default comparer or a ComparatorWrapper,
		// and comparator() tells the two apart.
		protected System.Collections.Generic.SortedSet<System.Object> mSortedSet;
		// Index-based iterator; each next call runs LINQ ElementAt, which enumerates the set from
		// its start.
		private class Itr:Iterator
		{
			private TreeSet mTreeSet;
			private int mSize;
			private int mPos;
			private bool mWasNextCalled;
			private System.Object mCurrentObject;
			
			public Itr(TreeSet iTreeSet)
			{
				this.mTreeSet = iTreeSet;
				// The count is fixed here and changes only through this iterator's remove.
				mSize = this.mTreeSet.size();
				mPos = 0;
				mWasNextCalled = false;
			}

			public bool hasNext()
			{
				return mPos < mSize;
			}

			public System.Object next()
			{
				// There is no hasNext check; past the end, LINQ ElementAt throws
				// ArgumentOutOfRangeException.
				mWasNextCalled = true;
				return mTreeSet.ElementAt(mPos++);
			}

			public void  remove()
			{
				// Only one remove is allowed per next, because the flag is cleared below.
				if (mWasNextCalled == false)
				{
					throw new IllegalStateException();
				}
				// The element just returned sits at index mPos - 1; after its removal mPos and
				// mSize step back, so the element that moves into that slot is returned next.
				mTreeSet.remove(mTreeSet.ElementAt(mPos - 1));
				mPos--;
				mSize--;
				mWasNextCalled = false;
			}
		}
		
		// Overrides only iterator, size and contains; its other members still act on the empty
		// SortedSet that the base default constructor creates.
		private class EmptyTreeSet:TreeSet
		{
			
			private class EmptySetIterator : Iterator
			{

				public bool hasNext()
				{				
					return false;
				}

				public System.Object next()
				{
					throw new NoSuchElementException();
				}

				public void remove()
				{
					throw new UnsupportedOperationException();
				}
				
				/// <summary>
				/// Extra members that only throw UnsupportedOperationException.
				/// </summary>
				public bool add(System.Object o)
				{
					throw new UnsupportedOperationException();
				}

				public bool addAll(Collection c)
				{
					throw new UnsupportedOperationException();
				}
			}

			public override Iterator iterator()
			{
				return new EmptySetIterator();
			}	
			
			public override int size()
			{
				return 0;
			}
			
			public override bool contains(object o)
			{
				return false;
			}
		}

		// A shared empty instance; an empty range view gets a fresh set of its own.
		public static TreeSet EMPTY_SET = new EmptyTreeSet();
		
		// The default comparer orders by IComparable; once a comparison meets elements that
		// implement neither, Add throws ArgumentException, which add converts.
		public TreeSet()
		{
			mSortedSet = new System.Collections.Generic.SortedSet<System.Object>();
		}

		// Elements are added one at a time, so a failure partway keeps the ones already added.
		public TreeSet(Collection c):this()
		{
			if (c == null)
			{
				throw new NullPointerException("The specified collection is null.");
			}
			this.addAll(c);
		}
		
		// Takes the given set as it is, with no copy; range views and clones use this.
		private TreeSet(System.Collections.Generic.SortedSet<System.Object> iSortedSet)
		{
			mSortedSet = iSortedSet;
		}
		
		// The wrapper is the type comparator() looks for when it hands the Comparator back.
		public TreeSet(Comparator c)
		{
			mSortedSet = new System.Collections.Generic.SortedSet<System.Object>(ComparatorWrapper.Wrap(c));
		}
		
		public override bool add(System.Object o)
		{
			bool ret;
			if (o != null)
			{
				try
				{
					ret = mSortedSet.Add(o);
				}
				catch (System.ArgumentException ex)
				{
					// Becomes ClassCastException only when o itself is not IComparable. For
					// example, a first plain object goes into an empty set with no comparison, and
					// a second one triggers the throw.
					if (!(o is System.IComparable))
						throw new java.lang.ClassCastException(ex.Message);
					else
						throw;
				}
			}
			else
			{
				throw new NullPointerException("The added element is null.");
			}
			return ret;
		}

		public override bool addAll(Collection c)
		{
			if (c == null)
			{
				throw new NullPointerException("The specified collection is null.");
			}
			
			bool ret = false;
			Iterator it = c.iterator();
			while (it.hasNext())
			{
				object element = it.next();
				// The non-short-circuit | makes add run for every element. Adding [1,1] to an
				// empty set gives true, then false, so the result is true.
				ret = (this.add(element)) | ret;				
			}
			return ret;
		}

		public override bool contains(object o)
		{
			bool ret = false;
			// Null yields false here, while add throws for null.
			if (o != null)
			{
				ret = mSortedSet.Contains(o);
			}
			return ret;
		}
		
		public override void clear()
		{
			mSortedSet.Clear();
		}
	
		// A new empty set that keeps this set's comparer, so its comparator() matches; it is not a
		// view of this set.
		private TreeSet EmptySet()
		{
			return new TreeSet(new System.Collections.Generic.SortedSet<System.Object>(mSortedSet.Comparer));
		} 
		
		/// <summary>
		/// An allegedly universal compare function
		/// if a comparator is set, it will use the comparator
		/// otherwise it assumes a or b to be Comparable
		/// </summary>
		/// <param name="a">first object to compare</param>
		/// <param name="b">second object to compare</param>
		private int Compare(object a, object b)
		{
			// With a Comparator it is used directly; without one, a's CompareTo is tried first,
			// then b's.
			if (this.comparator() != null)
			{
				return comparator().compare(a,b);
			}
			else
			{
				var asa = a as System.IComparable;
				var bsa = b as System.IComparable;

				if (asa != null)
				{
					return asa.CompareTo(b);
				}
				else if (bsa != null) 
				{
					return bsa.CompareTo(a);
				}
				else
					throw new java.lang.ClassCastException("Objects not comparable!");
			}		
		}
		
		public Comparator comparator()
		{
			// A null result means the default comparer is in use.
			var cmp = mSortedSet.Comparer as ComparatorWrapper;
			if (null != cmp)
			{
				return cmp.Comparator;
			}
			return null;
		}
		
		public SortedSet headSet(object toElement)
		{
			try
			{
				// The upper bound is exclusive. When toElement is present, the view ends at its
				// predecessor; when it is absent, an inclusive view up to it holds the same
				// elements. With {1,3,5}, headSet(3) gives the view [1,1], and headSet(4) gives
				// {1,3}.
				if (mSortedSet.Contains(toElement))
				{
					object prevElement = this.lower(toElement);
					if (prevElement == null)
					{
						return EmptySet();
					}
					else
					{
						return new TreeSet(mSortedSet.GetViewBetween(mSortedSet.Min, prevElement));
					}
				}
				else
				{
					return new TreeSet(mSortedSet.GetViewBetween(mSortedSet.Min, toElement));
				}
			}
			catch (System.ArgumentException)
			{
				// GetViewBetween throws ArgumentException when its lower bound is above its upper
				// one, for example when toElement is below the first element; that case gives an
				// empty set.
				return EmptySet();
			}
		}
		
		public SortedSet tailSet(object fromElement)
		{
			try
			{
				// Includes fromElement; a fromElement above the last element throws, which gives
				// an empty set.
				return new TreeSet(mSortedSet.GetViewBetween(fromElement, mSortedSet.Max));
			}
			catch (System.ArgumentException)
			{
				return EmptySet();
			}
		}
		
		public SortedSet subSet(object fromElement, object toElement)
		{
			try
			{
				// Same pattern as headSet: the view is [fromElement, predecessor of toElement].
				// With {1,3,5}, subSet(2,3) finds lower(3)=1, which is below 2, so the empty
				// branch is taken.
				if (mSortedSet.Contains(toElement))
				{
					object prevElement = this.lower(toElement);
					if (prevElement == null || (this.Compare(fromElement, prevElement) > 0 && this.Compare(fromElement, toElement) <= 0))
					{
						return EmptySet();
					}
					else
					{
						return new TreeSet(mSortedSet.GetViewBetween(fromElement, prevElement));
					}
				}
				else
				{
					return new TreeSet(mSortedSet.GetViewBetween(fromElement, toElement));
				}
			}
			catch (System.ArgumentException)
			{
				// Here a reversed range is reported as an error, while headSet and tailSet return
				// an empty set.
				throw new IllegalArgumentException("fromKey > toKey");
			}
		}

		// On an empty set SortedSet.Min gives null rather than throwing, so first gives null; last
		// behaves the same.
		public object first()
		{
			return mSortedSet.Min;
		}

		public object last()
		{
			return mSortedSet.Max;
		}
		
		private object ElementAt (int iPos)
		{
			return mSortedSet.ElementAt(iPos);
		}

		public override bool remove(object o)
		{
			bool ret = false;
			// Checking contains first makes null return false before it reaches Remove.
			if (this.contains(o))
			{
				ret = mSortedSet.Remove(o);
			}
			return ret;
		}
		public NavigableSet headSet(object toElement, bool inclusive)
		{
			try
			{
				// Only the exclusive case goes to headSet(toElement); the inclusive case uses
				// toElement as the view's upper bound.
				if (!inclusive)
				{
					return this.headSet(toElement) as NavigableSet;
				}
				else
				{	
					return new TreeSet(mSortedSet.GetViewBetween(mSortedSet.Min, toElement));
				}
			}
			catch (System.ArgumentException)
			{
				return EmptySet();
			}
		}
		
		public NavigableSet tailSet(object fromElement, bool inclusive)
		{
			try
			{
				if (inclusive)
				{
					return tailSet(fromElement) as NavigableSet;
				}
				else
				{
					// With fromElement absent, exclusive and inclusive give the same elements.
					// With it present, the view starts at its successor, and if there is none the
					// result is empty.
					if (!mSortedSet.Contains(fromElement))
					{
						return this.tailSet(fromElement) as NavigableSet;
					}
					object nextElement = this.higher(fromElement);
					if (nextElement != null)
					{
						return new TreeSet(mSortedSet.GetViewBetween(nextElement, mSortedSet.Max));
					}
					else
					{
						return EmptySet();
					}
				}
			}
			catch (System.ArgumentException)
			{
				return EmptySet();
			}
		}

		public NavigableSet subSet(object fromElement, bool fromInclusive, object toElement, bool toInclusive)
		{
			// [from,to) goes to subSet(from,to). The order check then covers the other three
			// combinations, and [from,to] is a direct view.
			if (fromInclusive && !toInclusive)
			{
				return this.subSet(fromElement, toElement) as NavigableSet;
			}
			if (this.Compare(fromElement, toElement) > 0) 
			{
				throw new IllegalArgumentException("fromKey > toKey");
			}
			if (fromInclusive)
			{
				if (toInclusive)
				{
					return new TreeSet(mSortedSet.GetViewBetween(fromElement, toElement));					
				}
			}

			object fromElem = fromElement;
			object toElem = toElement;

			bool firstFound = mSortedSet.Contains(fromElement);
			bool lastFound = mSortedSet.Contains(toElement);

			if (!fromInclusive && !toInclusive)
			{
				if (firstFound)
				{
					// Bounds that are present are swapped for their neighbours. With {1,3,5},
					// (1,5) becomes 3..3, which gives {3}; (1,3) becomes 3..1, and the check below
					// gives an empty set.
					fromElem = this.higher(fromElement);
				}
				if (lastFound)
				{
					toElem = this.lower(toElement);
				}

				// A null from higher or lower means there is no neighbour inside the set.
				if (fromElem == null || toElem == null)
				{
					return EmptySet();
				}
				else
				{
					if (this.Compare(fromElem, toElem) > 0)
					{
						return EmptySet();
					}
					return new TreeSet(mSortedSet.GetViewBetween(fromElem, toElem));
				}
			}
			
			if (!fromInclusive)
			{
				if (toInclusive)
				{
					if (firstFound)
					{
						fromElem = this.higher(fromElement);
					}
					if (fromElem == null || this.Compare(fromElem, toElement) > 0)
					{
						return EmptySet();
					}
					else
					{
						return new TreeSet(mSortedSet.GetViewBetween(fromElem, toElement));
					}
				}
			}
			// The four flag combinations are handled above, at 374, 386, 396 and 421, so control
			// does not reach here.
			throw new System.Exception("unreachable code");
		}

		public object lower(object e)
		{
			if (e == null)
			{
				throw new NullPointerException();
			}
			object ret = null;
			try
			{
				// A view from the first element to e, inclusive. Its last element is e itself when
				// e is present, so the one before it is taken. The test goes through the comparer,
				// so an equal element that is a different object also counts as e.
				var maxSet = mSortedSet.GetViewBetween(first(), e);
				
				// With {1,3,5}: lower(3) gets the view {1,3}, whose last element equals e, so
				// index 0 gives 1. lower(4) gets {1,3}, and 3 is returned. lower(1) gets {1},
				// which equals e, so the result is null. An e below the first element throws, and
				// the catch gives null.
				if (maxSet.Count == 1)
				{
					if (mSortedSet.Comparer.Compare(maxSet.Last(), e) != 0)
					{
						ret = maxSet.ElementAt(0);
					}
				}
				else if (maxSet.Count > 1)
				{
					if (mSortedSet.Comparer.Compare(maxSet.Last(), e) != 0)
					{
						ret = maxSet.ElementAt(maxSet.Count - 1);
					}
					else
					{
						ret = maxSet.ElementAt(maxSet.Count - 2);
					}
				}
				return ret;
			}
			catch (System.ArgumentException)
			{
				return null;
			}
		}

		public object floor(object e)
		{
			if (e == null)
			{
				throw new NullPointerException();
			}

			// A present e returns the argument itself. Above the last element the last is
			// returned, and below the first null is returned; these checks set up findFloor's
			// bounds.
			if (mSortedSet.Contains(e))
			{
				return e;
			}

			if (mSortedSet.Comparer.Compare(last(), e) < 0)
			{
				return last();
			}

			if (mSortedSet.Comparer.Compare(first(), e) > 0)
			{
				return null;
			}
			
			return findFloor(0, mSortedSet.Count - 1, e);
		}
		
		// Keeps element(from) < target < element(to) and narrows the range until the indices are
		// adjacent, then returns element(from). For {1,3,5,7} and target 4: 0..3 with mid element
		// 3 gives 1..3, then mid element 5 gives 1..2, and the result is 3.
		private object findFloor(int  from, int to, object toCompare)
		{
			if (to - from <= 1)
			{
				return mSortedSet.ElementAt(from);
			}

			int half = from + (to - from) / 2;
			int c = mSortedSet.Comparer.Compare(ElementAt(half), toCompare);

			if (c == 0)
			{
				return mSortedSet.ElementAt(half);
			}
			if (c > 0)
			{
				return this.findFloor(from, half, toCompare);                
			}
			else
			{
				return this.findFloor(half, to, toCompare);
			}
		}

		public object ceiling(object e)
		{
			if (e == null) 
			{
				throw new NullPointerException();
			}
			try
			{
				// The view [e, last] starts at the smallest element not below e; with {1,3,5},
				// ceiling(4) is 5. An e above last throws, which gives null.
				return mSortedSet.GetViewBetween(e, last()).ElementAt(0);
			}
			catch (System.ArgumentException)
			{
				return null;
			}
		}

		public object higher(object e)
		{
			if (e == null) 
			{
				throw new NullPointerException();
			}
			object ret = null;
			try
			{
				// Mirror of lower: the view starts at e when e is present, so the second element
				// is taken. The same comparer test applies.
				var minSet = mSortedSet.GetViewBetween(e, last());
				// Mirror of lower: with {1,3,5}, higher(3) gets {3,5}, so index 1 gives 5.
				// higher(5) gets {5}, which equals e, so the result is null.
				if (minSet.Count == 1)
				{
					// This is a workaround to mimic the behaviour of Java SortedSet
					if (mSortedSet.Comparer.Compare(minSet.First(), e) != 0)
					{
						ret = minSet.ElementAt(0);
					}
				}
				else if (minSet.Count > 1)
				{
					if (mSortedSet.Comparer.Compare(minSet.First(), e) != 0)
					{
						ret = minSet.ElementAt(0);
					}
					else
					{
						ret = minSet.ElementAt(1);
					}
				}
				return ret;
			}
			catch (System.ArgumentException)
			{
				return null;
			}
		}

		public object pollFirst()
		{
			// On an empty set first() gives null, and remove(null) returns false, so null comes
			// back.
			object ret = first();
			this.remove(ret);
			return ret;
		}

		public object pollLast()
		{
			object ret = last();
			this.remove(ret);
			return ret;
		}

		public NavigableSet descendingSet()
		{
			throw new Java.runtime.MethodNotImplementedException(global::IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.TreeSet", "descendingSet");
		}

		public Iterator descendingIterator()
		{
			throw new Java.runtime.MethodNotImplementedException(global::IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.TreeSet", "descendingIterator");
		}

		public override bool retainAll(Collection c)
		{
			// Elements to drop are gathered first and removed after the loop, so the set does not
			// change while its own iterator walks it. The result of removeAll is returned.
			Collection newList = new LinkedList();
			if (c == null)
			{
				throw new NullPointerException("The specified collection is null.");
			}
			Iterator it = this.iterator();
			while (it.hasNext())
			{
				object o = it.next();
				if (!c.contains(o))
					newList.add(o);
			}
			return this.removeAll(newList);
		}
		
		public override Iterator iterator()
		{
			return new Itr(this);
		}

		public override int size()
		{
			return mSortedSet.Count;
		}
		
		public override System.Collections.IEnumerator GetEnumerator()
		{
			throw new Java.runtime.MethodNotImplementedException(global::IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.TreeSet", "GetEnumerator");
		}

		public object deepClone()
		{
			// Elements that are not java.lang.Object are copied as they are, and the copy keeps
			// this set's comparer.
			var newSortedSet = new System.Collections.Generic.SortedSet<object>(mSortedSet.Comparer);
			foreach (object obj in mSortedSet)
			{
				java.lang.Object cloneable = obj as java.lang.Object;
				if (cloneable != null)
				{
					object clone = cloneable.clone();
					newSortedSet.Add(clone);
				}
				else
				{
					newSortedSet.Add(obj);
				}
			}

			return  new TreeSet(newSortedSet);
		}
		
		public override object clone()
		{
			var newArray = new object[mSortedSet.Count];
			mSortedSet.CopyTo(newArray);
			// The copy shares its element objects with this set and keeps this set's comparer.
			return new TreeSet(new System.Collections.Generic.SortedSet<object>(newArray, mSortedSet.Comparer));
		}

        public override System.String toString()
        {
            // The Java-facing name forwards to the .NET ToString.
            return this.ToString();
        }
	}
}
