/*
 * Groups the string constants used when logging connection traffic. The outer class holds the log
 * prefix and the kinds of log message. The nested class lists the request purposes that can be
 * named in a log entry. Both classes are used only for their constants.
 */
using IKVM.Attributes;
using Object = java.lang.Object;

namespace dramevel.ip.bi.bics.service.connection.ina.logging {
    public class INALoggingValues : Object {
        
        /// <summary>
        /// Text placed at the start of log lines.
        /// </summary>
        public const string LOG_PREFIX = "[BICS HANA]";
        public const string EMPTY_MESSAGE = "EMPTY_MESSAGE";
        public const string INA_MESSAGE = "INA_MESSAGE";
        public const string HTTPCONNECTION = "HTTPCONNECTION";
        public const string NEWDBVERSION = "NEWDBVERSION";

        public INALoggingValues() {
        }
        
        /// <summary>
        /// Not static, so creating an instance requires an instance of the outer class, which the
        /// constructor stores.
        /// </summary>
        public class INALoggingRequestPurpose : Object {
            public const string SERVER_INFO = "SERVER_INFO";
            public const string GET_CUBE_META_DATA = "GET_CUBE_META_DATA";
            public const string GET_BLENDED_CUBE_META_DATA = "GET_BLENDED_CUBE_META_DATA";
            public const string GET_RESULT_SET = "GET_RESULT_SET";
            public const string CLOSE_DATASOURCE = "CLOSE_DATASOURCE";
            public const string GET_MEMBERS = "GET_MEMBERS";
            public const string GET_BLENDED_MEMBERS = "GET_BLENDED_MEMBERS";
            public const string VARIABLE_SUBMIT = "VARIABLE_SUBMIT";
            public const string OBJECT_SERVICES = "OBJECT_SERVICES";
            public const string HIERARCHY_LEVEL = "HIERARCHY_LEVEL";
            public const string GET_HIERARCHY_MEMBERS = "GET_HIERARCHY_MEMBERS";
            public const string FORMULA_CAPABILITIES = "FORMULA_CAPABILITIES";
            public const string GET_HIERARCHY_ANCESTOR_NODES = "GET_HIERARCHY_ANCESTOR_NODES";
            public const string GET_OBJECT_DETAILS = "GET_OBJECT_DETAILS";
            
            
            /// <summary>
            /// Keeps the outer instance in outerValues, which nothing in this class reads.
            /// </summary>
            public INALoggingRequestPurpose(INALoggingValues inalv) {
                this.outerValues = inalv;
            }
            
            [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
            internal INALoggingValues outerValues;
        }
    }
}
