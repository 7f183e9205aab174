/*
 * Wraps a Map so callers can read it but not change it: every query forwards to the wrapped map,
 * while clear, put, putAll and remove throw UnsupportedOperationException and leave it untouched.
 * The wrapper only holds a reference, so changes made through another reference to the same map
 * show through it.
 */
namespace BrimeVex.java.util.unmodifiables
{
    using global::java.lang;
    using global::java.util;
    using Java.runtime;

    /// <summary>
    /// Only the mutators are blocked here.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[] {
            "java.util.Map"})]

    internal class UnmodifiableMap : global::java.util.Map
    {
        // Set once by the constructor; a null m is stored as given, and the first forwarded call
        // then throws NullReferenceException.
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
            return global::java.util.Collections.unmodifiableSet(map.entrySet());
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
            return global::java.util.Collections.unmodifiableSet(map.keySet());
        }

        // Throws even when key already maps to value, so no call through this wrapper can change
        // the map.
        public object put(object key, object value)
        {
            throw new UnsupportedOperationException();
        }

        // Throws whatever t holds, even when t is empty.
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

        // Read-only view, so the wrapped map cannot be changed through the values either.
        public Collection values()
        {
            return global::java.util.Collections.unmodifiableCollection(map.values());
        }
    }
}
