namespace dramevel.ip.bi.@base.application
{

	using RSAdminParameter = dramevel.ip.bi.@base.rsadmin.RSAdminParameter;

	/// <summary>
	/// Properties and labels for BIRuntime Applications. 
	/// Label strings should be extracted
	/// by parameter passed to this. I18nUtil class could be used. But in some places 
	/// it is really much more simplimistic to be able to directy reference the params using this.
	/// </summary>

	public interface ApplicationProperties
	{

		/// <summary>
		/// Each key string here repeats its field name exactly. Code that reads a setting through
		/// the field and code that reads it by the raw string both depend on that match. If you
		/// rename a field, keep the string unchanged, or stored settings under the old key will no
		/// longer be found.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_APPLICATION_FEATURES_VERSION = new RSAdminParameter("PROPERTY_APPLICATION_FEATURES_VERSION"); 
		/// <summary>
		/// This key sits beside the application features key above but is a separate entry. Both
		/// are looked up independently, so one does not stand in for the other.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_CLIENT_FEATURES_VERSION = new RSAdminParameter("PROPERTY_CLIENT_FEATURES_VERSION");
		/// <summary>
		/// The parameter objects in this interface are static readonly. Each one is built once,
		/// when the interface is first initialized, and the same instance is shared by every
		/// caller.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_BACKEND_CELL_LOCKING = new RSAdminParameter("PROPERTY_BACKEND_CELL_LOCKING"); 
		public static readonly RSAdminParameter PROPERTY_BEX_FPN_IVIEW_SUFFIX = new RSAdminParameter("PROPERTY_BEX_FPN_IVIEW_SUFFIX");
		public static readonly RSAdminParameter PROPERTY_BEX_USE_TAR_TITLE = new RSAdminParameter("PROPERTY_BEX_USE_TAR_TITLE"); 
		public static readonly RSAdminParameter PROPERTY_BEX_IGNORE_ROLE = new RSAdminParameter("PROPERTY_BEX_IGNORE_ROLE"); 
		/// <summary>
		/// The key keeps its RS_ prefix inside the string. A lookup that drops the prefix would
		/// name a different setting.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_RS_CURRENT_USER_PRESENTATION = new RSAdminParameter("PROPERTY_RS_CURRENT_USER_PRESENTATION");
		/// <summary>
		/// Spelled with F4 exactly as in the field name. Any other spelling is a different key.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_F4_LIST_NO_LINEBREAKS = new RSAdminParameter("PROPERTY_F4_LIST_NO_LINEBREAKS");
		public static readonly RSAdminParameter PROPERTY_RS_BEX_HEADER_SEMANTIC_STYLE = new RSAdminParameter("PROPERTY_RS_BEX_HEADER_SEMANTIC_STYLE"); 
		public static readonly RSAdminParameter PROPERTY_RS_BEX_AJAX_SKIP_SCRIPTS = new RSAdminParameter("PROPERTY_RS_BEX_AJAX_SKIP_SCRIPTS");
		public static readonly RSAdminParameter PROPERTY_RS_BEX_ODOC_SKIP_ISEXACT = new RSAdminParameter("PROPERTY_RS_BEX_ODOC_SKIP_ISEXACT"); 
		/// <summary>
		/// The date, time and timespan masks are three separate entries, so setting one never
		/// changes the others.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_DATE_FORMAT_MASK = new RSAdminParameter("PROPERTY_DATE_FORMAT_MASK"); 
		public static readonly RSAdminParameter PROPERTY_TIME_FORMAT_MASK = new RSAdminParameter("PROPERTY_TIME_FORMAT_MASK"); 
		public static readonly RSAdminParameter PROPERTY_TIMESPAN_FORMAT_MASK = new RSAdminParameter("PROPERTY_TIMESPAN_FORMAT_MASK");
		/// <summary>
		/// The default limit and the maximum limit below are separate keys. Nothing here ties one
		/// to the other, so any rule such as the default not exceeding the maximum has to be
		/// enforced by the code that reads them.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_RESULT_SET_SIZE_LIMIT_DEFAULT = new RSAdminParameter("PROPERTY_RESULT_SET_SIZE_LIMIT_DEFAULT");
		/// <summary>
		/// The OLD suffix is part of the key string. Removing it from the field name alone would
		/// leave the field and its key out of step.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_BICS_LIST_CALC_GROUP_LEVEL_OLD = new RSAdminParameter("PROPERTY_BICS_LIST_CALC_GROUP_LEVEL_OLD"); 
		public static readonly RSAdminParameter PROPERTY_RESULT_SET_SIZE_LIMIT_MAX = new RSAdminParameter("PROPERTY_RESULT_SET_SIZE_LIMIT_MAX"); 
		/// <summary>
		/// The member size limit and the member selection limit below are distinct keys that share
		/// a prefix. Check the full name before wiring one in.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_MEMBER_SIZE_LIMIT_MAX = new RSAdminParameter("PROPERTY_MEMBER_SIZE_LIMIT_MAX"); 
		public static readonly RSAdminParameter PROPERTY_MEMBER_SELECTION_LIMIT_MAX = new RSAdminParameter("PROPERTY_MEMBER_SELECTION_LIMIT_MAX");
		public static readonly RSAdminParameter PROPERTY_RESULT_OPTIMIZATION = new RSAdminParameter("PROPERTY_RESULT_OPTIMIZATION"); 
		/// <summary>
		/// The variable and selection variants of this switch are separate entries and are looked
		/// up independently.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_ALLOW_INVALID_VARIABLE_VALUES = new RSAdminParameter("PROPERTY_ALLOW_INVALID_VARIABLE_VALUES");
		public static readonly RSAdminParameter PROPERTY_ALLOW_INVALID_SELECTION_VALUES = new RSAdminParameter("PROPERTY_ALLOW_INVALID_SELECTION_VALUES");
		public static readonly RSAdminParameter PROPERTY_BICS_MESSAGE_FILTER = new RSAdminParameter("PROPERTY_BICS_MESSAGE_FILTER"); 
		/// <summary>
		/// The DISPLAY_VALUE_ entries in this list hold placeholder texts.
		/// PROPERTY_DISPLAY_MIXED_VALUES on the next line drops VALUE_ from the prefix, so it is a
		/// different key from this one.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_DISPLAY_VALUE_MIXED_VALUE = new RSAdminParameter("PROPERTY_DISPLAY_VALUE_MIXED_VALUE");
		public static readonly RSAdminParameter PROPERTY_DISPLAY_MIXED_VALUES = new RSAdminParameter("PROPERTY_DISPLAY_MIXED_VALUES"); 
		/// <summary>
		/// The MASTER_SYSTEM_ entries are spread through this list rather than grouped. Search by
		/// prefix to find them all.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_MASTER_SYSTEM_USER_NAME = new RSAdminParameter("PROPERTY_MASTER_SYSTEM_USER_NAME");
		/// <summary>
		/// DIFF0 is part of the key as written. Keep the digit zero when referring to it.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_DISPLAY_VALUE_DIFF0 = new RSAdminParameter("PROPERTY_DISPLAY_VALUE_DIFF0");
		public static readonly RSAdminParameter PROPERTY_DISPLAY_VALUE_NO_AUTHORIZATION = new RSAdminParameter("PROPERTY_DISPLAY_VALUE_NO_AUTHORIZATION");
		public static readonly RSAdminParameter PROPERTY_DISPLAY_VALUE_NOT_EXIST = new RSAdminParameter("PROPERTY_DISPLAY_VALUE_NOT_EXIST");
		public static readonly RSAdminParameter PROPERTY_STATISTIC_SESSION_ID = new RSAdminParameter("PROPERTY_STATISTIC_SESSION_ID");
		public static readonly RSAdminParameter PROPERTY_DISPLAY_VALUE_OVERFLOW = new RSAdminParameter("PROPERTY_DISPLAY_VALUE_OVERFLOW");
		public static readonly RSAdminParameter PROPERTY_MASTER_SYSTEM_SERVER_NAME = new RSAdminParameter("PROPERTY_MASTER_SYSTEM_SERVER_NAME");
		public static readonly RSAdminParameter PROPERTY_NUMBER_DECIMAL_SEPARATOR_SYMBOL = new RSAdminParameter("PROPERTY_NUMBER_DECIMAL_SEPARATOR_SYMBOL");
		public static readonly RSAdminParameter PROPERTY_NUMBER_GROUP_SEPARATOR_SYMBOL = new RSAdminParameter("PROPERTY_NUMBER_GROUP_SEPARATOR_SYMBOL");
		public static readonly RSAdminParameter PROPERTY_DATA_VALIDATION = new RSAdminParameter("PROPERTY_DATA_VALIDATION"); 
		public static readonly RSAdminParameter PROPERTY_MASTER_SYSTEM_STANDARD_TRANSPORT_SYSTEM = new RSAdminParameter("PROPERTY_MASTER_SYSTEM_STANDARD_TRANSPORT_SYSTEM");
		public static readonly RSAdminParameter PROPERTY_RSTT_TRACE_ID = new RSAdminParameter("PROPERTY_RSTT_TRACE_ID");
		/// <summary>
		/// The value stored under this key is read elsewhere. Nothing here gives it a type or a
		/// range.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_MAX_NUMBER_OF_ADDITIONAL_THREADS = new RSAdminParameter("PROPERTY_MAX_NUMBER_OF_ADDITIONAL_THREADS");
		public static readonly RSAdminParameter PROPERTY_BICS_WARM_UP_CACHE_FOR_BINDING = new RSAdminParameter("PROPERTY_BICS_WARM_UP_CACHE_FOR_BINDING");
		public static readonly RSAdminParameter PROPERTY_MASTER_SYSTEM_TYPE = new RSAdminParameter("PROPERTY_MASTER_SYSTEM_TYPE");
		public static readonly RSAdminParameter PROPERTY_MASTER_SYSTEM_VERSION = new RSAdminParameter("PROPERTY_MASTER_SYSTEM_VERSION");
		/// <summary>
		/// Several keys in this list share the PROPERTY_ prefix. This one is spelled
		/// JAVA_RSADMIN_TIME_STAMP, with TIME and STAMP split, unlike PROPERTY_CREATION_TIME.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_JAVA_RSADMIN_TIME_STAMP = new RSAdminParameter("PROPERTY_JAVA_RSADMIN_TIME_STAMP");
		public static readonly RSAdminParameter PROPERTY_DISPLAY_VALUE_ERROR = new RSAdminParameter("PROPERTY_DISPLAY_VALUE_ERROR");
		public static readonly RSAdminParameter PROPERTY_CREATION_TIME = new RSAdminParameter("PROPERTY_CREATION_TIME"); 
		/// <summary>
		/// This entry uses the two-argument RSAdminParameter constructor with false.
		/// PROPERTY_IS_AP_SYSTEM, the display, chart and formula entries, the XC member count
		/// entries and the statistics entry do the same. What the flag controls is defined by
		/// RSAdminParameter, so keep the argument when copying the line.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_IS_BYD_SYSTEM = new RSAdminParameter("PROPERTY_IS_BYD_SYSTEM", false);
		public static readonly RSAdminParameter PROPERTY_RSWR_SUBMIT_VARS_ON_ENTER = new RSAdminParameter("PROPERTY_RSWR_SUBMIT_VARS_ON_ENTER");
		/// <summary>
		/// Constructed with false, like PROPERTY_IS_BYD_SYSTEM above. The one-argument constructor
		/// would not be the same call.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_IS_AP_SYSTEM = new RSAdminParameter("PROPERTY_IS_AP_SYSTEM", false);
		public static readonly RSAdminParameter PROPERTY_SAVE_VARIABLE_VALUES = new RSAdminParameter("PROPERTY_SAVE_VARIABLE_VALUES");
		public static readonly RSAdminParameter PROPERTY_NEW_SEARCH_FEATURE = new RSAdminParameter("PROPERTY_NEW_SEARCH_FEATURE");
		public static readonly RSAdminParameter PROPERTY_SHOW_ALL_HIERARCHIES = new RSAdminParameter("PROPERTY_SHOW_ALL_HIERARCHIES");
		public static readonly RSAdminParameter PROPERTY_SUPPRESS_NO_MASTER_DATA_WARNINGS = new RSAdminParameter("PROPERTY_SUPPRESS_NO_MASTER_DATA_WARNINGS");
		/// <summary>
		/// Marked obsolete. Any reference to this field makes the compiler emit a warning, but the
		/// key is still defined and can still be looked up.
		/// </summary>
		[System.Obsolete]
		public static readonly RSAdminParameter PROPERTY_ENABLE_DIRECT_RESULTSET = new RSAdminParameter("PROPERTY_ENABLE_DIRECT_RESULTSET");
		/// <summary>
		/// Also obsolete, with the same compiler warning on use. The PROVIDER_PROXY key is separate
		/// from the one above.
		/// </summary>
		[System.Obsolete]
		public static readonly RSAdminParameter PROPERTY_ENABLE_DIRECT_RESULTSET_PROVIDER_PROXY = new RSAdminParameter("PROPERTY_ENABLE_DIRECT_RESULTSET_PROVIDER_PROXY");
		/// <summary>
		/// RESULTSET appears here as one word, while the limit keys above spell RESULT_SET with an
		/// underscore. The two spellings name different keys.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_RESULTSET_DEFAULT_OVERRIDE = new RSAdminParameter("PROPERTY_RESULTSET_DEFAULT_OVERRIDE");
		public static readonly RSAdminParameter PROPERTY_SUPPRESS_FAVORITES_DIALOG = new RSAdminParameter("PROPERTY_SUPPRESS_FAVORITES_DIALOG");
		public static readonly RSAdminParameter PROPERTY_USE_GREGORIAN_CALENDAR = new RSAdminParameter("PROPERTY_USE_GREGORIAN_CALENDAR");
		/// <summary>
		/// PROPERTY_NODE_LIMIT is a separate key from the result and member limits above. Setting
		/// one does not change the others.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_NODE_LIMIT = new RSAdminParameter("PROPERTY_NODE_LIMIT");
		public static readonly RSAdminParameter PROPERTY_ALLOW_WILDCARD_FOR_SELOPT = new RSAdminParameter("PROPERTY_ALLOW_WILDCARD_FOR_SELOPT");
		public static readonly RSAdminParameter PROPERTY_F4_LIMIT_HIERARCHY_MEMBERS = new RSAdminParameter("PROPERTY_F4_LIMIT_HIERARCHY_MEMBERS");
		public static readonly RSAdminParameter PROPERTY_F4_HELP_SORT_HIERARCHY = new RSAdminParameter("PROPERTY_F4_HELP_SORT_HIERARCHY");
		/// <summary>
		/// OLD is part of the key string, as with the BICS list calculation entry above.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_OLD_F4_ATTR_SELECTION_BEHAVIOR = new RSAdminParameter("PROPERTY_OLD_F4_ATTR_SELECTION_BEHAVIOR");
		public static readonly RSAdminParameter PROPERTY_NAVIGATION_ITEM_SORT = new RSAdminParameter("PROPERTY_NAVIGATION_ITEM_SORT");
		public static readonly RSAdminParameter PROPERTY_ENABLE_NEW_DRAG_DROP = new RSAdminParameter("PROPERTY_ENABLE_NEW_DRAG_DROP");
        /// <summary>
        /// This entry and the two export entries after it are indented with spaces while the rest
        /// of the list uses tabs. This affects layout only, not behavior.
        /// </summary>
        public static readonly RSAdminParameter PROPERTY_EXPORT_HIDDEN_ITEM = new RSAdminParameter("PROPERTY_EXPORT_HIDDEN_ITEM");
        public static readonly RSAdminParameter PROPERTY_EXPORT_ALL_TABS_PDF_BROAD = new RSAdminParameter("PROPERTY_EXPORT_ALL_TABS_PDF_BROAD");
        public static readonly RSAdminParameter PROPERTY_RSWR_EXPORT_INTERNAL_MIME = new RSAdminParameter("PROPERTY_RSWR_EXPORT_INTERNAL_MIME");
		public static readonly RSAdminParameter PROPERTY_DOT_EMPTY_HIERARCHY = new RSAdminParameter("PROPERTY_DOT_EMPTY_HIERARCHY");
		/// <summary>
		/// Constructed with the false flag, as are the chart and formula entries that follow.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_DISPLAY_SF_TOOLTIPS = new RSAdminParameter("PROPERTY_DISPLAY_SF_TOOLTIPS", false);
		public static readonly RSAdminParameter PROPERTY_RENDER_JPEG_CHART = new RSAdminParameter("PROPERTY_RENDER_JPEG_CHART", false); 
		public static readonly RSAdminParameter PROPERTY_MULTILINE_FORMULA_DES = new RSAdminParameter("PROPERTY_MULTILINE_FORMULA_DES", false);
        /// <summary>
        /// Uses the one-argument constructor, unlike the entries around it. Do not add the flag
        /// just to match its neighbours.
        /// </summary>
        public static readonly RSAdminParameter PROPERTY_BYPASS_ZERO_COLWIDTH_EXPORT = new RSAdminParameter("PROPERTY_BYPASS_ZERO_COLWIDTH_EXPORT");
		/// <summary>
		/// The COUNT and COUNT_NULL entries are two keys, and both are constructed with false.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_XC_MEMBERS_COUNT = new RSAdminParameter("PROPERTY_XC_MEMBERS_COUNT", false);
		public static readonly RSAdminParameter PROPERTY_XC_MEMBERS_COUNT_NULL = new RSAdminParameter("PROPERTY_XC_MEMBERS_COUNT_NULL", false); 
		public static readonly RSAdminParameter PROPERTY_SELECTION_SORT_ABAP = new RSAdminParameter("PROPERTY_SELECTION_SORT_ABAP", false); 
		/// <summary>
		/// Last entry built as an RSAdminParameter. The entries after it are plain string
		/// constants, and some of those strings drop the PROPERTY_ prefix that their field names
		/// carry.
		/// </summary>
		public static readonly RSAdminParameter PROPERTY_CHECK_THREADS_FOR_STATISTICS = new RSAdminParameter("PROPERTY_CHECK_THREADS_FOR_STATISTICS", false);

		/// <summary>
		/// In HANA sp05, enable new functionality for QueryViews to provide more flexibility for customer. </summary>
		public const string PROPERTY_LITERAL_SINGLE_MEMBER_SELECTIONS_VARIABLES_HANA = "PROPERTY_LITERAL_SINGLE_MEMBER_SELECTIONS_VARIABLES_HANA";
		/// <summary>
		/// In HANA sp05, enable new functionality for QueryViews to provide more flexibility for customer </summary>
		public const string PROPERTY_HANA_NODES_FOLLOW_LITERAL_SETTING = "PROPERTY_HANA_NODES_FOLLOW_LITERAL_SETTING";
		/// <summary>
		/// In HANA sp05, enable new functionality for QueryViews to provide more flexibility for customer </summary>
		public const string PROPERTY_CONVERT_DATETIME_VALUES_TO_LOCAL_TIMEZONE = "PROPERTY_CONVERT_DATETIME_VALUES_TO_LOCAL_TIMEZONE";
		/// <summary>
		/// In HANA sp05, enable new functionality for QueryViews to provide more flexibility for customer </summary>
		public const string PROPERTY_IGNORE_CACHE_FOR_VARIABLE_MEMBERS_HANA = "PROPERTY_IGNORE_CACHE_FOR_VARIABLE_MEMBERS_HANA";
		/// <summary>
		/// In HANA sp06, will improve the performance by parallelizing fetching data for QueryViews</summary>
		public const string PROPERTY_ENABLE_PARALLEL_RESULTSET_FETCH_ACROSS_QUERYVIEWS = "ENABLE_PARALLEL_RESULTSET_FETCH_ACROSS_QUERYVIEWS";
		/// <summary>
		/// In HANA sp06, MPU 02, customer can choose to append message manager by false.Default value is true</summary>
		public const string PROPERTY_ENABLE_RE_LOGGING_OF_MESSAGE_MANAGER_DURING_ABEND = "ENABLE_RE_LOGGING_OF_MESSAGE_MANAGER_DURING_ABEND";
		/// <summary>
		/// In HANA sp06, MPU 02, customer can disable version check for checking out</summary>
		public const string PROPERTY_CHECK_XML_VERSION = "CHECK_XML_VERSION";
		/// <summary>
		/// In HANA sp07, MPU 00, customer can set show internal keys value for NULL and EMPTY members</summary>
		public const string PROPERTY_SHOW_INTERNAL_KEYS_FOR_NULL_AND_EMPTY_MEMBERS = "SHOW_INTERNAL_KEYS_FOR_NULL_AND_EMPTY_MEMBERS";
		/// <summary>
		/// In HANA sp07, MPU 00, customer can set show internal text value for NULL and EMPTY members</summary>
		public const string PROPERTY_SHOW_INTERNAL_TEXT_FOR_NULL_AND_EMPTY_MEMBERS = "SHOW_INTERNAL_TEXT_FOR_NULL_AND_EMPTY_MEMBERS";
		/// <summary>
		/// In HANA sp07, MPU 00, customer can disable b4hana version check for checkout</summary>
		public const string PROPERTY_CHECK_B4HANA_BACKEND = "CHECK_B4HANA_BACKEND";
		/// <summary>
		/// In HANA SPS08, the unitcharacteristic for the value null will not be retained. </summary>
		public const string PROPERTY_RETAIN_UNIT_OF_NULL_HANA = "RETAIN_UNIT_OF_NULL_HANA";
		/// <summary>
		/// In HANA MPU7, the unitcharacteristic for the value 0 will not be retained</summary>
		public const string PROPERTY_RETAIN_UNIT_OF_ZERO_HANA = "RETAIN_UNIT_OF_ZERO_HANA";
		/// <summary>
		/// In HANA SPS08, with introducing attribute view with blended characteristics, user will not be able to use exception aggregation on any of the attributes in attribute view with blended.</summary>
		public const string PROPERTY_SKIP_EXCEPTION_AGGREGATION_WHEN_BLENDED_CHARACTERISTICS_PRESENT = "SKIP_EXCEPTION_AGGREGATION_WHEN_BLENDED_CHARACTERISTICS_PRESENT";
		/// <summary>
		/// especial parameter for HANA only.</summary>
		public const string PROPERTY_REVERSE_VARIABLE_PROCESSING_PRIORITY_HANA = "PROPERTY_REVERSE_VARIABLE_PROCESSING_PRIORITY_HANA";
		/// <summary>
		/// especial parameter for HANA only.</summary>
		public const string PROPERTY_REVERSE_VARIABLE_PROCESSING_ORDER_FOR_HANA_FROM_OLD_XML = "PROPERTY_REVERSE_VARIABLE_PROCESSING_ORDER_FOR_HANA_FROM_OLD_XML";
		/// <summary>
		/// In HANA MPU3, query should return the complete result set for parameters in response to defaultvalues() and onSubmit() invocation. Applications that need the complete result for parameters should set this application property. However, in BICS, since cube got support for hierarchies, bound dimensions will have neither query result nor variable values in case of hierarchy selection until the presentation model is closed. Since datalink member thus cannot be computed, it will be ignored at refresh. </summary>
		public const string CLEAR_HIERARCHY_LEVELS_ON_PARAMETER_SUBMIT_HANA = "CLEAR_HIERARCHY_LEVELS_ON_PARAMETER_SUBMIT_HANA";
		/// <summary>
		/// Out-of-Interval data are included by default since HANA SPS08 </summary>
		public const string PROPERTY_POLY_HIERARCHY_RESTORE_INTERVAL_SELECTION_BEHAVIOR = "POLY_HIERARCHY_RESTORE_INTERVAL_SELECTION_BEHAVIOR";
		/// <summary>
		/// When this property is set to true, the count in BICS ListCalc cum-time series window will be calculated for only non-null values within the time period.
		/// </summary>
		public const string PROPERTY_LISTCALC_CUM_NOT_NULL_ONLY = "BICS_CALC_CUM_NOT_NULL_ONLY";
		/// <summary>
		/// When concurrent parallel calculations are performed, simultanously parsing of new calculations may lead to inconsistent internal presentation structure
		/// In cases when calculations used to control content in the axes, parallel parsing together with concurrent calculations may lead to complete 
		/// deadlocks. In order to secure consistent results and to avoid deadlocks of the parallel calculations, it is possible to disable the parsing of 
		/// new calculations while triggered by an expected result being calculated. </summary>
		public const string PROPERTY_FORCE_PARSING_CHARACTERISTICS_BEFORE_AXES = "FORCE_PARSING_CHARACTERISTICS_BEFORE_AXES";
		/// <summary>
		/// For StorageIE since version 6.5 we introduced a difference in case of a usage of a dynamic filter with a variable offset on key column.
		/// In version 6.5 the variable was handled as an ipvar (initial parameter) rsipvar was kept empty in this case.
		/// In version 7.0 the variable was treated as a normal variable rsipvar was set in this case.
		/// Now based on the setting of this property (TRUE - restore old behavior (ipvar eveluation), FALSE - new behavior (rsipvar evaluation)) differences in filter expressions are eliminated
		/// Not Relevant for HANA.
		/// Side effect: rsipvar is not set anymore (used in master data services)
		/// </summary>
		public const string PROPERTY_TD_LEGACY_DYNAMIC_MEMBER_VARIABLE_BEHAVIOR = "TD_LEGACY_DYNAMIC_MEMBER_VARIABLE_BEHAVIOR";

	}

}
