// Stand-in for the RFC client's exception types: the ones the program throws and catches.
using System;

namespace SAP.Middleware.Connector
{
    public class RfcBaseException : Exception
    {
        public const int NCO_ERROR_ABAP_MESSAGE = 1;
        public const int NCO_ERROR_COMMUNICATION = 2;
        public const int NCO_ERROR_LOGON_FAILURE = 3;
        public const int NCO_ERROR_INVALID_PARAMETER = 4;
        public const int NCO_ERROR_ILLEGAL_STATE = 5;
        public const int NCO_ERROR_HOST_UNKNOWN = 6;
        public const int NCO_ERROR_SERVICE_UNKNOWN = 7;
        public const int NCO_ERROR_CONNECTION_RESET_BY_PEER = 8;
        public const int NCO_ERROR_CONNECTION_STATE = 9;
        public const int NCO_ERROR_LOAD_BALANCING_UNKNOWN_GROUP = 10;
        public const int NCO_ERROR_CANCELED = 11;
        public const int NCO_ERROR_SERIALIZATION = 12;

        public RfcBaseException(int errorCode, string message, Exception innerException = null) : base(message, innerException)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }

        public string Key { get; set; }
    }

    public class RfcCommunicationException : RfcBaseException
    {
        public RfcCommunicationException(string message) : base(NCO_ERROR_COMMUNICATION, message) { }
    }

    public class RfcCommunicationCanceledException : RfcBaseException
    {
        public RfcCommunicationCanceledException(string message) : base(NCO_ERROR_COMMUNICATION, message) { }
    }

    public class RfcSerializationException : RfcBaseException
    {
        public RfcSerializationException(string message) : base(NCO_ERROR_SERIALIZATION, message) { }
    }

    public class RfcLogonException : RfcBaseException
    {
        public RfcLogonException(string message, Exception innerException = null) : base(NCO_ERROR_LOGON_FAILURE, message, innerException) { }
    }

    public class RfcInvalidParameterException : RfcBaseException
    {
        public RfcInvalidParameterException(string message) : base(NCO_ERROR_INVALID_PARAMETER, message) { }
    }

    public class RfcInvalidStateException : RfcBaseException
    {
        public RfcInvalidStateException(string message) : base(NCO_ERROR_ILLEGAL_STATE, message) { }
    }

    public class RfcAbapException : RfcBaseException
    {
        public RfcAbapException(string key, string message) : base(NCO_ERROR_ABAP_MESSAGE, message)
        {
            Key = key;
        }
    }

    public class RfcAbapClassicException : RfcAbapException
    {
        public RfcAbapClassicException(string key, string message) : base(key, message) { }
    }

    public class RfcAbapRuntimeException : RfcAbapException
    {
        public RfcAbapRuntimeException(string key, string message) : base(key, message) { }
    }

    public class RfcAbapMessageException : RfcAbapException
    {
        public RfcAbapMessageException(string key, string message, string abapMessageNumber = null) : base(key, message)
        {
            AbapMessageNumber = abapMessageNumber;
        }

        public string AbapMessageNumber { get; }
    }
}
