/*
 * Implements a Java-style map whose keys match by reference rather than by Equals. Non-null keys
 * live in a System.Collections.Hashtable whose comparer tests reference equality and hashes with
 * RuntimeHelpers.GetHashCode. The null key, which Hashtable cannot hold, lives in a separate
 * flag-and-value pair. The key, entry and value views hold no data of their own and read and write
 * through the map. Their iterators copy the keys once when created, then compare a shared
 * modification counter on every next and remove, so a structural change made elsewhere raises
 * ConcurrentModificationException.
 */
using System;
using java.io;
using java.lang;

namespace java
{
	namespace util
	{
		public class IdentityHashMap : AbstractMap, Map , java.lang.Cloneable.__Interface , java.io.Serializable
		{
		/// <summary>
		/// Holds every non-null key; lookups compare keys by reference through
		/// IdentityEqualComparer.
		/// </summary>
		private System.Collections.Hashtable mHashtable;
		/// <summary>
		/// True while the null key is present; a null mNullStore alone could not tell a null key
		/// mapped to null from an absent null key.
		/// </summary>
		private bool mNullStoreFilled;
		private object mNullStore;
		/// <summary>
		/// Counts structural changes (new keys, removals, clear); iterators compare it with the
		/// value they captured to notice changes not made through themselves.
		/// </summary>
		private int mModCount;

		/// <summary>
		/// Defaults to 16 slots and a load factor of 0.75.
		/// </summary>
		public IdentityHashMap() : this(16, 0.75f)
		{
			return;
		}

		public IdentityHashMap(int initialCapacity) : this(initialCapacity, 0.75f)
		{
			return;
		}

		public IdentityHashMap(int initialCapacity, float loadFactor)
		{
			if (initialCapacity < 0 || loadFactor <= 0f)
			{
				throw new java.lang.IllegalArgumentException("The initial capacity is negative or the load factor is nonpositive.");
			}
			// Clamped because Hashtable's constructor rejects load factors above 1.0, so a
			// requested 1.5 becomes 1.0.
			if (loadFactor > 1f)
			{
				loadFactor = 1f;
			}
			mHashtable = new System.Collections.Hashtable(initialCapacity, loadFactor, new IdentityHashMap.IdentityEqualComparer());
			mModCount = 0;
		}

		public IdentityHashMap(Map m)
		{
			if (m == null)
			{
				throw new java.lang.NullPointerException("The specified map is null.");
			}
			else
			{
				// Sized to the source map, then filled through putAll so that a null key in m goes
				// to the null-key fields.
				mHashtable = new System.Collections.Hashtable(m.size(), 0.75f, new IdentityHashMap.IdentityEqualComparer());
				mModCount = 0;
				putAll(m);
			}
		}

		public override void clear()
		{
			mHashtable.Clear();
			mNullStoreFilled = false;
			mNullStore = null;
			// Clearing counts as a structural change even when the map was already empty.
			mModCount++;
		}

		[IKVM.Attributes.NameSig("clone", "()Ljava.lang.Object;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
		public override object Clone()
		{
			// The copy gets its own table holding the same key and value objects, and its counter
			// starts at zero from the default constructor.
			return new java.util.IdentityHashMap() { mHashtable = ((System.Collections.Hashtable)(mHashtable.Clone())), mNullStoreFilled = mNullStoreFilled, mNullStore = mNullStore };
		}

		public override bool containsKey(object key)
		{
			bool result = false;
			// A null key is answered from the flag, not the table, since Hashtable does not accept
			// null as a key.
			if (key == null)
			{
				result = mNullStoreFilled;
			}
			else
			{
				result = mHashtable.@ContainsKey(key);
			}
			return result;
		}

		public override bool containsValue(object value)
		{
			bool result = false;
			// Values compare with Equals here, not by reference; the null-key value is checked
			// only when the table search fails.
			result = mHashtable.@ContainsValue(value);
			if (result == false && mNullStoreFilled)
			{
				if (value == null)
				{
					result = mNullStore == null;
				}
				else
				{
					result = (bool)(value.Equals(mNullStore));
				}
			}
			return result;
		}

		public override java.util.Set entrySet()
		{
			return new java.util.IdentityHashMap.EntrySet(this);
		}

		public override object @get(object key)
		{
			object result = null;
			// Returns null both for an absent key and for a key mapped to null; containsKey tells
			// the two apart.
			if (key == null)
			{
				if (mNullStoreFilled)
				{
					result = mNullStore;
				}
			}
			else
			{
				// The Hashtable indexer yields null for a key it does not hold.
				result = mHashtable[key];
			}
			return result;
		}

		public override bool isEmpty()
		{
			return this.@size() == 0;
		}

		public override java.util.Set keySet()
		{
			return new java.util.IdentityHashMap.KeySet(this);
		}

		public override object put(object key, object value)
		{
			object old;
			// Only a new key is a structural change; replacing a value keeps open iterators valid.
			if (!this.containsKey(key))
			{
				mModCount++;
			}
			if (key == null)
			{
				// Reports null as the old value when the null key was not yet present.
				old = mNullStoreFilled ? mNullStore : null;
				mNullStore = value;
				mNullStoreFilled = true;
			}
			else
			{
				old = mHashtable[key];
				// The indexer adds the key or replaces its value; old is null for a new key.
				mHashtable[key] = value;
			}
			return old;
		}

		public override void putAll(java.util.Map m)
		{
			if (m == null)
			{
				throw new java.lang.NullPointerException("The specified map is null.");
			}
			else
			{
				// Walks the source's keys and fetches each value with m.get, so the copy depends
				// on m finding its own keys again.
				Iterator iter = m.keySet().iterator();
				while (iter.hasNext())
				{
					object key;
					key = (object)(iter.next());
					this.put(key, m.@get(key));
				}
			}
		}

		public override object @remove(object key)
		{
			// Read before removal so the old value can be returned; an absent key gives null.
			object old = this.@get(key);
			if (key == null)
			{
				mNullStoreFilled = false;
				mNullStore = null;
			}
			else
			{
				mHashtable.@Remove(key);
			}
			// Counted on every call, even when the key was absent, so any open iterator of this
			// map fails on its next step afterwards.
			mModCount++;
			return old;
		}

		public override int size()
		{
			// One more than the table count when the null key is present: three table entries plus
			// the null key give 4.
			int size = mHashtable.@Count;
			if (mNullStoreFilled)
			{
				size++;
			}
			return size;
		}

		public override java.util.Collection values()
		{
			return new java.util.IdentityHashMap.Values(this);
		}

		/// <summary>
		/// Makes the Hashtable compare keys by reference instead of by Equals.
		/// </summary>
		private class IdentityEqualComparer : System.Collections.IEqualityComparer
		{
			bool System.Collections.IEqualityComparer.Equals(object x, object y)
			{
				return (bool)(x == y);
			}

			int System.Collections.IEqualityComparer.GetHashCode(object obj)
			{
				// Uses the runtime's identity hash, ignoring any override of GetHashCode, so equal
				// hashes agree with the reference test above.
				return (int)(System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj));
			}
		}

		/// <summary>
		/// Live view of the values; size and iteration read the map each time, and adding through
		/// it is refused.
		/// </summary>
		private class Values : AbstractCollection
		{
			private java.util.IdentityHashMap mHashMap;

			public Values(java.util.IdentityHashMap iHashMap)
			{
				mHashMap = iHashMap;
				return;
			}

			public override bool add(object o)
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public override bool addAll(java.util.Collection c)
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public override java.util.Iterator iterator()
			{
				return new java.util.IdentityHashMap.Values.Itr(mHashMap);
			}

			public override int size()
			{
				return mHashMap.size();
			}

			/// <summary>
			/// Iterates over a snapshot of the keys taken at construction and looks each value up
			/// in the map when it is returned.
			/// </summary>
			private class Itr : Iterator
			{
				private java.util.IdentityHashMap mHashMap;
				private int mExpectedModCount;
				private int mSize;
				private int mPos;
				private bool mWasNextCalled;
				private object[] mKeys;

				public Itr(java.util.IdentityHashMap iHashMap)
				{
					mHashMap = iHashMap;
					mSize = mHashMap.@size();
					mPos = 0;
					mKeys = new object[mSize];
					mHashMap.mHashtable.@Keys.@CopyTo(mKeys, 0);
					// CopyTo fills only the first Count slots; with a null key present Count is
					// one less than mSize, so the last slot is set to null here.
					if (mHashMap.mNullStoreFilled)
					{
						mKeys[mSize - 1] = null;
					}
					// Snapshot of the counter; any later structural change not made through this
					// iterator makes next and remove throw.
					mExpectedModCount = mHashMap.mModCount;
					mWasNextCalled = false;
				}

				public bool hasNext()
				{
					return mPos < mSize;
				}

				public object next()
				{
					if (mExpectedModCount != mHashMap.mModCount)
					{
						throw new java.util.ConcurrentModificationException();
					}
					object key;
					key = (object)(mKeys[mPos]);
					mWasNextCalled = true;
					mPos++;
					// The value is read at this moment, so a value replaced with put after the
					// snapshot is seen.
					return mHashMap.get(key);
				}

				public void remove()
				{
					if (mExpectedModCount != mHashMap.mModCount)
					{
						throw new java.util.ConcurrentModificationException();
					}
					// Allows one remove per next; a second remove without a new next throws.
					if (!mWasNextCalled)
					{
						throw new java.lang.IllegalStateException();
					}
					// Removes the key returned by the latest next, then takes the new counter so
					// this iterator stays valid while other iterators of the map fail.
					mHashMap.remove(mKeys[mPos - 1]);
					mExpectedModCount = mHashMap.mModCount;
					mWasNextCalled = false;
				}
			}
		}

		/// <summary>
		/// Live view of the mappings; each iterator step yields an entry that holds only the key
		/// and reads its value from the map.
		/// </summary>
		private class EntrySet : AbstractSet
		{
			private java.util.IdentityHashMap mHashMap;

			public EntrySet(java.util.IdentityHashMap iHashMap)
			{
				mHashMap = iHashMap;
				return;
			}

			public override bool add(object o)
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public override bool addAll(java.util.Collection c)
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public override java.util.Iterator iterator()
			{
				return new java.util.IdentityHashMap.EntrySet.Itr(mHashMap);
			}

			public override int size()
			{
				return mHashMap.@size();
			}

			/// <summary>
			/// Same snapshot-and-counter scheme as the value iterator, but each step yields an
			/// entry object.
			/// </summary>
			private class Itr : Iterator
			{
				private java.util.IdentityHashMap mHashMap;
				private int mExpectedModCount;
				private int mSize;
				private int mPos;
				private bool mWasNextCalled;
				private object[] mKeys;

				public Itr(java.util.IdentityHashMap iHashMap)
				{
					mHashMap = iHashMap;
					mSize = mHashMap.@size();
					mPos = 0;
					mKeys = new object[mSize];
					mHashMap.mHashtable.@Keys.@CopyTo(mKeys, 0);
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

				public object next()
				{
					if (mExpectedModCount != mHashMap.mModCount)
					{
						throw new java.util.ConcurrentModificationException();
					}
					object key;
					key = (object)(mKeys[mPos]);
					mWasNextCalled = true;
					mPos++;
					// A fresh entry on every call; it keeps the map and key, not the value.
					return new java.util.IdentityHashMap.EntrySet.Itr.Entry(mHashMap, key);
				}

				public void remove()
				{
					if (mExpectedModCount != mHashMap.mModCount)
					{
						throw new java.util.ConcurrentModificationException();
					}
					if (!mWasNextCalled)
					{
						throw new java.lang.IllegalStateException();
					}
					mHashMap.remove(mKeys[mPos - 1]);
					mExpectedModCount = mHashMap.mModCount;
					mWasNextCalled = false;
				}

				/// <summary>
				/// Entry bound to one key; getValue and setValue go straight to the map, so they
				/// see changes made after the entry was created.
				/// </summary>
				private class Entry : java.util.MapEntry
				{
					private object mKey;
					private java.util.IdentityHashMap mHashMap;

					public Entry(java.util.IdentityHashMap iHashMap, object iKey)
					{
						mHashMap = iHashMap;
						mKey = iKey;
						return;
					}

					[IKVM.Attributes.NameSig("equals", "(Ljava.lang.Object;)Z")]
					[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
					public override bool Equals(object obj)
					{
						bool result = false;
						if (obj != null && obj is java.util.MapEntry)
						{
							java.util.MapEntry entry = (java.util.MapEntry)obj;
							// Keys and values compare with Equals here, a null side matching only
							// null; the non-short-circuit & evaluates both halves.
							result = (bool)((entry.getKey() == null ? this.getKey() == null : entry.getKey().Equals(this.getKey())) & (entry.getValue() == null ? this.getValue() == null : entry.getValue().Equals(this.getValue())));
						}
						return result;
					}

					[IKVM.Attributes.NameSig("hashCode", "()I")]
					[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
					public override int GetHashCode()
					{
						int keyHashCode = 0;
						int valueHashCode = 0;
						if (this.getKey() != null)
						{
							keyHashCode = this.getKey().@GetHashCode();
						}
						if (this.getValue() != null)
						{
							valueHashCode = this.getValue().@GetHashCode();
						}
						// XOR of the key and value hashes with 0 for null: key hash 6 and value
						// hash 3 give 5.
						return keyHashCode ^ valueHashCode;
					}

					public object getKey()
					{
						return mKey;
					}

					public object getValue()
					{
						return mHashMap.get(mKey);
					}

					public object setValue(object value)
					{
						// Read before the put so the replaced value can be returned.
						object old = mHashMap.@get(this.getKey());
						// Goes through put, which replaces the value of an existing key without
						// changing mModCount, so open iterators stay valid.
						mHashMap.put(mKey, value);
						return old;
					}
				}
			}
		}

		/// <summary>
		/// Live view of the keys; size comes from the map and adding through it is refused.
		/// </summary>
		private class KeySet : AbstractSet
		{
			private java.util.IdentityHashMap mHashMap;

			public KeySet(java.util.IdentityHashMap iHashMap)
			{
				mHashMap = iHashMap;
				return;
			}

			public override bool add(object o)
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public override bool addAll(java.util.Collection c)
			{
				throw new java.lang.UnsupportedOperationException();
			}

			public override java.util.Iterator iterator()
			{
				return new java.util.IdentityHashMap.KeySet.Itr(mHashMap);
			}

			public override int size()
			{
				return mHashMap.size();
			}

			/// <summary>
			/// Returns keys straight from the snapshot without reading the map again.
			/// </summary>
			private class Itr : Iterator
			{
				private java.util.IdentityHashMap mHashMap;
				private int mExpectedModCount;
				private int mSize;
				private int mPos;
				private bool mWasNextCalled;
				private object[] mKeys;

				public Itr(java.util.IdentityHashMap iHashMap)
				{
					mHashMap = iHashMap;
					mSize = mHashMap.@size();
					mPos = 0;
					mKeys = new object[mSize];
					mHashMap.mHashtable.@Keys.@CopyTo(mKeys, 0);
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

				public object next()
				{
					if (mExpectedModCount != mHashMap.mModCount)
					{
						throw new java.util.ConcurrentModificationException();
					}
					object key;
					key = (object)(mKeys[mPos]);
					mWasNextCalled = true;
					mPos++;
					return key;
				}

				public void remove()
				{
					if (mExpectedModCount != mHashMap.mModCount)
					{
						throw new java.util.ConcurrentModificationException();
					}
					if (!mWasNextCalled)
					{
						throw new java.lang.IllegalStateException();
					}
					// Removes the key returned by the latest next and resynchronises the counter,
					// as in the other two iterators.
					mHashMap.remove(mKeys[mPos - 1]);
					mExpectedModCount = mHashMap.mModCount;
					mWasNextCalled = false;
				}
			}
		}
		}
	}
}
