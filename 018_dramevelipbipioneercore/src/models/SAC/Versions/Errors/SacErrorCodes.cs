/*
 * Numeric SAC API error codes, numbered consecutively from 1000 to 1019. SacApiError parses its
 * string Code with int.TryParse and compares the result with these constants, so a code that is
 * not an integer matches none of them.
 */
namespace dramevel.ip.bi.pioneer.core.models.SAC.Versions.Errors
{
    /// <summary>
    /// SAC API Error Code mappings
    /// </summary>
    public class SacErrorCodes
    {
        /// <summary>
        /// The checks compare by value, so renumbering a constant changes which received code the
        /// matching SacApiError property recognizes.
        /// </summary>
        public const int UNEXPECTED = 1000;
        public const int VERSION_NOT_FOUND = 1001;
        public const int MODEL_NOT_FOUND = 1002;
        public const int NOT_AUTHORIZED_FOR_MODEL = 1003;
        public const int MISSING_PARAMETER = 1004;
        public const int INVALID_PARAMETER_TYPE = 1005;
        public const int INVALID_PARAMETER_VALUE = 1006;
        public const int NOT_SUPPORTED_ON_VERSION = 1007;
        public const int MISSING_VERSION_PRIVILEGE = 1008;
        public const int MISSING_NON_VERSION_PRIVILEGE = 1009;
        public const int MISSING_CONVERSION_RATES = 1010;
        public const int VERSION_IN_USE = 1011;
        public const int DESCRIPTION_ALREADY_EXISTS = 1012;
        public const int STATE_NOT_FOUND = 1013;
        public const int USER_NOT_FOUND = 1014;
        public const int TARGET_VERSION_NOT_FOUND = 1015;
        public const int STORAGE_LIMIT_EXCEEDED = 1016;
        public const int NOT_SUPPORTED_ON_MODEL = 1017;
        public const int UNSUPPORTED_CHARACTERS = 1018;
        public const int DATALOCKS_VIOLATION = 1019;
    }
}
