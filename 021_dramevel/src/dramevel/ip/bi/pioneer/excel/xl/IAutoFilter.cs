using dramevel.ip.bi.pioneer.excel.models;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Represents the autofilter.
    /// </summary>
    public interface IAutoFilter
    {
        /// <summary>
        /// Gets the auto filter range.
        /// </summary>
        IRange Range { get; }

        /// <summary>
        /// Gets the autofilter items (ea).
        /// </summary>
        /// <returns></returns>
        EaAutoFilterItems GetEaAutoFilterItems();

        /// <summary>
        /// Shows all the data.
        /// </summary>
        void ShowAllData();
    }
}
