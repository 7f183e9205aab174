using java.util;
using dramevel.ip.bi.util;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.metadata.impl
{
    /// <summary>
    /// Holds parameter values under unique keys in insertion order. keyList and values are parallel
    /// lists, so the same index always holds a key and its value, and mdParameterValues maps each
    /// key to that same value for lookup by key. Every change must update all three together.
    /// </summary>
    public class OrderedUniqueMdParameterValueStorage
    {
        private readonly ArrayList keyList;
        private readonly ArrayList values;
        private readonly HashMap mdParameterValues;

        public OrderedUniqueMdParameterValueStorage()
        {
            this.keyList = new ArrayList();
            this.values = new ArrayList();
            this.mdParameterValues = new HashMap();
        }

        /**
         * Indicates whether or not a given key is part of the data container or not.
         * @param key The key in question.
         * @return true if the key is part of the data container.
         */
        public virtual bool containsKey(string key)
        {
            return keyList.contains(key);
        }

        /**
         * <p>Appends an IMdParameterValue at the end of the available list. The naming has to be unique, otherwise an exception
         * will be thrown.</p>
         */
        public virtual IMdParameterValue addElement(string key, IMdParameterValue mdParameterValue)
        {
            // Appending means inserting at the current size. If the key already exists,
            // insertElementAt moves it to the end and returns the old value rather than throwing.
            int index = keyList.size();
            return insertElementAt(key, mdParameterValue, index);
        }

        public virtual void cleanUpVersions(int maxDeliveryVersion)
        {
            // Keys are collected first and removed afterwards, because removing inside the index
            // loop would shift later elements and skip some of them.
            ArrayList versionedList = new ArrayList();
            for (int index = 0, size = this.size(); index < size; index++)
            {
                if (!elementAt(index).isDelivered(maxDeliveryVersion))
                {
                    versionedList.add(elementAt(index).getName());
                }
            }
            Iterator iterator = versionedList.iterator();
            while (iterator.hasNext())
            {
                string versionedKey = (string)iterator.next();
                removeKey(versionedKey);
            }
        }

        /**
         * <p>Gets the earlier set element for a given key. Can return null in the case no element with the given key exists.</p>
         * @param key The key of the element to retrieve.
         * @return The IMdParameterValue that is registered with the given key. Can be null.
         */
        public virtual IMdParameterValue getElement(string key)
        {
            return (IMdParameterValue)mdParameterValues.get(key);
        }

        /**
         * <p>Provides the size of the data container.</p>
         * @return The size of the data container as int value.
         */
        public virtual int size()
        {
            return keyList.size();
        }

        /**
         * <p>Provides a Collection of keys, thus representing all keys the data container holds.</p>
         * @return All keys in the data container stored as Collection.
         */
        public virtual Collection keys()
        {
            return keyList;
        }

        /**
         * <p>Provides a Collection of all IMdParameterValues stored within this container.</p>
         * @return All IMdParameterValues contained in this container.
         */
        public virtual Collection elements()
        {
            return values;
        }

        /**
         * <p>Indiciates whether or not this container is empty.</p>
         * @return true if this container is empty.
         */
        public virtual bool isEmpty()
        {
            return keyList.isEmpty();
        }

        /**
         * <p> Converts the value collection of this data container into an array of IMdParameterValues. </p>
         * @return An array of IMdParameterValues, containing all values of this data container.
         */
        public virtual IMdParameterValue[] toArray(IMdParameterValue[] mdParameterValues)
        {
            // values.toArray fills the given array when it is large enough and otherwise allocates
            // a new one. A copy is returned either way.
            mdParameterValues = (IMdParameterValue[])values.toArray(mdParameterValues);
            return (IMdParameterValue[])mdParameterValues.Clone();
        }

        /**
         * <p>Converts the key collection of this data container into an array of Strings.</p>
         * @return An array of Strings, containing all keys of this data container.
         */
        public virtual string[] toKeyArray(string[] keys)
        {
            // Same pattern as toArray: keys are filled into the given or a new array, and a copy
            // is returned.
            keys = (string[])keyList.toArray(keys);
            return (string[])keys.Clone();
        }

        /**
         * <p>Inserts an IMdParameterValue object at the given position into the container by assigning it to the supplied
         * key. If an IMdParameterValue for the same key already exists, it gets replaced and the old one will be returned.
         * Otherwise, this method will return null.</p>
         * @param key The key by which the object should be accessible.
         * @param mdParameterValue The IMdParameterValue object to be stored.
         * @param index The index, at where to insert the supplied IMdParameterValue
         * @return In case an IMdParameterValue with the same key already exists within this container, that object is
         * returned. Otherwise null.
         */
        public virtual IMdParameterValue insertElementAt(string key, IMdParameterValue mdParameterValue, int index)
        {
            if (key == null)
            {
                throw new java.lang.NullPointerException("Key for inserting IMdParameterValue is null.");
            }

            if (mdParameterValue == null)
            {
                throw new java.lang.NullPointerException("IMdParameterValue for inserting is null.");
            }

            // A value that already exists for the key is removed first, so the key stays unique
            // and is moved to the new position.
            IMdParameterValue mdParameterValueOld = getElement(key);
            int newIndex = index;
            if (mdParameterValueOld != null)
            {
                int indexOfKeyOld = keyList.indexOf(key);
                keyList.remove(indexOfKeyOld);
                values.remove(indexOfKeyOld);
                mdParameterValues.remove(key);
                // Removing the old entry shifts every later element down by one, so a target after
                // it moves back one. For example, with key at 1 and index 3, the new element ends
                // up at 2, which is where the caller's third neighbour now sits.
                if (indexOfKeyOld < newIndex)
                {
                    newIndex = newIndex - 1;
                }
            }
            // The index must be in 0..size after any removal; otherwise ArrayList.add throws
            // before the map is touched.
            keyList.add(newIndex, key);
            values.add(newIndex, mdParameterValue);
            mdParameterValues.put(key, mdParameterValue);
            return mdParameterValueOld;
        }

        /**
         * <p>Inserts the supplied IMdParameterValueStorage starting at the selected index.</p>
         * @param mdParameterValueStorage Another MdParameterValueStorage, containing new parameter values and unique 
         * parameter names.
         * @param index The index, at where to insert the first element of the supplied storage.
         */
        public virtual void insertStorageAt(OrderedUniqueMdParameterValueStorage mdParameterValueStorage, int index)
        {
            // Only keys not already present grow the storage, so capacity is reserved just for
            // those.
            int newItems = 0;
            Iterator iterator = mdParameterValueStorage.keyList.iterator();
            while (iterator.hasNext())
            {
                string key = (string)iterator.next();
                if (!containsKey(key))
                {
                    newItems = newItems + 1;
                }
            }
            int maxSize = size() + newItems;
            ensureCapacity(maxSize);
            int storeIndex = index;
            for (int itemIndex = 0, itemCount = mdParameterValueStorage.size(); itemIndex < itemCount; itemIndex++)
            {
                string key = (string)mdParameterValueStorage.keyList.get(itemIndex);
                IMdParameterValue mdParameterValue = (IMdParameterValue)mdParameterValueStorage.values.get(itemIndex);
                int indexOfKeyOld = indexOfKey(key);
                IMdParameterValue mvPV = insertElementAt(key, mdParameterValue, storeIndex);
                // A key that replaced an existing entry before storeIndex does not advance the
                // position. For such a replaced key, the removal already shifted the target
                // back by one.
                if (mvPV == null || indexOfKeyOld >= storeIndex)
                {
                    storeIndex = storeIndex + 1;
                }
            }
        }

        /**
         * Increases the initial capacity for using the underlying arrays.
         * @param minCapacity The new least capacity for this container.
         */
        public virtual void ensureCapacity(int minCapacity)
        {
            keyList.ensureCapacity(minCapacity);
            values.ensureCapacity(minCapacity);
        }

        /**
         * <p>Provides the IMdParameterValue of a given index, ranging from [0,size-1].</p>
         * @param index The index of the IMdParameterValue which should be returned.
         * @return The IMdParameterValue, stored at the supplied index.
         */
        public virtual IMdParameterValue elementAt(int index)
        {
            return (IMdParameterValue)values.get(index);
        }

        /**
         * <p>Removes the element at the given index. At first the element will be returned, afterwards deleted from the 
         * storage. </p>
         * @param index The index (0 to size-1) of the element to be removed from the storage.
         * @return The element stored at the index, if defined. Otherwise return null.
         */
        public virtual IMdParameterValue removeElementAt(int index)
        {
            // If the list holds a value at index, the key at the same position is removed too, so
            // both lists stay aligned.
            IMdParameterValue value = (IMdParameterValue)values.remove(index);
            if (value != null)
            {
                string key = (string)keyList.remove(index);
                mdParameterValues.remove(key);
            }
            return value;
        }

        /**
         * <p>Removes the element with the supplied key.</p>
         * @param key The key of the IMdParameterValue which have to be removed.
         * @return The removed element for the key, if defined. Otherwise return null.
         */
        public virtual IMdParameterValue removeKey(string key)
        {
            // Removal is driven by the map. A missing key returns null and leaves both lists
            // untouched.
            IMdParameterValue value = (IMdParameterValue)mdParameterValues.remove(key);
            if (value != null)
            {
                int index = keyList.indexOf(key);
                keyList.remove(index);
                values.remove(index);
            }
            return value;
        }

        /**
         * Creates an empty instance of this class with the specified initial capacity.
         * @param initialSize The number of parameters to be expected. This is used as initial capacity of the storage.
         */
        public OrderedUniqueMdParameterValueStorage(int initialSize)
        {
            this.keyList = new ArrayList(initialSize);
            this.values = new ArrayList(initialSize);
            // The map's initial size comes from CollectionUtils so it can take initialSize
            // entries.
            this.mdParameterValues = new HashMap(CollectionUtils.calculateHashMapSize(initialSize));
        }

        /**
         * Indicates whether or not a given value is part of the data container or not.
         * @param mdParameterValue The value to be checked for existence.
         * @return true if this parameter value is part of this data container, false otherwise.
         */
        public virtual bool containsValue(IMdParameterValue mdParameterValue)
        {
            return values.contains(mdParameterValue);
        }

        /**
         * Gets the index of the given KEY within the Collection.
         * @param key The key in question.
         * @return The index position of the given key, -1 if key cannot be found 
         */
        public virtual int indexOfKey(string key)
        {
            return keyList.indexOf(key);
        }

        /**
         * Gets the key that is placed at the INDEX position.
         * @param index The index in question.
         * @return The key at the index position.
         */
        public virtual string keyAt(int index)
        {
            return (string)keyList.get(index);
        }

        /**
         * Provides an enumeration over the reference parameter values of this container. 
         * @return The new generated enumeration representing this container.
         */
        public virtual MdParameterValueEnumeration mdParameterValueEnumeration()
        {
            MdParameterValueEnumeration enumeration = new MdParameterValueEnumeration(this);
            return enumeration;
        }

        /**
         * Converts the value collection of this data container into an array of IMdParameterValues.
         * 
         * @return An array of IMdParameterValues, containing all values of this data container.
         */
        public virtual IMdParameterValue[] toArray()
        {
            int size = this.size();
            IMdParameterValue[] array = new IMdParameterValue[size];
            return toArray(array);
        }

        /**
         * Converts the key collection of this data container into an array of Strings.
         * 
         * @return An array of Strings, containing all keys of this data container.
         */
        public virtual string[] toKeyArray()
        {
            int size = this.size();
            string[] array = new string[size];
            return toKeyArray(array);
        }

        /**
         * @deprecated use <code>addElement()</code> instead.
         */
        public virtual IMdParameterValue put(string key, IMdParameterValue mdParameterValue)
        {
            return addElement(key, mdParameterValue);
        }

        /**
         * Appends the given values of the next data container at the end. If the key of the MdParameterValues is already 
         * defined in this storage, it is overwritten regarding the value at the given position.
         * @param mdParameterValueStorage The next data container with MdParameterValues that should be appended.
         */
        public virtual void addStorage(OrderedUniqueMdParameterValueStorage mdParameterValueStorage)
        {
            int index = size();
            insertStorageAt(mdParameterValueStorage, index);
        }

        /**
         * Removes all elements that are equal to the given one.
         * @param mdParameterValue The value to be removed.
         * @return true in case at least one item has been removed.
         */
        public virtual bool removeElements(IMdParameterValue mdParameterValue)
        {
            bool retVal = false;
            // The loop runs backwards so removals do not shift the indices still to be visited.
            // Every equal value is removed, whatever key it is stored under.
            for (int index = size() - 1; index >= 0; index = index - 1)
            {
                IMdParameterValue element = elementAt(index);
                if (element.Equals(mdParameterValue))
                {
                    removeElementAt(index);
                    retVal = true;
                }
            }
            return retVal;
        }

        /**
         * Deletes the complete storage, including key list and value list.
         */
        public virtual void clear()
        {
            keyList.clear();
            values.clear();
            mdParameterValues.clear();
        }

        public override string ToString()
        {
            string lineSeparator = java.lang.System2.getProperty("line.separator");
            BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(OrderedUniqueMdParameterValueStorage).TypeHandle));
            for (int valueIndex = 0, valueCount = size(); valueIndex < valueCount; valueIndex++)
            {
                string item = elementAt(valueIndex).ToString();
                if (sb.length() > 0)
                {
                    sb.append(lineSeparator);
                }
                sb.append(item);
            }
            // An empty storage renders as "[empty]". Items are separated by the platform line
            // separator, and no separator follows the last one.
            if (sb.length() == 0)
            {
                sb.append("[empty]");
            }
            // The builder comes from a shared factory, and resolveAndRelease returns the text and
            // hands the builder back.
            return sb.resolveAndRelease();
        }
    }
}
