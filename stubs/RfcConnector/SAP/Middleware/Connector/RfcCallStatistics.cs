// Stand-in for the RFC client's RfcCallStatistics: the figures of one finished call.
using System;

namespace SAP.Middleware.Connector
{
    public class RfcCallStatistics
    {
        public Exception ExceptionThrown { get; set; }

        public long BytesSent { get; set; }

        public long BytesReceived { get; set; }
    }
}
