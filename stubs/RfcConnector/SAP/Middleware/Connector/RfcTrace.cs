// Stand-in for the RFC client's RfcTrace: the trace settings the program sets (no trace is written).
namespace SAP.Middleware.Connector
{
    public static class RfcTrace
    {
        public static string TraceDirectory { get; set; }

        public static uint DefaultTraceLevel { get; set; }

        public static uint CPICTraceLevel { get; set; }
    }
}
