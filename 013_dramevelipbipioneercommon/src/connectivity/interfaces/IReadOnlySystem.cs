namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    /// <summary>
    /// Extend the SystemInfo to be read only
    /// </summary>
    public interface IReadOnlySystem
    {
        /// <summary>
        /// Read-only flag; nothing in this interface enforces it on setters.
        /// </summary>
        bool IsReadOnly { get; }
    }
}
