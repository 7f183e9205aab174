namespace java.util
{
    /// <summary>
    /// Keys mapped to values, each key at most once.
    /// </summary>
    public interface Map
    {
        void clear();

        bool containsKey(object key);

        bool containsValue(object value);

        Set entrySet();

        object get(object key);

        bool isEmpty();

        Set keySet();

        object put(object key, object value);

        void putAll(Map m);

        object remove(object key);

        int size();

        Collection values();
    }
}
