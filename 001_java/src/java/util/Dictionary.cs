namespace java.util
{
    /// <summary>
    /// Keys mapped to values; the older form of Map.
    /// </summary>
    public abstract class Dictionary : java.lang.Object
    {
        public abstract int size();

        public abstract bool isEmpty();

        public abstract Enumeration elements();

        public abstract object get(object key);

        public abstract object put(object key, object value);

        public abstract object remove(object key);
    }
}
