/*
 * Categories of logon failure, from user cancellation through missing metadata and network
 * problems, with UNKNOWN as the last value.
 */
namespace dramevel.ip.bi.pioneer.core.Connections.Http {
    public enum LogonErrorType {
        CANCELED_BY_USER,
        AUTHENTICATION_FAILED,

        SESSION_METADATA_MISSING,

        CONFIG_METADATA_MISSING,
        REST_AUTHORIZATION_ISSUE,
        NO_RESPONSE,
        NOT_REACHED,
        NETWORK_ERROR,
        UNKNOWN
    }
}
