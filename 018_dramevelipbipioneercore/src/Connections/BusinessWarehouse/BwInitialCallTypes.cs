/*
 * Flags enum: Server and Workbook can be combined, and 3 means both.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse {
    [Flags]
    public enum BwInitialCallTypes {
        None = 0,
        Server=1,
        Workbook=2
    }
}
