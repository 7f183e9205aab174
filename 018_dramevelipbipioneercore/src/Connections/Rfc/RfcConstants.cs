/*
 * Names used when calling remote function modules: the RfcTextFormats enum, and a static class of
 * string constants for function names, their parameter, table and field names, and short code
 * values. Public constants are compiled into the assemblies that use them, so changing one means
 * rebuilding those assemblies. Internal ones are visible only inside this assembly. Several
 * constants share the same string, so code that compares by value can't tell which constant a
 * value came from.
 */
namespace dramevel.ip.bi.pioneer.core.Connections.Rfc
{
    /// <summary>
    /// Explicit values start at 1, so default(RfcTextFormats), which is 0, is not a named member.
    /// </summary>
    public enum RfcTextFormats
    {
        Asc = 1,
        Htm = 2,
        Rtf = 3
    }

    public static class RfcConstants
    {
        /// <summary>
        /// A function name followed by the names grouped with it. NAME and VALUE are table field
        /// names.
        /// </summary>
        public const string RFC_RSAO_BICS_SESSION_INITIALIZE = "RSAO_BICS_SESSION_INITIALIZE";
        public const string RFC_PARAMETER_FRONTEND_PROPERTIES = "I_T_FRONTEND_PROPERTIES";
        public const string RFC_PARAMETER_BACKEND_PROPERTIES = "E_T_BACKEND_PROPERTIES";
        public const string RFC_E_T_MESSAGES = "E_T_MESSAGES";
        public const string RFC_E_T_MESSAGE = "E_T_MESSAGE";
        public const string RFC_TABLE_FIELD_NAME = "NAME";
        public const string RFC_TABLE_FIELD_VALUE = "VALUE";
        
        /// <summary>
        /// The next group. RFC_PARAMETER_SUBRC holds the same string as RFC_E_SUBRC further down.
        /// </summary>
        public const string RFC_RSWAD_URL_GET = "RSWAD_URL_GET";
        public const string RFC_PARAMETER_ACTION = "I_ACTION";
        public const string RFC_PARAMETER_OBJTYPE = "I_OBJTYPE";
        public const string RFC_PARAMETER_TECHNAME = "I_TECHNAME";
        public const string RFC_PARAMETER_SERVICE_35 = "I_SERVICE_35";
        public const string RFC_PARAMETER_SUBRC = "E_SUBRC";
        public const string RFC_PARAMETER_URL = "E_URL";
        /// <summary>
        /// These are named as parameter values, unlike the parameter names just above.
        /// </summary>
        public const string RFC_PARAMETER_VALUE_CREATE_PORTAL_URL = "CREATE_PORTAL_URL";
        public const string RFC_PARAMETER_VALUE_TMPL = "TMPL";
        public const string RFC_PARAMETER_VALUE_BTMP = "BTMP";
        public const string RFC_PARAMETER_VALUE_CONSTRUCT_START_URL_3X = "CONSTRUCT_START_URL_3X";
        public const string RFC_HTTP_GET_URL2 = "HTTP_GET_URL2";

        /// <summary>
        /// Group with ID, NUMBER, TEXTFORMAT, LINKPATTERN, four MESSAGE_V slots numbered 1 to 4,
        /// and the RETURN, TYPE, TEXT and LINE names.
        /// </summary>
        public const string RFC_BAPI_MESSAGE_GETDETAIL = "BAPI_MESSAGE_GETDETAIL";
        public const string RFC_PARAMETER_ID = "ID";
        public const string RFC_PARAMETER_NUMBER = "NUMBER";
        public const string RFC_PARAMETER_TEXTFORMAT = "TEXTFORMAT";
        public const string RFC_PARAMETER_LINKPATTERN = "LINKPATTERN";
        public const string RFC_PARAMETER_MESSAGE_V1 = "MESSAGE_V1";
        public const string RFC_PARAMETER_MESSAGE_V2 = "MESSAGE_V2";
        public const string RFC_PARAMETER_MESSAGE_V3 = "MESSAGE_V3";
        public const string RFC_PARAMETER_MESSAGE_V4 = "MESSAGE_V4";
        public const string RFC_PARAMETER_RETURN = "RETURN";
        public const string RFC_STRUCFIELD_TYPE = "TYPE";
        public const string RFC_TABLE_TEXT = "TEXT";
        public const string RFC_TABLE_FIELD_LINE = "LINE";

        /// <summary>
        /// Internal from here on, except the few constants marked public, which other assemblies
        /// can also use.
        /// </summary>
        internal const string RFC_RSAO_GET_REENTRY_TICKET = "RSAO_GET_REENTRY_TICKET";
        internal const string RFC_E_TICKET = "E_TICKET";
        
        internal const string RFC_RSOBJS_ALTER_NODE_REFS = "RSOBJS_ALTER_NODE_REFS";
        internal const string RFC_I_S_PARAMS = "I_S_PARAMS";
        internal const string RFC_OBJ_TYPE = "OBJ_TYPE";
        internal const string RFC_OBJ_TECHNAME = "OBJ_TECHNAME";
        internal const string RFC_OBJ_TEXT = "OBJ_TEXT";
        internal const string RFC_ACTION = "ACTION";
        internal const string RFC_OBJ_VIEW = "OBJ_VIEW";
        internal const string RFC_OBJ_KEY = "OBJ_KEY";
        internal const string RFC_ROLE_KEY = "ROLE_KEY";
        /// <summary>
        /// RFC_ROLE and RFC_DELETE_FROM_ROLE are public in an otherwise internal group.
        /// </summary>
        public const string RFC_ROLE = "RO";
        public const string RFC_DELETE_FROM_ROLE = "D";
        internal const string RFC_NODE_ID = "NODE_ID";
        
        internal const string RFC_I_S_SEARCH_PARAMS = "I_S_SEARCH_PARAMS";
        internal const string RFC_I_T_SEARCH_ATTR = "I_T_SEARCH_ATTR";
        internal const string RFC_SEARCH_STRING = "SEARCH_STRING";
        internal const string RFC_SEARCH_IN_KEY = "SEARCH_IN_KEY";
        internal const string RFC_SEARCH_IN_TEXT = "SEARCH_IN_TEXT";
        internal const string RFC_ICON_TYPE = "ICON_TYPE";
        /// <summary>
        /// Short codes. RFC_SEARCH_OPEN_MODE has the same string as RFC_OPEN.
        /// </summary>
        internal const string RFC_BW_DIRECT_SEARCH = "SN";
        internal const string RFC_SEARCH_OPEN_MODE = "O";
        internal const string RFC_CDS_VIEWNAME = "CDS_VIEWNAME";
        internal const string RFC_SERVICES = "SERVICES";
        /// <summary>
        /// Public two-digit codes. "00" and "02" also appear as RFC_DV_1X and RFC_DV_2X, so equal
        /// strings don't show which constant set them.
        /// </summary>
        public const string RFC_OT_EXCEL = "00";
        public const string RFC_OT_PPT = "01";
        public const string RFC_OT_EPM_EXCEL = "02";
        public const string RFC_OT_EPM_PPT = "03";

                         
        /// <summary>
        /// Group used for deletion, with its options structure, option field names and a return
        /// code name.
        /// </summary>
        internal const string RFC_RSOBJS_S_DELETE_OPTIONS = "RSOBJS_S_DELETE_OPTIONS";
        internal const string RFC_RSOBJS_DELETE = "RSOBJS_DELETE";
        internal const string DELETE_OPTIONS = "I_DELETE_OPTIONS";
        internal const string RFC_CHECK_ONLY = "CHECK_ONLY";
        internal const string RFC_DELETE_IF_LOCKED = "DELETE_IF_LOCKED";
        internal const string RFC_DELETE_IF_USED = "DELETE_IF_USED";
        /// <summary>
        /// Same string as RFC_PARAMETER_SUBRC.
        /// </summary>
        internal const string RFC_E_SUBRC = "E_SUBRC";

        internal const string RFC_EXPAND_NODE_ID = "EXPAND_NODE_ID";
        internal const string RFC_DISP_MODE = "DISP_MODE";
        internal const string RFC_TLOGO = "TLOGO";
        internal const string RFC_OBJNM = "OBJNM";
        internal const string RFC_ASC_TYPE = "ASC_TYPE";
        internal const string RFC_S_ALIAS = "S_ALIAS"; 

        internal const string RFC_SUBTYPE = "SUBTYPE";
        internal const string RFC_SYSCON_TYPE = "SYSCON_TYPE";
        internal const string RFC_SYSCON = "SYSCON";
        internal const string RFC_QUERYVIEW = "VW3X";

        internal const string RSOBJS_GET_NODES = "RSOBJS_GET_NODES";

        internal const string RFC_RSAO_BICS_DELETE = "RSAO_BICS_DELETE";
        internal const string RFC_RSAO_BICS_OPEN = "RSAO_BICS_OPEN";
        internal const string RFC_RSAO_BICS_CLOSE = "RSAO_BICS_CLOSE";
        internal const string RFC_IV_FORCE_DELETE = "IV_FORCE_DELETE";
        
        internal const string RFC_X = "X";
        internal const string RFC_CONTENT = "CONTENT";
        internal const string RFC_FILETYPE = "FILETYPE";
        /// <summary>
        /// The string value is shorter than the constant name.
        /// </summary>
        internal const string RFC_DESCRIPTION = "DESCR";
        internal const string RFC_OWNER = "OWNER";
        /// <summary>
        /// RFC_LAST_CHANGED_BY and RFC_LAST_CHANGED_AT have values that don't match their constant
        /// names.
        /// </summary>
        internal const string RFC_LAST_CHANGED_BY = "TSTPNM";
        internal const string RFC_LAST_CHANGED_AT = "TIMESTMP";
        internal const string RFC_E_S_AO_ROOT_OBJ = "E_S_AO_ROOT_OBJ";
        internal const string RFC_E_S_AUTH_PROFILE = "E_S_AUTH_PROFILE";
        internal const string RFC_E_T_AO_XREF_OBJ = "E_T_AO_XREF_OBJ";
        internal const string RFC_E_T_NODES = "E_T_NODES";
        /// <summary>
        /// Name and value differ: the value contains TX where the constant name has T.
        /// </summary>
        internal const string RFC_E_T_NODES_ADD = "E_TX_NODES_ADD";

        /// <summary>
        /// RFC_OPEN shares "O" with RFC_SEARCH_OPEN_MODE.
        /// </summary>
        internal const string RFC_OPEN = "O";
        internal const string RFC_SAVE = "S";
        internal const string RFC_CACHE = "CACHE";
        internal const string RFC_CHANGE = "CHANGE";

        /// <summary>
        /// Group of names that follows the save function name. The I_T_AO_XREF_OBJ table name
        /// mirrors E_T_AO_XREF_OBJ above with an I_ prefix.
        /// </summary>
        internal const string RFC_RSAO_BICS_SAVE = "RSAO_BICS_SAVE";
        internal const string RFC_IV_TECHNAME = "IV_TECHNAME";
        internal const string RFC_IV_DESCRIPTION = "IV_DESCRIPTION";
        internal const string RFC_IV_CONTENT = "IV_CONTENT";
        internal const string RFC_IV_OBJTYPE = "IV_OBJTYPE";
        internal const string RFC_IV_FILETYPE = "IV_FILETYPE";
        internal const string RFC_IV_OBJ_TIMESTAMP = "IV_OBJ_TIMESTAMP";
        internal const string RFC_IV_DOCVERSION = "IV_DOCVERSION";
        internal const string RFC_E_V_UPDATED = "E_V_UPDATED";
        internal const string RFC_I_T_AO_XREF_OBJ = "I_T_AO_XREF_OBJ";

        /// <summary>
        /// Public codes. RFC_DV_1X and RFC_DV_2X equal RFC_OT_EXCEL and RFC_OT_EPM_EXCEL, and two
        /// four-letter codes follow.
        /// </summary>
        public const string RFC_DV_1X = "00";
        public const string RFC_DV_2X = "02";
        public const string RFC_AAOE = "AAOE";
        public const string RFC_AAOP = "AAOP";
    }

}
