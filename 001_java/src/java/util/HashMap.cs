/*
 * Implements a Java-style map on top of a .NET Hashtable, which cannot hold a null key, so the
 * null key's value is kept in a separate slot marked by a flag. Each query and update branches on
 * whether the key is null and then consults either that slot or the table. The size is the table
 * count plus one when the slot is filled. The value, key and entry views hold a reference to the
 * map rather than a copy; their iterators snapshot the keys when created and read values live
 * through get. A modification counter shared with those iterators makes them throw
 * ConcurrentModificationException after changes made other than through their own remove.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java;

namespace java.util
{
	[Implements(new string[] { "java.util.Map", "java.lang.Cloneable", "java.io.Serializable" })]
	[Signature("<K:Ljava/lang/Object;V:Ljava/lang/Object;>Ljava/util/AbstractMap<TK;TV;>;Ljava/util/Map<TK;TV;>;Ljava/lang/Cloneable;Ljava/io/Serializable;")]
	public class HashMap : AbstractMap, Map, java.lang.Cloneable.__Interface, java.io.Serializable
	{
		// Holds every mapping whose key is non-null; the null key never enters this table.
		private System.Collections.Hashtable mHashtable;

		// True when the null key is present. This is needed because mNullStore is null both when
		// the key is absent and when null is mapped to null.
		private bool mNullStoreFilled;

		private Object mNullStore;

		// Incremented by clear, by remove and by any put that adds a key. Iterators compare it
		// with the value they captured.
		private int mModCount;

		// Defaults to capacity 16 and load factor 0.75.
		public HashMap() : this(16, 0.75f) { }

		public HashMap(int initialCapacity) : this(initialCapacity, 0.75f) { }

		// Rejects a negative capacity and a load factor at or below zero. A factor above 1.0 is
		// lowered to 1 because the .NET Hashtable constructor accepts at most 1.0.
		public HashMap(int initialCapacity, float loadFactor)
		{
			if (initialCapacity < 0 || loadFactor <= 0.0)
			{
				throw new java.lang.IllegalArgumentException("The initial capacity is negative or the load factor is nonpositive.");
			}
			if (loadFactor > 1.0)
			{
				loadFactor = 1f;
			}
			mHashtable = new System.Collections.Hashtable(initialCapacity, loadFactor);
			mModCount = 0;
		}

		// Sizes the table to the source map and copies through putAll, so a null key in the source
		// lands in the null slot.
		public HashMap(Map m)
		{
			if (m == null)
			{
				throw new java.lang.NullPointerException("The specified map is null.");
			}
			mHashtable = new System.Collections.Hashtable(m.size(), 0.75f);
			mModCount = 0;
			putAll(m);
		}

		// Resets the null slot along with the table so that size and containsKey(null) also report
		// empty.
		public override void clear()
		{
			mHashtable.Clear();
			mNullStoreFilled = false;
			mNullStore = null;
			mModCount++;
		}

		[Modifiers(Modifiers.Public)]
		[NameSig("clone", "()Ljava.lang.Object;")]
		public override Object Clone()
		{
			// The copy gets its own shallow clone of the .NET table, so later puts and removes on
			// either map stay separate. Keys and values are shared, and the copy's counter keeps
			// the zero set by its constructor.
			return new HashMap
			{
				mHashtable = (System.Collections.Hashtable)mHashtable.Clone(),
				mNullStoreFilled = mNullStoreFilled,
				mNullStore = mNullStore
			};
		}

		public override bool containsKey(Object key)
		{
			bool reval = false;
			if (key == null)
			{
				reval = mNullStoreFilled;
			}
			else
			{
				reval = mHashtable.ContainsKey(key);
			}
			return reval;
		}

		// Searches the table first and checks the null slot only when nothing matched there. A
		// null value matches a filled slot that holds null, for example after put(null, null).
		public override bool containsValue(Object value)
		{
			bool reval = false;
			reval = mHashtable.ContainsValue(value);
			if (!reval && mNullStoreFilled)
			{
				if (value == null)
				{
					reval = mNullStore == null;
				}
				else
				{
					reval = value.Equals(mNullStore);
				}
			}
			return reval;
		}

		public override Set entrySet()
		{
			return new EntrySet(this);
		}

		// Returns null both for a missing key and for a key mapped to null; containsKey tells the
		// two apart. The .NET indexer returns null rather than throwing for a missing key.
		public override Object get(Object key)
		{
			Object reval = null;
			if (key == null)
			{
				if (mNullStoreFilled)
				{
					reval = mNullStore;
				}
			}
			else
			{
				reval = mHashtable[key];
			}
			return reval;
		}

		public override bool isEmpty()
		{
			return size() == 0;
		}

		public override Set keySet()
		{
			return new KeySet(this);
		}

		public override Object put(Object key, Object value)
		{
			Object reval = null;
			// The size taken before the write is compared with the size after it. For example, 3
			// before and 4 after means a key was inserted rather than overwritten.
			int oldSize = size();
			if (key == null)
			{
				if (mNullStoreFilled)
				{
					reval = mNullStore;
				}
				mNullStore = value;
				mNullStoreFilled = true;
			}
			else
			{
				reval = mHashtable[key];
				// The indexer setter adds the key or replaces its value, whereas Add would throw
				// on an existing key.
				mHashtable[key] = value;
			}
			// The counter is bumped only when a key was added; overwriting the value of an existing
			// key leaves open iterators valid.
			if (size() != oldSize)
			{
				mModCount++;
			}
			return reval;
		}

		// Walks the source's key set and calls put for each key, so each newly added key bumps the
		// counter once.
		public override void putAll(Map m)
		{
			if (m == null)
			{
				throw new java.lang.NullPointerException("The specified map is null.");
			}
			Iterator iterator = m.keySet().iterator();
			while (iterator.hasNext())
			{
				Object key = iterator.next();
				put(key, m.get(key));
			}
		}

		// The old value is read through get before the delete so that it can be returned. The
		// counter is bumped whether or not the key was present.
		public override Object remove(Object key)
		{
			Object reval = get(key);
			if (key == null)
			{
				mNullStoreFilled = false;
				mNullStore = null;
			}
			else
			{
				mHashtable.Remove(key);
			}
			mModCount++;
			return reval;
		}

		public override int size()
		{
			int reval = mHashtable.Count;
			if (mNullStoreFilled)
			{
				reval++;
			}
			return reval;
		}

		public override Collection values()
		{
			return new Values(this);
		}

		// Live view of the map's values that reads the map's private fields directly and rejects
		// additions.
		private class Values : AbstractCollection
		{
			private HashMap mHashMap;

			public Values(HashMap iHashMap)
			{
				mHashMap = iHashMap;
			}

			public override bool add(Object o)
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public override bool addAll(Collection c)
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public override Iterator iterator()
			{
				return new Itr(mHashMap);
			}

			public override int size()
			{
				return mHashMap.size();
			}

			/// <summary>
			/// Puts the null key's value at index 0 and copies the table values after it. For
			/// example, 2 table entries plus a filled slot give length 3, with the table values at
			/// indexes 1 and 2.
			/// </summary>
			public override object[] toArray()
			{
				int size = mHashMap.mHashtable.Count;
				int i = 0;
				if (mHashMap.mNullStoreFilled) {
					size++;
					i++;
				}
				object[] reval = new object[size];
				if (mHashMap.mNullStoreFilled) {
					reval[0] = mHashMap.mNullStore;
				}
				mHashMap.mHashtable.Values.CopyTo(reval, i);
				return reval;
			}

			/// <summary>
			/// Grows the caller's array through Arrays.copyOf when it is shorter than the value
			/// count, then fills it the same way as toArray(). A longer array keeps its remaining
			/// elements unchanged.
			/// </summary>
			public override object[] toArray(object[] iArray)
			{
				int size = mHashMap.mHashtable.Count;
				int i = 0;
				if (mHashMap.mNullStoreFilled) {
					size++;
					i++;
				}
				if (iArray.Length < size) {
					iArray = Arrays.copyOf(iArray, size);
				}
				if (mHashMap.mNullStoreFilled) {
					iArray[0] = mHashMap.mNullStore;
				}
				mHashMap.mHashtable.Values.CopyTo(iArray, i);
				return iArray;
			}

			private class Itr : Iterator
			{
				private HashMap mHashMap;

				private int mExpectedModCount;

				private int mSize;

				private int mPos;

				private bool mWasNextCalled;

				private Object[] mKeys;

				/// <summary>
				/// mSize includes the null slot, so the array has one element beyond the table
				/// keys, and that element is left null for the null key. For example, keys a and b
				/// plus the null key give [a, b, null].
				/// </summary>
				public Itr(HashMap iHashMap)
				{
					mHashMap = iHashMap;
					mSize = mHashMap.size();
					mPos = 0;
					mKeys = new Object[mSize];
					mHashMap.mHashtable.Keys.CopyTo(mKeys, 0);
					if (mHashMap.mNullStoreFilled)
					{
						mKeys[mSize - 1] = null;
					}
					mExpectedModCount = mHashMap.mModCount;
					mWasNextCalled = false;
				}

				public bool hasNext()
				{
					return mPos < mSize;
				}

				/// <summary>
				/// Checks the counter first, then returns the value currently mapped to the next
				/// snapshot key rather than a value captured at construction.
				/// </summary>
				public Object next()
				{
					if (mExpectedModCount != mHashMap.mModCount)
					{
						throw new ConcurrentModificationException();
					}
					Object reval = mKeys[mPos];
					mWasNextCalled = true;
					mPos++;
					return mHashMap.get(reval);
				}

				/// <summary>
				/// Needs a preceding next, removes that key from the map and adopts the new
				/// counter, so this iterator stays usable after its own removal. A second remove
				/// without another next throws IllegalStateException.
				/// </summary>
				public void remove()
				{
					if (mExpectedModCount != mHashMap.mModCount)
					{
						throw new ConcurrentModificationException();
					}
					if (!mWasNextCalled)
					{
						throw new java.lang.IllegalStateException();
					}
					mHashMap.remove(mKeys[mPos - 1]);
					mExpectedModCount = mHashMap.mModCount;
					mWasNextCalled = false;
				}
			}
		}

		// Live entry view that rejects additions. Its entries store only a key and go through the
		// map for the value.
		private class EntrySet : AbstractSet
		{
			private HashMap mHashMap;

			public EntrySet(HashMap iHashMap)
			{
				mHashMap = iHashMap;
			}

			public override bool add(Object o)
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public override bool addAll(Collection c)
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public override Iterator iterator()
			{
				return new Itr(mHashMap);
			}

			private class Itr : Iterator
			{
				private HashMap mHashMap;

				private int mExpectedModCount;

				private int mSize;

				private int mPos;

				private bool mWasNextCalled;

				private Object[] mKeys;

				public Itr(HashMap iHashMap)
				{
					mHashMap = iHashMap;
					mSize = mHashMap.size();
					mPos = 0;
					mKeys = new Object[mSize];
					mHashMap.mHashtable.Keys.CopyTo(mKeys, 0);
					if (mHashMap.mNullStoreFilled)
					{
						mKeys[mSize - 1] = null;
					}
					mExpectedModCount = mHashMap.mModCount;
					mWasNextCalled = false;
				}

				public bool hasNext()
				{
					return mPos < mSize;
				}

				public Object next()
				{
					if (mExpectedModCount != mHashMap.mModCount)
					{
						throw new ConcurrentModificationException();
					}
					Object theKey = mKeys[mPos];
					mWasNextCalled = true;
					mPos++;
					// The entry holds the key rather than the value, so a later put to that key
					// shows up through getValue.
					return new Entry(mHashMap, theKey);
				}

				public void remove()
				{
					if (mExpectedModCount != mHashMap.mModCount)
					{
						throw new ConcurrentModificationException();
					}
					if (!mWasNextCalled)
					{
						throw new java.lang.IllegalStateException();
					}
					mHashMap.remove(mKeys[mPos - 1]);
					mExpectedModCount = mHashMap.mModCount;
					mWasNextCalled = false;
				}

				private class Entry : MapEntry
				{
					private Object mKey;
					private HashMap mHashMap;

					public Entry(HashMap iHashMap, Object iKey)
					{
						mHashMap = iHashMap;
						mKey = iKey;
					}

					/// <summary>
					/// Matches any MapEntry with equal key and value, treating two nulls as equal.
					/// Non-short-circuit &amp; combines the two results.
					/// </summary>
					[Modifiers(Modifiers.Public)]
					[NameSig("equals", "(Ljava.lang.Object;)Z")]
					public override bool Equals(Object obj)
					{
						bool equal = false;
						if (obj != null && obj is MapEntry)
						{
							MapEntry entry = (MapEntry)obj;
							bool keysEqual;
							if (entry.getKey() == null)
							{
								keysEqual = getKey() == null;
							}
							else
							{
								keysEqual = entry.getKey().Equals(getKey());
							}
							bool valuesEqual;
							if (entry.getValue() == null)
							{
								valuesEqual = getValue() == null;
							}
							else
							{
								valuesEqual = entry.getValue().Equals(getValue());
							}
							equal = keysEqual & valuesEqual;
						}
						return equal;
					}

					/// <summary>
					/// XOR of the key and value hashes with null counting as 0; for example, key
					/// hash 6 and value hash 3 give 5.
					/// </summary>
					[Modifiers(Modifiers.Public)]
					[NameSig("hashCode", "()I")]
					public override int GetHashCode()
					{
						int keyHash = 0;
						int valueHash = 0;
						if (getKey() != null)
						{
							keyHash = getKey().GetHashCode();
						}
						if (getValue() != null)
						{
							valueHash = getValue().GetHashCode();
						}
						return keyHash ^ valueHash;
					}

					public Object getKey()
					{
						return mKey;
					}

					public Object getValue()
					{
						return mHashMap.get(mKey);
					}

					/// <summary>
					/// Writes through to the map with put and returns the value that was mapped
					/// before.
					/// </summary>
					public Object setValue(Object value)
					{
						Object reval = mHashMap.get(mKey);
						mHashMap.put(mKey, value);
						return reval;
					}
				}
			}

			public override int size()
			{
				return mHashMap.size();
			}
		}

		// Live key view that rejects additions; removal through its iterator deletes the key from
		// the map.
		private class KeySet : AbstractSet
		{
			private HashMap mHashMap;

			public KeySet(HashMap iHashMap)
			{
				mHashMap = iHashMap;
			}

			public override bool add(Object o)
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public override bool addAll(Collection c)
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public override Iterator iterator()
			{
				return new Itr(mHashMap);
			}

			public override int size()
			{
				return mHashMap.size();
			}

			private class Itr : Iterator
			{
				private HashMap mHashMap;

				private int mExpectedModCount;

				private int mSize;

				private int mPos;

				private bool mWasNextCalled;

				private Object[] mKeys;

				/// <summary>
				/// The keys are snapshotted the same way as in the value iterator, with the null
				/// key occupying the last element when present.
				/// </summary>
				public Itr(HashMap iHashMap)
				{
					mHashMap = iHashMap;
					mSize = mHashMap.size();
					mPos = 0;
					mKeys = new Object[mSize];
					mHashMap.mHashtable.Keys.CopyTo(mKeys, 0);
					if (mHashMap.mNullStoreFilled)
					{
						mKeys[mSize - 1] = null;
					}
					mExpectedModCount = mHashMap.mModCount;
					mWasNextCalled = false;
				}

				public bool hasNext()
				{
					return mPos < mSize;
				}

				public Object next()
				{
					if (mExpectedModCount != mHashMap.mModCount)
					{
						throw new ConcurrentModificationException();
					}
					Object reval = mKeys[mPos];
					mWasNextCalled = true;
					mPos++;
					return reval;
				}

				public void remove()
				{
					if (mExpectedModCount != mHashMap.mModCount)
					{
						throw new ConcurrentModificationException();
					}
					if (!mWasNextCalled)
					{
						throw new java.lang.IllegalStateException();
					}
					mHashMap.remove(mKeys[mPos - 1]);
					mExpectedModCount = mHashMap.mModCount;
					mWasNextCalled = false;
				}
			}
		}
	}
}
