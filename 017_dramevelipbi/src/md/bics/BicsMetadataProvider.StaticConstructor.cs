/*
 * Creates the provider's single BicsMetadataProvider object and registers its whole parameter
 * catalogue during type initialization. The static constructor first stores a new instance, then
 * calls addNewParameter once per parameter, passing that same instance each time and keeping each
 * returned value in a static field. Every call gives, in a fixed order: an upper-case name, two
 * empty strings, the name with "c" and with "d" appended, a number, a flag, a
 * GroupsMetadataProvider group, an MdParameterCategory, a default written as text, an
 * MdParameterF4Type and an MdParameterType. Only after every field is assigned do
 * createParameterReferencesAndValues, createItems and createCommandReloadData run, in that order.
 */
using dramevel.ip.bi.md.@base;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.web.metadata.definition;

namespace dramevel.ip.bi.md.bics
{	
	public sealed partial class BicsMetadataProvider : AbstractMetadataProvider
	{
		/// <summary>
		/// The runtime runs a static constructor once, before the first static member is touched or
		/// the first instance is created, so the catalogue below is built once. Other threads that
		/// touch the type during this run wait until it finishes. If any call here throws, type
		/// initialization fails and each later use of BicsMetadataProvider raises
		/// TypeInitializationException, so one failing entry disables the whole provider, not just
		/// that parameter.
		/// </summary>
		static BicsMetadataProvider() {
		// This must stay first, because every addNewParameter call below takes instance as its
		// first argument; moved lower, earlier calls would receive whatever instance held before.
		// Running the instance constructor inside the static constructor does not trigger the
		// static constructor again. If that instance constructor reads any of the static fields
		// assigned below, it sees them still unassigned.
		instance = new BicsMetadataProvider();
		// Shows the argument pattern the remaining calls share: "BETWEEN" is the name, then "",
		// "", then "BETWEENc" and "BETWEENd" (name plus c, name plus d), then 9000, true, the
		// group PGR_ITEM_DATABINDING, the category COLLECTION, an empty default, F4 type NONE and
		// value type NONE. Only SORT_TARGET and VARIABLE_SUBMIT_TARGET pass "" instead of the
		// suffixed strings, so renaming a parameter means changing all three name strings
		// together.
		between = addNewParameter(instance, "BETWEEN", "", "", "BETWEENc", "BETWEENd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// NOT_BETWEEN repeats BETWEEN's arguments except for its name strings; both are COLLECTION
		// entries. Every COLLECTION entry in this constructor passes an empty default, F4 type
		// NONE and value type NONE, so a new COLLECTION entry that differs from that would be the
		// first of its kind here.
		notBetween = addNewParameter(instance, "NOT_BETWEEN", "", "", "NOT_BETWEENc", "NOT_BETWEENd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// EQUAL starts the run of comparison entries, EQUAL through LESS_EQUAL, all ATOMIC with
		// value type NUMBER and no default. The text "EQUAL" is also passed as the default of
		// COMPARISON_OPERATION and DATA_CELL_CONDITION_OPERATION further down; those defaults are
		// plain strings, so renaming this entry does not update them.
		equal = addNewParameter(instance, "EQUAL", "", "", "EQUALc", "EQUALd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		notEqual = addNewParameter(instance, "NOT_EQUAL", "", "", "NOT_EQUALc", "NOT_EQUALd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		// GREATER_THAN and GREATER_EQUAL differ from EQUAL only in their name strings; the
		// matching member-based forms, GREATER_THAN_SELECTION and GREATER_EQUAL_SELECTION, are
		// separate CHOICE entries registered later with default "MEMBER_NAME".
		greaterThan = addNewParameter(instance, "GREATER_THAN", "", "", "GREATER_THANc", "GREATER_THANd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		greaterEqual = addNewParameter(instance, "GREATER_EQUAL", "", "", "GREATER_EQUALc", "GREATER_EQUALd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		// LESS_THAN and LESS_EQUAL complete the six ATOMIC NUMBER comparison entries; their CHOICE
		// counterparts LESS_THAN_SELECTION and LESS_EQUAL_SELECTION come later and, unlike these,
		// carry an F4 type of LIST.
		lessThan = addNewParameter(instance, "LESS_THAN", "", "", "LESS_THANc", "LESS_THANd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		lessEqual = addNewParameter(instance, "LESS_EQUAL", "", "", "LESS_EQUALc", "LESS_EQUALd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		// Defaults are always passed as strings, even for numeric value types: TOP_COUNT gets the
		// text "5" with value type INTEGER, and BOTTOM_COUNT below gets the same. Any code that
		// turns a default into a number has to parse this text, and an empty default, as on
		// TOP_SUM, gives it nothing to parse.
		topCount = addNewParameter(instance, "TOP_COUNT", "", "", "TOP_COUNTc", "TOP_COUNTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "5", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		// TOP_SUM and TOP_PERCENTAGE are ATOMIC NUMBER entries with an empty default, unlike
		// TOP_COUNT; the BOTTOM_ entries below follow the same split, with only BOTTOM_COUNT
		// carrying "5".
		topSum = addNewParameter(instance, "TOP_SUM", "", "", "TOP_SUMc", "TOP_SUMd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		topPercentage = addNewParameter(instance, "TOP_PERCENTAGE", "", "", "TOP_PERCENTAGEc", "TOP_PERCENTAGEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		// The BOTTOM_ entries are registered in the order COUNT, PERCENTAGE, SUM, not the TOP_
		// order COUNT, SUM, PERCENTAGE. Each result goes into its own named field, so this order
		// changes no field, though it may decide any order in which addNewParameter keeps entries
		// on the instance.
		bottomCount = addNewParameter(instance, "BOTTOM_COUNT", "", "", "BOTTOM_COUNTc", "BOTTOM_COUNTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "5", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		bottomPercentage = addNewParameter(instance, "BOTTOM_PERCENTAGE", "", "", "BOTTOM_PERCENTAGEc", "BOTTOM_PERCENTAGEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		bottomSum = addNewParameter(instance, "BOTTOM_SUM", "", "", "BOTTOM_SUMc", "BOTTOM_SUMd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		// ABAP_CLASS_NAME is an ATOMIC entry with value type TECHNICAL_NAME. The similar
		// JAVA_CLASS_NAME, registered later, passes false and value type HIDDEN instead.
		abapClassName = addNewParameter(instance, "ABAP_CLASS_NAME", "", "", "ABAP_CLASS_NAMEc", "ABAP_CLASS_NAMEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		// AGGREGATION_LEVEL is the first entry placed in PGR_ITEM_BEHAVIOUR rather than
		// PGR_ITEM_DATABINDING; its value type is TECHNICAL_TEXT and it has no default.
		aggregationLevel = addNewParameter(instance, "AGGREGATION_LEVEL", "", "", "AGGREGATION_LEVELc", "AGGREGATION_LEVELd", 9000, true, GroupsMetadataProvider.PGR_ITEM_BEHAVIOUR, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_TEXT);
		// ALL_DATA_CELLS_PROPERTIES is a COLLECTION in the item data binding group, with the empty
		// default, F4 type NONE and value type NONE that every COLLECTION here shares.
		allDataCellsProperties = addNewParameter(instance, "ALL_DATA_CELLS_PROPERTIES", "", "", "ALL_DATA_CELLS_PROPERTIESc", "ALL_DATA_CELLS_PROPERTIESd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// Entries with value type BOOL do not share one default spelling: this one and several
		// others use "X", many use "", SELECTION_VALIDATE_AUTOCORRECT uses a single space and
		// SAVE_VARIABLE_VALUES uses "true". Code comparing a BOOL default must expect each of
		// these exact strings.
		allValuesEntryIncluded = addNewParameter(instance, "ALL_VALUES_ENTRY_INCLUDED", "", "", "ALL_VALUES_ENTRY_INCLUDEDc", "ALL_VALUES_ENTRY_INCLUDEDd", 9000, true, GroupsMetadataProvider.PGR_ITEM_INNER_APPEARANCE, MdParameterCategory.ATOMIC, "X", MdParameterF4Type.NONE, MdParameterType.BOOL);
		// ANY is an ATOMIC entry with value type TEXT, a free-text type shared by LITERAL,
		// PATTERN_SELECTION, RESULT, SELECTION_INPUT_STRING and the other TEXT entries below.
		any = addNewParameter(instance, "ANY", "", "", "ANYc", "ANYd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TEXT);
		// APPLY_ALERT_LVL_TO_DATA_CELLS is the first entry in PGR_COMMAND. It is a BOOL with
		// default "X", while the two APPLY_ entries after it are BOOL entries with an empty
		// default.
		applyAlertLvlToDataCells = addNewParameter(instance, "APPLY_ALERT_LVL_TO_DATA_CELLS", "", "", "APPLY_ALERT_LVL_TO_DATA_CELLSc", "APPLY_ALERT_LVL_TO_DATA_CELLSd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "X", MdParameterF4Type.NONE, MdParameterType.BOOL);
		applyDefaultTranslation = addNewParameter(instance, "APPLY_DEFAULT_TRANSLATION", "", "", "APPLY_DEFAULT_TRANSLATIONc", "APPLY_DEFAULT_TRANSLATIONd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.BOOL);
		applyDetailCalcToResults = addNewParameter(instance, "APPLY_DETAIL_CALC_TO_RESULTS", "", "", "APPLY_DETAIL_CALC_TO_RESULTSc", "APPLY_DETAIL_CALC_TO_RESULTSd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.BOOL);
		// ATTRIBUTE_LIST is the first ORDERED_LIST entry. The list categories used here are
		// ORDERED_LIST and UNORDERED_LIST; within them only CUSTOMER_EXIT_LIST departs from value
		// type NONE, passing HIDDEN.
		attributeList = addNewParameter(instance, "ATTRIBUTE_LIST", "", "", "ATTRIBUTE_LISTc", "ATTRIBUTE_LISTd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		attributeMemberSelection = addNewParameter(instance, "ATTRIBUTE_MEMBER_SELECTION", "", "", "ATTRIBUTE_MEMBER_SELECTIONc", "ATTRIBUTE_MEMBER_SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		axesSelections = addNewParameter(instance, "AXES_SELECTIONS", "", "", "AXES_SELECTIONSc", "AXES_SELECTIONSd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// LOW_VALUE and HIGH_VALUE are plain ATOMIC NUMBER entries with empty defaults, registered
		// next to each other; they are separate from the INTERVAL_SELECTION_LOW_MEMBER and
		// INTERVAL_SELECTION_HIGH_MEMBER CHOICE entries registered later.
		lowValue = addNewParameter(instance, "LOW_VALUE", "", "", "LOW_VALUEc", "LOW_VALUEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		highValue = addNewParameter(instance, "HIGH_VALUE", "", "", "HIGH_VALUEc", "HIGH_VALUEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		// AXIS defaults to the text "ROWS" with F4 type LIST and value type TECHNICAL_NAME.
		// DRILL_AXIS, stored later in field iit, is registered with identical arguments apart from
		// its name strings.
		axis = addNewParameter(instance, "AXIS", "", "", "AXISc", "AXISd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "ROWS", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		// AXIS_POSITION is a CHOICE whose default text "CHARACTERISTIC" matches the name of the
		// CHARACTERISTIC entry registered further down. The default is only a string, so this call
		// does not reach that later entry's field, and the match holds only while both spellings
		// stay identical.
		axisPosition = addNewParameter(instance, "AXIS_POSITION", "", "", "AXIS_POSITIONc", "AXIS_POSITIONd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.CHOICE, "CHARACTERISTIC", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		axisProperties = addNewParameter(instance, "AXIS_PROPERTIES", "", "", "AXIS_PROPERTIESc", "AXIS_PROPERTIESd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// AXIS_TO_APPLY_ALERT_LEVELS defaults to the text "NONE" with F4 type LIST; this is a
		// string argument, separate from the MdParameterF4Type.NONE and MdParameterType.NONE enum
		// values passed on other entries.
		axisToApplyAlertLevels = addNewParameter(instance, "AXIS_TO_APPLY_ALERT_LEVELS", "", "", "AXIS_TO_APPLY_ALERT_LEVELSc", "AXIS_TO_APPLY_ALERT_LEVELSd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "NONE", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		// AXIS_TUPLE_INDEX, AXIS_TUPLE_POS and AXIS_TYPE are the first entries placed in
		// PGR_UNASSIGNED. The first two are INTEGER with no default; AXIS_TYPE uses
		// MIXED_CASE_TECHNICAL_TEXT.
		axisTupleIndex = addNewParameter(instance, "AXIS_TUPLE_INDEX", "", "", "AXIS_TUPLE_INDEXc", "AXIS_TUPLE_INDEXd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		axisTuplePos = addNewParameter(instance, "AXIS_TUPLE_POS", "", "", "AXIS_TUPLE_POSc", "AXIS_TUPLE_POSd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		axisType = addNewParameter(instance, "AXIS_TYPE", "", "", "AXIS_TYPEc", "AXIS_TYPEd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.MIXED_CASE_TECHNICAL_TEXT);
		// The BI_VERI_ entries set BI_VERI_DYNAMIC, BI_VERI_INTEGER and BI_VERI_LIST in
		// PGR_ITEM_BEHAVIOUR with different value types, while BI_VERI_LIST_ENTRY is a COLLECTION
		// in PGR_UNASSIGNED. BI_VERI_DYNAMIC uses F4 type F4HELP.
		biVeriDynamic = addNewParameter(instance, "BI_VERI_DYNAMIC", "", "", "BI_VERI_DYNAMICc", "BI_VERI_DYNAMICd", 9000, true, GroupsMetadataProvider.PGR_ITEM_BEHAVIOUR, MdParameterCategory.ATOMIC, "", MdParameterF4Type.F4HELP, MdParameterType.TECHNICAL_NAME);
		biVeriInteger = addNewParameter(instance, "BI_VERI_INTEGER", "", "", "BI_VERI_INTEGERc", "BI_VERI_INTEGERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_BEHAVIOUR, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		biVeriList = addNewParameter(instance, "BI_VERI_LIST", "", "", "BI_VERI_LISTc", "BI_VERI_LISTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_BEHAVIOUR, MdParameterCategory.ORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		biVeriListEntry = addNewParameter(instance, "BI_VERI_LIST_ENTRY", "", "", "BI_VERI_LIST_ENTRYc", "BI_VERI_LIST_ENTRYd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// EXCEPTION_THRESHOLD is a COLLECTION; EXCEPTION_THRESHOLD_LIST, stored later in field
		// ijd, is a separate ORDERED_LIST entry in PGR_COMMAND, so the two names are registered
		// independently.
		exceptionThreshold = addNewParameter(instance, "EXCEPTION_THRESHOLD", "", "", "EXCEPTION_THRESHOLDc", "EXCEPTION_THRESHOLDd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		changedDataSettings = addNewParameter(instance, "CHANGED_DATA_SETTINGS", "", "", "CHANGED_DATA_SETTINGSc", "CHANGED_DATA_SETTINGSd", 9000, true, GroupsMetadataProvider.PGR_ITEM_BEHAVIOUR, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// CHARACTERISTIC is ATOMIC with F4 type F4HELP and value type MIXED_CASE_TECHNICAL_TEXT.
		// Its name string is reused as the default text of AXIS_POSITION above, and
		// "CHARACTERISTIC" is also the default of SORT_TARGET below.
		characteristic = addNewParameter(instance, "CHARACTERISTIC", "", "", "CHARACTERISTICc", "CHARACTERISTICd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.F4HELP, MdParameterType.MIXED_CASE_TECHNICAL_TEXT);
		characteristicContext = addNewParameter(instance, "CHARACTERISTIC_CONTEXT", "", "", "CHARACTERISTIC_CONTEXTc", "CHARACTERISTIC_CONTEXTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		characteristicContextList = addNewParameter(instance, "CHARACTERISTIC_CONTEXT_LIST", "", "", "CHARACTERISTIC_CONTEXT_LISTc", "CHARACTERISTIC_CONTEXT_LISTd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.UNORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// CHARACTERISTIC_CONTEXT_OPT and CHARACTERISTIC_CONTEXT_TYPE pass identical arguments,
		// CHOICE with default "RESULT", F4 type LIST and TECHNICAL_TEXT, except the group:
		// PGR_COMMAND here, PGR_ITEM_DATABINDING on the next entry. "RESULT" is also the name
		// string of the entry stored later in field ilp.
		characteristicContextOpt = addNewParameter(instance, "CHARACTERISTIC_CONTEXT_OPT", "", "", "CHARACTERISTIC_CONTEXT_OPTc", "CHARACTERISTIC_CONTEXT_OPTd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.CHOICE, "RESULT", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		characteristicContextType = addNewParameter(instance, "CHARACTERISTIC_CONTEXT_TYPE", "", "", "CHARACTERISTIC_CONTEXT_TYPEc", "CHARACTERISTIC_CONTEXT_TYPEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "RESULT", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		// COMPARISON_OPERATION and DATA_CELL_CONDITION_OPERATION both default to the text "EQUAL",
		// the name of the entry registered at the start of this constructor, with F4 type LIST.
		comparisonOperation = addNewParameter(instance, "COMPARISON_OPERATION", "", "", "COMPARISON_OPERATIONc", "COMPARISON_OPERATIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "EQUAL", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		// ALERT_LEVEL passes the default "8" while its value type is TECHNICAL_NAME with F4 type
		// LIST, so this default is text like every other default here.
		alertLevel = addNewParameter(instance, "ALERT_LEVEL", "", "", "ALERT_LEVELc", "ALERT_LEVELd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "8", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		// CHARACTERISTIC_LIST is an ORDERED_LIST; its name string is the default of
		// CHARACTERISTIC_SET registered three entries later.
		characteristicList = addNewParameter(instance, "CHARACTERISTIC_LIST", "", "", "CHARACTERISTIC_LISTc", "CHARACTERISTIC_LISTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		characteristicMember = addNewParameter(instance, "CHARACTERISTIC_MEMBER", "", "", "CHARACTERISTIC_MEMBERc", "CHARACTERISTIC_MEMBERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		characteristicSelections = addNewParameter(instance, "CHARACTERISTIC_SELECTIONS", "", "", "CHARACTERISTIC_SELECTIONSc", "CHARACTERISTIC_SELECTIONSd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// CHARACTERISTIC_SET passes category CHOICE, default "CHARACTERISTIC_LIST" and value type
		// BOOL; the default names the ORDERED_LIST entry registered just before it.
		characteristicSet = addNewParameter(instance, "CHARACTERISTIC_SET", "", "", "CHARACTERISTIC_SETc", "CHARACTERISTIC_SETd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "CHARACTERISTIC_LIST", MdParameterF4Type.NONE, MdParameterType.BOOL);
		characteristicTextBinding = addNewParameter(instance, "CHARACTERISTIC_TEXT_BINDING", "", "", "CHARACTERISTIC_TEXT_BINDINGc", "CHARACTERISTIC_TEXT_BINDINGd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// CHARACTERISTICS and CHARACTERISTICS_SELECTIONS are UNORDERED_LIST entries, while
		// CHARACTERISTIC_SELECTIONS just above is a COLLECTION; the names differ by one letter, so
		// a typo can silently select a different category.
		characteristics = addNewParameter(instance, "CHARACTERISTICS", "", "", "CHARACTERISTICSc", "CHARACTERISTICSd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.UNORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		characteristicsSelections = addNewParameter(instance, "CHARACTERISTICS_SELECTIONS", "", "", "CHARACTERISTICS_SELECTIONSc", "CHARACTERISTICS_SELECTIONSd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.UNORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// GENERIC_TEXT_ELEMENT defaults to the text "QUERY", the name string of the QUERY entry
		// registered a few calls later, and offers F4 type LIST.
		genericTextElement = addNewParameter(instance, "GENERIC_TEXT_ELEMENT", "", "", "GENERIC_TEXT_ELEMENTc", "GENERIC_TEXT_ELEMENTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "QUERY", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		// CONDITION is an ATOMIC TECHNICAL_NAME entry using F4 type F4HELP, as EXCEPTION,
		// HIERARCHY_NAME, VARIABLE and MEMBER_NAME below do.
		condition = addNewParameter(instance, "CONDITION", "", "", "CONDITIONc", "CONDITIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.F4HELP, MdParameterType.TECHNICAL_NAME);
		cumulation = addNewParameter(instance, "CUMULATION", "", "", "CUMULATIONc", "CUMULATIONd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.BOOL);
		customerExit = addNewParameter(instance, "CUSTOMER_EXIT", "", "", "CUSTOMER_EXITc", "CUSTOMER_EXITd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// QUERY, INFOPROVIDER and DATA_PROVIDER_REF are the only three calls that pass 1 instead
		// of 9000, and the only three in PGR_DATABINDING rather than an item or command group.
		// QUERY and INFOPROVIDER use F4 type OPEN_DIALOG, as does SELECTION_OBJECT.
		query = addNewParameter(instance, "QUERY", "", "", "QUERYc", "QUERYd", 1, true, GroupsMetadataProvider.PGR_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.OPEN_DIALOG, MdParameterType.TECHNICAL_TEXT);
		selectionObject = addNewParameter(instance, "SELECTION_OBJECT", "", "", "SELECTION_OBJECTc", "SELECTION_OBJECTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.OPEN_DIALOG, MdParameterType.TECHNICAL_NAME);
		selectorView = addNewParameter(instance, "SELECTOR_VIEW", "", "", "SELECTOR_VIEWc", "SELECTOR_VIEWd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		// CUSTOMER_EXIT_LIST is the first call passing false. In this constructor every false call
		// also passes value type HIDDEN, and no call passing true uses HIDDEN; a new hidden entry
		// that broke this pairing would be the first here to do so.
		customerExitList = addNewParameter(instance, "CUSTOMER_EXIT_LIST", "", "", "CUSTOMER_EXIT_LISTc", "CUSTOMER_EXIT_LISTd", 9000, false, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ORDERED_LIST, "", MdParameterF4Type.F4HELP, MdParameterType.HIDDEN);
		// CUSTOMER_EXIT_TYPE defaults to the text "EXIT_ALIAS", the name of the entry registered
		// later into field ije; as a string argument it does not depend on that field being
		// assigned yet.
		customerExitType = addNewParameter(instance, "CUSTOMER_EXIT_TYPE", "", "", "CUSTOMER_EXIT_TYPEc", "CUSTOMER_EXIT_TYPEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "EXIT_ALIAS", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		dataCell = addNewParameter(instance, "DATA_CELL", "", "", "DATA_CELLc", "DATA_CELLd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.UNORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		dataCellCondition = addNewParameter(instance, "DATA_CELL_CONDITION", "", "", "DATA_CELL_CONDITIONc", "DATA_CELL_CONDITIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		dataCellConditionOperation = addNewParameter(instance, "DATA_CELL_CONDITION_OPERATION", "", "", "DATA_CELL_CONDITION_OPERATIONc", "DATA_CELL_CONDITION_OPERATIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "EQUAL", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		dataCellConditions = addNewParameter(instance, "DATA_CELL_CONDITIONS", "", "", "DATA_CELL_CONDITIONSc", "DATA_CELL_CONDITIONSd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.UNORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// DATA_COLUMN, DATA_ROW and DECIMAL_PLACES all default to the text "-1" with value type
		// INTEGER, the only negative defaults passed here.
		dataColumn = addNewParameter(instance, "DATA_COLUMN", "", "", "DATA_COLUMNc", "DATA_COLUMNd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "-1", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		// DATA_COLUMN_FROM defaults to "1" and DATA_COLUMN_TO to "0"; both are INTEGER entries in
		// PGR_ITEM_INNER_APPEARANCE, passed as text.
		dataColumnFrom = addNewParameter(instance, "DATA_COLUMN_FROM", "", "", "DATA_COLUMN_FROMc", "DATA_COLUMN_FROMd", 9000, true, GroupsMetadataProvider.PGR_ITEM_INNER_APPEARANCE, MdParameterCategory.ATOMIC, "1", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		dataColumnTo = addNewParameter(instance, "DATA_COLUMN_TO", "", "", "DATA_COLUMN_TOc", "DATA_COLUMN_TOd", 9000, true, GroupsMetadataProvider.PGR_ITEM_INNER_APPEARANCE, MdParameterCategory.ATOMIC, "0", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		// ALL_MEMBERS is a BOOL with default "X". Its name string is also the default of
		// STRUCTURE_CONTEXT_MEMBER, registered later into field ijv.
		allMembers = addNewParameter(instance, "ALL_MEMBERS", "", "", "ALL_MEMBERSc", "ALL_MEMBERSd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "X", MdParameterF4Type.NONE, MdParameterType.BOOL);
		dataProviderCharacteristic = addNewParameter(instance, "DATA_PROVIDER_CHARACTERISTIC", "", "", "DATA_PROVIDER_CHARACTERISTICc", "DATA_PROVIDER_CHARACTERISTICd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		infoprovider = addNewParameter(instance, "INFOPROVIDER", "", "", "INFOPROVIDERc", "INFOPROVIDERd", 1, true, GroupsMetadataProvider.PGR_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.OPEN_DIALOG, MdParameterType.TECHNICAL_TEXT);
		// DATA_PROVIDER_REF uses F4 type DATAPROVIDER_REFERENCE with value type TECHNICAL_TEXT,
		// while LINKED_DATA_PROVIDER_REF uses the same F4 type with TECHNICAL_NAME and
		// TARGET_DATA_PROVIDER_REF with TECHMASK.
		dataProviderRef = addNewParameter(instance, "DATA_PROVIDER_REF", "", "", "DATA_PROVIDER_REFc", "DATA_PROVIDER_REFd", 1, true, GroupsMetadataProvider.PGR_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.DATAPROVIDER_REFERENCE, MdParameterType.TECHNICAL_TEXT);
		dataProviderResultSet = addNewParameter(instance, "DATA_PROVIDER_RESULT_SET", "", "", "DATA_PROVIDER_RESULT_SETc", "DATA_PROVIDER_RESULT_SETd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		dataProviderType = addNewParameter(instance, "DATA_PROVIDER_TYPE", "", "", "DATA_PROVIDER_TYPEc", "DATA_PROVIDER_TYPEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_BEHAVIOUR, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		// DATA_READ_MODE passes false with HIDDEN and lives in PGR_UNASSIGNED, yet keeps F4 type
		// LIST, unlike the other hidden entries, which pass F4 type NONE or F4HELP.
		dataReadMode = addNewParameter(instance, "DATA_READ_MODE", "", "", "DATA_READ_MODEc", "DATA_READ_MODEd", 9000, false, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.ATOMIC, "", MdParameterF4Type.LIST, MdParameterType.HIDDEN);
		dataRow = addNewParameter(instance, "DATA_ROW", "", "", "DATA_ROWc", "DATA_ROWd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "-1", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		decimalPlaces = addNewParameter(instance, "DECIMAL_PLACES", "", "", "DECIMAL_PLACESc", "DECIMAL_PLACESd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "-1", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		detailCalculation = addNewParameter(instance, "DETAIL_CALCULATION", "", "", "DETAIL_CALCULATIONc", "DETAIL_CALCULATIONd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		detailCalculationDirection = addNewParameter(instance, "DETAIL_CALCULATION_DIRECTION", "", "", "DETAIL_CALCULATION_DIRECTIONc", "DETAIL_CALCULATION_DIRECTIONd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "DEFAULT", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		detailsOnColumns = addNewParameter(instance, "DETAILS_ON_COLUMNS", "", "", "DETAILS_ON_COLUMNSc", "DETAILS_ON_COLUMNSd", 9000, false, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.HIDDEN);
		// From here on the results are stored in fields with short lowercase names; the name
		// string passed in each call is the only readable link, for example iin receives the
		// DETAILS_ON_ROWS entry and iiq the DIRECTION entry. Code that needs a given parameter has
		// to find its field by this string.
		iin = addNewParameter(instance, "DETAILS_ON_ROWS", "", "", "DETAILS_ON_ROWSc", "DETAILS_ON_ROWSd", 9000, false, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.HIDDEN);
		// DIRECTION defaults to "ASCENDING" and DISPLAY_SINGLE_FILTER_ENTRY to "X"; the first
		// offers F4 type LIST, the second is a BOOL.
		iiq = addNewParameter(instance, "DIRECTION", "", "", "DIRECTIONc", "DIRECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "ASCENDING", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		iis = addNewParameter(instance, "DISPLAY_SINGLE_FILTER_ENTRY", "", "", "DISPLAY_SINGLE_FILTER_ENTRYc", "DISPLAY_SINGLE_FILTER_ENTRYd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "X", MdParameterF4Type.NONE, MdParameterType.BOOL);
		iit = addNewParameter(instance, "DRILL_AXIS", "", "", "DRILL_AXISc", "DRILL_AXISd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "ROWS", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		// DRILL_CONTEXT is a CHOICE defaulting to the text "INDEPENDENT", the name string of the
		// hidden entry later stored in field ikg; DRILL_LEVEL after it defaults to "1".
		iiu = addNewParameter(instance, "DRILL_CONTEXT", "", "", "DRILL_CONTEXTc", "DRILL_CONTEXTd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.CHOICE, "INDEPENDENT", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		iiw = addNewParameter(instance, "DRILL_LEVEL", "", "", "DRILL_LEVELc", "DRILL_LEVELd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "1", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		// DRILL_STATE defaults to "EXPANDED" with F4 type LIST; EMPHASIZED after it is a command
		// BOOL with an empty default.
		iix = addNewParameter(instance, "DRILL_STATE", "", "", "DRILL_STATEc", "DRILL_STATEd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "EXPANDED", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		iiy = addNewParameter(instance, "EMPHASIZED", "", "", "EMPHASIZEDc", "EMPHASIZEDd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.BOOL);
		// EQUAL_SELECTION is the first of several CHOICE entries defaulting to "MEMBER_NAME": the
		// GREATER_ and LESS_ selection entries, INFO_OBJECT_ATTRIBUTE_MEMBER, both
		// INTERVAL_SELECTION member entries and SINGLE_MEMBER_SELECTION share it. The text matches
		// the MEMBER_NAME entry stored in field ilc.
		iiz = addNewParameter(instance, "EQUAL_SELECTION", "", "", "EQUAL_SELECTIONc", "EQUAL_SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "MEMBER_NAME", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		ijb = addNewParameter(instance, "EVALUATION_AFTER_CALCULATION", "", "", "EVALUATION_AFTER_CALCULATIONc", "EVALUATION_AFTER_CALCULATIONd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.BOOL);
		// EXCEPTION uses F4 type F4HELP with TECHNICAL_NAME; EXCEPTION_THRESHOLD_LIST after it is
		// an ORDERED_LIST in PGR_COMMAND.
		ijc = addNewParameter(instance, "EXCEPTION", "", "", "EXCEPTIONc", "EXCEPTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.F4HELP, MdParameterType.TECHNICAL_NAME);
		ijd = addNewParameter(instance, "EXCEPTION_THRESHOLD_LIST", "", "", "EXCEPTION_THRESHOLD_LISTc", "EXCEPTION_THRESHOLD_LISTd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ije = addNewParameter(instance, "EXIT_ALIAS", "", "", "EXIT_ALIASc", "EXIT_ALIASd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		ijf = addNewParameter(instance, "FIRST_CHARACTERISTIC", "", "", "FIRST_CHARACTERISTICc", "FIRST_CHARACTERISTICd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_TEXT);
		// FIRST_STRUC_MEMBER and SECOND_STRUC_MEMBER are registered with identical arguments apart
		// from their names, F4HELP and MIXED_CASE_TECHNICAL_TEXT; FIRST_CHARACTERISTIC and
		// SECOND_CHARACTERISTIC likewise match each other.
		ijg = addNewParameter(instance, "FIRST_STRUC_MEMBER", "", "", "FIRST_STRUC_MEMBERc", "FIRST_STRUC_MEMBERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.F4HELP, MdParameterType.MIXED_CASE_TECHNICAL_TEXT);
		// FORMULA_VARIABLE defaults to the text "0" with value type NUMBER.
		ijh = addNewParameter(instance, "FORMULA_VARIABLE", "", "", "FORMULA_VARIABLEc", "FORMULA_VARIABLEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "0", MdParameterF4Type.NONE, MdParameterType.NUMBER);
		iji = addNewParameter(instance, "GENERIC_TEXT_BINDING", "", "", "GENERIC_TEXT_BINDINGc", "GENERIC_TEXT_BINDINGd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ijj = addNewParameter(instance, "GENERIC_PROPERTY", "", "", "GENERIC_PROPERTYc", "GENERIC_PROPERTYd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// GENERIC_PROPERTY_LIST is the only UNORDERED_LIST entry with F4 type F4HELP, and it sits
		// in PGR_ITEM_INNER_APPEARANCE rather than a data binding or command group.
		ijk = addNewParameter(instance, "GENERIC_PROPERTY_LIST", "", "", "GENERIC_PROPERTY_LISTc", "GENERIC_PROPERTY_LISTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_INNER_APPEARANCE, MdParameterCategory.UNORDERED_LIST, "", MdParameterF4Type.F4HELP, MdParameterType.NONE);
		ijl = addNewParameter(instance, "GREATER_EQUAL_SELECTION", "", "", "GREATER_EQUAL_SELECTIONc", "GREATER_EQUAL_SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "MEMBER_NAME", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		ijm = addNewParameter(instance, "GREATER_THAN_SELECTION", "", "", "GREATER_THAN_SELECTIONc", "GREATER_THAN_SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "MEMBER_NAME", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		// HIERARCHY_DATE, and HIERARCHY_VERSION below, are hidden entries passing false with
		// HIDDEN, between visible HIERARCHY_ entries that pass true.
		ijn = addNewParameter(instance, "HIERARCHY_DATE", "", "", "HIERARCHY_DATEc", "HIERARCHY_DATEd", 9000, false, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.HIDDEN);
		// HIERARCHY_EXPAND_TO_LEVEL defaults to "0" and HIERARCHY_LEVEL_SELECTION to "1", both
		// INTEGER passed as text; HIERARCHY_ID between them is a COLLECTION in PGR_COMMAND.
		ijp = addNewParameter(instance, "HIERARCHY_EXPAND_TO_LEVEL", "", "", "HIERARCHY_EXPAND_TO_LEVELc", "HIERARCHY_EXPAND_TO_LEVELd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "0", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		ijq = addNewParameter(instance, "HIERARCHY_ID", "", "", "HIERARCHY_IDc", "HIERARCHY_IDd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ijr = addNewParameter(instance, "HIERARCHY_INFORMATION_LIST", "", "", "HIERARCHY_INFORMATION_LISTc", "HIERARCHY_INFORMATION_LISTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ijt = addNewParameter(instance, "HIERARCHY_LEVEL_SELECTION", "", "", "HIERARCHY_LEVEL_SELECTIONc", "HIERARCHY_LEVEL_SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "1", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		// The STRUCTURE_CONTEXT entries are registered together: a COLLECTION, then two CHOICE
		// entries. STRUCTURE_CONTEXT_MEMBER defaults to "ALL_MEMBERS", an entry name here, while
		// STRUCTURE_CONTEXT_TARGET defaults to "NONE", which matches no entry name in this
		// constructor. STRUCTURE_CONTEXT_LIST is registered much later.
		iju = addNewParameter(instance, "STRUCTURE_CONTEXT", "", "", "STRUCTURE_CONTEXTc", "STRUCTURE_CONTEXTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ijv = addNewParameter(instance, "STRUCTURE_CONTEXT_MEMBER", "", "", "STRUCTURE_CONTEXT_MEMBERc", "STRUCTURE_CONTEXT_MEMBERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "ALL_MEMBERS", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		ijw = addNewParameter(instance, "STRUCTURE_CONTEXT_TARGET", "", "", "STRUCTURE_CONTEXT_TARGETc", "STRUCTURE_CONTEXT_TARGETd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "NONE", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		ijx = addNewParameter(instance, "HIERARCHY_NAME", "", "", "HIERARCHY_NAMEc", "HIERARCHY_NAMEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.F4HELP, MdParameterType.TECHNICAL_TEXT);
		// HIERARCHY_NODE is a COLLECTION placed in PGR_UNASSIGNED, unlike the other HIERARCHY_
		// entries, which sit in PGR_ITEM_DATABINDING or PGR_COMMAND.
		ijy = addNewParameter(instance, "HIERARCHY_NODE", "", "", "HIERARCHY_NODEc", "HIERARCHY_NODEd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ijz = addNewParameter(instance, "HIERARCHY_NODE_TYPE", "", "", "HIERARCHY_NODE_TYPEc", "HIERARCHY_NODE_TYPEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_TEXT);
		ika = addNewParameter(instance, "HIERARCHY_RESTRICT_TO_LEVEL", "", "", "HIERARCHY_RESTRICT_TO_LEVELc", "HIERARCHY_RESTRICT_TO_LEVELd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.BOOL);
		ikb = addNewParameter(instance, "HIERARCHY_VARIABLE", "", "", "HIERARCHY_VARIABLEc", "HIERARCHY_VARIABLEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		ikc = addNewParameter(instance, "HIERARCHY_VERSION", "", "", "HIERARCHY_VERSIONc", "HIERARCHY_VERSIONd", 9000, false, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.HIDDEN);
		// INCLUDE_COLUMN_CHARS, INCLUDE_FREE_CHARS and INCLUDE_ROW_CHARS are the only entries in
		// PGR_ITEM_APPEARANCE; all three are BOOL with default "X".
		ikd = addNewParameter(instance, "INCLUDE_COLUMN_CHARS", "", "", "INCLUDE_COLUMN_CHARSc", "INCLUDE_COLUMN_CHARSd", 9000, true, GroupsMetadataProvider.PGR_ITEM_APPEARANCE, MdParameterCategory.ATOMIC, "X", MdParameterF4Type.NONE, MdParameterType.BOOL);
		ike = addNewParameter(instance, "INCLUDE_FREE_CHARS", "", "", "INCLUDE_FREE_CHARSc", "INCLUDE_FREE_CHARSd", 9000, true, GroupsMetadataProvider.PGR_ITEM_APPEARANCE, MdParameterCategory.ATOMIC, "X", MdParameterF4Type.NONE, MdParameterType.BOOL);
		ikf = addNewParameter(instance, "INCLUDE_ROW_CHARS", "", "", "INCLUDE_ROW_CHARSc", "INCLUDE_ROW_CHARSd", 9000, true, GroupsMetadataProvider.PGR_ITEM_APPEARANCE, MdParameterCategory.ATOMIC, "X", MdParameterF4Type.NONE, MdParameterType.BOOL);
		// INDEPENDENT is hidden (false with HIDDEN) and has no default; its name string is still
		// used as the default text of DRILL_CONTEXT above.
		ikg = addNewParameter(instance, "INDEPENDENT", "", "", "INDEPENDENTc", "INDEPENDENTd", 9000, false, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.HIDDEN);
		// INFO_OBJECT, INFO_OBJECT_ATTRIBUTE and the two entries after them form one run; the
		// MEMBER_VARIABLE entry is an ORDERED_LIST, while INFO_OBJECT_ATTRIBUTE_MEMBER is a CHOICE
		// defaulting to "MEMBER_NAME".
		ikh = addNewParameter(instance, "INFO_OBJECT", "", "", "INFO_OBJECTc", "INFO_OBJECTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		iki = addNewParameter(instance, "INFO_OBJECT_ATTRIBUTE", "", "", "INFO_OBJECT_ATTRIBUTEc", "INFO_OBJECT_ATTRIBUTEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		ikj = addNewParameter(instance, "INFO_OBJECT_ATTRIBUTE_MEMBER", "", "", "INFO_OBJECT_ATTRIBUTE_MEMBERc", "INFO_OBJECT_ATTRIBUTE_MEMBERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "MEMBER_NAME", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		ikk = addNewParameter(instance, "INFO_OBJECT_MEMBER_VARIABLE", "", "", "INFO_OBJECT_MEMBER_VARIABLEc", "INFO_OBJECT_MEMBER_VARIABLEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// INITIAL_DRILL_LEVEL defaults to "0", while DRILL_LEVEL above defaults to "1"; both are
		// INTEGER command entries.
		ikl = addNewParameter(instance, "INITIAL_DRILL_LEVEL", "", "", "INITIAL_DRILL_LEVELc", "INITIAL_DRILL_LEVELd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "0", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		ikm = addNewParameter(instance, "INTERVAL_SELECTION", "", "", "INTERVAL_SELECTIONc", "INTERVAL_SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ikn = addNewParameter(instance, "INTERVAL_SELECTION_HIGH_MEMBER", "", "", "INTERVAL_SELECTION_HIGH_MEMBERc", "INTERVAL_SELECTION_HIGH_MEMBERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "MEMBER_NAME", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		iko = addNewParameter(instance, "INTERVAL_SELECTION_LOW_MEMBER", "", "", "INTERVAL_SELECTION_LOW_MEMBERc", "INTERVAL_SELECTION_LOW_MEMBERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "MEMBER_NAME", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		ikp = addNewParameter(instance, "ITEM_CHARACTERISTIC", "", "", "ITEM_CHARACTERISTICc", "ITEM_CHARACTERISTICd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ikq = addNewParameter(instance, "ITEM_INPUT", "", "", "ITEM_INPUTc", "ITEM_INPUTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// ITEM_REF is the only entry with F4 type ITEM_REFERENCE.
		ikr = addNewParameter(instance, "ITEM_REF", "", "", "ITEM_REFc", "ITEM_REFd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.ITEM_REFERENCE, MdParameterType.TECHNICAL_NAME);
		// JAVA_CLASS_NAME is hidden (false with HIDDEN), while ABAP_CLASS_NAME near the top is
		// visible with TECHNICAL_NAME.
		iks = addNewParameter(instance, "JAVA_CLASS_NAME", "", "", "JAVA_CLASS_NAMEc", "JAVA_CLASS_NAMEd", 9000, false, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.HIDDEN);
		ikt = addNewParameter(instance, "LABEL_VISIBLE", "", "", "LABEL_VISIBLEc", "LABEL_VISIBLEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_INNER_APPEARANCE, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.BOOL);
		iku = addNewParameter(instance, "LESS_EQUAL_SELECTION", "", "", "LESS_EQUAL_SELECTIONc", "LESS_EQUAL_SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "MEMBER_NAME", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		ikv = addNewParameter(instance, "LESS_THAN_SELECTION", "", "", "LESS_THAN_SELECTIONc", "LESS_THAN_SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "MEMBER_NAME", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		ikw = addNewParameter(instance, "LEVEL", "", "", "LEVELc", "LEVELd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// LINKED_DATA_PROVIDER_REF and its ORDERED_LIST companion LINKED_DATA_PROVIDER_REF_LIST
		// sit in PGR_ITEM_DATABINDING and pass 9000, unlike DATA_PROVIDER_REF, which passes 1 in
		// PGR_DATABINDING.
		ikx = addNewParameter(instance, "LINKED_DATA_PROVIDER_REF", "", "", "LINKED_DATA_PROVIDER_REFc", "LINKED_DATA_PROVIDER_REFd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.DATAPROVIDER_REFERENCE, MdParameterType.TECHNICAL_NAME);
		iky = addNewParameter(instance, "LINKED_DATA_PROVIDER_REF_LIST", "", "", "LINKED_DATA_PROVIDER_REF_LISTc", "LINKED_DATA_PROVIDER_REF_LISTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ikz = addNewParameter(instance, "LITERAL", "", "", "LITERALc", "LITERALd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TEXT);
		ila = addNewParameter(instance, "LITERAL_MEMBER", "", "", "LITERAL_MEMBERc", "LITERAL_MEMBERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ilb = addNewParameter(instance, "MEMBER_ACCESS_PROPERTIES", "", "", "MEMBER_ACCESS_PROPERTIESc", "MEMBER_ACCESS_PROPERTIESd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// MEMBER_NAME is the only entry with value type ANY; its name string is the default of the
		// many member selection CHOICE entries.
		ilc = addNewParameter(instance, "MEMBER_NAME", "", "", "MEMBER_NAMEc", "MEMBER_NAMEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.F4HELP, MdParameterType.ANY);
		// MEMBER_PRESENTATION defaults to "KEY_COMP" but uses F4 type NONE with TECHNICAL_TEXT, so
		// unlike most entries with a word default it offers no LIST.
		ild = addNewParameter(instance, "MEMBER_PRESENTATION", "", "", "MEMBER_PRESENTATIONc", "MEMBER_PRESENTATIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "KEY_COMP", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_TEXT);
		ile = addNewParameter(instance, "MEMBER_PRESENTATION_LIST", "", "", "MEMBER_PRESENTATION_LISTc", "MEMBER_PRESENTATION_LISTd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ilf = addNewParameter(instance, "MEMBERS_EXIT", "", "", "MEMBERS_EXITc", "MEMBERS_EXITd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		// NAVIGATIONAL_STATE is a BOOL defaulting to "X"; OBJECT_STATE after it defaults to
		// "ACTIVE" with F4 type LIST.
		ilg = addNewParameter(instance, "NAVIGATIONAL_STATE", "", "", "NAVIGATIONAL_STATEc", "NAVIGATIONAL_STATEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "X", MdParameterF4Type.NONE, MdParameterType.BOOL);
		ilh = addNewParameter(instance, "OBJECT_STATE", "", "", "OBJECT_STATEc", "OBJECT_STATEd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "ACTIVE", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		ili = addNewParameter(instance, "PATTERN_SELECTION", "", "", "PATTERN_SELECTIONc", "PATTERN_SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TEXT);
		ilj = addNewParameter(instance, "PRECALCULATED_SET", "", "", "PRECALCULATED_SETc", "PRECALCULATED_SETd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_TEXT);
		ilk = addNewParameter(instance, "PRESENTATION_AREA", "", "", "PRESENTATION_AREAc", "PRESENTATION_AREAd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "ALL", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		// RANGE is a COLLECTION in PGR_UNASSIGNED, separate from the RANGE_SELECTION COLLECTION
		// registered next in the item data binding group.
		ill = addNewParameter(instance, "RANGE", "", "", "RANGEc", "RANGEd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ilm = addNewParameter(instance, "RANGE_SELECTION", "", "", "RANGE_SELECTIONc", "RANGE_SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// RANGE_SELECTION_OPERATOR defaults to the text "EQUAL_SELECTION", the name of the entry
		// stored in field iiz; RANGE_SELECTION_SIGN defaults to "INCLUDING".
		iln = addNewParameter(instance, "RANGE_SELECTION_OPERATOR", "", "", "RANGE_SELECTION_OPERATORc", "RANGE_SELECTION_OPERATORd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.CHOICE, "EQUAL_SELECTION", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		ilo = addNewParameter(instance, "RANGE_SELECTION_SIGN", "", "", "RANGE_SELECTION_SIGNc", "RANGE_SELECTION_SIGNd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "INCLUDING", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		ilp = addNewParameter(instance, "RESULT", "", "", "RESULTc", "RESULTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TEXT);
		// RESULT_ALIGNMENT defaults to "BOTTOM" and RESULT_VISIBILITY to "CONDITIONAL", both with
		// F4 type LIST; the RESULT_ entries between them have empty defaults.
		ilq = addNewParameter(instance, "RESULT_ALIGNMENT", "", "", "RESULT_ALIGNMENTc", "RESULT_ALIGNMENTd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "BOTTOM", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		ilr = addNewParameter(instance, "RESULT_CALC_BASED_CALC_VALUES", "", "", "RESULT_CALC_BASED_CALC_VALUESc", "RESULT_CALC_BASED_CALC_VALUESd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.BOOL);
		ils = addNewParameter(instance, "RESULT_CALCULATION", "", "", "RESULT_CALCULATIONc", "RESULT_CALCULATIONd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		ilu = addNewParameter(instance, "RESULT_SET", "", "", "RESULT_SETc", "RESULT_SETd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.BOOL);
		ilv = addNewParameter(instance, "RESULT_VISIBILITY", "", "", "RESULT_VISIBILITYc", "RESULT_VISIBILITYd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "CONDITIONAL", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		ilw = addNewParameter(instance, "RRI_RECEIVER", "", "", "RRI_RECEIVERc", "RRI_RECEIVERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		// SAVE_VARIABLE_VALUES is the one BOOL entry whose default is the text "true" rather than
		// "X" or "".
		ilx = addNewParameter(instance, "SAVE_VARIABLE_VALUES", "", "", "SAVE_VARIABLE_VALUESc", "SAVE_VARIABLE_VALUESd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "true", MdParameterF4Type.NONE, MdParameterType.BOOL);
		// SCALING_FACTOR defaults to the text "0" as an INTEGER command entry.
		ily = addNewParameter(instance, "SCALING_FACTOR", "", "", "SCALING_FACTORc", "SCALING_FACTORd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "0", MdParameterF4Type.NONE, MdParameterType.INTEGER);
		ilz = addNewParameter(instance, "SECOND_CHARACTERISTIC", "", "", "SECOND_CHARACTERISTICc", "SECOND_CHARACTERISTICd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_TEXT);
		imb = addNewParameter(instance, "SECOND_STRUC_MEMBER", "", "", "SECOND_STRUC_MEMBERc", "SECOND_STRUC_MEMBERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.F4HELP, MdParameterType.MIXED_CASE_TECHNICAL_TEXT);
		// SELECT_OPTION and SELECT_OPTION_LIST are list-type entries placed in PGR_UNASSIGNED; the
		// first is a COLLECTION, the second an UNORDERED_LIST.
		ime = addNewParameter(instance, "SELECT_OPTION", "", "", "SELECT_OPTIONc", "SELECT_OPTIONd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		imf = addNewParameter(instance, "SELECT_OPTION_LIST", "", "", "SELECT_OPTION_LISTc", "SELECT_OPTION_LISTd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.UNORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// SELECTION defaults to the text "SELECTION_INPUT_STRING", the name of an entry registered
		// a few calls later into field imr; being a string, it does not need that field yet.
		img = addNewParameter(instance, "SELECTION", "", "", "SELECTIONc", "SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "SELECTION_INPUT_STRING", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		// SELECTION_VALIDATE_AUTOCORRECT passes a default of one space, not an empty string, so a
		// test for an empty default does not match it.
		imj = addNewParameter(instance, "SELECTION_VALIDATE_AUTOCORRECT", "", "", "SELECTION_VALIDATE_AUTOCORRECTc", "SELECTION_VALIDATE_AUTOCORRECTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_INNER_APPEARANCE, MdParameterCategory.ATOMIC, " ", MdParameterF4Type.NONE, MdParameterType.BOOL);
		imk = addNewParameter(instance, "SELECTION_BINDING", "", "", "SELECTION_BINDINGc", "SELECTION_BINDINGd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// SELECTION_BINDING_TYPE defaults to "DATA_PROVIDER_CHARACTERISTIC", the name of the
		// COLLECTION registered earlier; SELECTION_BINDING and SELECTION_BINDINGS around it are a
		// COLLECTION and an UNORDERED_LIST.
		imn = addNewParameter(instance, "SELECTION_BINDING_TYPE", "", "", "SELECTION_BINDING_TYPEc", "SELECTION_BINDING_TYPEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "DATA_PROVIDER_CHARACTERISTIC", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		imq = addNewParameter(instance, "SELECTION_BINDINGS", "", "", "SELECTION_BINDINGSc", "SELECTION_BINDINGSd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.UNORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		imr = addNewParameter(instance, "SELECTION_INPUT_STRING", "", "", "SELECTION_INPUT_STRINGc", "SELECTION_INPUT_STRINGd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TEXT);
		ims = addNewParameter(instance, "SELECTIONS", "", "", "SELECTIONSc", "SELECTIONSd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// SELECTOR_INITIAL_STATE defaults to "SELECTION_OBJECT", the name of the entry registered
		// next to QUERY, which uses F4 type OPEN_DIALOG.
		imt = addNewParameter(instance, "SELECTOR_INITIAL_STATE", "", "", "SELECTOR_INITIAL_STATEc", "SELECTOR_INITIAL_STATEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "SELECTION_OBJECT", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		// SIGN_PRESENTATION defaults to "BEFORE_NUMBER" with F4 type LIST and value type
		// TECHNICAL_NAME.
		imu = addNewParameter(instance, "SIGN_PRESENTATION", "", "", "SIGN_PRESENTATIONc", "SIGN_PRESENTATIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "BEFORE_NUMBER", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		imw = addNewParameter(instance, "SINGLE_MEMBER", "", "", "SINGLE_MEMBERc", "SINGLE_MEMBERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		imx = addNewParameter(instance, "SINGLE_MEMBER_EXIT", "", "", "SINGLE_MEMBER_EXITc", "SINGLE_MEMBER_EXITd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		imy = addNewParameter(instance, "SINGLE_MEMBER_SELECTION", "", "", "SINGLE_MEMBER_SELECTIONc", "SINGLE_MEMBER_SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "MEMBER_NAME", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		imz = addNewParameter(instance, "SORT_BY_ATTRIBUTE_MEMBER", "", "", "SORT_BY_ATTRIBUTE_MEMBERc", "SORT_BY_ATTRIBUTE_MEMBERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// The SORT_BY_ entries are all COLLECTION entries in the item data binding group;
		// SORT_BY_CHARACTERISTIC_MEMBER's name string is the default of SORTING_TYPE below.
		inb = addNewParameter(instance, "SORT_BY_CHARACTERISTIC_MEMBER", "", "", "SORT_BY_CHARACTERISTIC_MEMBERc", "SORT_BY_CHARACTERISTIC_MEMBERd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		inc = addNewParameter(instance, "SORT_BY_DEFAULT", "", "", "SORT_BY_DEFAULTc", "SORT_BY_DEFAULTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ind = addNewParameter(instance, "SORT_BY_HIERARCHY", "", "", "SORT_BY_HIERARCHYc", "SORT_BY_HIERARCHYd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ine = addNewParameter(instance, "SORT_BY_SELECTION", "", "", "SORT_BY_SELECTIONc", "SORT_BY_SELECTIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ing = addNewParameter(instance, "SORT_BY_VALUE", "", "", "SORT_BY_VALUEc", "SORT_BY_VALUEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		// SORT_TARGET passes "" where the other entries pass the name with c and d appended; it
		// defaults to "CHARACTERISTIC" with F4 type LIST.
		inh = addNewParameter(instance, "SORT_TARGET", "", "", "", "", 9000, true, GroupsMetadataProvider.PGR_ITEM_BEHAVIOUR, MdParameterCategory.ATOMIC, "CHARACTERISTIC", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		ini = addNewParameter(instance, "SORTED_ALPHABETICALLY", "", "", "SORTED_ALPHABETICALLYc", "SORTED_ALPHABETICALLYd", 9000, true, GroupsMetadataProvider.PGR_ITEM_INNER_APPEARANCE, MdParameterCategory.ATOMIC, "X", MdParameterF4Type.NONE, MdParameterType.BOOL);
		// SORTING_TYPE is a CHOICE defaulting to "SORT_BY_CHARACTERISTIC_MEMBER", an entry
		// registered just above in field inb.
		inj = addNewParameter(instance, "SORTING_TYPE", "", "", "SORTING_TYPEc", "SORTING_TYPEd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.CHOICE, "SORT_BY_CHARACTERISTIC_MEMBER", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		ink = addNewParameter(instance, "STRUCTURE_CONTEXT_LIST", "", "", "STRUCTURE_CONTEXT_LISTc", "STRUCTURE_CONTEXT_LISTd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.UNORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		inl = addNewParameter(instance, "TARGET_CURRENCY", "", "", "TARGET_CURRENCYc", "TARGET_CURRENCYd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		// TARGET_DATA_PROVIDER_REF and TARGET_DATA_PROVIDER_REF_LIST are the only entries in
		// PGR_COMMAND_TARGET, and the first is the only one with value type TECHMASK.
		inm = addNewParameter(instance, "TARGET_DATA_PROVIDER_REF", "", "", "TARGET_DATA_PROVIDER_REFc", "TARGET_DATA_PROVIDER_REFd", 9000, true, GroupsMetadataProvider.PGR_COMMAND_TARGET, MdParameterCategory.ATOMIC, "", MdParameterF4Type.DATAPROVIDER_REFERENCE, MdParameterType.TECHMASK);
		inn = addNewParameter(instance, "TARGET_DATA_PROVIDER_REF_LIST", "", "", "TARGET_DATA_PROVIDER_REF_LISTc", "TARGET_DATA_PROVIDER_REF_LISTd", 9000, true, GroupsMetadataProvider.PGR_COMMAND_TARGET, MdParameterCategory.ORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ino = addNewParameter(instance, "TEXT_VARIABLE", "", "", "TEXT_VARIABLEc", "TEXT_VARIABLEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TEXT);
		inp = addNewParameter(instance, "TRANSLATION_MODE", "", "", "TRANSLATION_MODEc", "TRANSLATION_MODEd", 9000, true, GroupsMetadataProvider.PGR_COMMAND, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		inq = addNewParameter(instance, "VALUE_SET_VARIABLE", "", "", "VALUE_SET_VARIABLEc", "VALUE_SET_VARIABLEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		// The VAR_ entries all sit in PGR_UNASSIGNED. VAR_OPERATOR defaults to "SIMPLE", VAR_SIGN
		// to "I", and VAR_TYPE is a CHOICE defaulting to "VAR_VALUE", the name of the entry
		// registered right after it.
		inr = addNewParameter(instance, "VAR_OPERATOR", "", "", "VAR_OPERATORc", "VAR_OPERATORd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.ATOMIC, "SIMPLE", MdParameterF4Type.LIST, MdParameterType.MIXED_CASE_TECHNICAL_TEXT);
		ins = addNewParameter(instance, "VAR_SIGN", "", "", "VAR_SIGNc", "VAR_SIGNd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.ATOMIC, "I", MdParameterF4Type.LIST, MdParameterType.MIXED_CASE_TECHNICAL_TEXT);
		inu = addNewParameter(instance, "VAR_TYPE", "", "", "VAR_TYPEc", "VAR_TYPEd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.CHOICE, "VAR_VALUE", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		inv = addNewParameter(instance, "VAR_VALUE", "", "", "VAR_VALUEc", "VAR_VALUEd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.MIXED_CASE_TECHNICAL_TEXT);
		inw = addNewParameter(instance, "VAR_VALUE_HIGH_EXT", "", "", "VAR_VALUE_HIGH_EXTc", "VAR_VALUE_HIGH_EXTd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.MIXED_CASE_TECHNICAL_TEXT);
		inx = addNewParameter(instance, "VAR_VALUE_LOW_EXT", "", "", "VAR_VALUE_LOW_EXTc", "VAR_VALUE_LOW_EXTd", 9000, true, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.MIXED_CASE_TECHNICAL_TEXT);
		// VARIABLE uses F4 type F4HELP; VARIABLE_INPUT_STRING after it is free TEXT, and its name
		// is the default of VARIABLE_TYPE.
		iny = addNewParameter(instance, "VARIABLE", "", "", "VARIABLEc", "VARIABLEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.F4HELP, MdParameterType.TECHNICAL_NAME);
		inz = addNewParameter(instance, "VARIABLE_INPUT_STRING", "", "", "VARIABLE_INPUT_STRINGc", "VARIABLE_INPUT_STRINGd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TEXT);
		ioa = addNewParameter(instance, "VARIABLE_SCREEN", "", "", "VARIABLE_SCREENc", "VARIABLE_SCREENd", 9000, true, GroupsMetadataProvider.PGR_ITEM_BEHAVIOUR, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.BOOL);
		// VARIABLE_SUBMIT_TARGET is the only entry with category INTERNAL_PARAMETER; it also
		// passes "" instead of the suffixed name strings, false with HIDDEN, and PGR_UNASSIGNED.
		iob = addNewParameter(instance, "VARIABLE_SUBMIT_TARGET", "", "", "", "", 9000, false, GroupsMetadataProvider.PGR_UNASSIGNED, MdParameterCategory.INTERNAL_PARAMETER, "", MdParameterF4Type.NONE, MdParameterType.HIDDEN);
		// VARIABLE_TYPE is a CHOICE defaulting to "VARIABLE_INPUT_STRING", the entry registered
		// three calls earlier.
		ioc = addNewParameter(instance, "VARIABLE_TYPE", "", "", "VARIABLE_TYPEc", "VARIABLE_TYPEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.CHOICE, "VARIABLE_INPUT_STRING", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_TEXT);
		ioe = addNewParameter(instance, "VARIABLE_VALUE", "", "", "VARIABLE_VALUEc", "VARIABLE_VALUEd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.COLLECTION, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		iog = addNewParameter(instance, "VARIABLE_VALUES", "", "", "VARIABLE_VALUESc", "VARIABLE_VALUESd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ORDERED_LIST, "", MdParameterF4Type.NONE, MdParameterType.NONE);
		ioh = addNewParameter(instance, "VARIABLE_VARIANT", "", "", "VARIABLE_VARIANTc", "VARIABLE_VARIANTd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TECHNICAL_NAME);
		// ZERO_PRESENTATION defaults to "NORMAL" with F4 type LIST; ZERO_PRESENTATION_STRING after
		// it is free TEXT with no default.
		ioi = addNewParameter(instance, "ZERO_PRESENTATION", "", "", "ZERO_PRESENTATIONc", "ZERO_PRESENTATIONd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "NORMAL", MdParameterF4Type.LIST, MdParameterType.TECHNICAL_NAME);
		ioj = addNewParameter(instance, "ZERO_PRESENTATION_STRING", "", "", "ZERO_PRESENTATION_STRINGc", "ZERO_PRESENTATION_STRINGd", 9000, true, GroupsMetadataProvider.PGR_ITEM_DATABINDING, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.TEXT);
		// REDIRECT_URL is the last entry registered and the only one with value type URN; new
		// entries added after it still run before the three calls that follow.
		iok = addNewParameter(instance, "REDIRECT_URL", "", "", "REDIRECT_URLc", "REDIRECT_URLd", 9000, true, GroupsMetadataProvider.PGR_ITEM_BEHAVIOUR, MdParameterCategory.ATOMIC, "", MdParameterF4Type.NONE, MdParameterType.URN);
		// Runs only after every parameter field above has been assigned, so any reads it makes of
		// those fields see the returned values, not the ones held before registration; moving it
		// above any addNewParameter call would break that.
		createParameterReferencesAndValues();
		// createItems follows createParameterReferencesAndValues, so whatever the first call
		// leaves behind is already in place when this one runs.
		createItems();
		// createCommandReloadData runs last, after both earlier setup calls; an exception from any
		// of the three still fails the whole static constructor.
		createCommandReloadData();
	}
	}
}
