/*
 * Groups fixed integer right IDs and fixed string object IDs as static readonly fields inside
 * nested structs, reached by qualified names such as FixedCeRightIDs.Right.VIEW or
 * FixedCUIDs.SystemObject.USERS. None of the structs holds instance state; they serve only as
 * named scopes. Many right IDs come in pairs, where the OWNER_ variant is built by OR-ing a base
 * ID with the OWNER bit, and those derived fields depend on static initialization order. Because
 * the fields are readonly rather than const, their values are read at run time, so they cannot be
 * used as switch case labels, attribute arguments or default parameter values.
 */
namespace BusinessObjects.DSWS.BIPlatform.Constants
{
    /// <summary>
    /// These values are single bits or a mask with no overlap between them: OWNER is 0x20000000
    /// (bit 29), DENY is 0x40000000 (bit 30), and PLUGIN_RIGHT is 0x1FFF0000, covering bits 16
    /// through 28.
    /// </summary>
    public struct FixedCeRightIDs
    {
        public static readonly int OWNER = 536870912;
        public static readonly int DENY = 1073741824;
        public static readonly int PLUGIN_RIGHT = 536805376;
        /// <summary>
        /// SEC_ID_ERROR is zero, the same as default(int), so an int field or array slot that was
        /// never assigned compares equal to it.
        /// </summary>
        public static readonly int SEC_ID_ERROR = 0;
                                            
        /// <summary>
        /// Every base ID here lies between 1 and 90, well below bit 16, so none collides with the
        /// OWNER bit or the PLUGIN_RIGHT mask. OR-ing OWNER onto a base ID therefore equals adding
        /// 536870912, and the base IDs are all distinct from one another.
        /// </summary>
        public struct Right
        {
            public static readonly int ADD = 1;
            public static readonly int VIEW = 3;
            public static readonly int VIEW_INSTANCE = 65;
            public static readonly int EDIT = 6;
            public static readonly int MODIFY_RIGHTS = 8;
            public static readonly int SCHEDULE = 21;
            public static readonly int RESCHEDULE = 75;
            public static readonly int DELETE = 22;
            public static readonly int DELETE_INSTANCE = 38;
            public static readonly int SCHEDULE_FOR = 76;
            public static readonly int PICK_MACHINES = 23;
            public static readonly int COPY = 61;
            public static readonly int REPLICATION = 81;
            public static readonly int SET_DESTINATION = 62;
            public static readonly int PAUSE_RESUME_SCHEDULE = 66;
            public static readonly int SECURELY_MODIFY_RIGHTS = 73;
            /// <summary>
            /// Example: OWNER_ADD is 1 | 536870912 = 536870913, and OWNER_VIEW is 3 | 536870912 =
            /// 536870915; AND-ing either with ~OWNER gives back the base ID. Static fields
            /// initialize in textual order, so each OWNER_ field must stay below the base field it
            /// reads. If it were moved above, it would read zero and hold OWNER alone. Reading
            /// FixedCeRightIDs.OWNER from this nested type starts the enclosing type's initializer
            /// first, so that value is always ready.
            /// </summary>
            public static readonly int OWNER_ADD = ADD | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_VIEW = VIEW | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_VIEW_INSTANCE = VIEW_INSTANCE | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_EDIT = EDIT | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_MODIFY_RIGHTS = MODIFY_RIGHTS | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_DELETE = DELETE | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_DELETE_INSTANCE = DELETE_INSTANCE | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_PAUSE_RESUME_SCHEDULE = PAUSE_RESUME_SCHEDULE | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_SECURELY_MODIFY_RIGHTS = SECURELY_MODIFY_RIGHTS | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_RESCHEDULE = RESCHEDULE | FixedCeRightIDs.OWNER;
            /// <summary>
            /// Declaration order does not follow numeric order, and base IDs are interleaved with
            /// OWNER_ pairs. Any new ID must be checked against every existing value here to avoid
            /// a duplicate.
            /// </summary>
            public static readonly int READ_MESSAGE = 80;
            public static readonly int EDIT_PASSWORD = 39;
            /// <summary>
            /// OWNER_EDIT_PASSWORD is 39 | 536870912 = 536870951. It is declared after
            /// EDIT_PASSWORD to keep the ordering rule above.
            /// </summary>
            public static readonly int OWNER_EDIT_PASSWORD = EDIT_PASSWORD | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_SCHEDULE_FOR = SCHEDULE_FOR | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_SCHEDULE = SCHEDULE | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_COPY = COPY | FixedCeRightIDs.OWNER;
            public static readonly int OWNER_SET_DESTINATION = SET_DESTINATION | FixedCeRightIDs.OWNER;
            public static readonly int MODIFY_INHERITANCE = 82;
            public static readonly int OWNER_MODIFY_INHERITANCE = MODIFY_INHERITANCE | FixedCeRightIDs.OWNER;
            public static readonly int ASSIGN_ROLE = 83;
            public static readonly int OWNER_ASSIGN_ROLE = ASSIGN_ROLE | FixedCeRightIDs.OWNER;
            public static readonly int EDIT_PREFERENCES = 84;
            public static readonly int OWNER_EDIT_PREFERENCES = EDIT_PREFERENCES | FixedCeRightIDs.OWNER;
            public static readonly int TRANSLATE = 89;
            public static readonly int OWNER_TRANSLATE = TRANSLATE | FixedCeRightIDs.OWNER;
            public static readonly int DOWNLOAD = 90;
            public static readonly int OWNER_DOWNLOAD = DOWNLOAD | FixedCeRightIDs.OWNER;
            /// <summary>
            /// IDs 45 through 57 form an unbroken run, and none of them has an OWNER_ counterpart
            /// in this struct.
            /// </summary>
            public static readonly int CHANGE_APS_FILE_SETTING = 45;
            public static readonly int CHANGE_SCHEDULING_SETTING = 46;
            public static readonly int CHANGE_SECURITY_SETTING = 47;
            public static readonly int VIEW_USER_SETTING = 48;
            public static readonly int VIEW_APS_FILE_SETTING = 49;
            public static readonly int VIEW_SCHEDULING_SETTING = 50;
            public static readonly int VIEW_SECURITY_SETTING = 51;
            public static readonly int VIEW_APS_CONNECTION_INFO = 52;
            public static readonly int VIEW_APS_INFO = 53;
            public static readonly int VIEW_APS_JOB_INFO = 54;
            public static readonly int CHANGE_INFO_SERVER_SETTING = 55;
            public static readonly int VIEW_INFO_SERVER_SETTING = 56;
            public static readonly int CHANGE_APS_INFO = 57;
            /// <summary>
            /// 63 and 64 sit between COPY (61), SET_DESTINATION (62) and VIEW_INSTANCE (65), so
            /// this range has no free value left for a new ID.
            /// </summary>
            public static readonly int NO_INHERIT_GROUPS = 63;
            public static readonly int NO_INHERIT_FOLDERS = 64;
            public static readonly int META_DATA_USE_RIGHT = 70;
        }
    }

    /// <summary>
    /// Holds string identifiers grouped into four nested structs; the values are used as opaque
    /// text and carry no structure that code here relies on. Static readonly fields can be assigned
    /// only by the type's own initializers or static constructor, so callers cannot replace them.
    /// </summary>
    public struct FixedCUIDs
    {
        public struct RootFolder
        {
            public static readonly string CONNECTIONS = "AZVXOgKIBEdOkiXzUuybja4";
            public static readonly string SEMANTIC_LAYERS = "AXvZXmnw0m5FlCfZzIxMzBI";
            public static readonly string UNIVERSES = "AWcPjwbDdBxPoXPBOUCsKkk";
            public static readonly string COLLABORATIONS = "Ae2vMmNGW.JGhGacJCbvzno";
            public static readonly string REPOSITORIES = "Af70yrP9E5NPjrwxzuyZoaU";
            public static readonly string LOVS = "Aef.3x0HXzRAqt.urpVdmiI";
            public static readonly string APPLICATION_CONFIGS = "AWItAeqx.FpBgqTpFH8LqwE";
            public static readonly string APPLICATIONS = "AdoctK9h1sBHp3I6uG0Sh7M";
            public static readonly string CATEGORIES = "AaIf8uqN5AZAn7jke7q8ffw";
            public static readonly string PERSONAL_CATEGORIES = "ATI2BcB9RGBFuBi5s1TwL7k";
            public static readonly string INBOXES = "AVmJiqdOvoRBoU1vQCZydFE";
            public static readonly string FAVOURITE_FOLDERS = "AWigQI18AAZJoXfRHLzWJ2c";
            public static readonly string FOLDERS = "ASHnC0S_Pw5LhKFbZ.iA_j4";
            public static readonly string TEMPORARY_STORAGE_FOLDERS = "AcUD83fMJzRDqb5l9u92aAA";
            public static readonly string PROFILES = "AR7QX6oTAqpLn1M6b8hsYjM";
        }
        
        public struct AppConfigObject
        {
            public static readonly string APP_FOUNDATION = "AbxRrc0wjcxAvOnR5or2NIc";
            public static readonly string CMC = "AWNa_Y2M2V5Kkbb_0WHpGok";
            public static readonly string DESIGNER = "AY3aQPFefXxGinNQEMRoJiY";
            public static readonly string REPORTCONVTOOL = "AXe2sSavO5ZDnwhaEqLTmTA";
            public static readonly string DISCUSSION = "AaaaLfczFUVIgfJc0gSQ4do";
            public static readonly string INFOVIEW = "Ac7UIwmYafpFuhiiw6FRXLQ";
            public static readonly string STRATEGY_BUILDER = "Aa1ZjkAwHRBFjm.qGvB1HmA";
            public static readonly string WEB_INTELLIGENCE = "AVIDtyVgkkRGsYRNac8iUM0";
        }
        
        /// <summary>
        /// Relation.CATEGORY and SystemObject.CATEGORY have the same name but different values.
        /// Code must qualify them with the containing struct; importing both structs with using
        /// static would make the bare name ambiguous.
        /// </summary>
        public struct Relation
        {
            public static readonly string CATEGORY = "Ad_M6fpwxd5PhA.DP0TSjnc";
            public static readonly string CONNUNIVERSE_DATA_CONNECTION = "ARfH9cmwJrFKhn.UCImlAIM";
            public static readonly string UNIVERSE_COREUNIVERSE = "AdC1CqHbSe1Ai.dc4kJ3Xgg";
            public static readonly string WEBI_UNIVERSE = "AYgTOu7lRAhDguRvZn7j2z0";
            public static readonly string FULLCLIENT_WEBI = "AX9IG3B4u0BCgT6VhT.RZYI";
        }
        
        /// <summary>
        /// Every field in this struct is a string, like those in the sibling structs. Comparing one
        /// of these values against text from elsewhere with ordinal equality matches exact
        /// characters, including case and the '.' and '_' characters that some values contain.
        /// </summary>
        public struct SystemObject
        {
            public static readonly string CMS = "AXNWWTizCNNBrOt2AVUPfyE";
            public static readonly string INDEX = "AdOUe77Fi0pGl_B_jDkxh_c";
            public static readonly string RELATIONSHIPS = "AYYjM86wh3BFpIxkt4m0XBc";
            public static readonly string PLUGINS = "AfJefXvM1T9Mh1GYkmoOlP8";
            public static readonly string DESKTOP_PLUGIN = "AZTuljjHVn1LnsUsZK6gSos";
            public static readonly string TOKENS = "AQa5hxfvK2FOgg0u6BqZ310";
            public static readonly string GUEST = "AcgOFGfhCzJEg.VjnPaidmI";
            public static readonly string SUPERUSER = "AfRWaT5_131NlLLf5bRMLKY";
            public static readonly string EVERYONE = "AWiHvq39Xe9FtwJZUWJ31h0";
            public static readonly string ADMINISTRATORS = "AS3BN0tYDc5DtiS5dx5ehNg";
            public static readonly string FOLDER = "AT_gsrJvHKJLqdIXJsKVMY4";
            public static readonly string SERVERS = "AS5D8pcHVf9Fl8UCS3ATpIc";
            public static readonly string SERVERGROUPS = "AYyTUnArtrRBvNtMLksi_0o";
            public static readonly string FAVORITE = "AZ0NIQgXBZNKvR3wk0KBjH4";
            public static readonly string USERS = "AXhmigik4CBKra9ZYzR2ezE";
            public static readonly string USERGROUPS = "AW7cVzZFpgFGjOVUdCiOpfE";
            public static readonly string EVENTS = "AccQcXgPa09ItUYKNpuwo6A";
            public static readonly string CALENDARS = "Admn54NW6iJOjdI67VDKeZk";
            public static readonly string LOGON_SESSIONS = "AYehkSvrLe1CsFqhXypUQ1I";
            public static readonly string LICENSE_KEYS = "Aa.csD5VlndMiTmMDZpIy4Q";
            public static readonly string INBOX = "AfwWpygMc4pFlgS71iAdMqE";
            public static readonly string CATEGORY = "AQ7WKE.RWU9Lu4s_6QHWSlg";
            public static readonly string PERSONAL_CATEGORY = "AcrGMv1TVDFOptLSFaDXKdk";
            public static readonly string REPORT = "AURH1uVOzUZDp8QTF2KnXmk";
            public static readonly string ENTERPRISE_AUTHENTICATION = "AUlt35GHrYBPvNJ9ApIijWs";
        }
    }
}
