/*
 * Holds the string constants used to find and read BEx workbook metadata XML: element names,
 * property IDs and keys, sheet and shape names, item render-class names, and names used to reach a
 * conversion helper by string. Nested classes group the values by the object they describe. The
 * workbook parser reads the MetadataXml and WorkbookProperties names, and the data-provider parser
 * reads the DataProviderProperties names. Where a value is used as an element name or dictionary
 * key, it is matched exactly and case-sensitively, so editing it changes which elements or
 * property rows are found.
 */
using System;

namespace dramevel.ip.bi.pioneer.excel.wbconversion
{
    internal class EaBExConversionConstants
    {
        public const string EXTENSION_XLS = "xls";
        public const string BEX_TRUE = "X";
        public const string BEX_INDEX_0 = "0";
        public const string BEX_STYLE_PREFIX = "SAPBEX";

        /// <summary>
        /// EaBExWorkbook.GetXmlNodes needs exactly one PAGE element in the document and throws
        /// otherwise. It treats T_DATAPROVIDER and T_ITEMS as absent unless each occurs exactly
        /// once anywhere in the document.
        /// </summary>
        internal class MetadataXml
        {
            public const string REPOSITORY_SHEET_NAME = "BExRepositorySheet";
            public const string REPOSITORY_SHAPE_NAME = "BExRepositorySheet";
            public const string QUERIES_SHEET_NAME_35 = "SAPBEXqueries";
            public const string FILTERS_SHEET_NAME_35 = "SAPBEXfilters";
            public const string REPOSITORY_SCRIPT_NAME = "BExApplication";

            /// <summary>
            /// Under the XML Namespaces standard, a namespace URI is an opaque identifier compared
            /// character by character and never resolved, so case or a trailing slash matters.
            /// </summary>
            public const string CUSTOM_XML_NAMESPACE = "http://www.sap.com/ip/bi/bexanalyzer/excel/application";

            /// <summary>
            /// Each element with this name anywhere under T_DATAPROVIDER becomes one
            /// EaBExDataProvider. DataProviderProperties.Internal.OUTER_XML_NODE_NAME holds the
            /// same text.
            /// </summary>
            public const string DATAPROVIDER_NODE = "RSR_SX_DATAPROVIDER";
            public const string ITEM_NODE = "RSR_SX_ITEM";
            public const string PAGE_NODE = "PAGE";

            /// <summary>
            /// GetNewDpRefreshXml empties the direct T_DATAPROVIDER child of a cloned PAGE, puts a
            /// single provider in it, and drops T_ITEMS.
            /// </summary>
            public const string DATAPROVIDERS_NODE = "T_DATAPROVIDER";
            public const string ITEMS_NODE = "T_ITEMS";
        }

        /// <summary>
        /// These are IDs of rows in the workbook's T_PROPERTIES list, read through
        /// EaBExWorkbook.GetProperty. DESCRIPTION is also read directly from PAGE into the same
        /// dictionary with Add, so a row whose ID is DESCRIPTION makes parsing throw.
        /// </summary>
        public class WorkbookProperties
        {
            public const string DESCRIPTION = "DESCRIPTION";
            public const string REFRESH_WB_ON_OPEN = "REFRESH_WB_ON_OPEN";
            /// <summary>
            /// MELT_VARIABLES feeds EaBExWorkbook.MergeVariables. PROCESS_VARIABLES has the
            /// singular key text PROCESS_VARIABLE, and lookups use the text, not the constant name.
            /// </summary>
            public const string MELT_VARIABLES = "MELT_VARIABLES";
            public const string PROCESS_VARIABLES = "PROCESS_VARIABLE";

            /// <summary>
            /// The stored text goes through Enum.Parse into BExVariantParentMode. A missing or
            /// unparseable value falls back to AUTOMATIC and discards PARENT_VALUE.
            /// </summary>
            public const string PARENT_MODE = "PARENT_MODE";
            public const string PARENT_VALUE = "PARENT_VALUE";

            internal class Internal
            {
                public const string USE_COMPRESSION = "USE_COMPRESSION";

                public const string PROPERTIES_NODE = "T_PROPERTIES";
                public const string SINGLE_PROPERTY_NODE = "RRX_PROPERTIES";
                public const string PROPERTY_ID = "ID";
                public const string PROPERTY_VALUE = "VALUE";
                public const string PROTECT_WORKBOOK = "PROTECT_WORKBOOK";
                public const string WORKBOOK_PASSWORD = "WORKBOOK_PASSWORD";
            }
        }

        public class ItemProperties
        {
            // OOTB
            public const string ITEM_NAME = "ITEM_NAME";
            public const string DATA_PROVIDER = "DATA_PROVIDER";
            public const string TARGET_DATA_PROVIDER = "TARGET_DATA_PROVIDER";
            public const string SHEET = "SHEET";
            public const string RANGE = "RANGE";

            // Internal
            internal class Internal
            {
                public const string RENDER_CLASS = "RENDER_CLASS";
                public const string FILTER_BY = "FILTER_BY";
                public const string VIEW = "VIEW";

                // Item properties
                public const string SINGLE_PROPERTY_NODE = "ITEM_PROPERTY";
                /// <summary>
                /// These element names are mixed case, unlike the upper-case names elsewhere. XML
                /// element names are case-sensitive, so Name and NAME are different elements.
                /// </summary>
                public const string PROPERTY_NAME = "Name";
                public const string PROPERTY_INDEX = "Index";
                public const string PROPERTY_VALUE = "Value";

                // Design elements
                public const string DESIGN_SHAPE = "DESIGN_SHAPE";
                public const string SHAPE_NAME = "SHAPE_NAME";

                // Filter conditions
                public const string FILTER_PREFIX = "FILTER_";
                public const string VARIABLE_PREFIX = "VARIABLE_";
                public const string VARVALUE_PREFIX = "VARVALUE_";

                // Text element
                public const string TEXTELEMENT_TYPE = "Type";
                public const string TEXTELEMENT_ID = "ID";
                public const string TEXTELEMENT_VALUETYPE = "ValueType";
            }

            // Properties relevant when BEx item is a grid
            internal class Grid
            {
                public const string AUTOFIT = "AUTOFIT";
                public const string SUPPRESS_NEW_LINES = "SUPPRESS_NEW_LINES";
                public const string HIERARCHY_ICONS = "HIERARCHY_ICONS";
                public const string HIERARCHY_TEXT_PREFIXES = "HIERARCHY_TEXT_PREFIXES";
                public const string CHART = "CHART";
                public const string CHART_SHEET = "CHART_SHEET";
                public const string FORMAT = "FORMAT";
            }

            // Properties relevant when BEx item is a list of messages
            internal class Messages
            {
                public const string DISPLAYINFORMATION = "DISPLAYINFORMATION";
                public const string DISPLAYSUCCESS = "DISPLAYSUCCESS";
                public const string DISPLAYWARNINGS = "DISPLAYWARNINGS";
            }

            // Properties relevant when BEx item is a text element
            internal class TextElement
            {
                public const string DISPLAY_TEXT_ELEMENTS = "DISPLAY_TEXT_ELEMENTS";
                public const string DISPLAY_CAPTION = "DISPLAY_CAPTION";
                public const string DISPLAY_FORMATS = "DISPLAY_FORMATS";
                public const string DISPLAY_STATIC_FILTERS = "DISPLAY_STATIC_FILTERS";

                public const string AUTHOR = "AUTHOR";
                public const string MODUSER = "MODUSER";
                public const string INFOCUBE = "INFOCUBE";
                public const string VIEWNAME = "VIEWNAME";
                public const string REPTNAME = "REPTNAME";
                public const string VIEWTXT = "VIEWTXT";
                public const string REPTXTLG = "REPTXTLG";
                public const string SRDATE = "SRDATE";
                public const string MODTIME = "MODTIME";
                public const string SYUSER = "SYUSER";
                public const string SYUZEIT = "SYUZEIT";
                public const string ROLLUPTIME = "ROLLUPTIME";
                public const string ROLLUPTIME_TO = "ROLLUPTIME_TO";
                public const string ROLLUPTIME_FROM = "ROLLUPTIME_FROM";
                public const string ROLLUP_DATE = "ROLLUP_DATE";
                public const string ROLLUP_TIME = "ROLLUP_TIME";
            }

            // Properties relevant when BEx item is a filter OR a single filter, i.e a dimension dropdown
            internal class FilterComponent
            {
                public const string DIMENSION = "DIMENSION";
                public const string DISPLAY_LABEL = "DISPLAY_LABEL";
            }

            // Properties relevant when BEx item is a filter (list of single filters/dimensions)
            internal class Filter
            {
                public const string DISPLAY_CHAR_TEXT = "DISPLAY_CHAR_TEXT";
                public const string FILTER_DIMENSIONS = "FILTER_DIMENSIONS";

                public const string PRESENTATION = "PRESENTATION";
                public const string KEY = "KEY";
                public const string KEY_TEXT = "KEY_TEXT";
            }

            // Properties relevant when BEx item is a button
            internal class Button
            {
                public const string COMMAND_NAME = "COMMAND_NAME";
                public const string COMMAND_VALUE = "COMMAND_VALUE";
                public const string COMMAND_INDEX = "COMMAND_INDEX";

                public const string EXECUTE_PLANNING_SEQUENCE = "EXECUTE_PLANNING_SEQUENCE";
                public const string EXECUTE_PLANNING_FUNCTION = "EXECUTE_PLANNING_FUNCTION";
                public const string VAR_NAME_PREFIX = "VAR_NAME_";
                public const string VAR_VALUE_PREFIX = "VAR_VALUE_";
                public const string VAR_VALUE_LOW_PREFIX = "LOW_";
                public const string VAR_VALUE_HIGH_PREFIX = "HIGH_";
                public const string CMD = "CMD";

                public const string PLANNING_FUNCTION_NAME = "PLANNING_FUNCTION_NAME";
                public const string PLANNING_SEQUENCE_NAME = "PLANNING_SEQUENCE_NAME";
                public const string AGGREGATION_LEVEL = "AGGREGATION_LEVEL";
                public const string DATA_PROVIDER_FILTER = "DATA_PROVIDER_FILTER";
                public const string PROCESS_CHANGED_DATA = "PROCESS_CHANGED_DATA";

                public const string BUTTONTEXT = "BUTTONTEXT";
                public const string COMMAND_RANGE_ADDRESS = "COMMAND_RANGE_ADDRESS";
            }

            // Render classes of "BEx items"
            internal class RenderClass
            {
                /// <summary>
                /// These values are complete dotted type names in the dramevel.bi.et.analyzer.addin
                /// namespace, not this assembly's dramevel.ip.bi.pioneer namespace. As plain
                /// strings, the compiler never checks them, so renaming a named type goes unnoticed
                /// here.
                /// </summary>
                public const string GRID = "dramevel.bi.et.analyzer.addin.BExItemGrid";
                public const string LIST_OF_FILTERS = "dramevel.bi.et.analyzer.addin.BExItemFilter";
                public const string LIST_OF_MESSAGES = "dramevel.bi.et.analyzer.addin.BExItemMessageList";
                public const string TEXT_ELEMENT = "dramevel.bi.et.analyzer.addin.BExItemTextElement";
                public const string DROPDOWN = "dramevel.bi.et.analyzer.addin.BExItemDropDownBox";
                public const string RADIO = "dramevel.bi.et.analyzer.addin.BExItemRadio";
                public const string CHECKBOX = "dramevel.bi.et.analyzer.addin.BExItemCheckbox";
                public const string NAVIGATION_PANE = "dramevel.bi.et.analyzer.addin.BExItemNavBlock";
                public const string BUTTON = "dramevel.bi.et.analyzer.addin.BExItemButton";
                public const string LIST_OF_EXCEPTIONS = "dramevel.bi.et.analyzer.addin.BExItemExceptionList";
                public const string LIST_OF_CONDITIONS = "dramevel.bi.et.analyzer.addin.BExItemConditionList";
            }
        }

        /// <summary>
        /// These element names are read by EaBExDataProvider. NAME gives the alias that
        /// EaBExWorkbook uses as its provider dictionary key, so a duplicate or null NAME makes
        /// Dictionary.Add throw during parsing.
        /// </summary>
        public class DataProviderProperties
        {
            public const string NAME = "NAME";
            /// <summary>
            /// A non-empty QUERY_VIEW marks the provider as referring to a query view, with its key
            /// from QUERY_VIEW and text from QUERY_VIEW_TEXT. Otherwise the key comes from QUERY
            /// and the text from the PRPTIES row whose ID is QUERY_TEXT_ID.
            /// </summary>
            public const string QUERY_VIEW = "QUERY_VIEW";
            public const string QUERY_VIEW_TEXT = "QUERY_VIEW_TEXT";
            public const string QUERY = "QUERY";
            public const string INFOCUBE = "INFOCUBE";
            public const string GENUNIID = "GENUNIID";
            /// <summary>
            /// The key text is RQV. EaBExDataProvider negates IsBExTrue of this value, so a true
            /// flag here turns restoring the saved view state off.
            /// </summary>
            public const string RESTORE_INITIAL_QUERY_VIEW = "RQV";

            internal class Internal
            {
                public const string OUTER_XML_NODE_NAME = "RSR_SX_DATAPROVIDER";
                public const string REQUEST_NODE = "REQUEST";
                public const string PROPERTIES_NODE = "PRPTIES";
                public const string SINGLE_PROPERTY_NODE = "RRX_PROPERTIES";
                public const string PROPERTY_ID = "ID";
                public const string PROPERTY_VALUE = "VALUE";
                /// <summary>
                /// Row IDs are matched with string Equals, so the leading zeros are part of the key
                /// and a row ID written without them is ignored. A true value for
                /// SUPPRESS_REPEATED_KEY_VALUES_ID sets RepeatMembers to false.
                /// </summary>
                public const string QUERY_TEXT_ID = "0000009001";
                public const string SUPPRESS_REPEATED_KEY_VALUES_ID = "0000000100";
                public const string SHOW_SCALING_FACTORS_ID = "0000000101";
                public const string FLAT_LIST_ID = "0000000010";

                public const string STATE_NODE = "STATE";
                public const string DATA_CHANGE_NODE = "DATA_CHANGE";

                public const string DIMENSIONS_NODE = "DIM";
                /// <summary>
                /// Only IOBJNM and VNAM values that come back non-null are kept. The dimension and
                /// variable lists are created only when a REQUEST element exists.
                /// </summary>
                public const string SINGLE_DIMENSION_NODE = "RRX_XLS_DIM";
                public const string INFOOBJECT_NAME = "IOBJNM";

                public const string VARIABLES_NODE = "VAR";
                public const string SINGLE_VARIABLE_NODE = "RRX_VAR";
                public const string VARIABLE_NAME_NODE = "VNAM";

                public const string CONDITIONS_NODE = "CON";
                public const string SINGLE_CONDITION_NODE = "RRX_CON";
                public const string DESCRIPTION = "DESCRIPTION";
                /// <summary>
                /// Only RRX_CON rows whose CONTYPE reads as the integer 4 contribute, and only
                /// their non-empty DESCRIPTION goes into LocalFormulas. LocalFormulas stays null
                /// when no CON element exists.
                /// </summary>
                public const string CONDITION_TYPE = "CONTYPE";
            }
        }

        /// <summary>
        /// These strings name an application domain, an assembly, a type in it, and two of its
        /// methods. Nothing binds them at compile time, so a rename of the type or methods only
        /// shows up when a lookup by these names fails.
        /// </summary>
        internal class ConversionUtilsDll
        {
            public const string APPDOMAIN_NAME = "BEx_Conversion_AppDomain";
            public const string ASSEMBLY_NAME = "BiConversionUtils";
            public const string TYPE_NAME = "dramevel.ip.bi.pioneer.conversion_utils.BEx35ConversionHelper";
            public const string METHOD_NAME_GET_XML_FROM_3X = "GetBExXmlFrom3x";
            public const string METHOD_NAME_DECOMPRESS = "DeCompress";
        }
    }
}
