namespace java.util
{
    /// <summary>
    /// A map whose keys stand in the order of their comparator, or their natural order.
    /// </summary>
    public interface SortedMap : Map
    {
        Comparator comparator();

        object firstKey();

        object lastKey();

        SortedMap headMap(object toKey);

        SortedMap subMap(object fromKey, object toKey);

        SortedMap tailMap(object fromKey);
    }
}
