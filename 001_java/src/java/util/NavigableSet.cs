namespace java.util
{
    /// <summary>
    /// A sorted set that finds the nearest element below or above a given one.
    /// </summary>
    public interface NavigableSet : SortedSet
    {
        object lower(object e);

        object floor(object e);

        object ceiling(object e);

        object higher(object e);
    }
}
