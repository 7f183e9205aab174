/*
 * Text presentation flags with power-of-two values, so ShortText | LongText is 10.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Flags]
    public enum CreTextPresentation
    {
        None = 0,
        Text = 1,
        ShortText = 2,
        MediumText = 4,
        LongText = 8
    }
}
