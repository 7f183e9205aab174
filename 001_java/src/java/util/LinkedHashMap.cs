/*
 * Extends HashMap with a parallel LinkedList of KeyValuePair entries so that keySet and values
 * iterate in the order keys were first put. put updates the list before delegating to the base
 * map, replacing an existing key's entry in place so the key keeps its position. remove and clear
 * update both structures. KeySet and Values are live views whose iterators walk the list and, on
 * remove, delete through both the list iterator and the map. The list and the map must be changed
 * together for the views to match the map.
 */
using System;
using System.Collections.Generic;
using java.lang;
namespace java.util
{
    public class LinkedHashMap : HashMap
    {
        /// <summary>
        /// Set only by the four-argument constructor; the shorter constructors pass false.
        /// </summary>
        private bool mAccessOrder;

        /// <summary>
        /// One KeyValuePair per key in the map, ordered by first insertion; the nested views read
        /// it directly.
        /// </summary>
        private LinkedList mLinkedList;

        /// <summary>
        /// Key/value snapshot used as a list entry; finding and removing entries in the list relies
        /// on its value equality.
        /// </summary>
        private class KeyValuePair
        {
            private object mKey;
            private object mValue;

            public KeyValuePair(object key, object value)
            {
                mKey = key;
                mValue = value;
            }

            public object getKey()
            {
                return mKey;
            }

            public object getValue()
            {
                return mValue;
            }

            /// <summary>
            /// Two pairs are equal only when keys and values both match, with null equal only to
            /// null; for example (a, null) equals (a, null) but not (a, 1). Any object that is not
            /// a KeyValuePair gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                KeyValuePair objPair = obj as KeyValuePair;
                if (objPair != null)
                {
                    var objKey = objPair.getKey();
                    var objValue = objPair.getValue();
                    bool keyEq = false;
                    bool valueEq = false;
                    //If my key is null, then see if the other key is also null
                    if (mKey == null && objKey == null)
                    {
                        keyEq = true;
                    }
                    //Else, if my key is not null, the check to see if the other one
                    //is equal to my key
                    else if (mKey != null && mKey.Equals(objKey))
                    {
                        keyEq = true;
                    }

                    if (keyEq)
                    {
                        //If my value is null, then see if the other value is also null
                        if (mValue == null && objValue == null)
                        {
                            valueEq = true;
                        }
                        //Else, if my value is not null, the check to see if the other one
                        //is equal to my value
                        else if (mValue != null && mValue.Equals(objValue))
                        {
                            valueEq = true;
                        }
                    }
                    return keyEq && valueEq;
                }
                return false;
            }

            public override int GetHashCode()
            {
                int keyHash = 0;
                int valueHash = 0;
                if (mKey != null)
                {
                    keyHash = mKey.GetHashCode();
                }
                if (mValue != null)
                {
                    valueHash = mValue.GetHashCode();
                }
                return base.GetHashCode();
            }

            /// <summary>
            /// Formats as key=value with null written out as null; for example key 1 with a null
            /// value gives 1=null.
            /// </summary>
            public override string ToString()
            {
                string key = "null";
                string value = "null";
                if (mKey != null)
                {
                    key = mKey.ToString();
                }
                if (mValue != null)
                {
                    value = mValue.ToString();
                }
                return key + "=" + value;
            }
        }

        /// <summary>
        /// Defaults to capacity 16 and load factor 0.75, the same values the shorter constructors
        /// fill in.
        /// </summary>
        public LinkedHashMap()
            : this(16, 0.75f)
        {
        }

        public LinkedHashMap(int initialCapacity)
            : this(initialCapacity, 0.75f)
        {
        }

        public LinkedHashMap(int initialCapacity, float loadFactor)
            : this(initialCapacity, loadFactor, false)
        {

        }

        /// <summary>
        /// Every other constructor ends here, so the list always exists before the first put.
        /// </summary>
        public LinkedHashMap(int initialCapacity, float loadFactor, bool accessOrder)
            : base(initialCapacity, loadFactor)
        {
            mAccessOrder = accessOrder;
            mLinkedList = new LinkedList();
        }


        /// <summary>
        /// Clears the map and the list together so the views never show removed keys.
        /// </summary>
        public override void clear()
        {
            base.clear();
            mLinkedList.clear();
        }

        /// <summary>
        /// For puts (a,1), (b,2), (a,3) the list ends as [a=3, b=2]: a re-put key keeps its first
        /// position. Returns whatever base.put returns.
        /// </summary>
        public override object put(object key, object value)
        {
            KeyValuePair pair = new KeyValuePair(key, value);
            //If the key already exists, then we will just have to find it in the list, but we also have to 
            //create a new KeyValuePair for the hashmap portion
            if (containsKey(key))
            {
                // Must run before base.put: the old pair is rebuilt from the value still stored,
                // and after the base update it would carry the new value and not be found.
                var valueObj = this.get(key);
                var oldPair = new KeyValuePair(key, valueObj);
                int index = mLinkedList.indexOf(oldPair);
                // If no matching old pair is in the list, the new pair is appended so the key is
                // still reachable through the views.
                if (index != -1)
                {
                    mLinkedList.set(index, pair);
                }
                else
                {
                    //Should not happen unless the object changed
                    mLinkedList.addLast(pair);
                }
            }
            else
            {
                mLinkedList.addLast(pair);
            }
            // The map itself is updated last, once the list already holds the new pair.
            return base.put(key, value);
        }

        /// <summary>
        /// The base removal runs first because its returned value is needed to rebuild the pair the
        /// list holds for this key.
        /// </summary>
        public override object remove(object key)
        {
            var value = base.remove(key);
            mLinkedList.remove(new KeyValuePair(key, value));
            return value;
        }

        /// <summary>
        /// Returns a new view on each call; it reads the live list, so later puts and removes show
        /// through it.
        /// </summary>
        public override Set keySet()
        {
            return new KeySet(this);
        }

        /// <summary>
        /// Rejects additions, as add and addAll throw UnsupportedOperationException, while removal
        /// works through its iterator.
        /// </summary>
        private class KeySet : AbstractSet
        {
            private LinkedHashMap mLinkedHashMap;
            public KeySet(LinkedHashMap iLinkedHashMap)
            {
                mLinkedHashMap = iLinkedHashMap;
            }

            public override bool add(object o)
            {
                throw new UnsupportedOperationException();
            }

            public override bool addAll(Collection c)
            {
                throw new UnsupportedOperationException();
            }

            public override Iterator iterator()
            {
                return new KeySetIterator(mLinkedHashMap);
            }

            /// <summary>
            /// Counts from the map, not from the list.
            /// </summary>
            public override int size()
            {
                return mLinkedHashMap.size();
            }

            private class KeySetIterator : Iterator
            {
                private LinkedHashMap mLinkedHashMap;
                private Iterator mLinkedListIterator;
                /// <summary>
                /// Key last returned by next, kept so remove can delete it from the map.
                /// </summary>
                private object nextKey;

                public KeySetIterator(LinkedHashMap backingLinkedHashMap)
                {
                    mLinkedHashMap = backingLinkedHashMap;
                    mLinkedListIterator = mLinkedHashMap.mLinkedList.iterator();
                }

                public bool hasNext()
                {
                    return mLinkedListIterator.hasNext();
                }

                public object next()
                {
                    var pair = mLinkedListIterator.next() as KeyValuePair;
                    nextKey = pair.getKey();
                    return nextKey;
                }

                /// <summary>
                /// Drops the entry through the list iterator first, keeping that iterator usable;
                /// the map removal that follows then finds no pair left in the list to remove.
                /// </summary>
                public void remove()
                {
                    mLinkedListIterator.remove();
                    mLinkedHashMap.remove(nextKey);
                }
            }
        }

        /// <summary>
        /// Like keySet, a new live view in list order, yielding values instead of keys.
        /// </summary>
        public override Collection values()
        {
            return new Values(this);
        }

        private class Values : AbstractCollection
        {
            private LinkedHashMap mLinkedHashMap;

            public Values(LinkedHashMap iLinkedHashMap)
            {
                mLinkedHashMap = iLinkedHashMap;
            }

            public override bool add(object o)
            {
                throw new UnsupportedOperationException();
            }

            public override bool addAll(Collection c)
            {
                throw new UnsupportedOperationException();
            }

            public override Iterator iterator()
            {
                return new ValuesIterator(mLinkedHashMap);
            }

            public override int size()
            {
                return mLinkedHashMap.size();
            }

            private class ValuesIterator : Iterator
            {
                private LinkedHashMap mLinkedHashMap;
                private Iterator mLinkedListIterator;
                /// <summary>
                /// Values can repeat, so the key of the last pair returned is kept for remove to
                /// delete by key.
                /// </summary>
                private object mNextKey;
                public ValuesIterator(LinkedHashMap iLinkedHashMap)
                {
                    mLinkedHashMap = iLinkedHashMap;
                    mLinkedListIterator = mLinkedHashMap.mLinkedList.iterator();
                }

                public bool hasNext()
                {
                    return mLinkedListIterator.hasNext();
                }

                public object next()
                {
                    var pair = mLinkedListIterator.next() as KeyValuePair;
                    mNextKey = pair.getKey();
                    return pair.getValue();

                }

                /// <summary>
                /// Same order as in KeySetIterator.remove: the list iterator first, then the map by
                /// key.
                /// </summary>
                public void remove()
                {
                    mLinkedListIterator.remove();
                    mLinkedHashMap.remove(mNextKey);
                }
            }
        }
    }
}
