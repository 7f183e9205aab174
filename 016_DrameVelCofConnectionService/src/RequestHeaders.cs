/*
 * Holds HTTP header names as public static strings that callers can read or reassign.
 */
namespace DrameVel.Cof.ConnectionService {
    public class RequestHeaders {
        public RequestHeaders() {
        }

        public static string CORRELATION_ID = "X-CorrelationID";

        public static string SAP_PASSPORT = "SAP-PASSPORT";

        public static string REQUEST_TYPE = "X-RequestType";
    }
}
