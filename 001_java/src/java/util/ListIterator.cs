namespace java.util
{
    /// <summary>
    /// Walks a list in both directions and changes it at the cursor.
    /// </summary>
    public interface ListIterator : Iterator
    {
        bool hasPrevious();

        object previous();

        int nextIndex();

        int previousIndex();

        void set(object o);

        void add(object o);
    }
}
