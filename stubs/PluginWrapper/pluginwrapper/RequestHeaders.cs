// Stand-in for the trace agent's RequestHeaders type: the HTTP header names the program sets.
namespace pluginwrapper
{
    public class RequestHeaders
    {
        public static string CORRELATION_ID = "X-CorrelationID";

        public static string SAP_PASSPORT = "SAP-PASSPORT";
    }
}
