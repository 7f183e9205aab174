/*
 * Holds the string names used for a DOM representation of selection, presentation and hierarchy
 * state. Upper-case values name elements, while most DOM_ATTRIBUTE_ constants hold camel-case
 * attribute names. The class has no state or behaviour beyond these constants.
 */
namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
	public class SeDomConstants : java.lang.Object
	{
        /// <summary>
        /// Every member is a C# constant, so its value is copied into each compiled caller;
        /// changing one means rebuilding those callers. This value differs from the CHARACTERISTIC
        /// element name only in case, and DOM names are case-sensitive, so the two constants are
        /// not interchangeable.
        /// </summary>
        public const string DOM_ATTRIBUTE_CHARACTERISTIC = "characteristic";

		public const string DOM_ATTRIBUTE_NODE_TYPE = "nodeType";

		/// <summary>
		/// The value is "uncompoundName", which does not spell out the constant's own name, so
		/// searching a document for the constant name's words will not find it.
		/// </summary>
		public const string DOM_ATTRIBUTE_NOT_COMPOUND_NAME = "uncompoundName";

		public const string DOM_ATTRIBUTE_ATTRIBUTE = "attribute";

		public const string DOM_ATTRIBUTE_DESCENDANTS_LEVEL = "descendantsLevel";

		public const string DOM_ATTRIBUTE_DUEDATE = "dueDate";

		public const string DOM_ATTRIBUTE_ADHOC_HIERARCHY = "adhoc";

		public const string DOM_CHARACTERISTICS = "CHARACTERISTICS";

		public const string DOM_CHARACTERISTIC = "CHARACTERISTIC";

		public const string DOM_ATTRIBUTES = "ATTRIBUTES";

		/// <summary>
		/// Same word as DOM_ATTRIBUTE_ATTRIBUTE but upper case; picking the wrong one of the pair
		/// produces a different name.
		/// </summary>
		public const string DOM_ATTRIBUTE = "ATTRIBUTE";

		public const string DOM_ATTRIBUTE_BINDING = "binding";

		public const string DOM_ATTRIBUTE_GIS_KEY = "gisKey";

		public const string DOM_ATTRIBUTE_USE_HIERARCHY_SETTINGS = "useHierarchySettings";

		/// <summary>
		/// The value uses the singular MEMBER although the constant name says MEMBERS, so matching
		/// must use the constant or this exact value.
		/// </summary>
		public const string DOM_CUSTOM_MEMBERS_TEXTS_NODE = "CUSTOM_MEMBER_TEXTS";

		/// <summary>
		/// Holds an attribute name even though it lacks the DOM_ATTRIBUTE_ prefix, hence the camel
		/// case.
		/// </summary>
		public const string DOM_CUSTOM_TEXT_ATTRIBUTE = "customText";

		public const string DOM_OBJECT_VIEW = "BICS_VIEW";

		public const string DOM_SELECTION_SPACE = "SELECTION_SPACE";

		public const string DOM_PRE_SELECTION_SPACE = "PRE_SELECTION_SPACE";

		public const string DOM_SELECTION_STATE = "SELECTION_STATE";

		public const string DOM_SELECTIONS = "SELECTIONS";

		public const string DOM_SELECTION = "SELECTION";

		public const string DOM_PRESENTATIONS = "PRESENTATIONS";

		public const string DOM_PRESENTATION = "PRESENTATION";

		public const string DOM_HIERARCHY = "HIERARCHY";

        public const string DOM_DRILL_LEVEL = "DRILL_LEVEL";

		public const string DOM_NODE_TYPE = "NODE_TYPE";

		public const string DOM_NODE_TYPES = "NODE_TYPES";

		public const string DOM_NODE_ALIGNMENT = "NODE_ALIGNMENT";

		public const string DOM_NODE_CONDENSATION = "NODE_CONDENSATION";

		public const string DOM_FROM_QUERY_DEFINITION = "FROM_QUERY_DEFINITION";

		public const string DOM_GIS = "GIS";

		public const string DOM_MEMBER_ACCESS = "MEMBER_ACCESS";

		public const string DOM_SIGN = "SIGN";

		public const string DOM_LOW_VALUE = "LOW_VALUE";

		public const string DOM_HIGH_VALUE = "HIGH_VALUE";

		public const string DOM_LEVEL = "LEVEL";

		public const string DOM_LEVELS = "LEVELS";

		public const string DOM_PREDEFINED_MEMBERS_ORDER = "PREDEFINED_MEMBERS_ORDER";

		public const string DOM_MEMBERS = "MEMBERS";

		public const string DOM_MEMBER_CONTEXT = "MEMBER_CONTEXT";

		public const string DOM_MEMBER = "MEMBER";

		public const string DOM_PARENT_MEMBER = "PARENT_MEMBER";

		public const string DOM_PREVIOUS_MEMBER = "PREVIOUS_MEMBER";

		public const string DOM_SELECTION_OBJECT = "SELECTION_OBJECT";

		public const string DOM_INFO_PROVIDER = "INFO_PROVIDER";

		/// <summary>
		/// Element counterpart of the dueDate attribute held in DOM_ATTRIBUTE_DUEDATE.
		/// </summary>
		public const string DOM_DUE_DATE = "DUE_DATE";

		public const string DOM_CREATED_BY = "CREATED_BY";

		public const string DOM_CREATED_ON = "CREATED_ON";

		public const string DOM_UPDATED_BY = "UPDATED_BY";

		public const string DOM_UPDATED_ON = "UPDATED_ON";

		public const string DOM_SHIFT = "SHIFT";

		public const string DOM_SORTING = "SORTING";

		public const string DOM_DIRECTION = "DIRECTION";

		public const string DOM_IS_STRUCTURE = "IS_STRUCTURE";

		public const string DOM_CONTAINS_KEYFIGURES = "CONTAINS_KEYFIGURES";

		public const string DOM_VISUALIZATION_LEVEL = "VISUALIZATION_LEVEL";

		public const string DOM_SELECTION_SPACE_SORTING = "SELECTION_SPACE_SORTING";

		public const string DOM_SELECTION_STATE_SORTING = "SELECTION_STATE_SORTING";

		public const string DOM_ATTRIBUTE_MODE = "mode";

		public const string DOM_ATTRIBUTE_OPERATOR = "operator";

		public const string DOM_ATTRIBUTE_DEFAULT_OPERATOR = "defaultOperator";

		public const string DOM_ATTRIBUTE_VERSION = "version";

		public const string DOM_STRUCTURE_MEMBERS = "STRUCTURE_MEMBERS";

		public const string DOM_ATTRIBUTE_STRUCTURE = "structure";

		public const string DOM_DRILL_PATH = "DRILL_PATH";

		public const string DOM_QUERY_VIEW_DRILL_PATHS = "QUERY_VIEW_DRILL_PATHS";

		/// <summary>
		/// Despite the DOM_ATTRIBUTE_ prefix, this value is upper case with underscores and uses
		/// the plural FORMULAS, unlike the other attribute names.
		/// </summary>
		public const string DOM_ATTRIBUTE_FORMULA_NAMECOUNTER = "FORMULAS_NAME_COUNTER";

		public const string DOM_QUERY_CDS_VIEW_NAME = "QUERY_CDS_VIEW_NAME";

		public const string DOM_QUERY_SERVICE_NAME = "QUERY_SERVICE_NAME";

		/// <summary>
		/// Only derived classes or code in the same assembly can create an instance, and such an
		/// instance carries nothing, since every member is a constant.
		/// </summary>
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			109,
			134
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal SeDomConstants()
		{
		}
	}
}
