/*
 * Declares string constants for element and attribute names, adding to those inherited from
 * SeDomConstants, which can also be reached through this class name. Most values are upper snake
 * case. The constants whose names contain ATTRIBUTE, plus DOM_NEW_LINE_MEMBER_ACCESS, hold
 * camelCase or lower-case text instead. These are const fields, so their values are copied into
 * calling code when that code is compiled, and a changed value reaches other assemblies only after
 * they are rebuilt.
 */
using com;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
    public class QvDomConstants : dramevel.ip.bi.bics.dataaccess.@base.constants.SeDomConstants
    {
        
        /// <summary>
        /// Both zero-presentation values begin with zeroPresentation, so a prefix test for the
        /// shorter one also matches the custom-string value; compare whole strings to tell them
        /// apart.
        /// </summary>
        public const string DOM_ATTRIBUTE_ZERO_PRESENTATION = "zeroPresentation";
        
        public const string DOM_ATTRIBUTE_ZERO_PRESENTATION_CUSTOM_STRING = "zeroPresentationCustomString";
        
        public const string DOM_ATTRIBUTE_CHARACTERISTIC_CLONE_PARENT = "characteristicCloneParent";
        
        public const string DOM_CURRENCY_UNIT_VALUE = "CURRENCY_UNIT_VALUE";
        
        public const string DOM_CONDITIONS = "CONDITIONS";
        
        public const string DOM_CONDITION = "CONDITION";
        
        public const string DOM_DATA_CELL_CONDITIONS = "DATA_CELL_CONDITIONS";
        
        public const string DOM_DATA_CELL_CONDITION = "DATA_CELL_CONDITION";
        
        /// <summary>
        /// The constant name carries a DATA_CELL_CONDITION prefix that the value lacks: the text is
        /// just IGNORE_NULL_VALUES, so any search by value must use the short form.
        /// </summary>
        public const string DOM_DATA_CELL_CONDITION_IGNORE_NULL_VALUES = "IGNORE_NULL_VALUES";
        
        /// <summary>
        /// Plural and singular forms are separate constants with their own values, here and in
        /// several later pairs, so one cannot be derived from the other; AXES is not even AXIS plus
        /// S.
        /// </summary>
        public const string DOM_AXES = "AXES";
        
        public const string DOM_AXIS = "AXIS";
        
        public const string DOM_VISUAL_SELECTION_STATE_FOR_RESULT_SET = "VISUAL_SELECTION_STATE_FOR_RESULT_SET";
        
        public const string DOM_DATA_CELLS = "DATA_CELLS";
        
        public const string DOM_DATA_CELL = "DATA_CELL";
        
        public const string DOM_DATA_CELL_VALUE_TYPE = "DATA_CELL_VALUE_TYPE";
        
        public const string DOM_APPLY_TO_DATA_CELL = "APPLY_TO_DATA_CELL";
        
        public const string DOM_AXIS_TO_APPLY_ALERT_LEVELS = "AXIS_TO_APPLY_ALERT_LEVELS";
        
        public const string DOM_ALERT_LEVEL = "ALERT_LEVEL";
        
        public const string DOM_CURRENCY_AWARE = "CURRENCY_AWARE";
        
        public const string DOM_DETAIL_CALCULATION = "DETAIL_CALCULATION";
        
        /// <summary>
        /// This value and the next differ only by FORMER_ in the middle, so neither is a prefix of
        /// the other and each must be matched by its exact text.
        /// </summary>
        public const string DOM_APPLY_DETAIL_CALCULATION_TO_RESULTS = "APPLY_DETAIL_CALCULATION_TO_RESULTS";
        
        public const string DOM_APPLY_FORMER_DETAIL_CALCULATION_TO_RESULTS = "APPLY_FORMER_DETAIL_CALCULATION_TO_RESULTS";
        
        public const string DOM_DETAIL_CALCULATION_DIRECTION = "DETAIL_CALCULATION_DIRECTION";
        
        public const string DOM_CUMULATION = "CUMULATION";
        
        public const string DOM_CURRENCY_TRANSLATION = "CURRENCY_TRANSLATION";
        
        public const string DOM_APPLY_DEFAULT_TRANSLATION = "APPLY_DEFAULT_TRANSLATION";
        
        /// <summary>
        /// Declaration order has no meaning here: EXCEPTIONS and its singular EXCEPTION are split
        /// by the THRESHOLDS pair, and reordering const fields changes no value.
        /// </summary>
        public const string DOM_EXCEPTIONS = "EXCEPTIONS";
        
        public const string DOM_THRESHOLDS = "THRESHOLDS";
        
        public const string DOM_THRESHOLD = "THRESHOLD";
        
        public const string DOM_EXCEPTION = "EXCEPTION";
        
        public const string DOM_ZERO_SUPPRESSION_MODE = "ZERO_SUPPRESSION_MODE";
        
        public const string DOM_ZERO_SUPPRESSION_GROUPING = "ZERO_SUPPRESSION_GROUPING";
        
        public const string DOM_ZERO_SUPPRESSION_ON_DATA_ENTRY_ENABLED_DATA_CELLS = "ZERO_SUPPRESSION_ON_DATA_ENTRY_ENABLED_DATA_CELLS";
        
        public const string DOM_ZERO_SUPPRESSION_TARGET = "ZERO_SUPPRESSION_TARGET";
        
        public const string DOM_DRILL_STATE = "DRILL_STATE";
        
        public const string DOM_DRILL_OPERATIONS = "DRILL_OPERATIONS";
        
        public const string DOM_DRILL_OPERATION = "DRILL_OPERATION";
        
        public const string DOM_RESULT_SET_SELECTION_MODE = "RESULT_SET_SELECTION_MODE";
        
        public const string DOM_SYMMETRIC_DRILL_MODE = "SYMMETRIC_DRILL_MODE";
        
        public const string DOM_PATH = "PATH";
        
        public const string DOM_POSTED_NODES_MEMBER_VISIBILITY = "POSTED_NODES_MEMBER_VISIBILITY";
        
        /// <summary>
        /// The name shortens to CALC, but the value spells out EVALUATE_AFTER_CALCULATIONS; text
        /// comparisons must use the value, not the name.
        /// </summary>
        public const string DOM_EVALUATE_AFTER_CALC = "EVALUATE_AFTER_CALCULATIONS";
        
        public const string DOM_RESULT_VISIBILITY = "RESULT_VISIBILITY";
        
        public const string DOM_RESULT_POSITION = "RESULT_POSITION";
        
        public const string DOM_OPERATOR = "OPERATOR";
        
        public const string DOM_OPERANDS = "OPERANDS";
        
        public const string DOM_SCALING_FACTOR = "SCALING_FACTOR";
        
        public const string DOM_QUERY = "QUERY";
        
        public const string DOM_BLENDED_QUERY = "BLENDED_QUERY";
        
        public const string DOM_RESULT_SET_SIZE_LIMIT = "RESULT_SET_SIZE_LIMIT";
        
        public const string DOM_RESULT_CALCULATION = "RESULT_CALCULATION";
        
        public const string DOM_TARGET_CURRENCY = "TARGET_CURRENCY";
        
        public const string DOM_DRILL_DOWN_CHARACTERISTICS_SORTING = "DRILL_DOWN_CHARACTERISTICS_SORTING";
        
        /// <summary>
        /// This attribute constant sits among element names, yet its value follows the camelCase
        /// form of the other ATTRIBUTE constants.
        /// </summary>
        public const string DOM_ATTRIBUTE_SIGN_PRESENTATION = "signPresentation";
        
        public const string DOM_SOURCES = "SOURCES";
        
        public const string DOM_PRIMARY_SOURCE = "PRIMARY_SOURCE";
        
        public const string DOM_SOURCE = "SOURCE";
        
        public const string DOM_TARGET = "TARGET";
        
        public const string DOM_FORMATTED_VALUE = "FORMATTED_VALUE";
        
        public const string DOM_FORMULA_MEMBERS = "FORMULA_MEMBERS";
        
        public const string DOM_INACTIVE_FORMULA_MEMBERS = "INACTIVE_FORMULA_MEMBERS";
        
        public const string DOM_DECIMALS = "DECIMALS";
        
        public const string DOM_DISAGGR_MODE = "DISAGGR_MODE";
        
        public const string DOM_DISAGGR_KID = "DISAGGR_KID";
        
        public const string DOM_SIGN_REVERSAL = "SIGN_REVERSAL";
        
        public const string DOM_EMPHASIZED = "EMPHASIZED";
        
        public const string DOM_STATE = "STATE";
        
        public const string DOM_IS_INPUT_ENABLED = "IS_INPUT_ENABLED";
        
        public const string DOM_UNIT_AWARE = "UNIT_AWARE";
        
        public const string DOM_FACET_MANAGER_STATE = "FACET_MANAGER_STATE";
        
        public const string DOM_FACETS = "FACETS";
        
        public const string DOM_FACET = "FACET";
        
        public const string DOM_FACET_ENTRY_LIMIT = "FACET_ENTRY_LIMIT";
        
        public const string DOM_FACET_LIMIT = "FACET_LIMIT";
        
        /// <summary>
        /// Unlike camelCase attribute values such as restrictedMember, this value is entirely lower
        /// case, so a case-sensitive comparison against keyFigure fails.
        /// </summary>
        public const string DOM_ATTRIBUTE_KEY_FIGURE = "keyfigure";
        
        public const string DOM_SHOW_REST_VALUE = "SHOW_REST_VALUE";
        
        public const string DOM_SEARCH_PATTERN = "SEARCH_PATTERN";
        
        public const string DOM_RESTRICTION_MEMBERS = "RESTRICTION_MEMBERS";
        
        public const string DOM_ADDED_MEMBERS = "ADDED_MEMBERS";
        
        public const string DOM_ATTRIBUTE_RESTRICTED_MEMBER = "restrictedMember";
        
        /// <summary>
        /// The value newLineMode does not echo the constant name, and it is the only camelCase
        /// value among the constants without ATTRIBUTE in their name.
        /// </summary>
        public const string DOM_NEW_LINE_MEMBER_ACCESS = "newLineMode";
        
        public const string DOM_MAPPINGS = "MAPPINGS";
        
        public const string DOM_MAPPING = "MAPPING";
        
        public const string DOM_CHARACTERISTIC_MAPPINGS = "CHARACTERISTIC_MAPPINGS";
        
        public const string DOM_CHARACTERISTIC_MAPPING = "CHARACTERISTIC_MAPPING";
        
        public const string DOM_ATTRIBUTE_TYPE = "type";
        
        public const string DOM_BLEND_SPECIFICATION = "BLEND_SPECIFICATION";
        
        public const string DOM_PRESERVE_MEMBERS = "PRESERVE_MEMBERS";
        
        /// <summary>
        /// This attribute value differs from DOM_SOURCE only in letter case, so a case-insensitive
        /// comparison cannot tell the two apart.
        /// </summary>
        public const string DOM_ATTRIBUTE_SOURCE = "source";
        
        public const string DOM_RESULT_AGGREGATIONS = "RESULT_AGGREGATIONS";
        
        public const string DOM_RESULT_AGGREGATION = "RESULT_AGGREGATION";
        
        public const string DOM_EVALUATE_AFTER_SCALING = "EVALUATE_AFTER_SCALING";
        
        public const string DOM_EXCEPTION_AGGREGATION = "EXCEPTION_AGGREGATION";
        
        /// <summary>
        /// The value ends in ASSIGNED, which the constant name leaves out; the three constants
        /// after it repeat their names exactly.
        /// </summary>
        public const string DOM_DOCUMENT_APPLICATION = "DOCUMENT_APPLICATION_ASSIGNED";
        
        public const string DOM_DOCUMENT_APPLICATION_ID = "DOCUMENT_APPLICATION_ID";
        
        public const string DOM_DOCUMENT_APPLICATION_IS_ACTIVE = "DOCUMENT_APPLICATION_IS_ACTIVE";
        
        public const string DOM_DOCUMENT_APPLICATION_TAG = "DOCUMENT_APPLICATION_TAG";
        
        /// <summary>
        /// The constructor is protected internal, so code outside this assembly can create an
        /// instance only through a subclass; reading the constants needs no instance at all.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 188, 134 })]
        protected internal QvDomConstants()
        {
        }
    }
}
