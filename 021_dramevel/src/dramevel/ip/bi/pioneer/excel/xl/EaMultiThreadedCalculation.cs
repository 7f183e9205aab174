using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.core.logging;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Wrapper for the multithreaded calculation settings of MS Excel.
    /// </summary>
    public class EaMultiThreadedCalculation : IMultiThreadedCalculation
    {
        /// <summary>
        /// An immutable snapshot: the values are stored exactly as passed, and threadCount is not
        /// checked for range.
        /// </summary>
        public EaMultiThreadedCalculation(bool enabled, XlThreadMode threadMode, int threadCount)
        {
            Enabled = enabled;
            ThreadMode = threadMode;
            ThreadCount = threadCount;
        }

        /// <summary>
        /// Indicated if multithreaded calculation is enabled.
        /// </summary>
        public bool Enabled { get ; }

        /// <summary>
        /// Thread mode used for the calculation.
        /// </summary>
        public XlThreadMode ThreadMode { get; }

        /// <summary>
        /// Number of threads to be used.
        /// </summary>
        public int ThreadCount { get; }
    }
}
