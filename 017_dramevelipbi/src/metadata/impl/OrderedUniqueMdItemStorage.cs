/*
 * Keeps metadata items under string keys in an order the caller controls, while still allowing key
 * lookup by hash. Three structures move together: keyList and values are parallel lists where
 * index i holds a key and its item, and mdItems maps each key to that same item. Every method here
 * that changes content updates all three. insertElementAt is the single path for additions,
 * reached through addElement, insertStorageAt and addStorage. An existing key is moved rather than
 * duplicated, unless setStrictUnique has been called, after which adding it again throws.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using ikvm.runtime;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.util;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.metadata.impl
{
    public class OrderedUniqueMdItemStorage : Object
    {    
        /// <summary>
        /// False until setStrictUnique is called. When true, insertElementAt throws
        /// BIBaseRuntimeException for a key that is already present instead of moving it. Nothing
        /// sets it back to false.
        /// </summary>
        private bool doNotReplace;
        /// <summary>
        /// Keys in storage order. Index i here always matches index i of values.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/ArrayList<Ljava/lang/String;>;")]
        private ArrayList keyList;
        /// <summary>
        /// Items aligned with keyList. It is not final because sort() replaces it with a new list.
        /// </summary>
        [Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/metadata/IMdItem;>;")]
        private ArrayList values;
        /// <summary>
        /// Key-to-item index used by getElement. It holds the same keys as keyList.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/metadata/IMdItem;>;")]
        private HashMap mdItems;
        
        /// <summary>
        /// The size comes from keyList, which always has the same length as values.
        /// </summary>
        [LineNumberTable(83), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int size()
        {
            return this.keyList.size();
        }

        /// <summary>
        /// Copies the items in order into the given array if it is large enough, otherwise into a
        /// new one. It then returns a clone of that array, so the result is never the array passed
        /// in.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 93, 147 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdItem[] toArray(IMdItem[] mdItems)
        {
            mdItems = (IMdItem[])this.values.toArray(mdItems);
            return (IMdItem[])Object.instancehelper_clone(mdItems); 
        }

        /// <summary>
        /// Same pattern for keys: the returned array is a clone, distinct from the argument.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 120, 142 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object[] toKeyArray(object[] keys)
        {
            keys = this.keyList.toArray(keys);
            return (object[])Object.instancehelper_clone(keys);
        }

        /// <summary>
        /// Appends by inserting at the current size. Returns the item previously stored under the
        /// key, or null.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 144, 172 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdItem addElement(string key, IMdItem mdItem)
        {
            int n = this.keyList.size();
            return insertElementAt(key, mdItem, n);
        }

        /// <summary>
        /// Both arguments must be non-null, or a NullPointerException is thrown. If the key already
        /// exists, its old entry is removed from all three structures first. The target index drops
        /// by one when the old position lay before it, because the removal shifted later positions
        /// left. Example: with keys [a, b, c], inserting a at 3 finds old index 0 below 3, so the
        /// target becomes 2 and the result is [b, c, a]. Returns the replaced item or null.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 171, 102, 176, 102, 208, 136, 162, 102, 141, 107, 231, 78, 223, 6, 109, 109, 141, 135, 228, 69, 109, 109, 142 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdItem insertElementAt(string key, IMdItem mdItem, int index)
        {
            if (key == null)
            {
                throw Throwable.__unmap((System.Exception)new NullPointerException("Key for inserting IMdItem is null."));
            }

            if (mdItem == null)
            {
                throw Throwable.__unmap((System.Exception)new NullPointerException("IMdItem for inserting is null."));
            }

            // Whether the key exists is tested through the map, not keyList.
            IMdItem result = this.getElement(key);

            int insertValue = index;

            if (result != null)
            {
                int oldKeyValueIdx = this.keyList.indexOf(key);

                // Strict mode rejects an existing key before anything is removed, so the storage
                // is unchanged when this exception is thrown.
                if (doNotReplace && oldKeyValueIdx != -1)
                {
                    BIBaseRuntimeException.ne();
                    throw Throwable.__unmap((System.Exception)new BIBaseRuntimeException(new StringBuilder("Item Already in Array: ").append(key).ToString()));
                }

                this.keyList.remove(oldKeyValueIdx); 
                this.values.remove(oldKeyValueIdx);
                this.mdItems.remove(key);

                if (oldKeyValueIdx < insertValue)
                {
                    --insertValue;
                }
            }

            // Key and item go to the same index in both lists, keeping them parallel. The map
            // entry is then created or overwritten.
            this.keyList.add(insertValue, key);
            this.values.add(insertValue, mdItem);
            this.mdItems.put(key, mdItem);

            return result;
        }

        /// <summary>
        /// Inserts every entry of mdItemStorage as one contiguous run starting at index, keeping
        /// the source order. Keys already present are moved into the run and take the incoming
        /// item. The first pass counts only keys not yet present, because moved keys don't grow the
        /// lists, and reserves that much capacity. In strict mode a shared key throws part way
        /// through, leaving the earlier entries already inserted.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 233, 98, 108, 101, 103, 108, 228, 61, 232, 70, 105, 135, 99, 112, 116, 148, 142, 103, 230, 57, 236, 74 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void insertStorageAt(OrderedUniqueMdItemStorage mdItemStorage, int index)
        {
            int newKeys = 0;
            Iterator iter = mdItemStorage.keyList.iterator();

            object key;
            while (iter.hasNext())
            {
                key = iter.next();

                if (!this.containsKey(key))
                {
                    ++newKeys;
                }
            }

            int newCapacity = this.size() + newKeys;
            this.ensureCapacity(newCapacity);

            int currentIndex = index;
            for (int i = 0, n = mdItemStorage.size(); i < n; ++i)
            {
                string currentKey = (string)mdItemStorage.keyList.get(i);
                IMdItem mdItem = (IMdItem)mdItemStorage.values.get(i);
                int oldKeyIdx = this.keyList.indexOf(currentKey);
                // Example: this storage is [a, b, c], the source is [x, a] and index is 2. x goes
                // in at 2, giving [a, b, x, c], and the position becomes 3. a sat at 0, so it is
                // removed and placed at 2, giving [b, x, a, c], and the position stays 3.
                IMdItem overwriteItem = this.insertElementAt(currentKey, mdItem, currentIndex);

                // The position advances for new keys and for existing keys that sat at or after
                // it. When an existing key is moved from before the position, insertElementAt has
                // already shifted the index, so the next item still follows directly.
                if (overwriteItem == null || oldKeyIdx >= currentIndex)
                {
                    ++currentIndex;
                }
            }
        }

        /// <summary>
        /// Hash lookup that returns null for an unknown key.
        /// </summary>
        [LineNumberTable(154), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdItem getElement(object key)
        {
            return (IMdItem)this.mdItems.get(key);
        }

        /// <summary>
        /// Scans keyList linearly instead of using the map. The answer is the same as long as the
        /// two stay in step.
        /// </summary>
        [LineNumberTable(103), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool containsKey(object key)
        {
            return this.keyList.contains(key);
        }

        /// <summary>
        /// Grows only the two lists. The map is left to resize on its own.
        /// </summary>
        [LineNumberTable(new byte[] { 21, 108, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ensureCapacity(int minCapacity)
        {
            this.keyList.ensureCapacity(minCapacity);
            this.values.ensureCapacity(minCapacity);
        }

        [LineNumberTable(133), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdItem elementAt(int index)
        {
            return (IMdItem)this.values.get(index);
        }

        /// <summary>
        /// Removes the item at index, then the key at the same index and its map entry. An
        /// out-of-range index makes ArrayList.remove throw before anything changes.
        /// </summary>
        [LineNumberTable(new byte[] { 161, 26, 146, 102, 109, 173 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdItem removeElementAt(int index)
        {
            IMdItem result = (IMdItem)this.values.remove(index);

            if (result != null)
            {
                object key = this.keyList.remove(index);
                this.mdItems.remove(key);
            }

            return result;
        }

        /// <summary>
        /// Takes the key out of the map first. Only when it was present are the matching entries
        /// removed from both lists at the key's index. For an absent key it returns null and
        /// changes nothing.
        /// </summary>
        [LineNumberTable(new byte[] { 161, 8, 146, 102, 109, 109, 173 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdItem removeKey(object key)
        {
            IMdItem result = (IMdItem)this.mdItems.remove(key);

            if (result != null)
            {
                int index = this.keyList.indexOf(key);
                this.keyList.remove(index);
                this.values.remove(index);
            }

            return result;
        }

        /// <summary>
        /// One-way switch into strict mode. Entries already stored are not checked.
        /// </summary>
        public virtual void setStrictUnique()
        {
            this.doNotReplace = true;
        }

        [LineNumberTable(new byte[] { 159, 189, 104, 107, 107, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
        public OrderedUniqueMdItemStorage()
        {
            OrderedUniqueMdItemStorage orderedUniqueMdItemStorage = this;
            this.keyList = new ArrayList();
            this.values = new ArrayList();
            this.mdItems = new HashMap();
        }

        /// <summary>
        /// Presizes both lists to initialSize and the map to the capacity that
        /// CollectionUtils.calculateHashMapSize returns for it.
        /// </summary>
        [LineNumberTable(new byte[] { 8, 104, 108, 108, 113 }), MethodImpl(MethodImplOptions.NoInlining)]
        public OrderedUniqueMdItemStorage(int initialSize)
        {
            OrderedUniqueMdItemStorage orderedUniqueMdItemStorage = this;
            this.keyList = new ArrayList(initialSize);
            this.values = new ArrayList(initialSize);
            this.mdItems = new HashMap(CollectionUtils.calculateHashMapSize(initialSize));
        }

        [LineNumberTable(93), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isEmpty()
        {
            return this.keyList.isEmpty();
        }

        [LineNumberTable(113), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool containsValue(IMdItem mdItem)
        {
            return this.values.contains((object)mdItem);
        }

        [LineNumberTable(123), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int indexOfKey(object key)
        {
            return this.keyList.indexOf(key);
        }

        [LineNumberTable(143), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object keyAt(int index)
        {
            return this.keyList.get(index);
        }

        /// <summary>
        /// Returns the live values list, not a copy. Changes made through it bypass keyList and
        /// mdItems, and after sort() this reference no longer reflects the storage.
        /// </summary>
        [Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/metadata/IMdItem;>;")]
        public virtual Collection elements()
        {
            return (Collection)this.values;
        }

        /// <summary>
        /// Also returns the live keyList itself; changes made through it bypass values and mdItems.
        /// </summary>
        [Signature("()Ljava/util/Collection<Ljava/lang/String;>;")]
        public virtual Collection keys()
        {
            return (Collection)this.keyList;
        }

        /// <summary>
        /// Creates a new MdItemEnumeration over this storage on each call.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 67, 135 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MdItemEnumeration mdItemEnumeration()
        {
            MdItemEnumeration mdItemEnumeration = new MdItemEnumeration((OrderedUniqueMdItemStorage)this);
            
            return (MdItemEnumeration)mdItemEnumeration;
        }

        /// <summary>
        /// Allocates an array of exactly size() and delegates to the overload above, so the caller
        /// receives a clone of that array.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 78, 103, 135 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IMdItem[] toArray()
        {
            int n = this.size();
            IMdItem[] mdItems = new IMdItem[n];
            
            return (IMdItem[])this.toArray(mdItems);
        }

        [LineNumberTable(new byte[] { 160, 104, 103, 135 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object[] toKeyArray()
        {
            int n = this.size();
            object[] keys = new object[n];
            
            return (object[])this.toKeyArray(keys);
        }

        /// <summary>
        /// Uses the item's name as its key. A null item fails at getName before anything is stored.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 132, 110 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addElement(IMdItem iMdItem)
        {
            this.addElement(iMdItem.getName(), iMdItem);
        }

        /// <summary>
        /// Appends the other storage's entries at the end. Any key already present is moved to that
        /// tail, because its old index is below the size and the target shifts down by one.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 156, 135, 104 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addStorage(OrderedUniqueMdItemStorage mdItemStorage)
        {
            int size = this.size();
            this.insertStorageAt(mdItemStorage, size);
        }

        /// <summary>
        /// Walks from the last index down, so each removal only shifts positions already visited.
        /// Every item equal to mdItem is removed, not just the first, and the result is true if at
        /// least one was.
        /// </summary>
        [LineNumberTable(new byte[] { 161, 43, 98, 110, 136, 108, 136, 226, 58, 232, 74 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool removeElements(IMdItem mdItem)
        {
            int result = 0;

            for (int i = this.size() - 1; i >= 0; --i)
            {
                IMdItem element = this.elementAt(i);

                // Equals is called on the stored item, so a null argument never matches.
                if (element.Equals(mdItem))
                {
                    this.removeElementAt(i);
                    result = 1;
                }
            }

            return result != 0;
        }

        [LineNumberTable(new byte[] { 161, 62, 107, 107, 107 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void clear()
        {
            this.keyList.clear();
            this.values.clear();
            this.mdItems.clear();
        }

        /// <summary>
        /// Joins each item's text with the platform line separator, one item per line, and produces
        /// "[empty]" when nothing was appended.
        /// </summary>
        [NameSig("toString", "()Ljava.lang.String;")]
        [LineNumberTable(new byte[] { 161, 74, 139, 112, 110, 110, 108, 136, 233, 59, 232, 72, 107, 172 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            string lineSeparator = System2.getProperty("line.separator");
            BiStringBuilder builder = BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(OrderedUniqueMdItemStorage).TypeHandle));
            int i = 0;
            int n = this.size();

            while (i < n)
            {
                string entry = this.elementAt(i).ToString();

                // The separator is written only once the builder already holds text, so none comes
                // before the first entry.
                if (builder.length() > 0)
                {
                    builder.append(lineSeparator);
                }

                builder.append(entry);
                ++i;
            }

            if (builder.length() == 0)
            {
                builder.append("[empty]");
            }

            return builder.resolveAndRelease();
        }

        /// <summary>
        /// Sorts the keys by natural string order, then rebuilds values by looking each key up in
        /// the map, so items follow their keys. Example: keys [c, a] with items [C, A] become keys
        /// [a, c] with items [A, C]. The values list is replaced by a new object.
        /// </summary>
        [LineNumberTable(new byte[] { 161, 93, 139, 139, 120, 103, 29, 200 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void sort()
        {
            Collections.sort((List)this.keyList);
            this.values = new ArrayList();
            Iterator keysEnum = ((AbstractList)this.keyList).iterator();

            while (keysEnum.hasNext())
            {
                object key = keysEnum.next();
                string strKey = (string)key;
                this.values.add((object)(IMdItem)this.mdItems.get((object)strKey));
            }
        }

        /// <summary>
        /// Items delivered for maxDeliveryVersion get their own cleanUpVersions call with the same
        /// limit, and the rest are removed. Removal waits for a second pass so indices stay valid
        /// during the scan. It goes by getName(), so it finds an entry only where the stored key
        /// equals the item's name, as addElement(IMdItem) stores it.
        /// </summary>
        [LineNumberTable(new byte[] { 161, 104, 134, 110, 114, 109, 101, 243, 60, 232, 72, 121, 41, 168 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void cleanUpVersions(int maxDeliveryVersion)
        {
            ArrayList keysToRemove = new ArrayList();
            int i = 0;

            int n;
            for (n = this.size(); i < n; ++i)
            {
                if (this.elementAt(i).isDelivered(maxDeliveryVersion))
                {
                    this.elementAt(i).cleanUpVersions(maxDeliveryVersion);
                }
                else
                {
                    keysToRemove.add((object)this.elementAt(i).getName());
                }
            }

            Iterator iter = ((AbstractList)keysToRemove).iterator();

            while (iter.hasNext())
            {
                string key = (string)(object)iter.next();
                this.removeKey((object)key);
            }
        }
    }
}
