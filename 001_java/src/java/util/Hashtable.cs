/*
 * Implements the legacy Java Hashtable over a .NET Hashtable and rejects null keys and values with
 * NullPointerException instead of storing them. keys and elements return Enumerations that wrap
 * the live .NET enumerators. keySet, values and entrySet return views that hold a reference to
 * this table; their iterators snapshot the keys when created. Those iterators share a modification
 * counter with put, remove and clear, throw ConcurrentModificationException once it changes, and
 * adopt the new value after their own remove. Equality is decided by comparing entry sets, and the
 * hash code is the sum of each entry's key hash XOR value hash.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;

using IKVM.Attributes;
using java;

namespace java.util
{
	[Serializable]
	[Implements(new string[] { "java.util.Map", "java.lang.Cloneable", "java.io.Serializable" })]
	[Signature("<K:Ljava/lang/Object;V:Ljava/lang/Object;>Ljava/util/Dictionary<TK;TV;>;Ljava/util/Map<TK;TV;>;Ljava/lang/Cloneable;Ljava/io/Serializable;")]
	public class Hashtable : Dictionary, Map, java.lang.Cloneable.__Interface, java.io.Serializable
	{
		private static readonly float mDefaultLoadfactor = 0.75f;

		private System.Collections.Hashtable mHashtable;

		// Set while GetHashCode walks the entries, so a table that contains itself as a key or
		// value does not recurse without end.
		private bool mHashCalculationInProgress;

		private int mModCount;

		// Defaults to capacity 11 and load factor 0.75.
		public Hashtable() : this(11, mDefaultLoadfactor) { }

		public Hashtable(int initialCapacity) : this(initialCapacity, mDefaultLoadfactor) { }

		// A load factor above 1.0 is lowered to 1 because the .NET Hashtable constructor accepts
		// at most 1.0.
		public Hashtable(int initialCapacity, float loadFactor)
		{
			if (initialCapacity < 0 || loadFactor <= 0.0)
			{
				throw new java.lang.IllegalArgumentException("The initial capacity is less than zero, or the load factor is nonpositive.");
			}
			if (loadFactor > 1.0)
			{
				loadFactor = 1f;
			}
			mHashtable = new System.Collections.Hashtable(initialCapacity, loadFactor);
			mHashCalculationInProgress = false;
		}

		//Constructs a new hashtable with the same mappings as the given Map.  
		public Hashtable(Map t)
		{
			if (t == null)
			{
				throw new java.lang.NullPointerException("The specified map is null.");
			}
			mHashtable = new System.Collections.Hashtable(t.size(), mDefaultLoadfactor);
			mHashCalculationInProgress = false;
			putAll(t);
		}

		// The counter is bumped so that open key, value and entry iterators fail on their next
		// call.
		public virtual void clear()
		{
			mHashtable.Clear();
			mModCount++;
		}

		[Modifiers(Modifiers.Public)]
		[NameSig("clone", "()Ljava.lang.Object;")]
		public virtual Object Clone()
		{
			// After instancehelper_clone, the copy gets its own cloned .NET table, so later puts
			// and removes stay separate.
			Hashtable reval = (Hashtable)java.lang.Object.instancehelper_clone(this);
			reval.mHashtable = (System.Collections.Hashtable)mHashtable.Clone();
			return reval;
		}

		//Tests if some key maps into the specified value in this hashtable.
		public virtual bool contains(Object value)
		{
			// Delegates to containsValue, so a null argument throws there.
			return containsValue(value);
		}

		//Tests if the specified object is a key in this hashtable.
		public virtual bool containsKey(Object key)
		{
			if (key == null)
			{
				throw new java.lang.NullPointerException("The specified key is null.");
			}
			return mHashtable.ContainsKey(key);
		}

		//Returns true if this Hashtable maps one or more keys to this value.  
		public virtual bool containsValue(Object value)
		{
			if (value == null)
			{
				throw new java.lang.NullPointerException("The specified value is null.");
			}
			return mHashtable.ContainsValue(value);
		}

		public override Enumeration elements()
		{
			// Wraps the live .NET value enumerator directly, so it is not checked against
			// mModCount.
			return new Enum(mHashtable.Values.GetEnumerator());
		}

		//Returns a Set view of the mappings contained in this Hashtable.  
		public virtual Set entrySet()
		{
			return new EntrySet(this);
		}

		[Modifiers(Modifiers.Public)]
		[NameSig("equals", "(Ljava.lang.Object;)Z")]
		public override bool Equals(Object o)
		{
			bool reval = false;
			// Any object that is not a Map yields false. Otherwise the other map's entry set
			// decides the result by comparing itself with this table's entry set.
			if (o != null && o is Map)
			{
				reval = ((Map)o).entrySet().Equals(entrySet());
			}
			return reval;
		}

		//Returns the value of the entry that contains the specified key.  
		public override Object get(Object key)
		{
			if (key == null)
			{
				throw new java.lang.NullPointerException("The specified key is null.");
			}
			// Because null values are never stored, a null result means the key is absent.
			return mHashtable[key];
		}

		[Modifiers(Modifiers.Public)]
		[NameSig("hashCode", "()I")]
		public override int GetHashCode()
		{
			// Sums key hash XOR value hash over all entries. For example, entries hashing (6, 3)
			// and (4, 4) give 5 + 0 = 5. A nested call made while the sum is running returns 0.
			int reval = 0;
			if (!mHashCalculationInProgress)
			{
				mHashCalculationInProgress = true;
				foreach (System.Collections.DictionaryEntry entry in mHashtable)
				{
					int keyHash = 0;
					int valueHash = 0;
					if (entry.Key != null)
					{
						keyHash = entry.Key.GetHashCode();
					}
					if (entry.Value != null)
					{
						valueHash = entry.Value.GetHashCode();
					}
					reval += (keyHash ^ valueHash);
				}
				mHashCalculationInProgress = false;
			}
			return reval;
		}

		//Tests if this Hashtable maps no keys to values.  
		public override bool isEmpty()
		{
			return size() == 0;
		}

		//Returns an Enumeration of the keys contained in this Hashtable.  
		public virtual Enumeration keys()
		{
			return new Enum(mHashtable.Keys.GetEnumerator());
		}

		//Returns a Set view of the keys contained in this Hashtable.  
		public virtual Set keySet()
		{
			return new KeySet(this);
		}

		//Inserts the specified key/value pair into this Hashtable.  
		public override Object put(Object key, Object value)
		{
			if (key == null || value == null)
			{
				throw new java.lang.NullPointerException("The specified key or value is null.");
			}
			// Because values are never null, a null previous value means the key is new, and that
			// is the only case that bumps the counter.
			Object reval = mHashtable[key];
			mHashtable[key] = value;
			if (reval == null)
			{
				mModCount++;
			}
			return reval;
		}

		//Copies the mappings of the given map into this map.
		public virtual void putAll(Map t)
		{
			if (t == null)
			{
				throw new java.lang.NullPointerException("The specified map is null.");
			}
			// Copies through the source's key set and put, so a null key or value in the source
			// throws partway through and leaves the mappings already copied in place.
			Iterator iterator = t.keySet().iterator();
			while (iterator.hasNext())
			{
				Object key = iterator.next();
				put(key, t.get(key));
			}
		}

		// Empty; the .NET table resizes itself as entries are added.
		protected void rehash()
		{
		}

		//Removes the key (and its corresponding value) from this Hashtable.  
		public override Object remove(Object key)
		{
			if (key == null)
			{
				throw new java.lang.NullPointerException("The specified key is null.");
			}
			// The value is read before removal so that it can be returned; the counter is bumped
			// even when the key was absent.
			Object reval = mHashtable[key];
			mHashtable.Remove(key);
			mModCount++;
			return reval;
		}

		//Returns the number of key-value mappings in this Hashtable.  
		public override int size()
		{
			return mHashtable.Keys.Count;
		}

		[Modifiers(Modifiers.Public)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override String ToString()
		{
			// Formats the mappings as {k1=v1, k2=v2} in the .NET table's enumeration order, using
			// each key's and value's ToString.
			StringBuilder reval = new StringBuilder("{");
			bool first = true;
			foreach (object key in mHashtable.Keys)
			{
				if (!first)
				{
					reval.Append(", ");
				}
				else
				{
					first = false;
				}
				reval.Append(key.ToString());
				reval.Append("=");
				reval.Append(mHashtable[key].ToString());
			}
			reval.Append("}");
			return reval.ToString();
		}

		//Returns a collection view of the values contained in this Hashtable.  
		public virtual Collection values()
		{
			return new Values(this);
		}

		// Adapts a .NET IEnumerator to Enumeration. hasMoreElements advances the enumerator once per element.
		// nextElement advances it only when no hasMoreElements call came since the last element.
		// This way both the check-then-next pattern and repeated nextElement alone return each
		// element once.
		private class Enum : Enumeration
		{
			private System.Collections.IEnumerator mEnum;

			private bool mWasHasMoreElementsCalled;

			/// <summary>
			/// Result of the last MoveNext, returned again when hasMoreElements is repeated before
			/// nextElement.
			/// </summary>
			private bool mHasMore;

			public Enum(System.Collections.IEnumerator iEnum)
			{
				mEnum = iEnum;
				mWasHasMoreElementsCalled = false;
			}

			public bool hasMoreElements()
			{
				if (!mWasHasMoreElementsCalled)
				{
					mHasMore = mEnum.MoveNext();
					mWasHasMoreElementsCalled = true;
				}
				return mHasMore;
			}

			public Object nextElement()
			{
				if (!mWasHasMoreElementsCalled) {
					mEnum.MoveNext();
				}
				mWasHasMoreElementsCalled = false;
				return mEnum.Current;
			}
		}

		// Entry view whose entries are detached copies: each Entry holds the value read at next,
		// so its setValue does not change the table.
		private class EntrySet : AbstractSet
		{
			private Hashtable mHashtable;

			public EntrySet(Hashtable iHashtable)
			{
				mHashtable = iHashtable;
			}

			public override Iterator iterator()
			{
				return new Itr(mHashtable);
			}

			public override int size()
			{
				return mHashtable.size();
			}

			private class Itr : Iterator
			{
				private Hashtable mHashtable;

				private int mExpectedModCount;

				private int mSize;

				private int mPos;

				private bool mWasNextCalled;

				private Object[] mKeys;

				public Itr(Hashtable iHashtable)
				{
					mHashtable = iHashtable;
					mSize = mHashtable.size();
					mPos = 0;
					// mSize equals the table count because no null key exists here, so the copy
					// fills the array exactly.
					mKeys = new Object[mSize];
					mHashtable.mHashtable.Keys.CopyTo(mKeys, 0);
					mExpectedModCount = mHashtable.mModCount;
					mWasNextCalled = false;
				}

				public bool hasNext()
				{
					return mPos < mSize;
				}

				public Object next()
				{
					if (mExpectedModCount != mHashtable.mModCount)
					{
						throw new ConcurrentModificationException();
					}
					Object theKey = mKeys[mPos];
					// The value is read now, so the returned entry keeps it even if the table
					// changes afterwards.
					Entry reval = new Entry(theKey, mHashtable.mHashtable[theKey]);
					mWasNextCalled = true;
					mPos++;
					return reval;
				}

				public void remove()
				{
					if (mExpectedModCount != mHashtable.mModCount)
					{
						throw new ConcurrentModificationException();
					}
					if (!mWasNextCalled)
					{
						throw new java.lang.IllegalStateException();
					}
					mHashtable.remove(mKeys[mPos - 1]);
					mExpectedModCount = mHashtable.mModCount;
					mWasNextCalled = false;
				}
			}

			/// <summary>
			/// Plain key/value pair with no link back to the table.
			/// </summary>
			private class Entry : MapEntry
			{
				private Object mKey;

				private Object mValue;

				public Entry(Object iKey, Object iValue)
				{
					mKey = iKey;
					mValue = iValue;
				}

				[Modifiers(Modifiers.Public)]
				[NameSig("equals", "(Ljava.lang.Object;)Z")]
				public override bool Equals(Object obj)
				{
					bool equal = false;
					// The as cast yields null for null and for non-entries, so both cases return
					// false.
					MapEntry entry = obj as MapEntry;
					if (entry != null)
					{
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
				/// XOR of the key and value hashes with null counting as 0, the same per-entry term
				/// that Hashtable.GetHashCode sums.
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
					return mValue;
				}

				/// <summary>
				/// Replaces only this entry's copy and returns the previous copy; the table keeps
				/// its value.
				/// </summary>
				public Object setValue(Object value)
				{
					Object reval = mValue;
					mValue = value;
					return reval;
				}
			}
		}

		// Key view whose size comes from the table and whose iterator removal deletes keys from
		// the table.
		private class KeySet : AbstractSet
		{
			private Hashtable mHashtable;

			public KeySet(Hashtable iHashtable)
			{
				mHashtable = iHashtable;
			}

			public override Iterator iterator()
			{
				return new Itr(mHashtable);
			}

			public override int size()
			{
				return mHashtable.size();
			}

			private class Itr : Iterator
			{
				private Hashtable mHashtable;

				private int mExpectedModCount;

				private int mSize;

				private int mPos;

				private bool mWasNextCalled;

				private Object[] mKeys;

				public Itr(Hashtable iHashtable)
				{
					mHashtable = iHashtable;
					mSize = mHashtable.size();
					mPos = 0;
					mKeys = new Object[mSize];
					mHashtable.mHashtable.Keys.CopyTo(mKeys, 0);
					mExpectedModCount = mHashtable.mModCount;
					mWasNextCalled = false;
				}

				public bool hasNext()
				{
					return mPos < mSize;
				}

				public Object next()
				{
					if (mExpectedModCount != mHashtable.mModCount)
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
					if (mExpectedModCount != mHashtable.mModCount)
					{
						throw new ConcurrentModificationException();
					}
					if (!mWasNextCalled)
					{
						throw new java.lang.IllegalStateException();
					}
					mHashtable.remove(mKeys[mPos - 1]);
					mExpectedModCount = mHashtable.mModCount;
					mWasNextCalled = false;
				}
			}
		}

		// Value view that rejects additions.
		private class Values : AbstractCollection
		{
			private Hashtable mHashtable;

			public Values(Hashtable iHashtable)
			{
				mHashtable = iHashtable;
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
				return new Itr(mHashtable);
			}

			public override int size()
			{
				return mHashtable.size();
			}

			private class Itr : Iterator
			{
				private Hashtable mHashtable;

				private int mExpectedModCount;

				private int mSize;

				private int mPos;

				private bool mWasNextCalled;

				private Object[] mKeys;

				/// <summary>
				/// Snapshots keys, not values. put on an existing key does not bump the counter, so
				/// a value replaced after this point is returned in its new form without an
				/// exception.
				/// </summary>
				public Itr(Hashtable iHashtable)
				{
					mHashtable = iHashtable;
					mSize = mHashtable.size();
					mPos = 0;
					mKeys = new Object[mSize];
					mHashtable.mHashtable.Keys.CopyTo(mKeys, 0);
					mExpectedModCount = mHashtable.mModCount;
					mWasNextCalled = false;
				}

				public bool hasNext()
				{
					return mPos < mSize;
				}

				public Object next()
				{
					if (mExpectedModCount != mHashtable.mModCount)
					{
						throw new ConcurrentModificationException();
					}
					Object theKey = mKeys[mPos];
					mWasNextCalled = true;
					mPos++;
					return mHashtable.get(theKey);
				}

				public void remove()
				{
					if (mExpectedModCount != mHashtable.mModCount)
					{
						throw new ConcurrentModificationException();
					}
					if (!mWasNextCalled)
					{
						throw new java.lang.IllegalStateException();
					}
					// Deletes the key whose value was returned last, then adopts the new counter
					// so that later next calls do not throw.
					mHashtable.remove(mKeys[mPos - 1]);
					mExpectedModCount = mHashtable.mModCount;
					mWasNextCalled = false;
				}
			}
		}
	}
}
