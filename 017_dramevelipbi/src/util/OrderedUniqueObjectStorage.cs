/*
 * Keeps key-value pairs in order with unique keys. Two parallel lists, keysStorage and values,
 * hold keys and values at matching indexes, and a hash map gives lookup by key; each method that
 * adds or removes pairs updates all three. Inserting an existing key moves it to the new position
 * and returns its old value, and insertStorageAt merges another storage through that same insert
 * path. elements() and keys() return the internal lists themselves, so changes made through them
 * bypass the map.
 */
using dramevel.ip.bi.util;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.util
{
	public class OrderedUniqueObjectStorage : java.lang.Object
	{
		/// <summary>
		/// keysStorage[i] and values[i] form one pair, so both lists must keep the same length and
		/// order.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/ArrayList<Ljava/lang/Object;>;")]
		private java.util.ArrayList keysStorage;

		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/ArrayList<Ljava/lang/Object;>;")]
		private java.util.ArrayList values;

		/// <summary>
		/// Mirrors the lists for lookup by key; its size matches theirs because keys are unique.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Ljava/util/HashMap<Ljava/lang/Object;Ljava/lang/Object;>;")]
		private java.util.HashMap content;

		[LineNumberTable(70), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int size()
		{
			return this.keysStorage.size();
		}

		[LineNumberTable(new byte[]
		{
			160, 80, 147
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] toArray(string[] objectValues)
		{
			// ArrayList.toArray with a String array throws ArrayStoreException if any value is not
			// a String, and returns a new array when the given one is too small.
			objectValues = (string[])this.values.toArray(objectValues);
			return objectValues;
		}

		[LineNumberTable(new byte[]
		{
			160, 107, 142
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object[] toKeyArray(object[] keys)
		{
			// The given array may be filled in, but the caller always receives a clone of the
			// result.
			keys = this.keysStorage.toArray(keys);
			return (object[])java.lang.Object.instancehelper_clone(keys);
		}

		[LineNumberTable(new byte[]
		{
			160, 150, 102, 176, 102, 208, 136, 162,
			102, 141, 109, 109, 141, 135, 228, 69,
			109, 109, 142
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object insertElementAt(object key, object objectValue, int index)
		{
			// Rejecting null keys and values lets a null from getElement mean the key is absent.
			if (key == null)
			{
				throw java.lang.Throwable.__unmap(new java.lang.NullPointerException("Key for inserting String is null."));
			}
			if (objectValue == null)
			{
				throw java.lang.Throwable.__unmap(new java.lang.NullPointerException("String for inserting is null."));
			}
			object element = this.getElement(key);
			int insertIndex = index;
			// Example: keys [a,b,c] with a inserted at 2. Removing a from index 0 leaves [b,c],
			// and since 0 < 2 the target drops to 1, giving [b,a,c]; without the decrement a would
			// land after c.
			if (element != null)
			{
				int oldIndex = this.keysStorage.indexOf(key);
				this.keysStorage.remove(oldIndex);
				this.values.remove(oldIndex);
				this.content.remove(key);
				if (oldIndex < insertIndex)
				{
					insertIndex--;
				}
			}
			this.keysStorage.add(insertIndex, key);
			this.values.add(insertIndex, objectValue);
			this.content.put(key, objectValue);
			// Null for a new key, otherwise the value that was replaced.
			return element;
		}

		[LineNumberTable(new byte[]
		{
			160, 193, 98, 108, 101, 103, 108, 228,
			61, 232, 70, 105, 135, 99, 112, 111,
			143, 142, 103, 230, 57, 236, 74
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void insertStorageAt(OrderedUniqueObjectStorage objectValueStorage, int index)
		{
			// Counts only keys not already present, so the lists grow once to the final size; the
			// map is not pre-sized.
			int newKeyCount = 0;
			java.util.Iterator iterator = objectValueStorage.keysStorage.iterator();
			while (iterator.hasNext())
			{
				object key = iterator.next();
				if (!this.containsKey(key))
				{
					newKeyCount++;
				}
			}
			int capacity = this.size() + newKeyCount;
			this.ensureCapacity(capacity);
			int insertIndex = index;
			int i = 0;
			int count = objectValueStorage.size();
			while (i < count)
			{
				object key2 = objectValueStorage.keysStorage.get(i);
				object objectValue = objectValueStorage.values.get(i);
				object previous = this.insertElementAt(key2, objectValue, insertIndex);
				// A new key advances the insert position by one; a replaced key is moved to it and
				// the next element goes after it.
				if (previous == null)
				{
					insertIndex++;
				}
				else
				{
					// Example: this holds [x,y], the other holds [y,z], and index is 0. y moves to
					// 0, giving [y,x], so z goes to 1, giving [y,z,x].
					insertIndex = this.indexOfKey(key2) + 1;
				}
				i++;
			}
		}

		[LineNumberTable(141), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getElement(object key)
		{
			return this.content.get(key);
		}

		[LineNumberTable(90), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool containsKey(object key)
		{
			// Linear search through the key list, unlike getElement, which uses the map.
			return this.keysStorage.contains(key);
		}

		[LineNumberTable(new byte[]
		{
			8, 108, 108
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void ensureCapacity(int minCapacity)
		{
			// Only the two lists are grown; the map keeps its current size.
			this.keysStorage.ensureCapacity(minCapacity);
			this.values.ensureCapacity(minCapacity);
		}

		[LineNumberTable(120), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object elementAt(int index)
		{
			return this.values.get(index);
		}

		[LineNumberTable(new byte[]
		{
			160, 242, 141, 102, 109, 173
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object removeElementAt(int index)
		{
			// Stored values are never null, so a valid index also removes the key and the map
			// entry; an out-of-range index throws from the list.
			object result = this.values.remove(index);
			if (result != null)
			{
				object key = this.keysStorage.remove(index);
				this.content.remove(key);
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			159, 176, 104, 107, 107, 107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public OrderedUniqueObjectStorage()
		{
			this.keysStorage = new java.util.ArrayList();
			this.values = new java.util.ArrayList();
			this.content = new java.util.HashMap();
		}

		[LineNumberTable(new byte[]
		{
			159, 187, 104, 108, 108, 113
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public OrderedUniqueObjectStorage(int initialSize)
		{
			this.keysStorage = new java.util.ArrayList(initialSize);
			this.values = new java.util.ArrayList(initialSize);
			this.content = new java.util.HashMap(CollectionUtils.calculateHashMapSize(initialSize));
		}

		[LineNumberTable(80), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isEmpty()
		{
			return this.keysStorage.isEmpty();
		}

		[LineNumberTable(100), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool containsValue(string objectValue)
		{
			return this.values.contains(objectValue);
		}

		[LineNumberTable(110), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int indexOfKey(object key)
		{
			return this.keysStorage.indexOf(key);
		}

		[LineNumberTable(130), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object keyAt(int index)
		{
			return this.keysStorage.get(index);
		}

		[Signature("()Ljava/util/Collection<Ljava/lang/Object;>;")]
		public virtual java.util.Collection elements()
		{
			return this.values;
		}

		[Signature("()Ljava/util/Collection<Ljava/lang/Object;>;")]
		public virtual java.util.Collection keys()
		{
			return this.keysStorage;
		}

		[LineNumberTable(new byte[]
		{
			118, 135
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ObjectEnumeration objectValueEnumeration()
		{
			ObjectEnumeration result = new ObjectEnumeration(this);
			return result;
		}

		[LineNumberTable(new byte[]
		{
			160, 65, 103, 135
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] toArray()
		{
			int count = this.size();
			string[] objectValues = new string[count];
			return this.toArray(objectValues);
		}

		[LineNumberTable(new byte[]
		{
			160, 91, 103, 135
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object[] toKeyArray()
		{
			int count = this.size();
			object[] array = new object[count];
			return this.toKeyArray(array);
		}

		[LineNumberTable(new byte[]
		{
			160, 123, 172
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object addElement(object key, object objectValue)
		{
			// An existing key moves to the end: removing it shortens the list, so the target drops
			// from size to size - 1.
			int index = this.keysStorage.size();
			return this.insertElementAt(key, objectValue, index);
		}

		[LineNumberTable(new byte[]
		{
			160, 135, 135, 104
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void addStorage(OrderedUniqueObjectStorage objectValueStorage)
		{
			int index = this.size();
			this.insertStorageAt(objectValueStorage, index);
		}

		[LineNumberTable(new byte[]
		{
			160, 224, 141, 102, 109, 109, 173
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object removeKey(object key)
		{
			// The map decides whether the key exists; an absent key returns null and leaves the
			// lists untouched.
			object result = this.content.remove(key);
			if (result != null)
			{
				int index = this.keysStorage.indexOf(key);
				this.keysStorage.remove(index);
				this.values.remove(index);
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			161, 3, 98, 110, 136, 108, 136, 226,
			58, 232, 74
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool removeElements(object objectValue)
		{
			bool result = false;
			// Walking from the end keeps the indexes not yet visited valid after each removal.
			// Matching uses the stored value's Equals, so a null argument matches nothing.
			for (int i = this.size() - 1; i >= 0; i--)
			{
				object element = this.elementAt(i);
				if (element.Equals(objectValue))
				{
					this.removeElementAt(i);
					result = true;
				}
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			161, 22, 107, 107, 107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void clear()
		{
			this.keysStorage.clear();
			this.values.clear();
			this.content.clear();
		}

		[LineNumberTable(new byte[]
		{
			161, 34, 139, 98, 110, 110, 102, 99,
			101, 254, 59, 232, 73
		}), NameSig("toString", "()Ljava.lang.String;"), MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Values are joined with the platform line separator; an empty storage returns null
			// rather than an empty string.
			string property = java.lang.System2.getProperty("line.separator");
			string joined = null;
			int i = 0;
			int count = this.size();
			while (i < count)
			{
				string value = this.elementAt(i).ToString();
				if (joined == null)
				{
					joined = value;
				}
				else
				{
					joined += property + value;
				}
				i++;
			}
			return joined;
		}
	}
}
