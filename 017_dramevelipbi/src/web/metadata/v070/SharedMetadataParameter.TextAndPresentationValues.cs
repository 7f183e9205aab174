/*
 * Defines six closed sets of named metadata values. Each set is a sealed nested class that derives
 * from MetadataF4; its instances are built in its own static constructor and exposed through
 * read-only static properties. Each class keeps a private HashMap from name to instance, and the
 * instance constructor adds itself to that map, so the static constructor must create the map
 * before it builds any instance. The static get method upper-cases the requested name with the
 * English locale and looks it up in that map, returning null for a name that was never registered.
 * Five classes pass the Localization class to the base constructor, while the generic text element
 * set passes SharedText.
 */
using dramevel.ip.bi.shared;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.web.metadata.v070 {
    public partial class SharedMetadataParameter : Object { 
        /// <summary>
        /// Holds eighteen entries, keyed QUERY through MAIN_OBJECT_DESCRIPTION. Every entry passes
        /// the same caption and description strings, so only the name given as the first
        /// constructor argument tells them apart, both in the base class and in the lookup map.
        /// </summary>
        sealed public class GENERIC_TEXT_ELEMENT_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4 {
            /// <summary>
            /// Has an empty body, but calling it through this class is an access to a static
            /// member, so the runtime runs this class's static constructor first. Callers can use
            /// it to make sure the map and every entry exist without reading a property. The new
            /// modifier means a call written against this class binds here, so it triggers this
            /// class's initialization rather than only the base class's.
            /// </summary>
            public static new void EnsureStaticInit() {} 
            internal static GENERIC_TEXT_ELEMENT_Value s_query;
            /// <summary>
            /// Each property only returns its backing field. Because the first access to the class
            /// runs the static constructor, the field has already been assigned by the time it is
            /// read.
            /// </summary>
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_QUERY  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_query; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_queryDescription;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_QUERY_DESCRIPTION  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_queryDescription; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_queryView;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_QUERY_VIEW  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_queryView; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_queryViewDescription;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_QUERY_VIEW_DESCRIPTION  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_queryViewDescription; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_infoprovider;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_INFOPROVIDER  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_infoprovider; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_infoproviderDescription;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_INFOPROVIDER_DESCRIPTION  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_infoproviderDescription; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_queryKeydate;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_QUERY_KEYDATE  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_queryKeydate; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_rolluptime;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_ROLLUPTIME  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_rolluptime; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_rolluptimeMax;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_ROLLUPTIME_MAX  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_rolluptimeMax; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_author;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_AUTHOR  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_author; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_changedAt;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_CHANGED_AT  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_changedAt; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_changedBy;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_CHANGED_BY  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_changedBy; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_currentUser;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_CURRENT_USER  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_currentUser; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_lastRefreshed;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_LAST_REFRESHED  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_lastRefreshed; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_template;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_TEMPLATE  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_template; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_system;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_SYSTEM  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_system; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_mainObjectName;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_MAIN_OBJECT_NAME  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_mainObjectName; 
                }
            }
            internal static GENERIC_TEXT_ELEMENT_Value s_mainObjectDescription;
            public static GENERIC_TEXT_ELEMENT_Value F4_GTE_MAIN_OBJECT_DESCRIPTION  { 
                get {
                    return SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_mainObjectDescription; 
                }
            }
            /// <summary>
            /// Maps each registered name to its instance and is filled only through the
            /// constructor. If another instance is later built with a name already present, it
            /// replaces the earlier one in the map, while the static field still holds the old one.
            /// </summary>
            static private Map s_collection;
            /// <summary>
            /// Registers the new instance under the exact name it is given, without upper-casing
            /// it. An instance built with a lower-case name could therefore never be found by get,
            /// which always upper-cases its key. The name, caption and description go to the base
            /// constructor together with the Class object for SharedText, which the IKVM runtime
            /// helper obtains from the .NET type handle.
            /// </summary>
            public GENERIC_TEXT_ELEMENT_Value(string name, string caption, string description) :
                base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), caption, description) {
                s_collection.put(name, this);
            }
            /// <summary>
            /// Upper-cases the argument with Locale.ENGLISH, so the key does not depend on the
            /// default locale; under a Turkish locale, "i" would otherwise become a dotted capital
            /// I. It then looks the key up. The raw Map returns Object, hence the cast, and a
            /// missing key gives null, which the cast passes through. Example: get("query_view")
            /// looks up "QUERY_VIEW" and returns F4_GTE_QUERY_VIEW, while get("view") returns null.
            /// </summary>
            static public GENERIC_TEXT_ELEMENT_Value get(string name) {
                return (SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value)SharedMetadataParameter.GENERIC_TEXT_ELEMENT_Value.s_collection.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
            }
            /// <summary>
            /// Runs once, before the first access to any static member of this class, so every
            /// property and get see the finished set.
            /// </summary>
            static GENERIC_TEXT_ELEMENT_Value() {
                // Called first, before this class creates its map or any entry.
                dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
                // Must be assigned before the first constructor call below, because each
                // constructor writes into this map. A put on a null reference would throw a
                // NullReferenceException and abort type initialization.
                s_collection = new HashMap();
                s_query = new GENERIC_TEXT_ELEMENT_Value("QUERY", "dummy", "dummy");
                s_queryDescription = new GENERIC_TEXT_ELEMENT_Value("QUERY_DESCRIPTION", "dummy", "dummy");
                s_queryView = new GENERIC_TEXT_ELEMENT_Value("QUERY_VIEW", "dummy", "dummy");
                s_queryViewDescription = new GENERIC_TEXT_ELEMENT_Value("QUERY_VIEW_DESCRIPTION", "dummy", "dummy");
                s_infoprovider = new GENERIC_TEXT_ELEMENT_Value("INFOPROVIDER", "dummy", "dummy");
                s_infoproviderDescription = new GENERIC_TEXT_ELEMENT_Value("INFOPROVIDER_DESCRIPTION", "dummy", "dummy");
                s_queryKeydate = new GENERIC_TEXT_ELEMENT_Value("QUERY_KEYDATE", "dummy", "dummy");
                s_rolluptime = new GENERIC_TEXT_ELEMENT_Value("ROLLUPTIME", "dummy", "dummy");
                s_rolluptimeMax = new GENERIC_TEXT_ELEMENT_Value("ROLLUPTIME_MAX", "dummy", "dummy");
                s_author = new GENERIC_TEXT_ELEMENT_Value("AUTHOR", "dummy", "dummy");
                s_changedAt = new GENERIC_TEXT_ELEMENT_Value("CHANGED_AT", "dummy", "dummy");
                s_changedBy = new GENERIC_TEXT_ELEMENT_Value("CHANGED_BY", "dummy", "dummy");
                s_currentUser = new GENERIC_TEXT_ELEMENT_Value("CURRENT_USER", "dummy", "dummy");
                s_lastRefreshed = new GENERIC_TEXT_ELEMENT_Value("LAST_REFRESHED", "dummy", "dummy");
                s_template = new GENERIC_TEXT_ELEMENT_Value("TEMPLATE", "dummy", "dummy");
                s_system = new GENERIC_TEXT_ELEMENT_Value("SYSTEM", "dummy", "dummy");
                s_mainObjectName = new GENERIC_TEXT_ELEMENT_Value("MAIN_OBJECT_NAME", "dummy", "dummy");
                s_mainObjectDescription = new GENERIC_TEXT_ELEMENT_Value("MAIN_OBJECT_DESCRIPTION", "dummy", "dummy");
            }
        }
        /// <summary>
        /// Selects a presentation area. The map keys differ from the property names, so lookups
        /// must use MEMBER_ACCESS, RESULT_SET, SELECTION, ALL or DEFAULT. Example: get("all")
        /// returns F4_PA_CHARACTERISTIC_AND_RESULT, whereas get("characteristic") returns null.
        /// </summary>
        sealed public class PRESENTATION_AREA_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4 {
            /// <summary>
            /// Same role as in the other sets: calling it forces this class's static constructor to
            /// run.
            /// </summary>
            public static new void EnsureStaticInit() {} 
            internal static PRESENTATION_AREA_Value s_default;
            public static PRESENTATION_AREA_Value F4_PA_DEFAULT  { 
                get {
                    return SharedMetadataParameter.PRESENTATION_AREA_Value.s_default; 
                }
            }
            internal static PRESENTATION_AREA_Value s_characteristic;
            public static PRESENTATION_AREA_Value F4_PA_CHARACTERISTIC  { 
                get {
                    return SharedMetadataParameter.PRESENTATION_AREA_Value.s_characteristic; 
                }
            }
            internal static PRESENTATION_AREA_Value s_result;
            public static PRESENTATION_AREA_Value F4_PA_RESULT  { 
                get {
                    return SharedMetadataParameter.PRESENTATION_AREA_Value.s_result; 
                }
            }
            internal static PRESENTATION_AREA_Value s_selection;
            public static PRESENTATION_AREA_Value F4_PA_SELECTION  { 
                get {
                    return SharedMetadataParameter.PRESENTATION_AREA_Value.s_selection; 
                }
            }
            internal static PRESENTATION_AREA_Value s_characteristicAndResult;
            public static PRESENTATION_AREA_Value F4_PA_CHARACTERISTIC_AND_RESULT  { 
                get {
                    return SharedMetadataParameter.PRESENTATION_AREA_Value.s_characteristicAndResult; 
                }
            }
            /// <summary>
            /// Belongs to this class alone, so the names of different sets never collide; DEFAULT
            /// here and DEFAULT in the calculation direction set are separate entries.
            /// </summary>
            static private Map s_collection;
            /// <summary>
            /// Same case-insensitive lookup. Example: get("Result_Set") becomes "RESULT_SET" and
            /// returns F4_PA_RESULT, and an unknown name returns null.
            /// </summary>
            static public PRESENTATION_AREA_Value get(string name) {
                return (SharedMetadataParameter.PRESENTATION_AREA_Value)SharedMetadataParameter.PRESENTATION_AREA_Value.s_collection.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
            }
            /// <summary>
            /// Passes the Localization class rather than SharedText to the base constructor, along
            /// with caption and description strings that differ for each entry.
            /// </summary>
            public PRESENTATION_AREA_Value(string name, string caption, string description) :
                base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description) {
                s_collection.put(name, this);
            }
            /// <summary>
            /// Creates the default entry last. Creation order does not affect lookup because the
            /// map is keyed by name, but the map must still be assigned before the first
            /// constructor call.
            /// </summary>
            static PRESENTATION_AREA_Value() {
                dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
                s_collection = new HashMap();
                s_characteristic = new PRESENTATION_AREA_Value("MEMBER_ACCESS", "data_area_charact_cap", "data_area_charact_desc");
                s_result = new PRESENTATION_AREA_Value("RESULT_SET", "data_area_result_cap", "data_area_result_desc");
                s_selection = new PRESENTATION_AREA_Value("SELECTION", "data_area_selection_cap", "data_area_selection_desc");
                s_characteristicAndResult = new PRESENTATION_AREA_Value("ALL", "data_area_both_cap", "data_area_both_desc");
                s_default = new PRESENTATION_AREA_Value("DEFAULT", "data_area_default_cap", "data_area_default_desc");
            }
        }
        /// <summary>
        /// A two-value set in which VISIBLE and HIDDEN are the only keys. get("Visible") and
        /// get("VISIBLE") both return F4_VISIBLE, and any other name yields null.
        /// </summary>
        sealed public class VISIBILITY_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4 {
            public static new void EnsureStaticInit() {} 
            internal static VISIBILITY_Value s_visible;
            public static VISIBILITY_Value F4_VISIBLE  { 
                get {
                    return SharedMetadataParameter.VISIBILITY_Value.s_visible; 
                }
            }
            internal static VISIBILITY_Value s_hidden;
            public static VISIBILITY_Value F4_HIDDEN  { 
                get {
                    return SharedMetadataParameter.VISIBILITY_Value.s_hidden; 
                }
            }
            /// <summary>
            /// Filled by the two constructor calls in the static constructor, and by any later
            /// direct construction, which would add or replace an entry.
            /// </summary>
            static private Map s_collection;
            /// <summary>
            /// Upper-cases with the English locale before the lookup. Example: get("hidden") finds
            /// "HIDDEN" and returns F4_HIDDEN.
            /// </summary>
            static public VISIBILITY_Value get(string name) {
                return (SharedMetadataParameter.VISIBILITY_Value)SharedMetadataParameter.VISIBILITY_Value.s_collection.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
            }
            /// <summary>
            /// Registers under the name exactly as given, so the names in the static constructor
            /// are upper case to match what get produces.
            /// </summary>
            public VISIBILITY_Value(string name, string caption, string description) :
                base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description) {
                s_collection.put(name, this);
            }
            /// <summary>
            /// Assigns the map first and then builds both entries, which leaves the map with
            /// exactly two keys once initialization finishes.
            /// </summary>
            static VISIBILITY_Value() {
                dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
                s_collection = new HashMap();
                s_visible = new VISIBILITY_Value("VISIBLE", "visible_cap", "visible_desc");
                s_hidden = new VISIBILITY_Value("HIDDEN", "hidden_cap", "hidden_desc");
            }
        }
        /// <summary>
        /// Chooses how zero values are presented, from four options keyed NORMAL,
        /// NO_CURRENCIES_UNITS, EMPTY_STRING and CUSTOM_STRING. Here the static constructor comes
        /// before the instance constructor in the class body. That placement does not change
        /// behaviour, since the order of steps is set inside the static constructor's body.
        /// </summary>
        sealed public class ZERO_PRESENTATION_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4 {
            public static new void EnsureStaticInit() {} 
            internal static ZERO_PRESENTATION_Value s_normal;
            public static ZERO_PRESENTATION_Value F4_NORMAL  { 
                get {
                    return SharedMetadataParameter.ZERO_PRESENTATION_Value.s_normal; 
                }
            }
            internal static ZERO_PRESENTATION_Value s_noCurrenciesUnits;
            public static ZERO_PRESENTATION_Value F4_NO_CURRENCIES_UNITS  { 
                get {
                    return SharedMetadataParameter.ZERO_PRESENTATION_Value.s_noCurrenciesUnits; 
                }
            }
            internal static ZERO_PRESENTATION_Value s_emptyString;
            public static ZERO_PRESENTATION_Value F4_EMPTY_STRING  { 
                get {
                    return SharedMetadataParameter.ZERO_PRESENTATION_Value.s_emptyString; 
                }
            }
            internal static ZERO_PRESENTATION_Value s_customString;
            public static ZERO_PRESENTATION_Value F4_CUSTOM_STRING  { 
                get {
                    return SharedMetadataParameter.ZERO_PRESENTATION_Value.s_customString; 
                }
            }
            static private Map s_collection;
            /// <summary>
            /// Runs before any property or get is used, so the four entries are registered before
            /// the first lookup.
            /// </summary>
            static ZERO_PRESENTATION_Value() {
                dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
                // Assigned before the four constructor calls below, for the same reason as in the
                // other sets: each call writes into this map.
                s_collection = new HashMap();
                s_normal = new ZERO_PRESENTATION_Value("NORMAL", "zero_format_cap", "zero_normal_desc");
                s_noCurrenciesUnits = new ZERO_PRESENTATION_Value("NO_CURRENCIES_UNITS", "zero_no_curr_unit_cap", "zero_no_curr_unit_desc");
                s_emptyString = new ZERO_PRESENTATION_Value("EMPTY_STRING", "zero_empty_string_cap", "zero_empty_string_desc");
                s_customString = new ZERO_PRESENTATION_Value("CUSTOM_STRING", "zero_custom_string_cap", "zero_custom_string_desc");
            }
            /// <summary>
            /// Registers the instance under the given name. get("no_currencies_units") then maps to
            /// "NO_CURRENCIES_UNITS" and returns F4_NO_CURRENCIES_UNITS.
            /// </summary>
            public ZERO_PRESENTATION_Value(string name, string caption, string description) :
                base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description) {
                s_collection.put(name, this);
            }
            /// <summary>
            /// Returns null for a name outside the four keys. Casing does not matter, so
            /// get("Custom_String") returns F4_CUSTOM_STRING.
            /// </summary>
            static public ZERO_PRESENTATION_Value get(string name) {
                return (SharedMetadataParameter.ZERO_PRESENTATION_Value)SharedMetadataParameter.ZERO_PRESENTATION_Value.s_collection.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
            }
        }
        /// <summary>
        /// Three options, keyed DEFAULT, ROWS_AXIS and COLUMNS_AXIS. get("rows_axis") returns
        /// F4_ROWS_AXIS.
        /// </summary>
        sealed public class DETAIL_CALCULATION_DIRECTION_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4 {
            public static new void EnsureStaticInit() {} 
            internal static DETAIL_CALCULATION_DIRECTION_Value s_default;
            public static DETAIL_CALCULATION_DIRECTION_Value F4_DEFAULT  { 
                get {
                    return SharedMetadataParameter.DETAIL_CALCULATION_DIRECTION_Value.s_default; 
                }
            }
            internal static DETAIL_CALCULATION_DIRECTION_Value s_columnsAxis;
            public static DETAIL_CALCULATION_DIRECTION_Value F4_COLUMNS_AXIS  { 
                get {
                    return SharedMetadataParameter.DETAIL_CALCULATION_DIRECTION_Value.s_columnsAxis; 
                }
            }
            internal static DETAIL_CALCULATION_DIRECTION_Value s_rowsAxis;
            public static DETAIL_CALCULATION_DIRECTION_Value F4_ROWS_AXIS  { 
                get {
                    return SharedMetadataParameter.DETAIL_CALCULATION_DIRECTION_Value.s_rowsAxis; 
                }
            }
            static private Map s_collection;
            /// <summary>
            /// Looks up the upper-cased name and returns null when it is not one of the three keys.
            /// </summary>
            static public DETAIL_CALCULATION_DIRECTION_Value get(string name) {
                return (SharedMetadataParameter.DETAIL_CALCULATION_DIRECTION_Value)SharedMetadataParameter.DETAIL_CALCULATION_DIRECTION_Value.s_collection.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
            }
            /// <summary>
            /// Adds the instance to this class's map. Building another instance named ROWS_AXIS
            /// would replace the entry that get returns, while F4_ROWS_AXIS would keep the
            /// original.
            /// </summary>
            public DETAIL_CALCULATION_DIRECTION_Value(string name, string caption, string description) :
                base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description) {
                s_collection.put(name, this);
            }
            /// <summary>
            /// Builds the rows entry before the columns entry, the reverse of the property order.
            /// The map is keyed by name, so this has no effect on lookups.
            /// </summary>
            static DETAIL_CALCULATION_DIRECTION_Value() {
                dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
                s_collection = new HashMap();
                s_default = new DETAIL_CALCULATION_DIRECTION_Value("DEFAULT", "detail_calc_direct_cap", "detail_calc_direct_desc");
                s_rowsAxis = new DETAIL_CALCULATION_DIRECTION_Value("ROWS_AXIS", "calculation_on_rows_cap", "calculation_on_rows_desc");
                s_columnsAxis = new DETAIL_CALCULATION_DIRECTION_Value("COLUMNS_AXIS", "calculation_on_columns_cap", "calc_on_columns_desc");
            }
        }
        /// <summary>
        /// Two values, ROUNDTRIP and CLIENT. The caption and description of each entry are the
        /// lower-case form of its name, and get("client") returns F4_CLIENT.
        /// </summary>
        sealed public class UPDATE_TYPE_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4 {
            public static new void EnsureStaticInit() {} 
            internal static UPDATE_TYPE_Value s_roundtrip;
            public static UPDATE_TYPE_Value F4_ROUNDTRIP  { 
                get {
                    return SharedMetadataParameter.UPDATE_TYPE_Value.s_roundtrip; 
                }
            }
            internal static UPDATE_TYPE_Value s_client;
            public static UPDATE_TYPE_Value F4_CLIENT  { 
                get {
                    return SharedMetadataParameter.UPDATE_TYPE_Value.s_client; 
                }
            }
            static private Map s_collection;
            /// <summary>
            /// Same English-locale upper-casing as the other sets. Example: "Roundtrip" becomes
            /// "ROUNDTRIP", which returns F4_ROUNDTRIP.
            /// </summary>
            static public UPDATE_TYPE_Value get(string name) {
                return (SharedMetadataParameter.UPDATE_TYPE_Value)SharedMetadataParameter.UPDATE_TYPE_Value.s_collection.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
            }
            /// <summary>
            /// Passes the Localization class to the base constructor, like every set except the
            /// generic text elements.
            /// </summary>
            public UPDATE_TYPE_Value(string name, string caption, string description) :
                base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description) {
                s_collection.put(name, this);
            }
            /// <summary>
            /// Assigns the map before building the two entries; without that order, the first
            /// constructor call would hit a null map.
            /// </summary>
            static UPDATE_TYPE_Value() {
                dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
                s_collection = new HashMap();
                s_roundtrip = new UPDATE_TYPE_Value("ROUNDTRIP", "roundtrip", "roundtrip");
                s_client = new UPDATE_TYPE_Value("CLIENT", "client", "client");
            }
        }
    }
}
