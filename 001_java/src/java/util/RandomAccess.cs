namespace java.util
{
    /// <summary>
    /// Marks lists whose elements are reached by index in constant time.
    /// </summary>
    public interface RandomAccess
    {
    }
}
