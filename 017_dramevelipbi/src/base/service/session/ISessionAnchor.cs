/*
 * Declares the view of a session that reports its id, debug mode and level, trace mode and whether
 * RFC trace replay or recording is active, and that hands out ids through createId. The TRACE_MODE
 * constants are mirrored in the nested __Fields class, which is hidden from Java.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.session {
    public interface ISessionAnchor {
        /// <summary>
        /// Apart from TRACE_MODE_NONE (0), each trace mode is a distinct bit, so a value of 1 | 2 =
        /// 3 would carry both of the first two flags, and 0 has no bit set.
        /// </summary>
        public const int TRACE_MODE_NONE = 0;
        public const int TRACE_MODE_BI_TRACE = 1;
        public const int TRACE_MODE_BI_TRACE_ADD_VALIDATION_META_DATA = 2;
        public const int TRACE_MODE_VALIDATION_META_DATA_ONLY = 4;
        public const int TRACE_MODE_REPLAY = 8;
        public const int TRACE_MODE_RECORD_MOCK = 16;
        bool isDebugMode();
        int getDebugLevel();
        string getSessionId();
        int createId();
        int getTraceMode();
        bool isRfcTraceReplayActive();
        bool isRfcTraceRecordingActive();
        bool useProfilingMode();
        [HideFromJava]
        public sealed class __Fields {
            public const int TRACE_MODE_NONE = 0;
            public const int TRACE_MODE_BI_TRACE = 1;
            public const int TRACE_MODE_BI_TRACE_ADD_VALIDATION_META_DATA = 2;
            public const int TRACE_MODE_VALIDATION_META_DATA_ONLY = 4;
            public const int TRACE_MODE_REPLAY = 8;
            public const int TRACE_MODE_RECORD_MOCK = 16;
            private __Fields() {
            }
        }
    }
}
