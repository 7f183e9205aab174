/*
 * Every map operation here works by scanning the entry set's iterator and casting each element to
 * MapEntry: lookups, removal, equality, hashing and string rendering. The keySet and values views
 * hold a reference to the map itself. They send contains and size to it, and they wrap a fresh
 * entry-set iterator that unwraps keys or values, so removing through a view's iterator removes
 * the entry from the map. put throws, so putAll works only once a subclass overrides put. remove
 * and clear need the entry set to support removal.
 */
using System;
using System.Text;

namespace java.util
{
    /// <summary>
    /// Map built on entrySet() alone. Every lookup is a linear scan over entries cast to MapEntry,
    /// and put throws unless overridden.
    /// </summary>
    public abstract class AbstractMap : java.lang.Object, Map, java.lang.Cloneable.__Interface
    {
        /// <summary>
        /// Every member calls entrySet() again on each use and keeps no entries of its own, so
        /// results follow whatever set it returns at call time.
        /// </summary>
        public abstract Set entrySet();

        /// <summary>
        /// Views are created on first use and cached.
        /// </summary>
        private AbstractMap.KeySet mKeyset;
        private AbstractMap.Values mValues;

        protected AbstractMap() :
            base()
        {
            // Both view fields start null, and keySet and values fill them on their first call.
            mKeyset = null;
            mValues = null;
        }

        public virtual void clear()
        {
            // Clearing goes to the entry set, so that set's clear decides whether it is supported.
            entrySet().clear();
        }

        [IKVM.Attributes.NameSig("clone", "()Ljava.lang.Object;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public virtual object Clone()
        {
            AbstractMap m = (AbstractMap)base.clone();
            // The cached views point at the source map, so the clone drops them and builds its
            // own.
            m.mKeyset = null;
            m.mValues = null;
            return m;
        }

        /// <summary>
        /// The stored key is the Equals receiver, and a null stored key matches only a null
        /// argument. For example, stored key "a" and argument "a" give true.
        /// </summary>
        public virtual bool containsKey(object key)
        {
            bool found = false;
            Iterator lt = entrySet().iterator();
            // The scan stops at the first match, so a hit costs up to n entry visits and a miss
            // always costs n.
            while (!found && lt.hasNext())
            {
                object k = ((MapEntry)lt.next()).getKey();
                if (k == null)
                {
                    found = (key == null);
                }
                else
                {
                    found = k.Equals(key);
                }
            }

            return found;
        }

        /// <summary>
        /// This mirrors containsKey but reads values, and a null value matches only a null
        /// argument.
        /// </summary>
        public virtual bool containsValue(object value)
        {
            bool found = false;
            Iterator lt = entrySet().iterator();
            while (!found && lt.hasNext())
            {
                object entryValue = ((MapEntry)lt.next()).getValue();
                if (entryValue == null)
                {
                    found = (value == null);
                }
                else
                {
                    found = entryValue.Equals(value);
                }
            }

            return found;
        }

        /// <summary>
        /// Returns null both when the key is missing and when it maps to null. Only containsKey
        /// separates the two cases.
        /// </summary>
        public virtual object get(object key)
        {
            object value = null;
            bool found = false;
            Iterator lt = entrySet().iterator();
            // The first matching entry in iteration order wins, because found ends the loop.
            while (!found && lt.hasNext())
            {
                MapEntry me = (MapEntry)lt.next();
                object k = me.getKey();
                if (k == null)
                {
                    if (key == null)
                    {
                        value = me.getValue();
                        found = true;
                    }
                }
                else
                {
                    if (k.Equals(key))
                    {
                        value = me.getValue();
                        found = true;
                    }
                }
            }

            return value;

        }

        [IKVM.Attributes.NameSig("equals", "(Ljava.lang.Object;)Z")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public override bool Equals(object o)
        {
            // A null or non-Map argument fails the is-check and gives false. No identity shortcut
            // is taken.
            bool equal = false;
            if (o is Map)
            {
                Map m = (Map)o;
                // The sizes must match before any entry is looked up in m.
                if (m.size() == this.size())
                {
                    equal = true;
                    object key, value;
                    Iterator lt = entrySet().iterator();
                    // Each entry here is checked by looking up its key with m.get, so m's own key
                    // matching is used.
                    while (equal && lt.hasNext())
                    {
                        MapEntry me = (MapEntry)lt.next();
                        key = me.getKey();
                        value = me.getValue();
                        if (value == null)
                        {
                            // Compares only values from m.get, after the sizes have matched.
                            equal = (m.get(key) == null);
                        }
                        else
                        {
                            // This map's value is the Equals receiver, and the result of m.get is
                            // the argument.
                            equal = value.Equals(m.get(key));
                        }
                    }
                }
            }

            return equal;
        }

        [IKVM.Attributes.NameSig("hashCode", "()I")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public override int GetHashCode()
        {
            // Starting at 0 means an empty map hashes to 0.
            int hash = 0;
            Iterator lt = entrySet().iterator();
            while (lt.hasNext())
            {
                MapEntry me = (MapEntry)lt.next();
                // Each entry's own GetHashCode is added, so how key and value combine is set by
                // the entry type.
                if (me != null)
                {
                    // A sum, so the result does not depend on entry order. Null entries are
                    // skipped.
                    hash += me.GetHashCode();
                }
            }

            return hash;
        }

        public virtual bool isEmpty()
        {
            // isEmpty goes through size(), which counts entrySet() unless overridden.
            return this.size() == 0;
        }

        public virtual Set keySet()
        {
            // The views read through to this map on every call, so one cached instance stays
            // current as the map changes.
            if (mKeyset == null)
            {
                mKeyset = new KeySet(this);
            }
            return mKeyset;
        }

        public virtual object put(object key, object value)
        {
            // putAll relies on this, so it throws too unless put is overridden.
            throw new java.lang.UnsupportedOperationException();
        }

        public virtual void putAll(Map t)
        {
            if (t == null)
            {
                // The null check runs before put is reached, so a null map gives
                // NullPointerException, not UnsupportedOperationException.
                throw new java.lang.NullPointerException("The specified map is null.");
            }

            // Entries are copied one at a time through put, in t's iteration order. With the base
            // put, the first entry throws.
            Iterator lt = t.entrySet().iterator();
            while (lt.hasNext())
            {
                MapEntry me = (MapEntry)lt.next();
                put(me.getKey(), me.getValue());
            }
        }

        public virtual object remove(object key)
        {
            object value = null;
            bool found = false;
            Iterator lt = entrySet().iterator();
            while (!found && lt.hasNext())
            {
                // The value is read from the entry before lt.remove, so it can still be returned.
                MapEntry me = (MapEntry)lt.next();
                object k = me.getKey();
                // A null key matches only a null lookup key.
                if (k == null) // key is allowed to be nul
                {
                    if (key == null)
                    {
                        value = me.getValue();
                        // Removal goes through the entry-set iterator, so the entry set must
                        // support it.
                        lt.remove();
                        found = true;
                    }
                }
                else
                {
                    if (k.Equals(key))
                    {
                        value = me.getValue();
                        lt.remove();
                        found = true;
                    }
                }
            }

            // Returns null both when the key is absent and when its value was null.
            return value;
        }

        /// <summary>
        /// Counts through entrySet().size(), so isEmpty and both views' size follow this.
        /// </summary>
        public virtual int size()
        {
            return entrySet().size();
        }

        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public override String ToString()
        {
            // Renders as "{k=v, k2=v2}", writing "null" for a null key or value.
            StringBuilder sb = new StringBuilder("{");
            // first suppresses the separator before the first entry, so an empty map renders as
            // "{}".
            bool first = true;
            Iterator lt = entrySet().iterator();
            while (lt.hasNext())
            {
                MapEntry me = (MapEntry)lt.next();
                if (first)
                {
                    first = false;
                }
                else
                {
                    sb.Append(", ");
                }
                // Keys and values use their own ToString, so key 1 with value "x" renders as
                // "1=x".
                sb.Append(me.getKey() == null ? "null" : me.getKey().ToString());
                sb.Append("=");
                sb.Append(me.getValue() == null ? "null" : me.getValue().ToString());
            }
            sb.Append("}");
            return sb.ToString();
        }

        public virtual Collection values()
        {
            if (mValues == null)
            {
                mValues = new AbstractMap.Values(this);
            }
            return mValues;
        }

        /// <summary>
        /// Live view of the values. Adding throws, while removal through its iterator removes the
        /// whole entry from the map.
        /// </summary>
        private class Values : AbstractCollection
        {

            /// <summary>
            /// This is the backing map. It is typed as Map, so it can be any map passed in.
            /// </summary>
            private Map mMap;

            public Values(Map iMap)
            {
                mMap = iMap;
            }

            public override bool add(object o)
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public override bool addAll(Collection c)
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public override bool contains(object o)
            {
                // Membership is a linear value scan through containsValue.
                return mMap.containsValue(o);
            }

            public override Iterator iterator()
            {
                // Each call wraps a fresh entry-set iterator, so iteration order matches the entry
                // set.
                return new AbstractMap.Values.Itr(mMap.entrySet().iterator());
            }

            public override int size()
            {
                // A value held by several entries is counted once per entry, so this always equals
                // the map's size.
                return mMap.size();
            }

            private class Itr : Iterator
            {
                private Iterator mIt;

                public Itr(Iterator iIt)
                {
                    mIt = iIt;
                }

                public bool hasNext()
                {
                    return mIt.hasNext();
                }

                public object next()
                {
                    // Each call unwraps the next entry's value.
                    return ((MapEntry)mIt.next()).getValue();
                }

                public void remove()
                {
                    // Removal goes to the entry-set iterator and drops the whole entry whose value
                    // was last returned.
                    mIt.remove();
                }
            }
        }

        /// <summary>
        /// Live view of the keys with set equality and hashing. Adding throws, while removal
        /// through its iterator removes the entry.
        /// </summary>
        private class KeySet : AbstractSet
        {

            /// <summary>
            /// This is the backing map. Membership, size and iteration all read it live.
            /// </summary>
            private Map mMap;

            public KeySet(Map iMap)
            {
                mMap = iMap;
            }

            public override bool add(object o)
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public override bool addAll(Collection c)
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public override bool contains(object o)
            {
                // Membership is a key scan through containsKey, with the same null rules.
                return mMap.containsKey(o);
            }

            public override Iterator iterator()
            {
                // A fresh entry-set iterator is wrapped on each call, and its keys are unwrapped
                // by next.
                return new AbstractMap.KeySet.Itr(mMap.entrySet().iterator());
            }

            public override int size()
            {
                // The key count is the map's entry count.
                return mMap.size();
            }

            private class Itr : Iterator
            {
                private Iterator mIt;

                public Itr(Iterator iIt)
                {
                    mIt = iIt;
                }

                public bool hasNext()
                {
                    return mIt.hasNext();
                }

                public object next()
                {
                    // Each call advances the entry iterator once and returns only the key.
                    return ((MapEntry)mIt.next()).getKey();
                }

                public void remove()
                {
                    // Removing a key removes its whole entry through the entry-set iterator.
                    mIt.remove();
                }
            }
        }

    }
}
