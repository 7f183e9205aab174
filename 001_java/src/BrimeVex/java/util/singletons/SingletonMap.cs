/*
 * A map fixed at exactly one key-value pair, stored in a one-entry HashMap that the constructor
 * fills. Lookups pass straight to that HashMap, size and isEmpty are answered as constants, and
 * put, putAll, remove and clear throw UnsupportedOperationException.
 */
using java.util;

namespace BrimeVex.java.util.singletons
{
    internal class SingletonMap : Map
    {
        /// <summary>
        /// Holds the single pair; it is never handed out directly, only through the unmodifiable
        /// views.
        /// </summary>
        private Map map;

        public SingletonMap(object key, object value)
        {
            // Capacity 1 for the one pair; a null key or value is accepted because HashMap allows
            // them.
            map = new HashMap(1);
            map.put(key, value);
        }

        public void clear()
        {
            throw new global::java.lang.UnsupportedOperationException();
        }

        public bool containsKey(object key)
        {
            // Matching goes through HashMap, so it uses the key's equals and hashCode and an equal
            // but distinct key object still finds the entry.
            return map.containsKey(key);
        }

        public bool containsValue(object value)
        {
            return map.containsValue(value);
        }

        /// <summary>
        /// The key, value and entry views come from the inner HashMap and are wrapped as
        /// unmodifiable, so the single entry cannot be changed or removed through them.
        /// </summary>
        public Set entrySet()
        {
            return Collections.unmodifiableSet(map.entrySet());
        }

        public object get(object key)
        {
            // Returns null both for a missing key and for a key stored with a null value;
            // containsKey tells the two apart.
            return map.get(key);
        }

        public bool isEmpty()
        {
            return false;
        }

        public Set keySet()
        {
            return Collections.unmodifiableSet(map.keySet());
        }

        public object put(object key, object value)
        {
            throw new global::java.lang.UnsupportedOperationException();
        }

        public void putAll(Map t)
        {
            throw new global::java.lang.UnsupportedOperationException();
        }

        public object remove(object key)
        {
            throw new global::java.lang.UnsupportedOperationException();
        }

        public int size()
        {
            return 1;
        }

        public Collection values()
        {
            return Collections.unmodifiableCollection(map.values());
        }
    }
}
