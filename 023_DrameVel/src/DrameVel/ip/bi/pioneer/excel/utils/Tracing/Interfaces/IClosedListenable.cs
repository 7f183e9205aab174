/*
 * Exposes a plain Closed event for listeners.
 */
using System;

namespace dramevel.ip.bi.pioneer.excel.utils.Tracing.Interfaces
{
    public interface IClosedListenable
    {
        event EventHandler Closed;
    }
}
