/*
 * Holds defaults and action codes for memory checks: a reserved-memory default of 100, four string
 * defaults and sixteen action flags. The string defaults cover activation, check points, minimum
 * deltas and alert levels. Each flag value is a separate power of two from 1 to 32768. The nested
 * __Fields class repeats every constant with the same value.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.util.memory
{
    public interface IMemoryCheck
    {
        public const int RESERVED_MEMORY_DEFAULT = 100;

        /// <summary>
        /// The list defaults are comma-separated numbers stored as strings. CHECK_POINTS_DEFAULT
        /// holds seven numbers, and the minimum-delta and alert-level defaults hold three each. The
        /// alert levels rise from 65 through 70 to 76.
        /// </summary>
        public const string CHECK_ACTIVATION_DEFAULT = "0";

        public const string CHECK_POINTS_DEFAULT = "20,60,20,1,3000,2,20000";

        public const string CHECK_MIN_DELTA_DEFAULTS = "0,10,12";

        public const string CHECK_ALERT_LEVELS_DEFAULTS = "65,70,76";

        /// <summary>
        /// Each action value sets a different bit, so flags combine by bitwise OR without overlap.
        /// For example, rejecting web requests and exports gives 8 | 16 = 24, and (mask &amp; 16)
        /// != 0 tests for the export bit.
        /// </summary>
        public const int ACTION_MB_JUST_CHECK = 1;

        public const int ACTION_REJECT_APPLICATION = 2;

        public const int ACTION_REJECT_WEB_SESSION = 4;

        public const int ACTION_REJECT_WEB_REQUEST = 8;

        public const int ACTION_REJECT_EXPORT = 16;

        public const int ACTION_REJECT_RESULT_SET_REQUEST = 32;

        public const int ACTION_REJECT_RESULT_SET_CREATION = 64;

        public const int ACTION_REJECT_TEMPLATE_DEPLOYMENT = 128;

        public const int ACTION_REJECT_TRUE_TYPE_FONT = 256;

        public const int ACTION_REJECT_BUFFER_APPEND = 512;

        /// <summary>
        /// The BEFORE and AFTER flags for DOM parsing and for RFC calls are separate bits, so a
        /// mask can name either point or both. For example, 1024 | 2048 = 3072 covers DOM parsing
        /// before and after.
        /// </summary>
        public const int ACTION_REJECT_DOM_PARSER_BEFORE = 1024;

        public const int ACTION_REJECT_DOM_PARSER_AFTER = 2048;

        public const int ACTION_REJECT_RFC_FUNCTION_CALL_BEFORE = 4096;

        public const int ACTION_REJECT_RFC_FUNCTION_CALL_AFTER = 8192;

        public const int ACTION_REJECT_RFC_FUNCTION_APPEND_ROW = 16384;

        /// <summary>
        /// This is the highest bit in use, so all sixteen flags together give 65535, which fits in
        /// an int.
        /// </summary>
        public const int ACTION_RUN_GC_EXPLICIT = 32768;

        [HideFromJava]
        sealed class __Fields
        {
            /// <summary>
            /// These are const copies. Callers compiled against an older value keep it until they
            /// are rebuilt, so any change has to be made in both places.
            /// </summary>
            public const int RESERVED_MEMORY_DEFAULT = 100;

            public const string CHECK_ACTIVATION_DEFAULT = "0";

            public const string CHECK_POINTS_DEFAULT = "20,60,20,1,3000,2,20000";

            public const string CHECK_MIN_DELTA_DEFAULTS = "0,10,12";

            public const string CHECK_ALERT_LEVELS_DEFAULTS = "65,70,76";

            public const int ACTION_MB_JUST_CHECK = 1;

            public const int ACTION_REJECT_APPLICATION = 2;

            public const int ACTION_REJECT_WEB_SESSION = 4;

            public const int ACTION_REJECT_WEB_REQUEST = 8;

            public const int ACTION_REJECT_EXPORT = 16;

            public const int ACTION_REJECT_RESULT_SET_REQUEST = 32;

            public const int ACTION_REJECT_RESULT_SET_CREATION = 64;

            public const int ACTION_REJECT_TEMPLATE_DEPLOYMENT = 128;

            public const int ACTION_REJECT_TRUE_TYPE_FONT = 256;

            public const int ACTION_REJECT_BUFFER_APPEND = 512;

            public const int ACTION_REJECT_DOM_PARSER_BEFORE = 1024;

            public const int ACTION_REJECT_DOM_PARSER_AFTER = 2048;

            public const int ACTION_REJECT_RFC_FUNCTION_CALL_BEFORE = 4096;

            public const int ACTION_REJECT_RFC_FUNCTION_CALL_AFTER = 8192;

            public const int ACTION_REJECT_RFC_FUNCTION_APPEND_ROW = 16384;

            public const int ACTION_RUN_GC_EXPLICIT = 32768;

            private __Fields()
            {
            }
        }
    }
}
