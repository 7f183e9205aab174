using System;

namespace dramevel.ip.bi.pioneer.core.models.exceptions
{
    /// <summary>
    /// Flags enum starting at 1, so format types combine, e.g. Background|Value = 6.
    /// </summary>
    [System.Serializable]
    [Flags]
    public enum CreExceptionFormatType
    {
        /// <summary>
        /// A value of 0 has no named member.
        /// </summary>
        Unspecified = 1,
        Background = 2,
        Value = 4,
        StatusSymbol = 8,
        TrendAscendingSymbol = 16,
        TrendDescendingSymbol = 32,
        TrendGreySymbol = 64
    }
}
