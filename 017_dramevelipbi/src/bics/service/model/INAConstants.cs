/*
 * Collects the string keys and literal values of the service's JSON protocol as public constants.
 * They are grouped loosely by area: service path and capabilities, data source and metadata,
 * result grids and encodings, filters and comparison operators, sorting, hierarchies and drill
 * state, and special member keys. A nested static class holds the keys for blending. Instances
 * carry no state. Because these are C# const fields, their values are copied into each compiled
 * caller, so changing one needs those callers rebuilt. Several names share the same string, so
 * comparing values cannot tell those names apart.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.service.model
{
	public class INAConstants : java.lang.Object
	{
		/// <summary>
		/// A request path, not a JSON key: it begins with a slash and names the GetResponse
		/// endpoint under version 2 of the service.
		/// </summary>
		public const string INA_GET_RESPONSE = "/sap/bc/ina/service/v2/GetResponse";

		public const string SERVER_INFO = "ServerInfo";

		public const string CAPABILITIES = "Capabilities";

		public const string CAPABILITY = "Capability";

		public const string VERSION = "Version";

		public const string SERVICES = "Services";

		public const string SERVICE = "Service";

		/// <summary>
		/// INA_MODEL is "InAModel" while CATALOG_INAMODEL is the all-caps "INAMODEL"; the two
		/// strings differ in case, so they are distinct values.
		/// </summary>
		public const string INA_MODEL = "InAModel";

		public const string META_DATA = "Metadata";

		/// <summary>
		/// Same text as DATA_SOURCE_INSTANCE_ID; likewise OBJECT_NAME and PACKAGE_NAME equal their
		/// DATA_SOURCE_ counterparts, so either name yields the same key.
		/// </summary>
		public const string INSTANCE_ID = "InstanceId";

		public const string OBJECT_NAME = "ObjectName";

		public const string PACKAGE_NAME = "PackageName";

		public const string TEXT_OBJECT_NAME = "TextObjectName";

		/// <summary>
		/// KEY_ATTRIBUTE, TEXT_ATTRIBUTE, DIMENSION_TYPE, DIMENSION_GROUP, DATA_TYPE, STRUCTURE,
		/// PRESENTATION_TYPE and DIMENSIONS repeat values also declared in
		/// InaConventionsQuerySetup; changing one copy alone makes the two classes disagree.
		/// </summary>
		public const string KEY_ATTRIBUTE = "KeyAttribute";

		public const string TEXT_ATTRIBUTE = "TextAttribute";

		public const string CAN_BE_AGGREGATED = "CanBeAggregated";

		public const string DIMENSION_TYPE = "DimensionType";

		public const string CREATED_ON = "CreatedOn";

		/// <summary>
		/// The value is "LastDataUpdateOn", which includes "Data", and LAST_UPDATE_BY likewise; the
		/// constant names leave that word out.
		/// </summary>
		public const string LAST_UPDATE_ON = "LastDataUpdateOn";

		public const string LAST_UPDATE_BY = "LastDataUpdateBy";

		public const string CREATED_BY = "CreatedBy";

		public const string DIMENSION_GROUP = "IsDimensionGroup";

		public const string ISMODELED = "IsModeled";

		public const string AXIS_CONSTRAINTS = "AxisConstraints";

		public const string DATA_TYPE = "DataType";

		public const string SQL_TYPE = "SQLType";

		public const string CATALOG_PACKAGE = "CatalogPackage";

		public const string CATALOG_SCHEMA = "CatalogSchema";

		public const string CATALOG_NAME = "CatalogName";

		public const string CATALOG_TYPE = "CatalogType";

		/// <summary>
		/// A schema name used as a value, not a JSON key.
		/// </summary>
		public const string DEFAULT_SCHEMA = "_SYS_BIC";

		public const string HIERARCHIES = "Hierarchies";

		public const string IS_DISPLAY_ATTRIBUTE = "IsDisplayAttribute";

		public const string DESCRIPTION_COLUMN = "DescriptionColumn";

		public const string IS_DEFAULT_TEXT = "IsDefaultText";

		/// <summary>
		/// CATALOG_INAMODEL and CATALOG_OLAP are upper-case catalog values, unlike the mixed-case
		/// keys around them.
		/// </summary>
		public const string CATALOG_INAMODEL = "INAMODEL";

		public const string CATALOG_OLAP = "OLAP";

		public const string CONTEXT = "Context";

		public const string DATA_SOURCE = "DataSource";

		public const string EXPAND = "Expand";

		public const string LANGUAGE = "Language";

		public const string SELECTION = "Selection";

		public const string VARIABLES = "Variables";

		public const string DEFINITION = "Definition";

		/// <summary>
		/// CAPABILITY_READ_MODE shares "ReadMode" with READ_MODE, and CAPABILITY_OBTAINABILITY
		/// shares "Obtainability" with BlendingConstants.OBTAINABILITY.
		/// </summary>
		public const string CAPABILITY_CLIENT_CAPABILITIES = "ClientCapabilities";

		public const string CAPABILITY_DATASOURCE_AT_SERVICE = "DatasourceAtService";

		public const string CAPABILITY_OBTAINABILITY = "Obtainability";

		public const string CAPABILITY_READ_MODE = "ReadMode";

		/// <summary>
		/// The value is spelled "SemanticalErrorType", not "SemanticErrorType", and lookups must
		/// use this exact text.
		/// </summary>
		public const string CAPABILITY_SEMANTIC_ERROR_TYPE = "SemanticalErrorType";

		public const string CAPABILITY_SUPPORTS_COMPLEX_FILTERS = "SupportsComplexFilters";

		public const string CAPABILITY_SUPPORTS_ENCODED_RS = "SupportsEncodedResultSet";

		public const string CAPABILITY_SUPPORTS_SET_OPERAND = "SupportsSetOperand";

		public const string CAPABILITY_IS_VIRTUAL_DESCRIPTION = "IsVirtualDescription";

		public const string CONTEXT_ANALYTICS = "Analytics";

		public const string DATA_SOURCE_INSTANCE_ID = "InstanceId";

		public const string DATA_SOURCE_OBJECT_NAME = "ObjectName";

		public const string DATA_SOURCE_PACKAGE_NAME = "PackageName";

		public const string DATA_SOURCE_SCHEMA_NAME = "SchemaName";

		public const string DATA_SOURCE_TYPE = "Type";

		public const string DATA_SOURCE_VIEW = "View";

		/// <summary>
		/// STRUCTURE_MEMBERS_DS, FORMULA_ENDPOINT, NULL_VALUE, HIERARCHY_LEVEL_DS and the HIER_
		/// level names wrap their text in double dollar signs, which sets them apart from ordinary
		/// field and member names.
		/// </summary>
		public const string STRUCTURE_MEMBERS_DS = "$$StructureMembers$$";

		/// <summary>
		/// FRAC_DIGITS is "FracDigits" while MEASURES_FRACT_DIGITS uses "FractDigits"; the
		/// spellings differ, so one cannot stand in for the other.
		/// </summary>
		public const string FRAC_DIGITS = "FracDigits";

		public const string AGGREGATION = "Aggregation";

		public const string NUMERIC_SHIFT = "NumericShift";

		public const string CUBE = "Cube";

		public const string DIMENSIONS = "Dimensions";

		public const string MEMBERS = "Members";

		/// <summary>
		/// Each MEASURES_ value is a two-part bracketed name of the form "[Measures].[X]", not a
		/// plain key, so it must be matched with its brackets and dot.
		/// </summary>
		public const string MEASURES_NAME = "[Measures].[Name]";

		public const string MEASURES_DESCRIPTION = "[Measures].[Description]";

		public const string MEASURES_SEMANTIC_TYPE = "[Measures].[SemanticType]";

		public const string MEASURES_SQL_TYPE = "[Measures].[SQLType]";

		public const string MEASURES_COLUMN_TYPE = "[Measures].[ColumnType]";

		public const string ATTRIBUTES = "Attributes";

		public const string MEASURES_AGGREGATION = "[Measures].[Aggregation]";

		public const string MEASURES_AGGREGATION_DIMENSION = "[Measures].[AggregationDimension]";

		public const string MEASURES_EXCEPTION_AGGREGATION = "[Measures].[ExceptionAggregation]";

		public const string MEASURES_DIGITS = "[Measures].[Digits]";

		public const string MEASURES_FRACT_DIGITS = "[Measures].[FractDigits]";

		public const string MEASURES_DISPLAY_FOLDER = "[Measures].[DisplayFolder]";

		public const string MEASURES_MEMBER_DETAILS = "[Measures].[MemberDetails]";

		public const string MEASURES_MEMBER_TYPE = "[Measures].[MemberType]";

		public const string GRID = "Grid";

		/// <summary>
		/// GRID/GRIDS, AXIS/AXES and LEVEL/LEVELS pair singular and plural keys that differ by only
		/// one or two characters.
		/// </summary>
		public const string GRIDS = "Grids";

		public const string AXIS = "Axis";

		public const string AXES = "Axes";

		public const string CELLS = "Cells";

		public const string CELL_ARRAY_SIZES = "CellArraySizes";

		public const string RESULT_SET_STATE = "ResultSetState";

		public const string TUPLE_COUNT = "TupleCount";

		public const string TUPLES = "Tuples";

		/// <summary>
		/// DEFAULTRESULTSETATTRIBUTES equals
		/// InaConventionsQuerySetup.DEFAULT_RESULT_SET_ATTRIBUTES. The constant name
		/// RESULSETFEATUREREQUEST lacks a letter, but its value is spelled in full as
		/// "ResultSetFeatureRequest".
		/// </summary>
		public const string DEFAULTRESULTSETATTRIBUTES = "DefaultResultSetAttributes";

		public const string RESULSETFEATUREREQUEST = "ResultSetFeatureRequest";

		public const string FILTER = "Filter";

		public const string FILTER_CAPABILITY = "FilterCapability";

		public const string MULTIPLE_VALUES = "MultipleValues";

		public const string ALL_MEMBER = "AllMember";

		public const string KEY_ATTRIBUTE_NAME = "KeyAttributeName";

		public const string ATTRIBUTE_NAME = "AttributeName";

		public const string RESULT_STRUCTURE = "ResultStructure";

		public const string RESULT = "Result";

		public const string TOTAL = "Total";

		/// <summary>
		/// VISIBLE, CONDITIONAL and HIDDEN are value strings grouped after the VISIBILITY key.
		/// </summary>
		public const string VISIBILITY = "Visibility";

		public const string VISIBLE = "Visible";

		public const string CONDITIONAL = "Conditional";

		public const string HIDDEN = "Hidden";

		public const string RESULT_FORMAT = "ResultFormat";

		/// <summary>
		/// VERSION_1 and VERSION_2 are the strings "Version1" and "Version2", so they must be
		/// compared as text, not as numbers.
		/// </summary>
		public const string VERSION_2 = "Version2";

		public const string VERSION_1 = "Version1";

		public const string RESULT_ENCODING = "ResultEncoding";

		public const string ENCODING = "Encoding";

		public const string NONE = "None";

		public const string RUN_LENGTH = "RunLength";

		/// <summary>
		/// RUN_LENGTHS differs from RUN_LENGTH only by a final "s".
		/// </summary>
		public const string RUN_LENGTHS = "RunLengths";

		public const string DELTA_RUN_LENGTH = "DeltaRunLength";

		public const string AUTO = "Auto";

		public const string USE_DEFAULT_ATTRIBUTE_KEY = "UseDefaultAttributeKey";

		public const string MAX_RESULT_RECORDS = "MaxResultRecords";

		public const string COLUMN_FROM = "ColumnFrom";

		public const string COLUMN_TO = "ColumnTo";

		public const string ROW_FROM = "RowFrom";

		public const string ROW_TO = "RowTo";

		public const string SUB_SET_DESCRIPTION = "SubSetDescription";

		public const string SORT_ORDER = "SortOrder";

		public const string VALUES = "Values";

		/// <summary>
		/// NODE_UNIQUE_KEYS, NODE_NAME_KEYS, TEXT_VALUES and ATTR_VALUES are upper case with
		/// underscores, unlike the camel-case keys; only ATTR_VALUES ends in an underscore.
		/// </summary>
		public const string NODE_UNIQUE_KEYS = "NODE_UNIQUE_KEYS";

		public const string NODE_NAME_KEYS = "NODE_NAME_KEYS";

		public const string VALUES_EXCEPTION = "ValuesException";

		/// <summary>
		/// The value is the plural "MemberTypes" although the constant name is singular.
		/// </summary>
		public const string MEMBER_TYPE = "MemberTypes";

		public const string DESCRIPTION = "Description";

		public const string TEXT_VALUES = "TEXT_VALUES";

		public const string ATTR_VALUES = "ATTR_VALUES_";

		public const string NAME = "Name";

		public const string ALIAS_NAME = "AliasName";

		public const string MEMBER_INDEXES = "MemberIndexes";

		public const string PARENT_INDEXES = "ParentIndexes";

		public const string DISPLAY_LEVEL = "DisplayLevel";

		public const string TUPLE_ELEMENT_IDS = "TupleElementIds";

		public const string LEVEL = "Level";

		public const string LEVELS = "Levels";

		public const string EXCEPTIONS = "Exceptions";

		public const string UNITS = "Units";

		public const string UNIT_TYPES = "UnitTypes";

		/// <summary>
		/// These are integers, not strings: 1 marks currency and 2 marks unit for UnitTypes
		/// entries, so readers of that key compare numbers.
		/// </summary>
		public const int UNIT_TYPES_CURRENCY = 1;

		public const int UNIT_TYPES_UNIT = 2;

		/// <summary>
		/// VALUES_FORMATTED and VALUE_FORMATTED differ only by the plural "Values".
		/// </summary>
		public const string VALUES_FORMATTED = "ValuesFormatted";

		public const string VALUE_FORMATTED = "ValueFormatted";

		public const string CELL_MEASURE = "CellMeasure";

		public const string DIMENSION_REFERENCE = "DimensionReference";

		public const string VALUE_TYPE = "ValueType";

		public const string INPUT_TYPE = "InputType";

		public const string INPUT_ENABLED = "InputEnabled";

		public const string ACTIONS = "Actions";

		public const string CELL_FORMAT = "CellFormat";

		public const string PROCESSING_PRIORITY = "ProcessingPriority";

		public const string SCREEN_ORDER = "ScreenOrder";

		public const string OPTIONAL = "Optional";

		public const string SEMANTIC_TYPE = "SemanticType";

		public const string LEVEL_UNIQUE_NAME = "LevelUniqueName";

		public const string LEVEL_CAPTION = "LevelCaption";

		public const string LEVEL_NAME = "LevelName";

		public const string LEVEL_TYPE = "LevelType";

		public const string FIXED_FILTER = "FixedFilter";

		public const string DYNAMIC_FILTER = "DynamicFilter";

		public const string PROCESSING_STEP = "ProcessingStep";

		public const string PROCESSING_DIRECTIVES = "ProcessingDirectives";

		public const string SIMPLE_NUMERIC_VALUES = "SimpleNumericValues";

		public const string SIMPLE_STRING_VALUES = "SimpleStringValues";

		public const string OPTION_VALUES = "OptionValues";

		public const string OPTIONS = "Options";

		public const string VALUE_HELP_FOR_VARIABLE = "ValuehelpForVariable";

		public const string SORT = "Sort";

		public const string SORT_TYPE = "SortType";

		public const string FIELD = "Field";

		/// <summary>
		/// ASCENDING and DESCENDING are the short forms "Asc" and "Desc"; full words will not
		/// match.
		/// </summary>
		public const string ASCENDING = "Asc";

		public const string DESCENDING = "Desc";

		public const string DIRECTION = "Direction";

		public const string DIMENSION = "Dimension";

		public const string MEASURE_NAME = "MeasureName";

		public const string PRESERVEGROUPING = "PreserveGrouping";

		/// <summary>
		/// The value is "Datacell", with a lower-case c.
		/// </summary>
		public const string DATA_CELL = "Datacell";

		public const string COMPLEX = "Complex";

		public const string SORT_TUPLE = "SortTuple";

		public const string MEASURE = "Measure";

		public const string OPERATOR = "Operator";

		public const string CODE = "Code";

		/// <summary>
		/// AND and OR are the title-case words "And" and "Or".
		/// </summary>
		public const string AND = "And";

		public const string OR = "Or";

		public const string SUBSELECTIONS = "SubSelections";

		public const string SET_OPERAND = "SetOperand";

		public const string MEMBER_OPERAND = "MemberOperand";

		public const string ELEMENTS = "Elements";

		public const string FIELD_NAME = "FieldName";

		public const string INTERNAL_TYPE = "InternalType";

		public const string IS_EXCLUDING = "IsExcluding";

		public const string LOW = "Low";

		public const string LOW_IS = "LowIs";

		public const string HIGH = "High";

		public const string HIGH_IS = "HighIs";

		public const string COMPARISON = "Comparison";

		public const string LEVEL_OFFSET = "LevelOffset";

		public const string DEPTH = "Depth";

		public const string VALUE = "Value";

		public const string VARIABLE = "Variable";

		public const string MEASURE_OPERAND = "MeasureOperand";

		public const string POST_AGGREGATION_DIMENSION = "PostAggregationDimensions";

		public const string POST_AGGREGATION = "PostAggregation";

		/// <summary>
		/// RANK_DENSE and RANK_OLYMPIC repeat their constant names as upper-case values.
		/// </summary>
		public const string RANK_DENSE = "RANK_DENSE";

		public const string RANK_OLYMPIC = "RANK_OLYMPIC";

		public const string FORMULA_ENDPOINT = "$$FormulaFunctions$$";

		public const string FORMULA = "Formula";

		public const string MEMBER = "Member";

		public const string CONSTANT = "Constant";

		public const string FUNCTION = "Function";

		public const string FUNCTION_NAME = "FunctionName";

		public const string PARAMETERS = "Parameters";

		public const string READ_MODE = "ReadMode";

		public const string NON_EMPTY = "NonEmpty";

		public const string TOP = "Top";

		/// <summary>
		/// ROWS and COLUMNS are title case ("Rows", "Columns") while ROWS_NAME and COLUMNS_NAME are
		/// upper case, so these are four distinct strings.
		/// </summary>
		public const string ROWS = "Rows";

		public const string COLUMNS = "Columns";

		public const string AXIS_TECHNICAL = "Technical";

		public const string ROWS_NAME = "ROWS";

		public const string COLUMNS_NAME = "COLUMNS";

		public const string ITEM_LISTS = "ItemLists";

		public const string ITEMS = "Items";

		public const string KEY_VALUE = "KeyValue";

		public const string NULL_VALUE = "$$Null$$";

		public const string NAMED_VALUES = "NamedValues";

		public const string MESSAGES = "Messages";

		public const string NUMBER = "Number";

		public const string TEXT = "Text";

		public const string TYPE = "Type";

		/// <summary>
		/// MASTER_MODE "Master", BOOKED_MODE "Booked" and BOOKED_MODE_AND_SPACE_STATE differ from
		/// the upper-case names ProviderMemberAccessMode builds, such as "MASTER_DATA" and
		/// "BOOKED_VALUES", so they cannot be compared with each other directly.
		/// </summary>
		public const string MASTER_MODE = "Master";

		public const string BOOKED_MODE = "Booked";

		public const string BOOKED_MODE_AND_SPACE_STATE = "BookedAndSpaceAndState";

		public const string VALUE_HELP_USAGE = "ValuehelpUsage";

		/// <summary>
		/// DATATYPE_INT is "Integer" and DATATYPE_FLOAT is "DecimalFloat", not "Int" or "Float".
		/// </summary>
		public const string DATATYPE_DATE = "Date";

		public const string DATATYPE_LONG = "Long";

		public const string DATATYPE_TIMESTAMP = "Timestamp";

		public const string DATATYPE_INT = "Integer";

		public const string DATATYPE_TIME = "Time";

		public const string DATATYPE_DOUBLE = "Double";

		public const string DATATYPE_FLOAT = "DecimalFloat";

		public const string DATATYPE_STRING = "String";

		public const string SQLTYPE_SECONDDATE = "SECONDDATE";

		public const string EXCLUDING = "Excluding";

		public const string INCLUDING = "Including";

		/// <summary>
		/// The operators mix symbols and words. The six relational ones are symbols, with not-equal
		/// written "&lt;&gt;". BETWEEN, NOT_BETWEEN, FUZZY, LIKE, MATCH, NOT_MATCH, IS_NULL and
		/// IS_NOT_NULL are upper-case words joined by underscores.
		/// </summary>
		public const string GREATER_THAN = ">";

		public const string GREATER_EQUAL = ">=";

		public const string LESS_THAN = "<";

		public const string LESS_EQUAL = "<=";

		public const string EQUAL = "=";

		public const string NOT_EQUAL = "<>";

		public const string BETWEEN = "BETWEEN";

		public const string NOT_BETWEEN = "NOT_BETWEEN";

		public const string FUZZY = "FUZZY";

		public const string LIKE = "LIKE";

		public const string MATCH = "MATCH";

		public const string NOT_MATCH = "NOT_MATCH";

		public const string IS_NULL = "IS_NULL";

		public const string IS_NOT_NULL = "IS_NOT_NULL";

		public const string HIERARCHY = "Hierarchy";

		public const string DEFAULT_HIERARCHY = "DefaultHierarchy";

		public const string STRUCTURE = "Structure";

		public const string FULLY_BALANCED = "FullyBalanced";

		public const string INITIAL_DRILL_LEVEL = "InitialDrillLevel";

		public const string EXPAND_BOTTOM_UP = "ExpandBottomUp";

		public const string DRILL_LEVEL = "DrillLevel";

		public const string DRILL_STATE = "DrillState";

		public const string DRILL_MEMBER = "DrillMember";

		public const string EXPANDED = "Expanded";

		public const string HIERARCHY_NAVIGATIONS = "HierarchyNavigations";

		public const string HIERARCHY_NAVIGATION_DELTA_MODE = "HierarchyNavigationDeltaMode";

		public const string RESULT_MEMBER_NAME = "RESULT";

		/// <summary>
		/// The value contains a space, "OVERALL RESULT", and is one string, not two tokens.
		/// </summary>
		public const string OVERALL_RESULT_MEMBER_NAME = "OVERALL RESULT";

		public const string PRESENTATION_TYPE = "PresentationType";

		public const string HIERARCHY_KEY = "HierarchyKey";

		public const string HIERARCHY_DISPLAY_KEY = "HierarchyDisplayKey";

		public const string HIERARCHY_TEXT = "HierarchyText";

		public const string DIMENSION_GROUPS = "DimensionGroups";

		public const string RESULT_SET_READ_MODES = "SupportedResultSetMemberReadModes";

		/// <summary>
		/// OTHER_DIM_NAME starts with an underscore and is upper case, while OTHER_DIM_TEXT is the
		/// lower-case "others".
		/// </summary>
		public const string OTHER_DIM_NAME = "_OTHERS";

		public const string OTHER_DIM_TEXT = "others";

		/// <summary>
		/// The value is the plural "$$HierarchyLevels$$", whereas HIER_LEVEL is singular.
		/// </summary>
		public const string HIERARCHY_LEVEL_DS = "$$HierarchyLevels$$";

		public const string KEY_NAME = "KeyName";

		/// <summary>
		/// Each KEY_HIER_ value is "Key" followed by the HIER_ value just below it; for example
		/// KEY_HIER_LEVEL is "Key" plus "$$HierarchyLevel$$".
		/// </summary>
		public const string KEY_HIER_LEVEL = "Key$$HierarchyLevel$$";

		public const string HIER_LEVEL = "$$HierarchyLevel$$";

		public const string KEY_HIER_LEVEL_NAME = "Key$$HierarchyLevelName$$";

		public const string HIER_LEVEL_NAME = "$$HierarchyLevelName$$";

		public const string KEY_HIER_LEVEL_UNIQUE_NAME = "Key$$HierarchyLevelUniqueName$$";

		public const string HIER_LEVEL_UNIQUE_NAME = "$$HierarchyLevelUniqueName$$";

		public const string KEY_HIER_LEVEL_CAPTION = "Key$$HierarchyLevelCaption$$";

		public const string HIER_LEVEL_CAPTION = "$$HierarchyLevelCaption$$";

		public const string KEY_HIER_LEVEL_TYPE = "Key$$HierarchyLevelType$$";

		public const string HIER_LEVEL_TYPE = "$$HierarchyLevelType$$";

		public const string RETURNED_DATA_SELECTION = "ReturnedDataSelection";

		public const string UNIT_DESCRIPTIONS = "UnitDescriptions";

		public const string NUMERIC_PRECISION = "NumericPrecision";

		public const string NUMERIC_SCALE = "NumericScale";

		public const string REPOSITORY_SUFFIX = "RepositorySuffix";

		public const string BATCH = "Batch";

		/// <summary>
		/// EMPTY_STRING_KEY is two hash signs and NOT_ASSIGNED_KEY is one. A starts-with test for
		/// "#" also matches "##", so exact equality is needed to keep them apart.
		/// </summary>
		public const string EMPTY_STRING_KEY = "##";

		public const string EMPTY_STRING_TEXT = "";

		public const string NOT_ASSIGNED_KEY = "#";

		public const string NOT_ASSIGNED_TEXT = "NOT_ASSIGNED";

		/// <summary>
		/// The value starts with the digit zero, not the letter O.
		/// </summary>
		public const string ZERO_HIER_NODE_TYPE_ID = "0HIER_NODE";

		public const string ZERO_HIER_NODE_KEY = "All";

		public const string UNDEFINED = "Undefined";

		public const string EXCEPTION_AGGREGATION = "ExceptionAggregation";

		public const string EXCEPTION_AGGREGATION_DIMENSIONS = "ExceptionAggregationDimensions";

		public const string CLIENT_INFO = "ClientInfo";

		public const string COMPONENT = "Component";

		public const string IDENTIFIER = "Identifier";

		/// <summary>
		/// Instances hold no data; the constants are read through the type.
		/// </summary>
		[LineNumberTable(9), MethodImpl(MethodImplOptions.NoInlining)]
		public INAConstants()
		{
		}

		/// <summary>
		/// A nested public static class with its own keys, reached as
		/// INAConstants.BlendingConstants. Its DIMENSION_NAME and OBTAINABILITY repeat values
		/// declared elsewhere.
		/// </summary>
		[SourceFile("INAConstants.java"), InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class BlendingConstants : java.lang.Object
		{
			public const string MAPPINGS = "Mappings";

			public const string MAPPING = "Mapping";

			public const string MAPPING_DEFINITION = "MappingDefinition";

			public const string DEFINING_CONTEXT = "DefiningContext";

			public const string BLENDING = "Blending";

			public const string SOURCES = "Sources";

			public const string QUERY = "Query";

			public const string LINK_TYPE = "LinkType";

			/// <summary>
			/// COEXIST, PRIMARY, ALL_DATA and INTERSECT are value strings listed after the
			/// LINK_TYPE key.
			/// </summary>
			public const string COEXIST = "Coexist";

			public const string PRIMARY = "Primary";

			public const string ALL_DATA = "AllData";

			public const string INTERSECT = "Intersect";

			public const string DIMENSION_NAME = "DimensionName";

			public const string OBTAINABILITY = "Obtainability";

			public const string ALWAYS = "Always";

			public const string PRESERVE_MEMBERS = "PreserveMembers";

			[LineNumberTable(719), MethodImpl(MethodImplOptions.NoInlining)]
			public BlendingConstants() {}
		}
	}
}
