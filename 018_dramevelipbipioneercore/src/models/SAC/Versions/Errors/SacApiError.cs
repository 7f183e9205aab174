using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace dramevel.ip.bi.pioneer.core.models.SAC.Versions.Errors
{
    /// <summary>
    /// JSON mapping for a SAC API error
    /// </summary>
    public class SacApiError
    {
        /// <summary>
        /// SAC API error code
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// Error message
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// Error details
        /// </summary>
        [JsonProperty("details")]
        public SacApiErrorDetail[] Details { get; set; }

        /// <summary>
        /// Create a string version of the object
        /// </summary>
        public override string ToString()
        {
            // Builds a multi-line, indented dump: the top-level fields are indented by 6 spaces
            // and each detail by 12.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("Error:");
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(new string(' ', 6) + "Code: " + Code);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(new string(' ', 6) + "Message: " + Message);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(new string(' ', 6) + "Details:");
            stringBuilder.Append(Environment.NewLine);
            // Details may be absent from the JSON; a null array only leaves the "Details:" header
            // without entries.
            if (Details != null)
            {
                // Each detail is written on one line, with Code and Message separated only by the
                // 12-space pad and not by a line break.
                foreach (var line in Details.Select(det => 
                                new string(' ', 12) + "Code: " + det.Code
                              + new string(' ', 12) + "Message: " + det.Message
                              + Environment.NewLine
                              ))
                {
                    stringBuilder.Append(line);
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Check if the error code was not supported on the version
        /// </summary>
        public bool IsSacErrorCodeNotSupportedOnVersion
        {
            // Every IsSacErrorCode* property below compares the numeric value of Code with one
            // constant from SacErrorCodes, so a non-numeric or missing Code makes all of them
            // false.
            get { return IsErrorCode(SacErrorCodes.NOT_SUPPORTED_ON_VERSION); }
        }
        /// <summary>
        /// Check if the error code was unexcpected
        /// </summary>
        public bool IsSacErrorCodeUnexpected
        {
            get { return IsErrorCode(SacErrorCodes.UNEXPECTED); }
        }
        /// <summary>
        /// Check if the error code was version not found
        /// </summary>
        public bool IsSacErrorCodeVersionNotFound
        {
            get { return IsErrorCode(SacErrorCodes.VERSION_NOT_FOUND); }
        }

        /// <summary>
        /// Check if the error code was model not found
        /// </summary>
        public bool IsSacErrorCodeModelNotFound
        {
            get { return IsErrorCode(SacErrorCodes.MODEL_NOT_FOUND); }
        }

        /// <summary>
        /// Check if the error code was not authorized for model
        /// </summary>
        public bool IsSacErrorCodeNotAuthorizedForModel
        {
            get { return IsErrorCode(SacErrorCodes.NOT_AUTHORIZED_FOR_MODEL); }
        }

        /// <summary>
        /// Check if the error code was missing parameter
        /// </summary>
        public bool IsSacErrorCodeMissingParameter
        {
            get { return IsErrorCode(SacErrorCodes.MISSING_PARAMETER); }
        }
        /// <summary>
        /// Check if the error code was invalid parameter type
        /// </summary>
        public bool IsSacErrorCodeInvalidParameterType
        {
            get { return IsErrorCode(SacErrorCodes.INVALID_PARAMETER_TYPE); }
        }

        /// <summary>
        /// Check if the error code was invalid parameter value
        /// </summary>
        public bool IsSacErrorCodeInvalidParameterValue
        {
            get { return IsErrorCode(SacErrorCodes.INVALID_PARAMETER_VALUE); }
        }
        /// <summary>
        /// Check if the error code was version privileges
        /// </summary>
        public bool IsSacErrorCodeMissingVersionPrivilege
        {
            get { return IsErrorCode(SacErrorCodes.MISSING_VERSION_PRIVILEGE); }
        }
        /// <summary>
        /// Check if the error code was missing non version privileges
        /// </summary>
        public bool IsSacErrorCodeMissingNonVersionPrivilege
        {
            get { return IsErrorCode(SacErrorCodes.MISSING_NON_VERSION_PRIVILEGE); }
        }

        /// <summary>
        /// Check if the error code was missing conversion rates
        /// </summary>
        public bool IsSacErrorCodeMissingConversionRates
        {
            get { return IsErrorCode(SacErrorCodes.MISSING_CONVERSION_RATES); }
        }

        /// <summary>
        /// Check if the error code was in use
        /// </summary>
        public bool IsSacErrorCodeVersionInUse
        {
            get { return IsErrorCode(SacErrorCodes.VERSION_IN_USE); }
        }

        /// <summary>
        /// Check if the error code was description already exists
        /// </summary>
        public bool IsSacErrorCodeDescriptionAlreadyExists
        {
            get { return IsErrorCode(SacErrorCodes.DESCRIPTION_ALREADY_EXISTS); }
        }
        /// <summary>
        /// Check if the error code was state not found
        /// </summary>
        public bool IsSacErrorCodeStateNotFound
        {
            get { return IsErrorCode(SacErrorCodes.STATE_NOT_FOUND); }
        }
        /// <summary>
        /// Check if the error code was user not found
        /// </summary>
        public bool IsSacErrorCodeUserNotFound
        {
            get { return IsErrorCode(SacErrorCodes.USER_NOT_FOUND); }
        }
        /// <summary>
        /// Check if the error code was target version not found
        /// </summary>
        public bool IsSacErrorCodeTargetVersionNotFound
        {
            get { return IsErrorCode(SacErrorCodes.TARGET_VERSION_NOT_FOUND); }
        }
        /// <summary>
        /// Check if the error code was storage limit exceeded
        /// </summary>
        public bool IsSacErrorCodeStorageLimitExceeded
        {
            get { return IsErrorCode(SacErrorCodes.STORAGE_LIMIT_EXCEEDED); }
        }
        /// <summary>
        /// Check if the error code was not supported on model
        /// </summary>
        public bool IsSacErrorCodeNotSupportedOnModel
        {
            get { return IsErrorCode(SacErrorCodes.NOT_SUPPORTED_ON_MODEL); }
        }
        /// <summary>
        /// Check if the error code was unsupported characters
        /// </summary>
        public bool IsSacErrorCodeUnsupportedCharacters
        {
            get { return IsErrorCode(SacErrorCodes.UNSUPPORTED_CHARACTERS); }
        }
        /// <summary>
        /// Check if the error code was data locks violation
        /// </summary>
        public bool IsSacErrorCodeDataLocksViolation
        {
            get { return IsErrorCode(SacErrorCodes.DATALOCKS_VIOLATION); }
        }

        /// <summary>
        /// Code arrives as a string in the JSON; it is parsed here so that values like "1007" and
        /// "01007" both match 1007.
        /// </summary>
        private bool IsErrorCode(int requestedErrorCode)
        { 
            int parsedErrorCode;
            // A null, empty or non-numeric Code, or one outside the int range, fails to parse and
            // is treated as no match instead of throwing.
            if (!int.TryParse(Code, out parsedErrorCode))
            {
                return false;
            }
            return parsedErrorCode == requestedErrorCode;
        }
    }

    /// <summary>
    /// JSON mapping for a SAC API Error detail
    /// </summary>
    public class SacApiErrorDetail
    {
        /// <summary>
        /// SAC API error code
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// Error message
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
