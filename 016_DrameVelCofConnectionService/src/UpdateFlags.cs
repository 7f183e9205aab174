namespace DrameVel.Cof.ConnectionService {
    /// <summary>
    /// Bit flags for updateRequest that say which of its values are set; combine them with bitwise
    /// OR, for example 1 | 2 = 3 for response time and return code.
    /// </summary>
    public class UpdateFlags {
        /// <summary>
        /// These are static fields rather than constants, so assigning one anywhere changes the
        /// value for every caller.
        /// </summary>
        public static uint REQ_RESPONSETIME = 1 << 0; /* responsetime */
        public static uint REQ_RETURNCODE = 1 << 1; /* HTTP retcode */
        public static uint REQ_BYTESSENT = 1 << 2; /* bytes sent */
        public static uint REQ_BYTESRECV = 1 << 3; /* bytes received */
        public static uint REQ_REQHEADERS = 1 << 4; /* request Headers */
        public static uint REQ_RSPHEADERS = 1 << 5; /* response headers */
    }
}
