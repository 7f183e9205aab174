/*
 * Implements a Java-style set over a .NET Hashtable that stores each non-null element as both key
 * and value. Because that table cannot hold a null key, a flag records whether null is in the set.
 * contains, add, remove and size handle null through the flag and every other element through the
 * table. A modification counter is bumped by each add or remove that changes the set and by clear.
 * The iterator works on a snapshot of the elements and uses this counter to detect changes made
 * outside its own remove.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace java.util
{
	[Implements(new string[] { "java.util.Set", "java.lang.Cloneable", "java.io.Serializable" })]
	public class HashSet : AbstractSet, Set, Collection, java.lang.Iterable, IEnumerable, java.lang.Cloneable.__Interface, java.io.Serializable
	{
		// Protected, so subclasses can reach the stored elements directly.
		protected System.Collections.Hashtable mHashTable;

		// Returned by the iterator when it reaches the null element.
		private Object mNullStore;

		private bool mNullStoreFilled;

		private int mModCount;

		// Defaults to capacity 16 and load factor 0.75.
		public HashSet() : this(16, 0.75f) { }

		public HashSet(Collection c)
		{
			if (c == null)
			{
				throw new java.lang.NullPointerException("The specified collection is null.");
			}
			mHashTable = new System.Collections.Hashtable(c.size(), 0.75f);
			mNullStore = null;
			mNullStoreFilled = false;
			addAll(c);
		}

		public HashSet(int initialCapacity) : this(initialCapacity, 0.75f) { }

		// A load factor above 1.0 is lowered to 1 because the .NET Hashtable constructor accepts
		// at most 1.0.
		public HashSet(int initialCapacity, float loadFactor)
		{
			if (initialCapacity < 0)
			{
				throw new java.lang.IllegalArgumentException("The initial capacity is less than zero.");
			}
			if (loadFactor <= 0.0)
			{
				throw new java.lang.IllegalArgumentException("The initial load factor is nonpositive.");
			}
			if (loadFactor > 1.0)
			{
				loadFactor = 1f;
			}
			mHashTable = new System.Collections.Hashtable(initialCapacity, loadFactor);
			mNullStore = null;
			mNullStoreFilled = false;
		}

		// Checks contains first because Hashtable.Add throws on a duplicate key. Adding an element
		// that is already present returns false and leaves the counter unchanged.
		public override bool add(Object o)
		{
			bool reval = false;
			if (!contains(o))
			{
				if (o == null)
				{
					mNullStoreFilled = true;
				}
				else
				{
					mHashTable.Add(o, o);
				}
				reval = true;
				mModCount++;
			}
			return reval;
		}

		public override void clear()
		{
			mHashTable.Clear();
			mNullStoreFilled = false;
			mModCount++;
		}

		[Modifiers(Modifiers.Public)]
		[NameSig("clone", "()Ljava.lang.Object;")]
		public object Clone()
		{
			// After instancehelper_clone, the copy gets its own cloned table, so adds and removes
			// on one set do not reach the other.
			HashSet reval = (HashSet)java.lang.Object.instancehelper_clone(this);
			reval.mHashTable = (System.Collections.Hashtable)mHashTable.Clone();
			reval.mNullStore = mNullStore;
			reval.mNullStoreFilled = mNullStoreFilled;
			return reval;
		}

		public override bool contains(Object o)
		{
			bool reval = false;
			if (o == null)
			{
				reval = mNullStoreFilled;
			}
			else
			{
				reval = mHashTable.ContainsKey(o);
			}
			return reval;
		}

		public override bool isEmpty()
		{
			return size() == 0;
		}

		public override Iterator iterator()
		{
			return new Itr(this);
		}

		// For null, reports whether the flag was set and then clears it. Any other element is
		// removed only after contains confirms it, so the counter moves only on a real removal.
		public override bool remove(Object o)
		{
			bool removed = false;
			if (o == null)
			{
				removed = mNullStoreFilled;
				mNullStoreFilled = false;
			}
			else if (contains(o))
			{
				mHashTable.Remove(o);
				removed = true;
			}
			if (removed)
			{
				mModCount++;
			}
			return removed;
		}

		public override int size()
		{
			int reval = mHashTable.Count;
			if (mNullStoreFilled)
			{
				reval++;
			}
			return reval;
		}

		// Iterates an element array copied at construction. When null is present it fills the one
		// element left after the table keys; for example, a and b plus null give [a, b, null].
		private class Itr : Iterator
		{
			private HashSet mHashSet;

			private int mExpectedModCount;

			private int mSize;

			private int mPos;

			private bool mWasNextCalled;

			private Object[] mKeys;

			public Itr(HashSet iHashSet)
			{
				mHashSet = iHashSet;
				mSize = mHashSet.size();
				mPos = 0;
				mKeys = new Object[mSize];
				mHashSet.mHashTable.Keys.CopyTo(mKeys, 0);
				if (mHashSet.mNullStoreFilled)
				{
					mKeys[mSize - 1] = null;
				}
				mExpectedModCount = mHashSet.mModCount;
				mWasNextCalled = false;
			}

			public bool hasNext()
			{
				return mPos < mSize;
			}

			/// <summary>
			/// A null snapshot entry yields mNullStore while the flag is still set, and throws
			/// IllegalStateException if the flag has since been cleared.
			/// </summary>
			public object next()
			{
				if (mExpectedModCount != mHashSet.mModCount)
				{
					throw new ConcurrentModificationException();
				}
				object reval = mKeys[mPos];
				mWasNextCalled = true;
				mPos++;
				object tempObject;
				if (reval == null)
				{
					if (mHashSet.mNullStoreFilled)
					{
						tempObject = mHashSet.mNullStore;
					}
					else
					{
						throw new java.lang.IllegalStateException();
					}
				}
				else
				{
					tempObject = reval;
				}
				return tempObject;
			}

			/// <summary>
			/// Removes the element last returned by next and adopts the new counter, so this
			/// iterator stays usable after its own removal.
			/// </summary>
			public void remove()
			{
				if (mExpectedModCount != mHashSet.mModCount)
				{
					throw new ConcurrentModificationException();
				}
				if (!mWasNextCalled)
				{
					throw new java.lang.IllegalStateException();
				}
				mHashSet.remove(mKeys[mPos - 1]);
				mExpectedModCount = mHashSet.mModCount;
				mWasNextCalled = false;
			}
		}
	}
}
