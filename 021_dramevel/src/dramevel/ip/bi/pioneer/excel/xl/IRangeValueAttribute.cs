/*
 * Exposes a single read-only value typed as a plain object, with no setter.
 */
using System;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    public interface IRangeValueAttribute
    {
        System.Object Value { get; }
    }
}
