/*
 * Declares a validator for server calls, each passed as an IServerCallProxy. A call can be
 * counted, serialized, validated and deserialized, and a later call confirms it. The validator
 * also holds a session id as a string and reports whether it is an RFC abstraction.
 */
namespace dramevel.ip.bi.@base.application.service.validator
{
    public interface IServerCallValidator : dramevel.ip.bi.@base.application.service.validator.IServerCallValidatorBase
    {
        /// <summary>
        /// POINT_BEFORE is 0 and POINT_AFTER is 1. __Fields repeats both with the same values.
        /// </summary>
        public const int POINT_BEFORE = 0;
        public const int POINT_AFTER = 1;
        void increaseServerCallNumber(dramevel.ip.bi.@base.application.service.validator.IServerCallProxy iscp);
        void serializeServerCall(dramevel.ip.bi.@base.application.service.validator.IServerCallProxy iscp);
        int validateServerCall(dramevel.ip.bi.@base.application.service.validator.IServerCallProxy iscp);
        void deserializeServerCall(dramevel.ip.bi.@base.application.service.validator.IServerCallProxy iscp);
        void setSessionId(string s);
        string getSessionId();
        void confirmServerCall();
        /// <summary>
        /// Takes an int next to the proxy; the POINT constants above are the int codes this
        /// interface names.
        /// </summary>
        bool hasSerialization(dramevel.ip.bi.@base.application.service.validator.IServerCallProxy iscp, int i, bool b);
        bool isRfcAbstraction();

        public sealed class __Fields
        {
            public const int POINT_BEFORE = 0;
            public const int POINT_AFTER = 1;
            private __Fields() { }
        }
    }
}
