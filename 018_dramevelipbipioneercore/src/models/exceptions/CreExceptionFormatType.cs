/*
 * Exception formatting flags, each a distinct power of two from 1 to 65536, so they combine; for
 * example Background | Value | StatusSymbol is 14.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.models.exceptions
{
    [System.Serializable]
    [Flags]
    public enum CreExceptionFormatType
    {
        /// <summary>
        /// Unspecified is 1, not 0, so a combined value of 0 has no flag set.
        /// </summary>
        Unspecified = 1,
        Background = 2,
        Value = 4,
        StatusSymbol = 8,
        TrendAscendingSymbol = 16,
        TrendDescendingSymbol = 32,
        TrendGreySymbol = 64,
        ICON_FONT = 128,
        ICON_BOLD = 256,
        ICON_ITALIC = 512,
        ExceptionIcon = 1024,
        ExceptionIconOnly = 2048,
        ExceptionSymbolOnly = 4096,
        ExceptionSymbolLeft = 8192,
        ExceptionSymbolRight = 16384,
        ExceptionColorIconLeft = 32768,
        ExceptionColorIconRight = 65536
    }
}
