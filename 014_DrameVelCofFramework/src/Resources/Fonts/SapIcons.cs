/*
 * Maps readable constant names to one-character strings whose code points, from U+E000 to U+E212,
 * lie in the Unicode Private Use Area. The standard assigns no meaning there, so a value shows its
 * intended icon only when the text is drawn with the font that the two family constants name. The
 * class is static and holds nothing but compile-time constants, so there is no state, no
 * initialization and no call order to respect. An icon constant supplies the text and a family
 * constant supplies the font, and the caller has to combine the two. Some names share a code point
 * and act as interchangeable aliases.
 */
namespace DrameVel.Cof.Framework.Resources.Fonts
{
    /// <summary>
    /// Contains the code points of the Sap-icons font.
    /// </summary>
    public static class SapIcons
    {
        /// <summary>
        /// Bare family name with no location part, for places where a font is chosen by name alone.
        /// Its letter case differs from the name after '#' in FONT_FAMILY_XAML, and the two are
        /// separate literals, so editing one leaves the other unchanged.
        /// </summary>
        public const string FONT_FAMILY = @"Sap-icons";
        /// <summary>
        /// WPF font-family syntax: the text before '#' is a component path into the resources of
        /// the assembly whose short name is Framework, in the folder Resources/Fonts, and the text
        /// after '#' is the family name searched for in the font files of that folder. Moving the
        /// font files, renaming that assembly or changing the embedded family name breaks the
        /// lookup, and in any other font these Private Use Area characters do not show the icons.
        /// </summary>
        public const string FONT_FAMILY_XAML = @"/Framework;Component/Resources/Fonts/#SAP-icons";
        
        public const string ACCELERATED = "\uE0E0";
        /// <summary>
        /// Like every member of the class, this is a const, so its value is copied into each
        /// calling assembly when that assembly is compiled. A changed code point reaches another
        /// assembly only after that assembly is rebuilt, and a renamed constant breaks its callers
        /// at compile time.
        /// </summary>
        public const string ACCEPT = "\uE05B";
        /// <summary>
        /// U+E000 is the first code point of the Private Use Area and the lowest value in this
        /// class. Entries are listed by name, not by code point, and each has an explicit literal,
        /// so reordering or inserting lines never shifts any value, and new entries can go in their
        /// alphabetical place.
        /// </summary>
        public const string ACCIDENTAL_LEAVE = "\uE000";
        public const string ACCOUNT = "\uE001";
        public const string ACCOUNTING_DOCUMENT_VERIFICATION = "\uE126";
        public const string ACTION = "\uE05A";
        public const string ACTION_SETTINGS = "\uE0A6";
        public const string ACTIVATE = "\uE208";
        public const string ACTIVITIES = "\uE059";
        /// <summary>
        /// A numeric suffix only names another glyph with its own code point: ACTIVITY_2 is U+E1A7,
        /// one below ADD_ACTIVITY_2 at U+E1A8. No value here is computed from a related name, so
        /// each literal has to be checked on its own.
        /// </summary>
        public const string ACTIVITY_2 = "\uE1A7";
        public const string ACTIVITY_ASSIGNED_TO_GOAL = "\uE1AA";
        public const string ACTIVITY_INDIVIDUAL = "\uE1A6";
        public const string ACTIVITY_ITEMS = "\uE1A9";
        /// <summary>
        /// Worked value: ADD[0] is the char U+E058, and (int)ADD[0] is 0xE058 = 14 × 4096 + 5 × 16
        /// + 8 = 57432. Going the other way, ((char)57432).ToString() equals ADD, which lets a code
        /// point obtained elsewhere be matched against these constants.
        /// </summary>
        public const string ADD = "\uE058";
        public const string ADD_ACTIVITY = "\uE1A5";
        public const string ADD_ACTIVITY_2 = "\uE1A8";
        public const string ADD_CONTACT = "\uE179";
        public const string ADD_COURSEBOOK = "\uE098";
        public const string ADD_EQUIPMENT = "\uE1A4";
        public const string ADD_FAVORITE = "\uE057";
        public const string ADD_FILTER = "\uE056";
        public const string ADD_PHOTO = "\uE144";
        public const string ADD_PROCESS = "\uE206";
        public const string ADD_PRODUCT = "\uE142";
        public const string ADDRESS_BOOK = "\uE055";
        public const string ADDRESSES = "\uE054";
        public const string ALERT = "\uE053";
        public const string ALONG_STACKED_CHART = "\uE052";
        public const string ALPHABETICAL_ORDER = "\uE051";
        public const string APPOINTMENT = "\uE050";
        public const string APPOINTMENT_2 = "\uE0AE";
        public const string APPROVALS = "\uE04F";
        public const string AREA_CHART = "\uE193";
        public const string AROBASE = "\uE063";
        /// <summary>
        /// ARROW_TOP, ARROW_RIGHT, ARROW_LEFT and ARROW_BOTTOM are consecutive at U+E04B to U+E04E.
        /// ARROW_DOWN sits at U+E1FE and is not an alias of ARROW_BOTTOM.
        /// </summary>
        public const string ARROW_BOTTOM = "\uE04E";
        public const string ARROW_DOWN = "\uE1FE";
        public const string ARROW_LEFT = "\uE04D";
        public const string ARROW_RIGHT = "\uE04C";
        public const string ARROW_TOP = "\uE04B";
        public const string ATTACHMENT = "\uE04A";
        /// <summary>
        /// The ATTACHMENT_ variants fill the contiguous block U+E19D to U+E1A3 in the order AUDIO,
        /// VIDEO, HTML, PHOTO, E_PUB, ZIP_FILE, TEXT_FILE, which is not their alphabetical order
        /// here. Plain ATTACHMENT sits apart at U+E04A.
        /// </summary>
        public const string ATTACHMENT_AUDIO = "\uE19D";
        public const string ATTACHMENT_E_PUB = "\uE1A1";
        public const string ATTACHMENT_HTML = "\uE19F";
        public const string ATTACHMENT_PHOTO = "\uE1A0";
        public const string ATTACHMENT_TEXT_FILE = "\uE1A3";
        public const string ATTACHMENT_VIDEO = "\uE19E";
        public const string ATTACHMENT_ZIP_FILE = "\uE1A2";
        public const string BACK_TO_TOP = "\uE210";
        public const string BACKGROUND = "\uE1E6";
        public const string BADGE = "\uE19C";
        public const string BAR_CHART = "\uE049";
        public const string BAR_CODE = "\uE08D";
        public const string BASKET = "\uE048";
        public const string BATCH_PAYMENTS = "\uE061";
        public const string BBYD_ACTIVE_SALES = "\uE121";
        public const string BBYD_DASHBOARD = "\uE120";
        public const string BED = "\uE062";
        public const string BEGIN = "\uE047";
        public const string BLANK_TAG = "\uE169";
        public const string BLANK_TAG_2 = "\uE1AF";
        public const string BO_STRATEGY_MANAGEMENT = "\uE11C";
        public const string BOOKMARK = "\uE19B";
        public const string BORDER = "\uE19A";
        public const string BUBBLE_CHART = "\uE18E";
        public const string BUILDING = "\uE199";
        public const string BURGLARY = "\uE198";
        public const string BUS_PUBLIC_TRANSPORT = "\uE197";
        public const string BUSINESS_BY_DESIGN = "\uE122";
        public const string BUSINESS_CARD = "\uE08C";
        public const string BUSINESS_OBJECTS_EXPERIENCE = "\uE11F";
        public const string BUSINESS_OBJECTS_EXPLORER = "\uE11E";
        public const string BUSINESS_OBJECTS_MOBILE = "\uE11D";
        public const string BUSINESS_ONE = "\uE123";
        public const string CALENDAR = "\uE046";
        public const string CAMERA = "\uE045";
        public const string CANCEL_MAINTENANCE = "\uE207";
        public const string CAPITAL_PROJECTS = "\uE11B";
        public const string CAR_RENTAL = "\uE08B";
        public const string CARD = "\uE044";
        public const string CARGO_TRAIN = "\uE08A";
        /// <summary>
        /// CART, CART_2 to CART_5 and CART_FULL are six distinct code points, and a higher suffix
        /// does not mean a higher value. CART_2 is U+E196 but CART_3 is U+E195, and CART_4 at
        /// U+E12B sits above CART_5 at U+E12A.
        /// </summary>
        public const string CART = "\uE043";
        public const string CART_2 = "\uE196";
        public const string CART_3 = "\uE195";
        public const string CART_4 = "\uE12B";
        public const string CART_5 = "\uE12A";
        public const string CART_APPROVAL = "\uE11A";
        public const string CART_FULL = "\uE1B0";
        public const string CAUSE = "\uE194";
        public const string CHAIN_LINK = "\uE088";
        public const string CHALKBOARD = "\uE042";
        public const string CHART_AXIS = "\uE17E";
        public const string CHART_TREE_MAP = "\uE129";
        public const string CHECK_AVAILABILITY = "\uE05E";
        public const string CHOROPLETH_CHART = "\uE185";
        public const string CITIZEN_CONNECT = "\uE119";
        public const string CLINICAL_ORDER = "\uE087";
        public const string CLINICAL_TAST_TRACKER = "\uE118";
        /// <summary>
        /// CLOSE_COMMAND_FIELD (U+E1BF) and OPEN_COMMAND_FIELD (U+E1C0) are adjacent code points.
        /// Swapping the two literals would silently exchange the icons, since both are valid single
        /// characters and nothing here checks a value against its name.
        /// </summary>
        public const string CLOSE_COMMAND_FIELD = "\uE1BF";
        public const string COLLABORATE = "\uE0B4";
        /// <summary>
        /// COLLAPSE and EXPAND are neighbours at U+E1D9 and U+E1DA. COLLAPSE_GROUP (U+E200) and
        /// EXPAND_GROUP (U+E1F9) are seven apart, so the layout of the plain pair gives no way to
        /// derive the group pair.
        /// </summary>
        public const string COLLAPSE = "\uE1D9";
        public const string COLLAPSE_GROUP = "\uE200";
        public const string COLLECTIONS_INSIGHT = "\uE117";
        public const string COLLECTIONS_MANAGEMENT = "\uE041";
        public const string COLLISION = "\uE17C";
        public const string COLOR_FILL = "\uE17B";
        public const string COLUMN_CHART_DUAL_AXIS = "\uE191";
        public const string COMMENT = "\uE0B2";
        public const string COMMISSION_CHECK = "\uE116";
        public const string COMPANY_VIEW = "\uE1B3";
        public const string COMPARE = "\uE086";
        public const string COMPARE_2 = "\uE17A";
        public const string COMPETITOR = "\uE040";
        public const string COMPLETE = "\uE03F";
        /// <summary>
        /// CONNECTED (U+E20B) and DISCONNECTED (U+E20C) form an adjacent pair near the top of the
        /// range.
        /// </summary>
        public const string CONNECTED = "\uE20B";
        public const string CONTACTS = "\uE085";
        public const string COURSE_BOOK = "\uE096";
        public const string COURSE_PROGRAM = "\uE097";
        public const string CREATE = "\uE0E6";
        public const string CREATE_ENTRY_TIME = "\uE084";
        public const string CREATE_LEAVE_REQUEST = "\uE074";
        public const string CREATE_SESSION = "\uE1D2";
        public const string CREDIT_CARD = "\uE083";
        public const string CRM_SALES = "\uE114";
        public const string CRM_SERVICE_MANAGER = "\uE113";
        public const string CROP = "\uE178";
        public const string CROSSED_LINE_CHART = "\uE189";
        public const string CURRICULUM = "\uE17D";
        public const string CUSTOMER = "\uE082";
        public const string CUSTOMER_AND_CONTACTS = "\uE0DE";
        public const string CUSTOMER_AND_SUPPLIER = "\uE177";
        public const string CUSTOMER_BRIEFING = "\uE0DD";
        public const string CUSTOMER_FINANCIAL_FACT_SHEET = "\uE10D";
        public const string CUSTOMER_HISTORY = "\uE081";
        public const string CUSTOMER_ORDER_ENTRY = "\uE0D8";
        public const string CUSTOMER_VIEW = "\uE112";
        public const string DATABASE = "\uE080";
        public const string DECISION = "\uE07F";
        public const string DECLINE = "\uE03E";
        public const string DELETE = "\uE03D";
        public const string DETAIL_VIEW = "\uE1D8";
        public const string DIMENSION = "\uE176";
        public const string DISCONNECTED = "\uE20C";
        public const string DISCUSSION = "\uE175";
        public const string DISCUSSION_2 = "\uE174";
        public const string DISHWASHER = "\uE03C";
        public const string DISPLAY = "\uE1DD";
        public const string DISPLAY_MORE = "\uE1D3";
        public const string DOC_ATTACHMENT = "\uE03B";
        public const string DOCTOR = "\uE173";
        public const string DOCUMENT = "\uE172";
        public const string DOCUMENT_TEXT = "\uE1B4";
        public const string DOCUMENTS = "\uE07E";
        public const string DOWN = "\uE1E3";
        public const string DOWNLOAD = "\uE03A";
        public const string DRAW_RECTANGLE = "\uE171";
        /// <summary>
        /// DRILL_DOWN and DRILL_UP are adjacent at U+E1B8 and U+E1B9.
        /// </summary>
        public const string DRILL_DOWN = "\uE1B8";
        public const string DRILL_UP = "\uE1B9";
        public const string DROP_DOWN_LIST = "\uE170";
        public const string DROPDOWN = "\uE1F8";
        public const string DUPLICATE = "\uE039";
        public const string E_CARE = "\uE068";
        public const string E_LEARNING = "\uE0BD";
        public const string EAM_WORK_ORDER = "\uE111";
        public const string EDIT = "\uE038";
        public const string EDIT_OUTSIDE = "\uE20D";
        public const string EDUCATION = "\uE0DC";
        public const string ELECTROCARDIOGRAM = "\uE07D";
        public const string ELECTRONIC_MEDICAL_RECORD = "\uE110";
        public const string EMAIL = "\uE037";
        public const string EMAIL_READ = "\uE07C";
        public const string EMPLOYEE = "\uE036";
        public const string EMPLOYEE_APPROVALS = "\uE07B";
        public const string EMPLOYEE_LOOKUP = "\uE0DB";
        public const string EMPLOYEE_PANE = "\uE07A";
        public const string EMPLOYEE_REJECTIONS = "\uE16F";
        public const string END_USER_EXPERIENCE_MONITORING = "\uE10B";
        public const string ENDOSCOPY = "\uE079";
        public const string ENERGY_SAVING_LIGHTBULB = "\uE035";
        public const string ENTER_MORE = "\uE1D4";
        public const string ERASER = "\uE16E";
        /// <summary>
        /// ERROR (U+E1EC), MESSAGE_ERROR (U+E0B1) and STATUS_ERROR (U+E1AC) are three different
        /// code points, so names that look alike do not necessarily share a glyph. The shared
        /// values are noted at MESSAGE_ERROR and the STATUS_ entries.
        /// </summary>
        public const string ERROR = "\uE1EC";
        public const string EXAMPLE = "\uE16D";
        public const string EXCEL_ATTACHMENT = "\uE034";
        /// <summary>
        /// FULL_SCREEN (U+E166) and EXIT_FULL_SCREEN (U+E1F5) are far apart, so neither can be
        /// reached from the other by a fixed offset.
        /// </summary>
        public const string EXIT_FULL_SCREEN = "\uE1F5";
        public const string EXPAND = "\uE1DA";
        public const string EXPAND_GROUP = "\uE1F9";
        public const string EXPENSE_REPORT = "\uE033";
        public const string EXPLORER = "\uE1B5";
        public const string FACTORY = "\uE078";
        public const string FALLBACK = "\uE032";
        public const string FAMILY_CARE = "\uE064";
        public const string FAMILY_PROTECTION = "\uE16A";
        public const string FAVORITE = "\uE065";
        public const string FAVORITE_LIST = "\uE077";
        public const string FAX_MACHINE = "\uE16C";
        public const string FEED = "\uE0A8";
        public const string FEEDER_ARROW = "\uE0E3";
        public const string FILTER = "\uE076";
        public const string FLAG = "\uE0AA";
        public const string FLIGHT = "\uE075";
        public const string FOB_WATCH = "\uE168";
        public const string FOLDER = "\uE16B";
        public const string FOLDER_BLANK = "\uE08E";
        public const string FOLDER_FULL = "\uE1BC";
        public const string FORM = "\uE167";
        public const string FORWARD = "\uE1F1";
        public const string FRIDGE = "\uE031";
        public const string FULL_SCREEN = "\uE166";
        public const string FULL_STACKED_CHART = "\uE17F";
        public const string FULL_STACKED_COLUMN_CHART = "\uE180";
        public const string FUNCTIONAL_LOCATION = "\uE165";
        public const string FUTURE = "\uE030";
        public const string GANTT_BARS = "\uE02F";
        public const string GENERAL_LEAVE_REQUEST = "\uE073";
        public const string GENERATE_SHORTCUT = "\uE1D1";
        public const string GEOGRAPHIC_BUBBLE_CHART = "\uE186";
        public const string GLOBE = "\uE0E8";
        public const string GOAL = "\uE164";
        public const string GOALSEEK = "\uE072";
        public const string GRID = "\uE071";
        public const string GROUP = "\uE05D";
        public const string GROUP_2 = "\uE163";
        public const string HEADER = "\uE1D7";
        public const string HEATING_COOLING = "\uE02E";
        public const string HELLO_WORLD = "\uE211";
        public const string HIDE = "\uE1EA";
        public const string HINT = "\uE05C";
        public const string HISTORY = "\uE02D";
        public const string HOME = "\uE070";
        public const string HOME_SHARE = "\uE0E7";
        public const string HORIZONTAL_BAR_CHART = "\uE02C";
        public const string HORIZONTAL_BAR_CHART_2 = "\uE182";
        public const string HORIZONTAL_GRIP = "\uE1FB";
        public const string HORIZONTAL_STACKED_CHART = "\uE183";
        public const string HR_APPROVAL = "\uE127";
        public const string IDEA_WALL = "\uE128";
        public const string IMAGE_VIEWER = "\uE06F";
        public const string INBOX = "\uE02B";
        public const string INCIDENT = "\uE162";
        public const string INCOMING_CALL = "\uE02A";
        public const string INITIATIVE = "\uE161";
        public const string INSPECT = "\uE0AC";
        public const string INSPECT_DOWN = "\uE0AD";
        public const string INSPECTION = "\uE06E";
        public const string INSTANCE = "\uE06D";
        public const string INSURANCE_CAR = "\uE160";
        public const string INSURANCE_HOUSE = "\uE15E";
        public const string INSURANCE_LIFE = "\uE15F";
        public const string INTERNET_BROWSER = "\uE06C";
        public const string INVENTORY = "\uE15D";
        /// <summary>
        /// IPAD is U+E093 and IPHONE U+E092, and their _2 variants are U+E15C and U+E15B. Each pair
        /// is adjacent, with the IPHONE entry one below the IPAD entry in both.
        /// </summary>
        public const string IPAD = "\uE093";
        public const string IPAD_2 = "\uE15C";
        public const string IPHONE = "\uE092";
        public const string IPHONE_2 = "\uE15B";
        public const string IT_HOST = "\uE15A";
        public const string IT_INSTANCE = "\uE159";
        public const string IT_SYSTEM = "\uE158";
        public const string JOURNEY_ARRIVE = "\uE155";
        public const string JOURNEY_CHANGE = "\uE156";
        public const string JOURNEY_DEPART = "\uE157";
        public const string KEY = "\uE20E";
        public const string KPI_CORPORATE_PERFORMANCE = "\uE029";
        public const string KPI_MANAGING_MY_AREA = "\uE028";
        public const string LAB = "\uE06B";
        public const string LAPTOP = "\uE027";
        public const string LATENESS = "\uE06A";
        public const string LEAD = "\uE026";
        public const string LEAD_OUTDATED = "\uE0B6";
        public const string LEADS = "\uE025";
        public const string LEARNING_ASSISTANT = "\uE0A2";
        public const string LEGEND = "\uE1FF";
        public const string LESS = "\uE069";
        public const string LETTER = "\uE154";
        public const string LIGHTBULB = "\uE024";
        public const string LINE_CHART = "\uE18C";
        public const string LINE_CHART_DUAL_AXIS = "\uE18D";
        public const string LINE_CHARTS = "\uE023";
        public const string LIST = "\uE0A5";
        public const string LOAN = "\uE0D6";
        public const string LOCATE_ME = "\uE1B1";
        public const string LOCKED = "\uE153";
        public const string LOG = "\uE022";
        public const string MACHINE = "\uE109";
        public const string MANAGER = "\uE0BE";
        public const string MANAGER_INSIGHT = "\uE125";
        public const string MAP = "\uE021";
        public const string MAP_2 = "\uE108";
        public const string MAP_3 = "\uE152";
        public const string MARKETING_CAMPAIGN = "\uE0B0";
        public const string MEAL = "\uE0D5";
        public const string MEASURE = "\uE151";
        public const string MEASUREMENT_DOCUMENT = "\uE14F";
        public const string MEASURING_POINT = "\uE150";
        /// <summary>
        /// The five MEDIA_ entries fill U+E14A to U+E14E in the order FORWARD, PLAY, PAUSE,
        /// REVERSE, REWIND. PLAY (U+E09B) and PAUSE (U+E09C) further down are separate code points,
        /// not aliases of MEDIA_PLAY and MEDIA_PAUSE.
        /// </summary>
        public const string MEDIA_FORWARD = "\uE14A";
        public const string MEDIA_PAUSE = "\uE14C";
        public const string MEDIA_PLAY = "\uE14B";
        public const string MEDIA_REVERSE = "\uE14D";
        public const string MEDIA_REWIND = "\uE14E";
        public const string MEETING_ROOM = "\uE149";
        public const string MENU = "\uE0DA";
        public const string MENU2 = "\uE1DE";
        /// <summary>
        /// Same code point, U+E0B1, as NOTIFICATION, so the two strings compare equal with == and
        /// string.Equals. A switch statement cannot list both as case labels, because the compiler
        /// rejects duplicate case constants, and a lookup from value back to name finds two
        /// candidates.
        /// </summary>
        public const string MESSAGE_ERROR = "\uE0B1";
        /// <summary>
        /// MESSAGE_WARNING, MESSAGE_INFORMATION and MESSAGE_SUCCESS are consecutive at U+E201,
        /// U+E202 and U+E203, while MESSAGE_ERROR lies far below at U+E0B1.
        /// </summary>
        public const string MESSAGE_INFORMATION = "\uE202";
        public const string MESSAGE_SUCCESS = "\uE203";
        public const string MESSAGE_WARNING = "\uE201";
        public const string MICROPHONE = "\uE0F2";
        public const string MILEAGE = "\uE148";
        public const string MINIMIZE = "\uE20F";
        public const string MONEY_BILLS = "\uE020";
        public const string MONITOR_PAYMENTS = "\uE107";
        public const string MOVE = "\uE1E8";
        public const string MRI_SCAN = "\uE10A";
        public const string MULTI_SELECT = "\uE1F4";
        public const string MULTIPLE_BAR_CHART = "\uE18B";
        public const string MULTIPLE_LINE_CHART = "\uE18A";
        public const string MULTIPLE_PIE_CHART = "\uE190";
        public const string MULTIPLE_RADAR_CHART = "\uE187";
        public const string MY_SALES_ORDER = "\uE0D4";
        public const string MY_VIEW = "\uE0DF";
        public const string NAV_BACK = "\uE1EB";
        /// <summary>
        /// NAVIGATION_UP_ARROW and NAVIGATION_DOWN_ARROW are neighbours at U+E1E1 and U+E1E2. The
        /// left and right pair lies elsewhere, at U+E067 and U+E066, with right below left.
        /// </summary>
        public const string NAVIGATION_DOWN_ARROW = "\uE1E2";
        public const string NAVIGATION_LEFT_ARROW = "\uE067";
        public const string NAVIGATION_RIGHT_ARROW = "\uE066";
        public const string NAVIGATION_UP_ARROW = "\uE1E1";
        public const string NEGATIVE = "\uE1DC";
        public const string NETWEAVER_BUSINESS_CLIENT = "\uE10F";
        public const string NEWSPAPER = "\uE106";
        public const string NOTES = "\uE01F";
        /// <summary>
        /// Alias of MESSAGE_ERROR at U+E0B1. NOTIFICATION_2 on the next line has its own code
        /// point, U+E0D3.
        /// </summary>
        public const string NOTIFICATION = "\uE0B1";
        public const string NOTIFICATION_2 = "\uE0D3";
        public const string NUMBER_SIGN = "\uE0D2";
        public const string NURSE = "\uE146";
        public const string NUTRITION_ACTIVITY = "\uE105";
        public const string OFFICIAL_SERVICE = "\uE103";
        public const string OFFSITE_WORK = "\uE104";
        public const string OPEN_COMMAND_FIELD = "\uE1C0";
        public const string OPEN_FOLDER = "\uE1C9";
        public const string OPPORTUNITIES = "\uE01E";
        public const string OPPORTUNITY = "\uE01D";
        public const string ORDER_STATUS = "\uE0D7";
        public const string ORG_CHART = "\uE0D1";
        /// <summary>
        /// OUTBOX holds U+E212, the highest value in this class. With U+E000 as the lowest, the
        /// values span 0xE212 − 0xE000 + 1 = 531 code points, and each encodes as a single UTF-16
        /// char because the range lies outside the surrogate block U+D800 to U+DFFF.
        /// </summary>
        public const string OUTBOX = "\uE212";
        public const string OUTGOING_CALL = "\uE01C";
        public const string OVERFLOW = "\uE1F2";
        public const string OVERLAY = "\uE0D0";
        public const string OVERVIEW_CHART = "\uE0CF";
        public const string PAGING = "\uE1B2";
        public const string PAID_LEAVE = "\uE0CD";
        public const string PALETTE = "\uE145";
        public const string PAPER_PLANE = "\uE0CC";
        public const string PASSENGER_TRAIN = "\uE08F";
        public const string PAST = "\uE01B";
        public const string PAUSE = "\uE09C";
        public const string PAYMENT_APPROVAL = "\uE060";
        public const string PDF_ATTACHMENT = "\uE01A";
        public const string PDF_READER = "\uE0CE";
        public const string PENDING = "\uE019";
        public const string PER_DIEM = "\uE0CB";
        public const string PERFORMANCE = "\uE0D9";
        public const string PERMISSION = "\uE0B8";
        public const string PERSON_PLACEHOLDER = "\uE0CA";
        public const string PERSONNEL_VIEW = "\uE1B6";
        public const string PHARMACY = "\uE102";
        public const string PHONE = "\uE018";
        public const string PHOTO_VOLTAIC = "\uE017";
        public const string PHYSICAL_ACTIVITY = "\uE101";
        public const string PICTURE = "\uE016";
        public const string PIE_CHART = "\uE015";
        public const string PIPELINE_ANALYSIS = "\uE143";
        public const string PLAY = "\uE09B";
        public const string POOL = "\uE014";
        public const string POPUP_WINDOW = "\uE0C9";
        public const string POSITIVE = "\uE1DB";
        public const string POST = "\uE0AB";
        public const string PPT_ATTACHMENT = "\uE013";
        public const string PRESENT = "\uE012";
        public const string PRINT = "\uE099";
        public const string PRIVATE = "\uE0C8";
        public const string PROCESS = "\uE0C7";
        public const string PRODUCT = "\uE011";
        public const string PROJECTOR = "\uE141";
        public const string PROVISION = "\uE140";
        public const string PULL_DOWN = "\uE089";
        /// <summary>
        /// PUSHPIN_ON (U+E09F) sits one below PUSHPIN_OFF (U+E0A0), the reverse of their order in
        /// this list.
        /// </summary>
        public const string PUSHPIN_OFF = "\uE0A0";
        public const string PUSHPIN_ON = "\uE09F";
        public const string PUZZLE = "\uE0C6";
        public const string QUALITY_ISSUE = "\uE0E4";
        public const string QUESTION_MARK = "\uE090";
        public const string RADAR_CHART = "\uE188";
        public const string RECEIPT = "\uE0C5";
        public const string RECORD = "\uE09D";
        public const string REDO = "\uE1DF";
        public const string REFRESH = "\uE010";
        public const string REPOST = "\uE13F";
        public const string REQUEST = "\uE0C4";
        /// <summary>
        /// RESIZE (U+E1E7) stands apart from RESIZE_HORIZONTAL and RESIZE_VERTICAL, which are
        /// adjacent at U+E209 and U+E20A.
        /// </summary>
        public const string RESIZE = "\uE1E7";
        public const string RESIZE_HORIZONTAL = "\uE209";
        public const string RESIZE_VERTICAL = "\uE20A";
        public const string RESPONSE = "\uE09E";
        public const string RESTART = "\uE204";
        public const string RETAIL_STORE = "\uE00F";
        public const string RETAIL_STORE_MANAGER = "\uE10E";
        public const string ROLE = "\uE0A9";
        public const string SALES_DOCUMENT = "\uE00E";
        public const string SALES_NOTIFICATION = "\uE147";
        public const string SALES_ORDER = "\uE0C3";
        public const string SALES_ORDER_ITEM = "\uE0C2";
        public const string SALES_QUOTE = "\uE13E";
        public const string SAP_BOX = "\uE124";
        public const string SAP_LOGO_SHAPE = "\uE1BB";
        public const string SAVE = "\uE09A";
        public const string SCATTER_CHART = "\uE18F";
        public const string SEARCH = "\uE00D";
        public const string SETTINGS = "\uE00C";
        public const string SHARE = "\uE0A7";
        public const string SHARE_2 = "\uE13D";
        public const string SHELF = "\uE1E5";
        public const string SHIELD = "\uE13C";
        public const string SHIPPING_STATUS = "\uE0B3";
        public const string SHORTCUT = "\uE0B5";
        public const string SHOW = "\uE1E9";
        public const string SIGNATURE = "\uE0C1";
        public const string SIMPLE_PAYMENT = "\uE0C0";
        public const string SIMULATE = "\uE13B";
        /// <summary>
        /// The four SLIM_ARROW_ entries are consecutive, U+E1ED to U+E1F0, in the order RIGHT,
        /// LEFT, DOWN, UP.
        /// </summary>
        public const string SLIM_ARROW_DOWN = "\uE1EF";
        public const string SLIM_ARROW_LEFT = "\uE1EE";
        public const string SLIM_ARROW_RIGHT = "\uE1ED";
        public const string SLIM_ARROW_UP = "\uE1F0";
        public const string SOCCOR = "\uE100";
        public const string SONOGRAPHY = "\uE0FF";
        public const string SORT = "\uE095";
        /// <summary>
        /// SORT_DESCENDING (U+E1FC) is one below SORT_ASCENDING (U+E1FD). Plain SORT, at U+E095, is
        /// unrelated to both.
        /// </summary>
        public const string SORT_ASCENDING = "\uE1FD";
        public const string SORT_DESCENDING = "\uE1FC";
        public const string SORTING_RANKING = "\uE1B7";
        /// <summary>
        /// The seven STATUS_ names use four code points: COMPLETED and POSITIVE share U+E1AB, ERROR
        /// and NEGATIVE share U+E1AC, CRITICAL and IN_PROCESS share U+E1AE, and only INACTIVE has
        /// U+E1AD to itself. Either name of a pair renders the same glyph, and a reverse lookup
        /// from value to name cannot tell the pair apart.
        /// </summary>
        public const string STATUS_COMPLETED = "\uE1AB";
        public const string STATUS_CRITICAL = "\uE1AE";
        public const string STATUS_ERROR = "\uE1AC";
        public const string STATUS_IN_PROCESS = "\uE1AE";
        public const string STATUS_INACTIVE = "\uE1AD";
        public const string STATUS_NEGATIVE = "\uE1AC";
        public const string STATUS_POSITIVE = "\uE1AB";
        public const string STEP = "\uE0FE";
        public const string STETHOSCOPE = "\uE0FD";
        public const string STOP = "\uE205";
        public const string STUDY_LEAVE = "\uE0FC";
        public const string SUBWAY_TRAIN = "\uE0FB";
        public const string SUITCASE = "\uE13A";
        public const string SUPPLIER = "\uE0B9";
        public const string SURVEY = "\uE00B";
        public const string SWITCH_CLASSES = "\uE0BF";
        public const string SWITCH_VIEWS = "\uE0BC";
        public const string SYNCHRONIZE = "\uE00A";
        public const string SYNTAX = "\uE139";
        public const string SYRINGE = "\uE138";
        /// <summary>
        /// The SYS_ entries lie in U+E1C1 to U+E1D0, apart from SYS_ADD (U+E1F6) and SYS_MINUS
        /// (U+E1F7). Plain and _2 variants are neighbours, but the _2 is sometimes the lower value:
        /// SYS_ENTER is U+E1C2 and SYS_ENTER_2 is U+E1C1, and SYS_HELP is U+E1C4 and SYS_HELP_2 is
        /// U+E1C3.
        /// </summary>
        public const string SYS_ADD = "\uE1F6";
        public const string SYS_BACK = "\uE1C5";
        public const string SYS_BACK_2 = "\uE1C6";
        public const string SYS_CANCEL = "\uE1C7";
        public const string SYS_CANCEL_2 = "\uE1C8";
        public const string SYS_ENTER = "\uE1C2";
        public const string SYS_ENTER_2 = "\uE1C1";
        public const string SYS_FIND = "\uE1CB";
        public const string SYS_FIND_NEXT = "\uE1CA";
        /// <summary>
        /// The four paging entries run PREV, FIRST, NEXT, LAST from U+E1CD to U+E1D0, so their code
        /// point order differs from their order in this list.
        /// </summary>
        public const string SYS_FIRST_PAGE = "\uE1CE";
        public const string SYS_HELP = "\uE1C4";
        public const string SYS_HELP_2 = "\uE1C3";
        public const string SYS_LAST_PAGE = "\uE1D0";
        public const string SYS_MINUS = "\uE1F7";
        public const string SYS_MONITOR = "\uE1CC";
        public const string SYS_NEXT_PAGE = "\uE1CF";
        public const string SYS_PREV_PAGE = "\uE1CD";
        /// <summary>
        /// SYSTEM_EXIT (U+E1BD) and SYSTEM_EXIT_2 (U+E1BE) directly precede CLOSE_COMMAND_FIELD at
        /// U+E1BF.
        /// </summary>
        public const string SYSTEM_EXIT = "\uE1BD";
        public const string SYSTEM_EXIT_2 = "\uE1BE";
        public const string TABLE_CHART = "\uE0BB";
        public const string TABLE_VIEW = "\uE0BA";
        public const string TAG = "\uE137";
        public const string TAG_CLOUD_CHART = "\uE192";
        public const string TAGS = "\uE0E9";
        public const string TARGET_GROUP = "\uE0AF";
        public const string TASK = "\uE009";
        public const string TAXI = "\uE0FA";
        public const string TECHNICAL_OBJECT = "\uE136";
        public const string TEMPERATURE = "\uE008";
        public const string THEATER = "\uE0F9";
        public const string THING_TYPE = "\uE135";
        public const string TIME_ACCOUNT = "\uE0F8";
        public const string TIME_ENTRY_REQUEST = "\uE0A4";
        public const string TIME_OVERTIME = "\uE134";
        public const string TIMESHEET = "\uE0A3";
        public const string TO_BE_REVIEWED = "\uE0E1";
        /// <summary>
        /// The TOASTER_ entries count down as they appear: DOWN is U+E0F7, TOP is U+E0F6 and UP is
        /// U+E0F5.
        /// </summary>
        public const string TOASTER_DOWN = "\uE0F7";
        public const string TOASTER_TOP = "\uE0F6";
        public const string TOASTER_UP = "\uE0F5";
        public const string TOOLS_OPPORTUNITY = "\uE0B7";
        public const string TRAVEL_EXPENSE = "\uE007";
        public const string TRAVEL_EXPENSE_REPORT = "\uE132";
        public const string TRAVEL_ITINERARY = "\uE133";
        public const string TRAVEL_REQUEST = "\uE131";
        public const string TREE = "\uE0F4";
        public const string TRIP_REPORT = "\uE0F1";
        public const string UMBRELLA = "\uE130";
        public const string UNDO = "\uE1E0";
        public const string UNFAVORITE = "\uE0A1";
        public const string UNLOCKED = "\uE12F";
        public const string UNPAID_LEAVE = "\uE0F3";
        public const string UNWIRED = "\uE10C";
        /// <summary>
        /// UP (U+E1E4) and DOWN (U+E1E3) are adjacent and separate from the ARROW_, NAVIGATION_ and
        /// SLIM_ARROW_ directions.
        /// </summary>
        public const string UP = "\uE1E4";
        public const string UPLOAD = "\uE12E";
        public const string UPSTACKED_CHART = "\uE0F0";
        public const string VALUE_HELP = "\uE1F3";
        public const string VDS_FILE = "\uE1BA";
        public const string VEHICLE_REPAIR = "\uE12D";
        public const string VERTICAL_BAR_CHART = "\uE0EF";
        public const string VERTICAL_BAR_CHART_2 = "\uE181";
        public const string VERTICAL_GRIP = "\uE1FA";
        public const string VERTICAL_STACKED_CHART = "\uE184";
        public const string VIDEO = "\uE006";
        public const string VISITS = "\uE005";
        public const string WAIVER = "\uE0EE";
        public const string WALLET = "\uE12C";
        /// <summary>
        /// WARNING (U+E094), WARNING2 (U+E0E2) and MESSAGE_WARNING (U+E201) are three different
        /// code points.
        /// </summary>
        public const string WARNING = "\uE094";
        public const string WARNING2 = "\uE0E2";
        public const string WASHING_MACHINE = "\uE004";
        public const string WEATHER_PROOFING = "\uE05F";
        public const string WEB_CAM = "\uE0ED";
        public const string WIDGETS = "\uE115";
        public const string WINDOWS_DOORS = "\uE003";
        public const string WORK_HISTORY = "\uE0EA";
        public const string WORKFLOW_TASKS = "\uE0E5";
        public const string WORLD = "\uE091";
        public const string WOUNDS_DOC = "\uE0EC";
        public const string WRENCH = "\uE002";
        public const string X_RAY = "\uE0EB";
        /// <summary>
        /// ZOOM_IN and ZOOM_OUT are consecutive at U+E1D5 and U+E1D6, a few code points above the
        /// SYS_ paging block that ends at U+E1D0.
        /// </summary>
        public const string ZOOM_IN = "\uE1D5";
        public const string ZOOM_OUT = "\uE1D6";
    }
}
