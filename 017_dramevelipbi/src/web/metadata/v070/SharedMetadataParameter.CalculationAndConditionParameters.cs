/*
 * Exposes a block of static, read-only IMetadataParameter properties, each of which hands back one
 * static field from the _parameter266 to _parameter459 range. Property names map to fields in
 * strict declaration order: the first property reads _parameter266 and each following one reads
 * the next number, so 194 properties cover 194 fields with no gap or repeat. No getter builds,
 * caches, validates or copies anything; a caller gets whatever reference the matching field holds
 * at the moment of the call, including null if it was never assigned. Because the properties have
 * no setters, code that reads through them cannot replace the shared instances.
 */
using System;
using java;
using java.lang;
using JavaObject = java.lang.Object;

namespace dramevel.ip.bi.web.metadata.v070
{
    public  partial class SharedMetadataParameter:  java.lang.Object 
     {
        /// <summary>
        /// First of the run, and the base of the numbering: the property at zero-based position n
        /// in this class body reads _parameter(266 + n). Keep this in mind when reordering or
        /// inserting properties, because a name is tied to its field only by the number written in
        /// its getter, not by its position.
        /// </summary>
        public static IMetadataParameter ADV_PROPERTIES_LIST
		{
			// Only a getter is declared, so assignments such as ADV_PROPERTIES_LIST = x do not
			// compile, and the field can be changed only through the field itself.
			get {
				// Returns the stored reference as is, with no null check. If the field is
				// unassigned, callers receive null, and any dereference fails at the caller, not
				// here.
				return _parameter266;
			}
		}
    
        public static IMetadataParameter GROUP_DESC
		{
			get {
				return _parameter267;
			}
		}
    
        public static IMetadataParameter GROUP_CONTAINER
		{
			get {
				return _parameter268;
			}
		}
    
        public static IMetadataParameter PROP_SET_MATRIX
		{
			get {
				return _parameter269;
			}
		}
    
        public static IMetadataParameter PROPERTIES_SET
		{
			get {
				return _parameter270;
			}
		}
    
        public static IMetadataParameter PROPERTIES_GROUP_DISPLAY
		{
			get {
				return _parameter271;
			}
		}
    
        public static IMetadataParameter PROPERTIES_INITIAL_TAB
		{
			get {
				return _parameter272;
			}
		}
    
        public static IMetadataParameter TITLE_STANDARD
		{
			get {
				return _parameter273;
			}
		}
    
        public static IMetadataParameter PROP_TITLE
		{
			get {
				return _parameter274;
			}
		}
    
        public static IMetadataParameter RESULT_VISIBILITY
		{
			get {
				return _parameter275;
			}
		}
    
        /// <summary>
        /// Worked example of the numbering rule: CONDITION sits at position 10 counting from
        /// ADV_PROPERTIES_LIST at 0, so it reads 266 + 10 = 276.
        /// </summary>
        public static IMetadataParameter CONDITION
		{
			get {
				return _parameter276;
			}
		}
    
        public static IMetadataParameter EXCEPTION
		{
			get {
				return _parameter277;
			}
		}
    
        public static IMetadataParameter OBJECT_STATE
		{
			get {
				return _parameter278;
			}
		}
    
        public static IMetadataParameter PRESENTATION_AREA
		{
			get {
				return _parameter279;
			}
		}
    
        /// <summary>
        /// The six SORT_BY_ entries read consecutive fields 280 through 285, and SORTING_TYPE,
        /// declared right after them, reads 286. Each name returns its own field, so none of them
        /// aliases another.
        /// </summary>
        public static IMetadataParameter SORT_BY_DEFAULT
		{
			get {
				return _parameter280;
			}
		}
    
        public static IMetadataParameter SORT_BY_CHARACTERISTIC_MEMBER
		{
			get {
				return _parameter281;
			}
		}
    
        public static IMetadataParameter SORT_BY_ATTRIBUTE_MEMBER
		{
			get {
				return _parameter282;
			}
		}
    
        public static IMetadataParameter SORT_BY_VALUE
		{
			get {
				return _parameter283;
			}
		}
    
        public static IMetadataParameter SORT_BY_SELECTION
		{
			get {
				return _parameter284;
			}
		}
    
        public static IMetadataParameter SORT_BY_HIERARCHY
		{
			get {
				return _parameter285;
			}
		}
    
        public static IMetadataParameter SORTING_TYPE
		{
			get {
				return _parameter286;
			}
		}
    
        /// <summary>
        /// DECIMAL_PLACES and SCALING_FACTOR read 287 and 288. Both are returned as
        /// IMetadataParameter objects, not as numbers, so any numeric value has to be obtained from
        /// the returned object.
        /// </summary>
        public static IMetadataParameter DECIMAL_PLACES
		{
			get {
				return _parameter287;
			}
		}
    
        public static IMetadataParameter SCALING_FACTOR
		{
			get {
				return _parameter288;
			}
		}
    
        public static IMetadataParameter EMPHASIZED
		{
			get {
				return _parameter289;
			}
		}
    
        public static IMetadataParameter CUMULATION
		{
			get {
				return _parameter290;
			}
		}
    
        /// <summary>
        /// The three DETAIL_CALCULATION-related entries map to 291, 292 and 293. The two
        /// RESULT_CALC entries that follow map to 294 and 295.
        /// </summary>
        public static IMetadataParameter DETAIL_CALCULATION
		{
			get {
				return _parameter291;
			}
		}
    
        public static IMetadataParameter DETAIL_CALCULATION_DIRECTION
		{
			get {
				return _parameter292;
			}
		}
    
        public static IMetadataParameter APPLY_DETAIL_CALC_TO_RESULTS
		{
			get {
				return _parameter293;
			}
		}
    
        public static IMetadataParameter RESULT_CALCULATION
		{
			get {
				return _parameter294;
			}
		}
    
        public static IMetadataParameter RESULT_CALC_BASED_CALC_VALUES
		{
			get {
				return _parameter295;
			}
		}
    
        /// <summary>
        /// The five qualified DRILL_CONTEXT_ variants read 296 to 300. They come before the plain
        /// DRILL_CONTEXT, which reads 301, so the unqualified name has the higher field number.
        /// </summary>
        public static IMetadataParameter DRILL_CONTEXT_INDEPENDENT
		{
			get {
				return _parameter296;
			}
		}
    
        public static IMetadataParameter DRILL_CONTEXT_DETAILS_ON_ROWS
		{
			get {
				return _parameter297;
			}
		}
    
        public static IMetadataParameter DRILL_CONTEXT_DETAILS_ON_COLUMNS
		{
			get {
				return _parameter298;
			}
		}
    
        public static IMetadataParameter DRILL_CONTEXT_CHARACTERISTICS
		{
			get {
				return _parameter299;
			}
		}
    
        public static IMetadataParameter DRILL_CONTEXT_ALL_COMBINED
		{
			get {
				return _parameter300;
			}
		}
    
        public static IMetadataParameter DRILL_CONTEXT
		{
			get {
				return _parameter301;
			}
		}
    
        public static IMetadataParameter CONDITION_STATE
		{
			get {
				return _parameter302;
			}
		}
    
        /// <summary>
        /// The twelve OPERATOR_ entries from EQUAL to BOTTOM_PERCENTAGE read 303 through 314 in the
        /// order declared. For example, OPERATOR_GREATER_EQUAL is the fourth, so it reads 303 + 3 =
        /// 306.
        /// </summary>
        public static IMetadataParameter OPERATOR_EQUAL
		{
			get {
				return _parameter303;
			}
		}
    
        public static IMetadataParameter OPERATOR_NOT_EQUAL
		{
			get {
				return _parameter304;
			}
		}
    
        public static IMetadataParameter OPERATOR_GREATER_THAN
		{
			get {
				return _parameter305;
			}
		}
    
        public static IMetadataParameter OPERATOR_GREATER_EQUAL
		{
			get {
				return _parameter306;
			}
		}
    
        public static IMetadataParameter OPERATOR_LESS_THAN
		{
			get {
				return _parameter307;
			}
		}
    
        public static IMetadataParameter OPERATOR_LESS_EQUAL
		{
			get {
				return _parameter308;
			}
		}
    
        public static IMetadataParameter OPERATOR_TOP_COUNT
		{
			get {
				return _parameter309;
			}
		}
    
        public static IMetadataParameter OPERATOR_BOTTOM_COUNT
		{
			get {
				return _parameter310;
			}
		}
    
        public static IMetadataParameter OPERATOR_TOP_SUM
		{
			get {
				return _parameter311;
			}
		}
    
        public static IMetadataParameter OPERATOR_BOTTOM_SUM
		{
			get {
				return _parameter312;
			}
		}
    
        public static IMetadataParameter OPERATOR_TOP_PERCENTAGE
		{
			get {
				return _parameter313;
			}
		}
    
        public static IMetadataParameter OPERATOR_BOTTOM_PERCENTAGE
		{
			get {
				return _parameter314;
			}
		}
    
        /// <summary>
        /// LOW_VALUE (315) and HIGH_VALUE (316) are declared between the percentage operators and
        /// the BETWEEN operators. As a result, OPERATOR_BETWEEN and OPERATOR_NOT_BETWEEN read 317
        /// and 318, not the numbers directly after 314.
        /// </summary>
        public static IMetadataParameter LOW_VALUE
		{
			get {
				return _parameter315;
			}
		}
    
        public static IMetadataParameter HIGH_VALUE
		{
			get {
				return _parameter316;
			}
		}
    
        public static IMetadataParameter OPERATOR_BETWEEN
		{
			get {
				return _parameter317;
			}
		}
    
        public static IMetadataParameter OPERATOR_NOT_BETWEEN
		{
			get {
				return _parameter318;
			}
		}
    
        /// <summary>
        /// The singular-to-plural chain reads three adjacent fields: DATA_CELL_CONDITION_OPERATION
        /// reads 319, DATA_CELL_CONDITION reads 320 and DATA_CELL_CONDITIONS reads 321. The plural
        /// name returns its own object, not a collection built from the other two.
        /// </summary>
        public static IMetadataParameter DATA_CELL_CONDITION_OPERATION
		{
			get {
				return _parameter319;
			}
		}
    
        public static IMetadataParameter DATA_CELL_CONDITION
		{
			get {
				return _parameter320;
			}
		}
    
        public static IMetadataParameter DATA_CELL_CONDITIONS
		{
			get {
				return _parameter321;
			}
		}
    
        public static IMetadataParameter EVALUATION_AFTER_CALCULATION
		{
			get {
				return _parameter322;
			}
		}
    
        public static IMetadataParameter APPLY_ALERT_LVL_TO_DATA_CELLS
		{
			get {
				return _parameter323;
			}
		}
    
        public static IMetadataParameter AXIS_TO_APPLY_ALERT_LEVELS
		{
			get {
				return _parameter324;
			}
		}
    
        public static IMetadataParameter ALERT_LEVEL
		{
			get {
				return _parameter325;
			}
		}
    
        /// <summary>
        /// The CHARACTERISTIC_CONTEXT group spans 326 to 333. The five qualified variants and _TYPE
        /// come first, then CHARACTERISTIC_CONTEXT (332) and CHARACTERISTIC_CONTEXT_LIST (333),
        /// matching the order used by the drill and structure context groups.
        /// </summary>
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_SINGLE_MEMBER
		{
			get {
				return _parameter326;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_RESULT
		{
			get {
				return _parameter327;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_LEVEL
		{
			get {
				return _parameter328;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_ANY
		{
			get {
				return _parameter329;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_OPT
		{
			get {
				return _parameter330;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_TYPE
		{
			get {
				return _parameter331;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT
		{
			get {
				return _parameter332;
			}
		}
    
        public static IMetadataParameter CHARACTERISTIC_CONTEXT_LIST
		{
			get {
				return _parameter333;
			}
		}
    
        public static IMetadataParameter COMPARISON_OPERATION
		{
			get {
				return _parameter334;
			}
		}
    
        /// <summary>
        /// EXCEPTION_THRESHOLD (335) and EXCEPTION_THRESHOLD_LIST (336) are separate fields from
        /// EXCEPTION (277). A shared word in their names does not make them share an instance.
        /// </summary>
        public static IMetadataParameter EXCEPTION_THRESHOLD
		{
			get {
				return _parameter335;
			}
		}
    
        public static IMetadataParameter EXCEPTION_THRESHOLD_LIST
		{
			get {
				return _parameter336;
			}
		}
    
        public static IMetadataParameter ALL_MEMBERS
		{
			get {
				return _parameter337;
			}
		}
    
        /// <summary>
        /// The STRUCTURE_CONTEXT entries read 338 to 341. The list form is last at 341, one above
        /// the plain STRUCTURE_CONTEXT at 340.
        /// </summary>
        public static IMetadataParameter STRUCTURE_CONTEXT_MEMBER
		{
			get {
				return _parameter338;
			}
		}
    
        public static IMetadataParameter STRUCTURE_CONTEXT_TARGET
		{
			get {
				return _parameter339;
			}
		}
    
        public static IMetadataParameter STRUCTURE_CONTEXT
		{
			get {
				return _parameter340;
			}
		}
    
        public static IMetadataParameter STRUCTURE_CONTEXT_LIST
		{
			get {
				return _parameter341;
			}
		}
    
        public static IMetadataParameter MEMBER_PRESENTATION_LIST
		{
			get {
				return _parameter342;
			}
		}
    
        public static IMetadataParameter ATTRIBUTE_LIST
		{
			get {
				return _parameter343;
			}
		}
    
        public static IMetadataParameter EXPORT_FORMAT
		{
			get {
				return _parameter344;
			}
		}
    
        /// <summary>
        /// Like every other entry here, this property is typed IMetadataParameter, so it yields the
        /// object held in _parameter345 rather than any string.
        /// </summary>
        public static IMetadataParameter REDIRECT_URL
		{
			get {
				return _parameter345;
			}
		}
    
        public static IMetadataParameter SHOW_SELECTION_PROPERTIES
		{
			get {
				return _parameter346;
			}
		}
    
        public static IMetadataParameter SIGN_PRESENTATION
		{
			get {
				return _parameter347;
			}
		}
    
        public static IMetadataParameter ZERO_PRESENTATION
		{
			get {
				return _parameter348;
			}
		}
    
        public static IMetadataParameter ZERO_PRESENTATION_STRING
		{
			get {
				return _parameter349;
			}
		}
    
        public static IMetadataParameter TARGET_DATA_AREA_REF
		{
			get {
				return _parameter350;
			}
		}
    
        public static IMetadataParameter TARGET_VARIABLE_CONTAINER_REF
		{
			get {
				return _parameter351;
			}
		}
    
        public static IMetadataParameter PLANNING_FUNCTION
		{
			get {
				return _parameter352;
			}
		}
    
        public static IMetadataParameter PLANNING_SEQUENCE
		{
			get {
				return _parameter353;
			}
		}
    
        public static IMetadataParameter DATA_PROVIDER_CHARACTERISTIC
		{
			get {
				return _parameter354;
			}
		}
    
        public static IMetadataParameter DATA_PROVIDER_RESULT_SET
		{
			get {
				return _parameter355;
			}
		}
    
        public static IMetadataParameter ITEM_CHARACTERISTIC
		{
			get {
				return _parameter356;
			}
		}
    
        public static IMetadataParameter ITEM_INPUT
		{
			get {
				return _parameter357;
			}
		}
    
        /// <summary>
        /// The variable-related entries run from INFO_OBJECT_MEMBER_VARIABLE at 358 to
        /// VARIABLE_VALUES at 372. The plain VARIABLE is at 364, in the middle of the run, so
        /// nearby names do not line up with nearby numbers in any naming order.
        /// </summary>
        public static IMetadataParameter INFO_OBJECT_MEMBER_VARIABLE
		{
			get {
				return _parameter358;
			}
		}
    
        public static IMetadataParameter FORMULA_VARIABLE
		{
			get {
				return _parameter359;
			}
		}
    
        public static IMetadataParameter VARIABLE_INPUT_STRING
		{
			get {
				return _parameter360;
			}
		}
    
        public static IMetadataParameter TEXT_VARIABLE
		{
			get {
				return _parameter361;
			}
		}
    
        public static IMetadataParameter HIERARCHY_VARIABLE
		{
			get {
				return _parameter362;
			}
		}
    
        public static IMetadataParameter VALUE_SET_VARIABLE
		{
			get {
				return _parameter363;
			}
		}
    
        public static IMetadataParameter VARIABLE
		{
			get {
				return _parameter364;
			}
		}
    
        public static IMetadataParameter VARIABLE_SCREEN
		{
			get {
				return _parameter365;
			}
		}
    
        public static IMetadataParameter SELECTION_BINDING_TYPE
		{
			get {
				return _parameter366;
			}
		}
    
        public static IMetadataParameter SELECTION_BINDING
		{
			get {
				return _parameter367;
			}
		}
    
        public static IMetadataParameter SELECTION_BINDINGS
		{
			get {
				return _parameter368;
			}
		}
    
        public static IMetadataParameter VARIABLE_VARIANT
		{
			get {
				return _parameter369;
			}
		}
    
        public static IMetadataParameter VARIABLE_TYPE
		{
			get {
				return _parameter370;
			}
		}
    
        public static IMetadataParameter VARIABLE_VALUE
		{
			get {
				return _parameter371;
			}
		}
    
        public static IMetadataParameter VARIABLE_VALUES
		{
			get {
				return _parameter372;
			}
		}
    
        public static IMetadataParameter PROCESS_CHAIN
		{
			get {
				return _parameter373;
			}
		}
    
        public static IMetadataParameter SYNCHRONOUS
		{
			get {
				return _parameter374;
			}
		}
    
        public static IMetadataParameter TRANSLATION_MODE
		{
			get {
				return _parameter375;
			}
		}
    
        public static IMetadataParameter TARGET_CURRENCY
		{
			get {
				return _parameter376;
			}
		}
    
        public static IMetadataParameter APPLY_DEFAULT_TRANSLATION
		{
			get {
				return _parameter377;
			}
		}
    
        public static IMetadataParameter DISPLAY_SINGLE_FILTER_ENTRY
		{
			get {
				return _parameter378;
			}
		}
    
        /// <summary>
        /// FULL reads _parameter379. Its position between DISPLAY_SINGLE_FILTER_ENTRY (378) and
        /// TEMPLATE_PERSISTENCY (380) is the only thing that fixes its number.
        /// </summary>
        public static IMetadataParameter FULL
		{
			get {
				return _parameter379;
			}
		}
    
        public static IMetadataParameter TEMPLATE_PERSISTENCY
		{
			get {
				return _parameter380;
			}
		}
    
        public static IMetadataParameter DATAPROVIDER_PERSISTENCY
		{
			get {
				return _parameter381;
			}
		}
    
        public static IMetadataParameter OPEN_SAVE_DIALOG_LAYOUT
		{
			get {
				return _parameter382;
			}
		}
    
        public static IMetadataParameter DROP_TYPE
		{
			get {
				return _parameter383;
			}
		}
    
        public static IMetadataParameter DROP_TAG
		{
			get {
				return _parameter384;
			}
		}
    
        /// <summary>
        /// The four ID-style entries DROPOBJECTID, DROPOBJECTITEMID, DRAGOBJECTID and
        /// DRAGOBJECTITEMID read 385 to 388, in that order.
        /// </summary>
        public static IMetadataParameter DROPOBJECTID
		{
			get {
				return _parameter385;
			}
		}
    
        public static IMetadataParameter DROPOBJECTITEMID
		{
			get {
				return _parameter386;
			}
		}
    
        public static IMetadataParameter DRAGOBJECTID
		{
			get {
				return _parameter387;
			}
		}
    
        public static IMetadataParameter DRAGOBJECTITEMID
		{
			get {
				return _parameter388;
			}
		}
    
        public static IMetadataParameter NODEID
		{
			get {
				return _parameter389;
			}
		}
    
        public static IMetadataParameter TREEID
		{
			get {
				return _parameter390;
			}
		}
    
        public static IMetadataParameter KEY
		{
			get {
				return _parameter391;
			}
		}
    
        public static IMetadataParameter CONTROLID
		{
			get {
				return _parameter392;
			}
		}
    
        public static IMetadataParameter TABSTRIPID
		{
			get {
				return _parameter393;
			}
		}
    
        public static IMetadataParameter CURRENTINDEX
		{
			get {
				return _parameter394;
			}
		}
    
        public static IMetadataParameter NEWACTIVEINDEX
		{
			get {
				return _parameter395;
			}
		}
    
        /// <summary>
        /// DATA_COLUMN_FROM and DATA_COLUMN_TO read 396 and 397, and the row pair reads 398 and
        /// 399. Swapping the getters of any pair would silently exchange their meanings for
        /// callers.
        /// </summary>
        public static IMetadataParameter DATA_COLUMN_FROM
		{
			get {
				return _parameter396;
			}
		}
    
        public static IMetadataParameter DATA_COLUMN_TO
		{
			get {
				return _parameter397;
			}
		}
    
        public static IMetadataParameter DATA_ROW_FROM
		{
			get {
				return _parameter398;
			}
		}
    
        public static IMetadataParameter DATA_ROW_TO
		{
			get {
				return _parameter399;
			}
		}
    
        public static IMetadataParameter NEW_ACTIVE_STATE
		{
			get {
				return _parameter400;
			}
		}
    
        public static IMetadataParameter PAGING_TYPE_COLUMNS
		{
			get {
				return _parameter401;
			}
		}
    
        public static IMetadataParameter PAGING_TYPE_ROWS
		{
			get {
				return _parameter402;
			}
		}
    
        public static IMetadataParameter USE_SCROLLBARS
		{
			get {
				return _parameter403;
			}
		}
    
        public static IMetadataParameter PAGING_AREA_TOP_VISIBLE
		{
			get {
				return _parameter404;
			}
		}
    
        public static IMetadataParameter PAGING_AREA_BOTTOM_VISIBLE
		{
			get {
				return _parameter405;
			}
		}
    
        /// <summary>
        /// The block size entries read 406 to 409. Each size entry comes directly before its
        /// step-size partner, with columns before rows.
        /// </summary>
        public static IMetadataParameter BLOCK_COLUMNS_SIZE
		{
			get {
				return _parameter406;
			}
		}
    
        public static IMetadataParameter BLOCK_COLUMNS_STEP_SIZE
		{
			get {
				return _parameter407;
			}
		}
    
        public static IMetadataParameter BLOCK_ROWS_SIZE
		{
			get {
				return _parameter408;
			}
		}
    
        public static IMetadataParameter BLOCK_ROWS_STEP_SIZE
		{
			get {
				return _parameter409;
			}
		}
    
        /// <summary>
        /// The three AIM_ entries read 410, 411 and 412. ANALYSIS_ITEM_MODE follows at 413, after
        /// its variants, in the same pattern as the context groups above.
        /// </summary>
        public static IMetadataParameter AIM_AUTOMATIC
		{
			get {
				return _parameter410;
			}
		}
    
        public static IMetadataParameter AIM_STANDARD_GRID
		{
			get {
				return _parameter411;
			}
		}
    
        public static IMetadataParameter AIM_PLAIN_HTML
		{
			get {
				return _parameter412;
			}
		}
    
        public static IMetadataParameter ANALYSIS_ITEM_MODE
		{
			get {
				return _parameter413;
			}
		}
    
        public static IMetadataParameter IMAGE
		{
			get {
				return _parameter414;
			}
		}
    
        /// <summary>
        /// STRING, INTEGER and BOOLEAN (415 to 417) are named like types but return
        /// IMetadataParameter objects like every other entry. They do not return .NET or Java type
        /// objects.
        /// </summary>
        public static IMetadataParameter STRING
		{
			get {
				return _parameter415;
			}
		}
    
        public static IMetadataParameter INTEGER
		{
			get {
				return _parameter416;
			}
		}
    
        public static IMetadataParameter BOOLEAN
		{
			get {
				return _parameter417;
			}
		}
    
        /// <summary>
        /// The MOD_ entries occupy 418 through 440, and MODIFICATION, declared right after them,
        /// reads 441. That makes this the longest consecutive prefix group in the class, at 23
        /// fields plus its closing entry.
        /// </summary>
        public static IMetadataParameter MOD_PARAM_INNER_VALUE
		{
			get {
				return _parameter418;
			}
		}
    
        public static IMetadataParameter MOD_VALUE_ARRAY
		{
			get {
				return _parameter419;
			}
		}
    
        public static IMetadataParameter MOD_PARAM_VALUE
		{
			get {
				return _parameter420;
			}
		}
    
        public static IMetadataParameter MOD_PLACEHOLDER_LIST
		{
			get {
				return _parameter421;
			}
		}
    
        public static IMetadataParameter MOD_PARAM_NAME
		{
			get {
				return _parameter422;
			}
		}
    
        public static IMetadataParameter MOD_PARAMETER
		{
			get {
				return _parameter423;
			}
		}
    
        public static IMetadataParameter MOD_PARAMETER_LIST
		{
			get {
				return _parameter424;
			}
		}
    
        public static IMetadataParameter MOD_REFERENCE
		{
			get {
				return _parameter425;
			}
		}
    
        public static IMetadataParameter MOD_GENERIC_MODULE
		{
			get {
				return _parameter426;
			}
		}
    
        public static IMetadataParameter MOD_SELECT
		{
			get {
				return _parameter427;
			}
		}
    
        public static IMetadataParameter MOD_ALIAS
		{
			get {
				return _parameter428;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_GENERIC
		{
			get {
				return _parameter429;
			}
		}
    
        /// <summary>
        /// The MOD_INCLUDE_ entries from GENERIC to HTML read 429 through 436. The GENERIC one
        /// comes first, and each format gets its own field.
        /// </summary>
        public static IMetadataParameter MOD_INCLUDE_CSV
		{
			get {
				return _parameter430;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_POSTSCRIPT
		{
			get {
				return _parameter431;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_PCL
		{
			get {
				return _parameter432;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_PDF
		{
			get {
				return _parameter433;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_EXCEL_2K
		{
			get {
				return _parameter434;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_EXCEL
		{
			get {
				return _parameter435;
			}
		}
    
        public static IMetadataParameter MOD_INCLUDE_HTML
		{
			get {
				return _parameter436;
			}
		}
    
        public static IMetadataParameter MOD_CLIENT_SELECTIONS
		{
			get {
				return _parameter437;
			}
		}
    
        public static IMetadataParameter MOD_TARGETS
		{
			get {
				return _parameter438;
			}
		}
    
        public static IMetadataParameter MOD_SINGLE_MODULE
		{
			get {
				return _parameter439;
			}
		}
    
        public static IMetadataParameter MOD_MODULE_LIST
		{
			get {
				return _parameter440;
			}
		}
    
        public static IMetadataParameter MODIFICATION
		{
			get {
				return _parameter441;
			}
		}
    
        public static IMetadataParameter EXCEPTION_RENDERING
		{
			get {
				return _parameter442;
			}
		}
    
        /// <summary>
        /// The display entries ALTERNATE_STYLES through PLANNING_ENABLED read 443 to 449, one field
        /// each, following EXCEPTION_RENDERING at 442.
        /// </summary>
        public static IMetadataParameter ALTERNATE_STYLES
		{
			get {
				return _parameter443;
			}
		}
    
        public static IMetadataParameter REPEATED_TEXTS_DISPLAYED
		{
			get {
				return _parameter444;
			}
		}
    
        public static IMetadataParameter ROW_HEADER_VISIBLE
		{
			get {
				return _parameter445;
			}
		}
    
        public static IMetadataParameter COLUMN_HEADER_VISIBLE
		{
			get {
				return _parameter446;
			}
		}
    
        public static IMetadataParameter DATA_CELLS_VISIBLE
		{
			get {
				return _parameter447;
			}
		}
    
        public static IMetadataParameter SCALING_FACTORS_VISIBLE
		{
			get {
				return _parameter448;
			}
		}
    
        public static IMetadataParameter PLANNING_ENABLED
		{
			get {
				return _parameter449;
			}
		}
    
        public static IMetadataParameter DOCUMENT_ICONS_METADATA
		{
			get {
				return _parameter450;
			}
		}
    
        public static IMetadataParameter DOCUMENT_ICONS_MASTERDATA
		{
			get {
				return _parameter451;
			}
		}
    
        public static IMetadataParameter DOCUMENT_ICONS_DATA
		{
			get {
				return _parameter452;
			}
		}
    
        public static IMetadataParameter NEW_LINES_COUNT
		{
			get {
				return _parameter453;
			}
		}
    
        public static IMetadataParameter NEW_LINES_POSITION
		{
			get {
				return _parameter454;
			}
		}
    
        /// <summary>
        /// MULTIPLE, SINGLE and SINGLE_WITH_COMMAND read 455, 456 and 457. SINGLE_WITH_COMMAND is a
        /// distinct object, not a variation derived from SINGLE.
        /// </summary>
        public static IMetadataParameter MULTIPLE
		{
			get {
				return _parameter455;
			}
		}
    
        public static IMetadataParameter SINGLE
		{
			get {
				return _parameter456;
			}
		}
    
        public static IMetadataParameter SINGLE_WITH_COMMAND
		{
			get {
				return _parameter457;
			}
		}
    
        public static IMetadataParameter SELECT_ROWS
		{
			get {
				return _parameter458;
			}
		}
    
        /// <summary>
        /// The last entry in the run: at zero-based position 193, it reads 266 + 193 = 459, which
        /// closes the range that ADV_PROPERTIES_LIST opened.
        /// </summary>
        public static IMetadataParameter SELECT_COLUMNS
		{
			get {
				return _parameter459;
			}
		}
    
     }
}
