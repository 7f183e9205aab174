namespace dramevel.ip.bi.metadata.impl
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    /// <summary>
    /// Speichert und verwaltet MdParameterReferences in einer eindeutigen Reihenfolge.
    /// </summary>
    /// <remarks>
    /// Intern werden zwei Listen und eine Map verwendet.
    ///         In der Map {@link OrderedUniqueMdParameterReferenceStorage#mdNestedParameterReferences} liegt der Parametername als Schlüssel
    ///         und der REferenz als Werte. Die Liste {@link OrderedUniqueMdParameterReferenceStorage#keys} enthält die Schlüssel der Map.
    ///         </remarks>
    public class OrderedUniqueMdParameterReferenceStorage : global::java.lang.Object
    {
        /// <summary>
        /// Holds the keys in storage order; position i here always belongs to position i in values.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/ArrayList<Ljava/lang/String;>;")]
        private global::java.util.ArrayList keyList;

        /// <summary>
        /// Parallel to keyList: every mutating method changes both lists at the same index.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/metadata/IMdParameterReference;>;")]
        private global::java.util.ArrayList values;

        /// <summary>
        /// Name-to-reference lookup; it holds the same pairs as the two lists, so keys stay unique.
        /// </summary>
        [Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/metadata/IMdParameterReference;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private global::java.util.HashMap mdNestedParameterReferences;

        /// <summary>
        /// Constructs an empty <tt>OrderedUniqueMdParameterReferenceStorage</tt> with an initial capacity of 10.
        /// </summary>
        [LineNumberTable(new byte[] {
    159, 181, 104, 107, 107, 107
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrderedUniqueMdParameterReferenceStorage()
        {
            this.keyList = new global::java.util.ArrayList();
            this.values = new global::java.util.ArrayList();
            this.mdNestedParameterReferences = new global::java.util.HashMap();
        }

        /// <summary>
        /// Adds an <tt>IMdParameterReference</tt> for the specified key. If the key already exists in the storage the IMdParameterReference of the key will be overwritten, but stays on the original index in the storage.
        /// </summary>
        /// <param name="key">
        /// the name of the parameter
        /// </param>
        /// <param name="mdNestedParameterReference">
        /// the key's <tt>IMdParameterReference</tt> stored in a map.
        /// </param>
        /// <returns>
        /// the previous <tt>IMdParameterReference</tt> associated with the specified key, or <tt>null</tt> if there was no mapping for the key.
        /// </returns>
        /// <seealso cref="M:dramevel.ip.bi.metadata.impl.OrderedUniqueMdParameterReferenceStorage.insertElementAt(System.String,dramevel.ip.bi.metadata.IMdParameterReference,System.Int32)"/>
        [LineNumberTable(new byte[] {
           160, 128, 172
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.metadata.IMdParameterReference addElement(string key, global::dramevel.ip.bi.metadata.IMdParameterReference mdNestedParameterReference)
        {
            // Appending is an insert at the current size; an existing key is inserted at its own
            // index, so it keeps its position.
            int size = this.keyList.indexOf(key);
            if (size < 0)
            {
                size = this.keyList.size();
            }
            return this.insertElementAt(key, mdNestedParameterReference, size);
        }

        /// <summary>
        /// Removes all elements of this storage for which not at least one deliveryVersion of the IMdParameterReference is equal or smaller to the given parameter.
        /// </summary>
        /// <param name="maxDeliveryVersion">
        /// the maximum delivery version of <tt>IMdParameterRevision</tt>.
        /// </param>
        [LineNumberTable(new byte[] {
    161, 60, 134, 110, 114, 24, 232, 70, 121, 41, 168
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void cleanUpVersions(int maxDeliveryVersion)
        {
            // Names are collected first and removed afterwards, because removing while walking by
            // index would shift later elements and skip some.
            global::java.util.ArrayList keysToRemove = new global::java.util.ArrayList();
            int index;
            int size;
            for (index = 0, size = this.size(); index < size; index++)
            {
                if (!this.elementAt(index).isDelivered(maxDeliveryVersion))
                {
                    // The key removed is the parameter's name, which is assumed to equal the key
                    // the element was stored under.
                    keysToRemove.add(this.elementAt(index).getParameter().getName());
                }
            }

            global::java.util.Iterator keysIt = ((global::java.util.AbstractList)keysToRemove).iterator();
            while (keysIt.hasNext())
            {
                string key = (string)keysIt.next();
                this.removeKey(key);
            }
        }

        /// <returns>
        /// the <tt>IMdParameterReference</tt> to which this storage maps the specified key, or <tt>null</tt> if the storage contains no mapping for this key.
        /// </returns>
        [LineNumberTable(146)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.metadata.IMdParameterReference getElement(string key)
        {
            return (global::dramevel.ip.bi.metadata.IMdParameterReference)this.mdNestedParameterReferences.get(key);
        }

        /// <returns>
        /// The number of <tt>IMdParameterReference</tt> in this storage.
        /// </returns>
        [LineNumberTable(75)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int size()
        {
            return this.keyList.size();
        }

        /// <returns>
        /// a collection view of the keys which specifies the order of the <tt>IMdParameterReference</tt> in this storage.
        /// </returns>
        [Signature("()Ljava/util/Collection<Ljava/lang/String;>;")]
        public virtual global::java.util.Collection keys()
        {
            return this.keyList;
        }

        /// <returns>
        /// a collection view of the <tt>IMdParameterReference</tt> in this storage.
        /// </returns>
        [Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/metadata/IMdParameterReference;>;")]
        public virtual global::java.util.Collection elements()
        {
            return this.values;
        }

        /// <returns>
        /// whether the storage has no <tt>IMdParameterReference</tt> saved
        /// </returns>
        [LineNumberTable(85)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isEmpty()
        {
            return this.keyList.isEmpty();
        }

        /// <param name="keys">
        /// the array into which keys are to be stored
        /// </param>
        /// <returns>
        /// an array containing the keys which specifies the sorting of the <tt>IMdParameterReference</tt>s in this storage
        /// </returns>
        [LineNumberTable(new byte[] {
    160, 112, 147
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string[] toKeyArray(string[] keys)
        {
            // toArray fills the given array when it is large enough, otherwise returns a new one;
            // the clone means the caller gets a copy, not the array passed in.
            keys = (string[])this.keyList.toArray((object[])keys);
            return (string[])keys.Clone();
        }

        /// <returns>
        /// an array containing all of the <tt>IMdParameterReference</tt> in this storage.
        /// </returns>
        [LineNumberTable(new byte[] {
    160, 70, 103, 135
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.metadata.IMdParameterReference[] toArray()
        {
            int size = this.size();
            global::dramevel.ip.bi.metadata.IMdParameterReference[] resultArray = new global::dramevel.ip.bi.metadata.IMdParameterReference[size];
            return this.toArray(resultArray);
        }

        /// <param name="mdNestedParameterReferences">
        /// the array into which the <tt>IMdParameterReference</tt>s are to be stored, if it is big enough; otherwise, a new array of the same runtime type is allocated for this purpose.
        /// </param>
        /// <returns>
        /// an array containing the <tt>IMdParameterReference</tt>s in this storage
        /// </returns>
        [LineNumberTable(new byte[] {
    160, 85, 147
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.metadata.IMdParameterReference[] toArray(global::dramevel.ip.bi.metadata.IMdParameterReference[] mdNestedParameterReferences)
        {
            // Same rule as toKeyArray: the filled or new array is cloned before it is returned.
            mdNestedParameterReferences = (global::dramevel.ip.bi.metadata.IMdParameterReference[])this.values.toArray((object[])mdNestedParameterReferences);
            return (global::dramevel.ip.bi.metadata.IMdParameterReference[])mdNestedParameterReferences.Clone();
        }

        /// <summary>
        /// Inserts an <tt>IMdParameterReference</tt> with the given key at the specified index position of this storage. Shifts the element currently at this index (if any) and any subsequent elements to the right.
        /// </summary>
        /// <param name="key">
        /// the key of the element to insert
        /// </param>
        /// <param name="mdNestedParameterReference">
        /// the element to insert
        /// </param>
        /// <param name="index">
        /// the index at which to insert the element
        /// </param>
        /// <returns>
        /// the previous element at the specified posistion
        /// </returns>
        [LineNumberTable(new byte[] {
    160, 156, 102, 176, 102, 208, 136, 162, 102, 141, 109, 109, 141, 135, 228, 69, 
    109, 109, 142
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.metadata.IMdParameterReference insertElementAt(string key, global::dramevel.ip.bi.metadata.IMdParameterReference mdNestedParameterReference, int index)
        {
            if (key == null)
            {
                throw new global::java.lang.NullPointerException("Key for inserting IMdNestedParameterReference is null.");
            }

            if (mdNestedParameterReference == null)
            {
                throw new global::java.lang.NullPointerException("IMdNestedParameterReference for inserting is null.");
            }

            // A key that already exists is taken out of all three structures first, so the key
            // stays unique and then lands at the requested index.
            global::dramevel.ip.bi.metadata.IMdParameterReference oldValue = this.getElement(key);
            int insertIndex = index;
            if (oldValue != null)
            {
                int k = this.keyList.indexOf(key);
                this.keyList.remove(k);
                this.values.remove(k);
                this.mdNestedParameterReferences.remove(key);
                // Removing the old entry before the insert position shifts later positions left by
                // one. Example: keys [a,b,c], insert a at 3 gives index 2 after removal, so the
                // result is [b,c,a].
                if (k < insertIndex)
                {
                    insertIndex--;
                }
            }

            // The index must lie between 0 and the current size after any removal, otherwise the
            // list throws.
            this.keyList.add(insertIndex, key);
            this.values.add(insertIndex, mdNestedParameterReference);
            this.mdNestedParameterReferences.put(key, mdNestedParameterReference);
            return oldValue;
        }

        /// <summary>
        /// Inserts a given storage with all elements at th given index.
        /// </summary>
        /// <param name="mdNestedParameterReferenceStorage">
        /// the storage to insert
        /// </param>
        /// <param name="index">
        /// the index to insert with
        /// </param>
        [LineNumberTable(new byte[] {
    160, 199, 98, 108, 101, 108, 108, 228, 61, 232, 70, 105, 135, 99, 112, 116, 
    148, 142, 103, 230, 57, 236, 74
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void insertStorageAt(global::dramevel.ip.bi.metadata.impl.OrderedUniqueMdParameterReferenceStorage mdNestedParameterReferenceStorage, int index)
        {
            // Only keys new to this storage add to the final size; replaced keys move and add
            // nothing.
            int diff = 0;
            global::java.util.Iterator it = ((global::java.util.AbstractList)mdNestedParameterReferenceStorage.keyList).iterator();
            string key;
            while (it.hasNext())
            {
                key = (string)it.next();
                if (!this.containsKey(key))
                {
                    diff++;
                }
            }

            // Only the two lists are pre-sized; the map is left to grow on its own.
            int newCapacityMinimum = this.size() + diff;
            this.ensureCapacity(newCapacityMinimum);
            int insertIndex = index;
            for (int i = 0, size = mdNestedParameterReferenceStorage.size(); i < size; i++)
            {
                string storageKey = (string)mdNestedParameterReferenceStorage.keyList.get(i);
                global::dramevel.ip.bi.metadata.IMdParameterReference value = (global::dramevel.ip.bi.metadata.IMdParameterReference)mdNestedParameterReferenceStorage.values.get(i);
                // A replaced key is removed from its old place, which can shift the positions of
                // later elements.
                global::dramevel.ip.bi.metadata.IMdParameterReference oldValue = this.insertElementAt(storageKey, value, insertIndex);
                if (oldValue == null)
                {
                    // A new key moves the index forward by one; a moved key sets it just after its
                    // new place. Example: inserting [x,y] at 0 into [y] puts x at 0 then y at 1,
                    // giving [x,y].
                    insertIndex++;
                }
                else
                {
                    insertIndex = this.keyList.indexOf(storageKey) + 1;
                }
            }
        }

        /// <summary>
        /// Returns true if this storage holds the key.
        /// </summary>
        /// <param name="key">
        /// a key stored in this storage
        /// </param>
        /// <returns>
        /// true if key exists
        /// </returns>
        [LineNumberTable(95)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool containsKey(string key)
        {
            // Linear search over the key list; getElement answers the same question through the
            // map.
            return this.keyList.contains(key);
        }

        /// <summary>
        /// Increases the capacity of the lists and map, if necessary, to ensure  that it can hold at least the number of keys specified by the minimum capacity argument.
        /// </summary>
        /// <param name="minCapacity">
        /// the desired minimum capacity
        /// </param>
        [LineNumberTable(new byte[] {
    13, 108, 108
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ensureCapacity(int minCapacity)
        {
            this.keyList.ensureCapacity(minCapacity);
            this.values.ensureCapacity(minCapacity);
        }

        /// <returns>
        /// the <tt>IMdParameterReference</tt> at the specified index position of this storage
        /// </returns>
        [LineNumberTable(125)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.metadata.IMdParameterReference elementAt(int index)
        {
            return (global::dramevel.ip.bi.metadata.IMdParameterReference)this.values.get(index);
        }

        /// <summary>
        /// Removes the <tt>IMdParameterReference</tt> at the specified position in this storage. Shifts any subsequent elements to the left.
        /// </summary>
        /// <param name="index">
        /// the index of the element to removed
        /// </param>
        /// <returns>
        /// the removed <tt>IMdParameterReference</tt> from this storage
        /// </returns>
        [LineNumberTable(new byte[] {
    160, 249, 146, 102, 114, 173
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.metadata.IMdParameterReference removeElementAt(int index)
        {
            // The value list is shortened before the key list; a stored null is never expected
            // because insertElementAt rejects null values.
            global::dramevel.ip.bi.metadata.IMdParameterReference oldValue = (global::dramevel.ip.bi.metadata.IMdParameterReference)this.values.remove(index);
            if (oldValue != null)
            {
                string key = (string)this.keyList.remove(index);
                this.mdNestedParameterReferences.remove(key);
            }

            return oldValue;
        }

        /// <summary>
        /// Removes the <tt>IMdParameterReference</tt> at the specified key in this storage.
        /// </summary>
        /// <param name="key">
        /// the key of the <tt>IMdParameterReference</tt> to be remove
        /// </param>
        /// <returns>
        /// the removed <tt>IMdParameterReference</tt> from this storage or {@code null} if not exists
        /// </returns>
        [LineNumberTable(new byte[] {
    160, 231, 146, 102, 109, 109, 173
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.metadata.IMdParameterReference removeKey(string key)
        {
            // The map is checked first; a missing key returns null and leaves both lists
            // unchanged.
            global::dramevel.ip.bi.metadata.IMdParameterReference oldValue = (global::dramevel.ip.bi.metadata.IMdParameterReference)this.mdNestedParameterReferences.remove(key);
            if (oldValue != null)
            {
                int index = this.keyList.indexOf(key);
                this.keyList.remove(index);
                this.values.remove(index);
            }

            return oldValue;
        }

        /// <summary>
        /// Constructs an empty <tt>OrderedUniqueMdParameterReferenceStorage</tt> with the specified initial capacity.
        /// </summary>
        /// <param name="initialSize">
        /// the storage is resized if the initial capacity is exceeded
        /// </param>
        [LineNumberTable(new byte[] {
    0, 104, 108, 108, 113
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OrderedUniqueMdParameterReferenceStorage(int initialSize)
        {
            this.keyList = new global::java.util.ArrayList(initialSize);
            this.values = new global::java.util.ArrayList(initialSize);
            // The map gets a capacity computed from the element count instead of using the count
            // directly.
            this.mdNestedParameterReferences = new global::java.util.HashMap(global::dramevel.ip.bi.util.CollectionUtils.calculateHashMapSize(initialSize));
        }

        /// <summary>
        /// Returns {@code true}, if this storage contains the specified <tt>IMdParameterReference</tt>, {@code false} otherwise.
        /// </summary>
        /// <param name="mdNestedParameterReference">
        /// whose presence in this storage is to be tested.
        /// </param>
        /// <returns>
        /// true, if there is a mapping from a key to a <tt>IMdParameterReference</tt>, {@code false} otherwise
        /// </returns>
        [LineNumberTable(105)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool containsValue(global::dramevel.ip.bi.metadata.IMdParameterReference mdNestedParameterReference)
        {
            return this.values.contains(mdNestedParameterReference);
        }

        /// <summary>
        /// Returns the index of th key in this storage. The return value is -1 if the storage does not contain the key.
        /// </summary>
        /// <param name="key">
        /// whose position we are searching for
        /// </param>
        /// <returns>
        /// the index of the key in this storage, or -1
        /// </returns>
        [LineNumberTable(115)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int indexOfKey(string key)
        {
            return this.keyList.indexOf(key);
        }

        /// <summary>
        /// Returns the key with the specified ordinal position.
        /// </summary>
        /// <param name="index">
        /// the ordinal position of the key in this storage
        /// </param>
        /// <returns>
        /// the key at the ordinal position
        /// </returns>
        [LineNumberTable(135)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string keyAt(int index)
        {
            return (string)this.keyList.get(index);
        }

        /// <returns>
        /// an iterator that can be used to enumerate the <tt>IMdParameterReference</tt>s in this storage.
        /// </returns>
        [LineNumberTable(new byte[] {
    123, 135
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.metadata.impl.MdParameterReferenceEnumeration mdNestedParameterReferenceEnumeration()
        {
            global::dramevel.ip.bi.metadata.impl.MdParameterReferenceEnumeration mdNestedParameterReferenceIterator = new global::dramevel.ip.bi.metadata.impl.MdParameterReferenceEnumeration(this);
            return mdNestedParameterReferenceIterator;
        }

        /// <returns>
        /// an array containing all of the order of key s in this storage.
        /// </returns>
        [LineNumberTable(new byte[] {
    160, 96, 103, 135
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string[] toKeyArray()
        {
            int size = this.size();
            string[] resultArray = new string[size];
            return this.toKeyArray(resultArray);
        }

        /// <summary>
        /// Adds all elements of the given storage at the end of this storage..
        /// </summary>
        /// <param name="mdNestedParameterReferenceStorage">
        /// the storage to add
        /// </param>
        [LineNumberTable(new byte[] {
    160, 141, 135, 104
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addStorage(global::dramevel.ip.bi.metadata.impl.OrderedUniqueMdParameterReferenceStorage mdNestedParameterReferenceStorage)
        {
            int size = this.size();
            this.insertStorageAt(mdNestedParameterReferenceStorage, size);
        }

        /// <summary>
        /// Removes the <tt>IMdParameterReference</tt> from this storage.
        /// </summary>
        /// <param name="mdNestedParameterReference">
        /// the <tt>IMdParameterReference</tt> that is removed and must exist in this storage
        /// </param>
        /// <returns>
        /// true, if the storage contained the specified <tt>IMdParameterReference</tt>, false otherwise.
        /// </returns>
        [LineNumberTable(new byte[] {
    161, 10, 98, 110, 136, 108, 136, 226, 58, 232, 74
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool removeElements(global::dramevel.ip.bi.metadata.IMdParameterReference mdNestedParameterReference)
        {
            bool result = false;
            // Walks backwards so that removing an element does not shift the elements not yet
            // visited, which lets every equal element be removed.
            for (int index = this.size() - 1; index >= 0; index--)
            {
                global::dramevel.ip.bi.metadata.IMdParameterReference currentValue = this.elementAt(index);
                // Uses Equals on the stored element, not reference identity.
                if (((global::java.lang.Object)currentValue).Equals(mdNestedParameterReference))
                {
                    this.removeElementAt(index);
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Removes all of the <tt>IMdParameterReference</tt>s from this storage. This storage will be empty after this call returns.
        /// </summary>
        [LineNumberTable(new byte[] {
    161, 29, 107, 107, 107
})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void clear()
        {
            this.keyList.clear();
            this.values.clear();
            this.mdNestedParameterReferences.clear();
        }

        [NameSig("toString", "()Ljava.lang.String;")]
        [LineNumberTable(new byte[] {
           161, 41, 139, 112, 110, 110, 108, 136, 233, 59, 232, 72, 107, 172
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Each element's text goes on its own line, using the platform line separator.
            string separatorString = global::java.lang.System2.getProperty("line.separator");
            global::dramevel.ip.bi.util.builder.bi.BiStringBuilder buffer = global::dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.metadata.impl.OrderedUniqueMdParameterReferenceStorage).TypeHandle));
            for (int i = 0, size = this.size(); i < size; i++)
            {
                string itemString = ((global::java.lang.Object)this.elementAt(i)).ToString();
                if (buffer.length() > 0)
                {
                    buffer.append(separatorString);
                }

                buffer.append(itemString);
            }

            // An empty storage prints "[empty]" instead of an empty string.
            if (buffer.length() == 0)
            {
                buffer.append("[empty]");
            }

            // The builder is released back to its factory here, so it must not be used after this
            // call.
            return buffer.resolveAndRelease();
        }
    }
}
