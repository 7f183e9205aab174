namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Values match the interop thread-mode constants, so they can be cast across directly;
    /// reordering them would change the mapping.
    /// </summary>
    public enum XlThreadMode
    {
        xlThreadModeAutomatic = 0,
        xlThreadModeManual = 1
    }

    /// <summary>
    /// Read-only view of the application's multi-threaded calculation settings; callers cannot
    /// change them through this interface.
    /// </summary>
    public interface IMultiThreadedCalculation
    {
        /// <summary>
        /// True if Multi Threaded calculation is enabled
        /// </summary>
        bool Enabled { get; }
        /// <summary>
        /// The Thread mode
        /// </summary>
        XlThreadMode ThreadMode { get; }
        /// <summary>
        /// Number of threads
        /// </summary>
        int ThreadCount { get; }
    }
}
