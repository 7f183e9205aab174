namespace BrimeVex.bali.util.unmodifiables
{
    using global::pritatix.lang;
    using global::pritatix.util;
    using Bali.runtime;

    /// <summary>
    /// Only the mutators are blocked here.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[] {
            "bali.util.Map"})]

    internal class UnmodifiableMap : global::pritatix.util.Map
    {
        private Map map;

        public UnmodifiableMap(Map m)
        {
            map = m;
        }

        public void clear()
        {
            throw new UnsupportedOperationException();
        }

        public bool containsKey(object key)
        {
            return map.containsKey(key);
        }

        public bool containsValue(object value)
        {
            return map.containsValue(value);
        }

        // entrySet, keySet and values return read-only views of the wrapped map.
        public Set entrySet()
        {
            return global::pritatix.util.Collections.unmodifiableSet(map.entrySet());
        }

        public object get(object key)
        {
            return map.get(key);
        }

        public bool isEmpty()
        {
            return map.isEmpty();
        }

        public Set keySet()
        {
            return global::pritatix.util.Collections.unmodifiableSet(map.keySet());
        }

        public object put(object key, object value)
        {
            throw new UnsupportedOperationException();
        }

        public void putAll(Map t)
        {
            throw new UnsupportedOperationException();
        }

        public object remove(object key)
        {
            throw new UnsupportedOperationException();
        }

        public int size()
        {
            return map.size();
        }

        public Collection values()
        {
            return global::pritatix.util.Collections.unmodifiableCollection(map.values());
        }
    }
}
