using System;
using System.Collections;
using System.Linq;

namespace dramevel.ip.bi.util
{
    /// <summary>
    /// Keeps key/string pairs in insertion order with unique keys. The lists keyList and values are
    /// parallel by index, and the strings map mirrors them for lookup by key. Every mutating method
    /// must keep all three in step.
    /// </summary>
    public class OrderedUniqueStringStorage
    {
        private java.util.ArrayList keyList;
        private java.util.ArrayList values;
        private java.util.HashMap strings;
        public virtual int size()
        {
            return keyList.size();
        }

        public virtual java.util.Collection keys()
        {
            return keyList;
        }

        // Given the passed key, return the corresponding String
        public virtual System.String getElement(System.String key)
        {
            return (System.String)strings.get(key);
        }

        /// <summary>
        /// Get the entire set of Strings and return in a String[]
        /// </summary>
        /// <param name="strings">the array to be copied to</param>
        /// <returns>the copy of the String[]</returns>
        public virtual System.String[] toArray(System.String[] strings)
        {
            // Works like a Java toArray call: if the passed array is too small a new one is
            // allocated, and the result is cloned in either case, so the returned array is never
            // the one passed in.
            strings = (System.String[])values.toArray(strings).Clone();
            return strings;
        }

        /// <summary>
        /// Get the entire set of keys and return in a String[]
        /// </summary>
        /// <param name="keys">the array to be copied to</param>
        /// <returns>the copy of the String[]</returns>
        public virtual System.String[] toKeyArray(System.String[] keys)
        {
            keys = (System.String[])keyList.toArray(keys).Clone();
            return keys;
        }

        // Add the String with the specified key at the end. The String previously
        // stored under this key is returned; null if there was none.
        public virtual System.String addElement(System.String key, System.String @string)
        {
            int index = keyList.size();
            return insertElementAt(key, @string, index);
        }

        /**
		 * Inserts the specified element into this storage at the specified index
		 * Shifts the element currently at that position to the right and any
		 * subsequent elements to the right (adds one to their index).
		 * @param key The key which identifies the element to be inserted
		 * @param string The element to be inserted 
		 * @param index The index at which the element is to be inserted
		 * @throws NullPointerException if the key or the String is null
		 */
        public virtual System.String insertElementAt(System.String key, System.String @string, int index)
        {
            // Key must not be null
            if (key == null)
            {
                throw new java.lang.NullPointerException("Key for inserting String is null.");
            }
            if (@string == null)
            {
                throw new java.lang.NullPointerException("String for inserting is null.");
            }

            // Because null strings are rejected above, a null lookup result here reliably means
            // that the key is absent.
            System.String existingString = getElement(key);
            int actIndex = index;
            if (existingString != null)
            {
                // We have an existing string under this key, we need to remove it and decrement the index for insertion.
                int existingIndex = keyList.indexOf(key);
                keyList.remove(existingIndex);
                values.remove(existingIndex);
                strings.remove(key);
                // Removing the old entry before the target position shifts later positions left by
                // one. Example: with keys [a,b,c], inserting a at index 3 removes a at index 0 and
                // then inserts at index 2, which gives [b,c,a].
                if (existingIndex < actIndex)
                {
                    actIndex += -1;
                }
            }
            keyList.add(actIndex, key);
            values.add(actIndex, @string);
            strings.put(key, @string);
            return existingString;
        }

        // Insert the entire Set of String/key pairs in stringStorage to this instance
        public virtual void insertStorageAt(OrderedUniqueStringStorage stringStorage, int index)
        {
            // Start by ensuring that we have the correct capacity
            int additionalKeys = 0;
            java.util.Iterator enumerator = stringStorage.keyList.iterator();
            while (enumerator.hasNext())
            {
                System.String key = (System.String)enumerator.next();
                if (!containsKey(key))
                {
                    additionalKeys += 1;
                }
            }
            int newCapacity = size() + additionalKeys;
            ensureCapacity(newCapacity);
            int actIndex = index;
            for (int i = 0, n = stringStorage.size(); i < n; i++)
            {
                System.String key = (System.String)stringStorage.keyList.get(i);
                System.String aString = (System.String)stringStorage.values.get(i);
                int existingIndex = indexOfKey(key);
                System.String removeString = insertElementAt(key, aString, actIndex);
                // The insertion point advances unless the key already existed before it. Such a key
                // is moved to just before the insertion point, and the next pair then lands after it.
                if (removeString == null || existingIndex >= actIndex)
                {
                    actIndex += 1;
                }
            }
        }

        // Determine whether the key given already exists in the storage
        public virtual bool containsKey(System.String key)
        {
            return keyList.contains(key);
        }

        // Make sure the passed capacity can be held in this instance
        public virtual void ensureCapacity(int minCapacity)
        {
            keyList.ensureCapacity(minCapacity);
            values.ensureCapacity(minCapacity);
        }

        // Get the element at the specified index
        public virtual System.String elementAt(int index)
        {
            return (System.String)values.get(index);
        }

        // Remove the element at the specified index.  Return the element.
        // Can throw an exception if the incoming index is invalid.
        public virtual System.String removeElementAt(int index)
        {
            // Throws for an out-of-range index before any of the three collections have been
            // changed.
            System.String removedValue = (System.String)values.remove(index);
            // A stored value is never null, so a null result here can only come from the list
            // itself. In that case the key and map entries are left alone.
            if (removedValue != null)
            {
                System.String key = (System.String)keyList.remove(index);
                strings.remove(key);
            }
            return removedValue;
        }

        // Create an instance with a default initial size
        public OrderedUniqueStringStorage()
        {
            keyList = new java.util.ArrayList();
            values = new java.util.ArrayList();
            strings = new java.util.HashMap();
        }

        // Create an instance with a specified initial size
        public OrderedUniqueStringStorage(int initialSize)
        {
            keyList = new java.util.ArrayList(initialSize);
            values = new java.util.ArrayList(initialSize);
            strings = new java.util.HashMap(CollectionUtils.calculateHashMapSize(initialSize));
        }

        public virtual bool isEmpty()
        {
            return keyList.isEmpty();
        }

        // Does the storage contain the passed String? 
        public virtual bool containsValue(System.String @string)
        {
            return values.contains(@string);
        }

        /// <summary>
        /// Returns -1 when the key is absent.
        /// </summary>
        public virtual int indexOfKey(System.String key)
        {
            return keyList.indexOf(key);
        }

        // Get the key at the specified index
        public virtual System.String keyAt(int index)
        {
            return (System.String)keyList.get(index);
        }

        public virtual java.util.Collection elements()
        {
            return values;
        }

        // Get an enumeration for all of the elements of this storage
        public virtual StringEnumeration stringEnumeration()
        {
            StringEnumeration enumeration = new StringEnumeration(this);
            return enumeration;
        }

        // Get the entire set of Strings and return in a newly created array
        public virtual System.String[] toArray()
        {
            int arraySize = size();
            System.String[] array = new System.String[arraySize];
            return toArray(array);
        }

        /**
		 * Get the entire set of keys and return in a newly created array
		 * @return the copy of the String[]
		 */
        public virtual System.String[] toKeyArray()
        {
            int arraySize = size();
            System.String[] array = new System.String[arraySize];
            return toKeyArray(array);
        }

        // Add the Set/element pair to the storage.
        public virtual System.String put(System.String key, System.String @string)
        {
            return addElement(key, @string);
        }

        // Add the entire Set of String/key pairs to this instance
        public virtual void addStorage(OrderedUniqueStringStorage stringStorage)
        {
            int index = size();
            insertStorageAt(stringStorage, index);
        }

        // Remove the specified key from the storage.  The specified key and corresponding
        // String are removed.  If the String for the specified key exists and the removal
        // is therefore successful, the String that has been removed is returned.  If
        // no String/key pair exists with the passed key, null is returned.
        public virtual System.String removeKey(System.String key)
        {
            System.String removedString = (System.String)strings.remove(key);
            if (removedString != null)
            {
                int index = keyList.indexOf(key);
                keyList.remove(index);
                values.remove(index);
            }
            return removedString;
        }

        // Remove all occurrences of the specifed string from this.  Return true
        // if one or more strings were removed.
        public virtual System.Boolean removeElements(System.String @string)
        {
            bool removed = (false);
            // The loop iterates backward so that removing an entry does not shift the indexes that
            // are still to be visited.
            for (int i = size() - 1; i >= 0; i += -1)
            {
                System.String testString = elementAt(i);
                if (testString.Equals(@string))
                {
                    removeElementAt(i);
                    removed = (true);
                }
            }
            return removed;
        }

        // Reset storage state.
        public virtual void  clear()
        {
            keyList.clear();
            values.clear();
            strings.clear();
        }

        // Obtain a debug string representation of this object
        public override System.String ToString()
        {
            System.String nl = Environment.NewLine;
            System.String s = null;
            for (int i = 0, n = size(); i < n; i++)
            {
                System.String snext = elementAt(i).ToString();
                if (s == null)
                {
                    s = snext;
                }
                else
                {
                    s = s + nl + snext;
                }
            }
            // Returns null, not an empty string, when the storage is empty.
            return s;
        }
    }
}
