/*
 * Defines a set of parameter input-help kinds as shared objects, each with a short code, a longer
 * mapped name and a flag saying whether the kind is a dynamic reference. Every instance comes from
 * create, which looks the code up in a private map and only constructs a new object when the code
 * is unseen, so each code has one instance and instances can be compared by reference. The static
 * constructor fills the map with the predefined kinds, which the public properties expose. getName
 * and ToString yield the short code, while mapToConstant yields the longer name.
 */
using java.lang;
using java.util;
using IKVM.Attributes;
using System.Runtime.CompilerServices;


namespace dramevel.ip.bi.metadata
{
    /// <summary>
    /// The constructor is private, so only the two create methods produce instances, and the map
    /// keeps each one for later lookups.
    /// </summary>
    public class MdParameterF4Type: Object
    {

        internal static MdParameterF4Type __NONE;

        internal static MdParameterF4Type __STANDARD;

        internal static MdParameterF4Type __F4HELP;

        internal static MdParameterF4Type __LIST;

        internal static MdParameterF4Type __OPEN_DIALOG;

        internal static MdParameterF4Type __SELECTOR_DIALOG;

        internal static MdParameterF4Type __CHART_CUSTOMIZING;

        internal static MdParameterF4Type __CHART_CONTROL;

        internal static MdParameterF4Type __MAP_CUSTOMIZING;

        internal static MdParameterF4Type __DATE;

        internal static MdParameterF4Type __COLOR;

        internal static MdParameterF4Type __URL;

        internal static MdParameterF4Type __ITEM_REFERENCE;

        internal static MdParameterF4Type __REPORT_ITEM;

        internal static MdParameterF4Type OPEN_DIALOG_WORKBOOK;

        internal static MdParameterF4Type OPEN_DIALOG_TEMPLATE;

        internal static MdParameterF4Type __DATAPROVIDER_REFERENCE;

        internal static MdParameterF4Type __QUERY_VIEW_DATAPROVIDER_REFERENCE;

        internal static MdParameterF4Type __SELECTOR_DATAPROVIDER_REFERENCE;

        internal static MdParameterF4Type __SYSTEM_REFERENCE;

        internal static MdParameterF4Type __QUERY_REFERENCE;

        internal static MdParameterF4Type __QUERY_VIEW_REFERENCE;

        internal static MdParameterF4Type __SELECTOR_VIEW_REFERENCE;

        internal static MdParameterF4Type __INFOPROVIDER_REFERENCE;

        internal static MdParameterF4Type __COMMAND;

        internal static MdParameterF4Type __ESCAPED;

        internal static MdParameterF4Type __FUNCTION_NAME;

        internal static MdParameterF4Type __HIDDEN;

        internal static MdParameterF4Type __SCRIPT_TEXT;

        /// <summary>
        /// Registry keyed by short code; for example "DA" maps to the DATE instance. Only create
        /// and the static constructor touch it.
        /// </summary>
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/metadata/MdParameterF4Type;>;")]
        private static Map f4types;

        /// <summary>
        /// Short code such as "LI": the map key, the value of getName and ToString, and what
        /// equalsName compares against.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string m_constant;

        /// <summary>
        /// Longer name returned by mapToConstant, for example "LIST" for the code "LI". For kinds
        /// made with the two-argument create it equals the code, so QUERY_REFERENCE maps to "DQ_Q".
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string javaName;

        /// <summary>
        /// Set at first creation; among the predefined kinds it is false only for NONE, STANDARD,
        /// F4HELP and LIST.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool m_dynamicReference;

        [LineNumberTable(new byte[] {
            159, 170, 234, 69, 240, 69, 240, 69, 245, 69, 245, 69, 245, 69, 245, 69,
            245, 69, 245, 69, 245, 69, 245, 69, 245, 69, 245, 69, 245, 69, 245, 69,
            240, 69, 240, 69, 245, 69, 245, 69, 245, 69, 245, 69, 240, 69, 240, 69,
            245, 69, 240, 69, 245, 69, 245, 69, 245, 69, 149
        })]
        static MdParameterF4Type()
        {
            // The map has to exist before the first create call below, because create reads and
            // writes it; with this line moved later, the first get would hit a null map and type
            // initialization would fail.
            f4types = new HashMap();
            // NONE and STANDARD use the short create, so code and mapped name are both "NONE" or
            // "STANDARD".
            __NONE = create("NONE", false);
            __STANDARD = create("STANDARD", false);
            __F4HELP = create("F4", "F4HELP", false);
            __LIST = create("LI", "LIST", false);
            __OPEN_DIALOG = create("OD", "OPEN_DIALOG", true);
            __SELECTOR_DIALOG = create("SE", "SELECTOR_DIALOG", true);
            __CHART_CUSTOMIZING = create("CC", "CHART_CUSTOMIZING", true);
            __CHART_CONTROL = create("CD", "CHART_CONTROL", true);
            __MAP_CUSTOMIZING = create("MC", "MAP_CUSTOMIZING", true);
            __DATE = create("DA", "DATE", true);
            __COLOR = create("CO", "COLOR", true);
            __URL = create("UR", "URL", true);
            __ITEM_REFERENCE = create("IN", "ITEM_REFERENCE", true);
            __REPORT_ITEM = create("RC", "REPORT_ITEM", true);
            // Codes with an underscore suffix, such as "OD_W" beside "OD", are whole separate map
            // keys and therefore separate instances; these two fields back the WORKBOOK_REFERENCE
            // and TEMPLATE_REFERENCE properties.
            OPEN_DIALOG_WORKBOOK = create("OD_W", true);
            OPEN_DIALOG_TEMPLATE = create("OD_T", true);
            __DATAPROVIDER_REFERENCE = create("DP", "DATAPROVIDER_REFERENCE", true);
            // "DQ" maps to QUERY_VIEW_DATAPROVIDER_REFERENCE, while "DQ_Q", "DQ_V" and "DQ_P"
            // below are distinct keys; the map matches whole codes only, so a shared prefix links
            // nothing here.
            __QUERY_VIEW_DATAPROVIDER_REFERENCE = create("DQ", "QUERY_VIEW_DATAPROVIDER_REFERENCE", true);
            __SELECTOR_DATAPROVIDER_REFERENCE = create("DS", "SELECTOR_DATAPROVIDER_REFERENCE", true);
            __SYSTEM_REFERENCE = create("SR", "SYSTEM_REFERENCE", true);
            __QUERY_REFERENCE = create("DQ_Q", true);
            __QUERY_VIEW_REFERENCE = create("DQ_V", true);
            __SELECTOR_VIEW_REFERENCE = create("DS_V", "SELECTOR_VIEW_REFERENCE", true);
            __INFOPROVIDER_REFERENCE = create("DQ_P", true);
            __COMMAND = create("CM", "COMMAND", true);
            __ESCAPED = create("ET", "ESCAPED", true);
            __FUNCTION_NAME = create("FN", "FUNCTION_NAME", true);
            __HIDDEN = create("HI", "HIDDEN", true);
            __SCRIPT_TEXT = create("SC", "SCRIPT_TEXT", true);
        }

        [LineNumberTable(new byte[] {
            159, 97, 163, 104, 103, 103, 103
        }), MethodImpl(MethodImplOptions.NoInlining)]
        private MdParameterF4Type(string constant, string javaName, bool dynamicReference)
        {
            this.m_constant = constant;
            this.javaName = javaName;
            this.m_dynamicReference = dynamicReference;
        }

        /// <summary>
        /// Returns the longer name, not the code: for DATAPROVIDER_REFERENCE that is
        /// "DATAPROVIDER_REFERENCE", while getName gives "DP".
        /// </summary>
        public virtual string mapToConstant()
        {
            return this.javaName;
        }

        /// <summary>
        /// Short form that uses the code as the mapped name too; the flag passes to the
        /// three-argument overload unchanged.
        /// </summary>
        [LineNumberTable(197), MethodImpl(MethodImplOptions.NoInlining)]
        public static MdParameterF4Type create(string constant, bool isDynamicReference)
        {
            bool dynamicReference = isDynamicReference;
            int dynamic = dynamicReference ? 1 : 0;
            return create(constant, constant, dynamic != 0);
        }

        [LineNumberTable(new byte[] {
            159, 90, 131, 113, 102, 105, 173
        }), MethodImpl(MethodImplOptions.NoInlining)]
        public static MdParameterF4Type create(string constant, string javaName, bool isDynamicReference)
        {
            bool dynamicReference = isDynamicReference;
            int dynamic = dynamicReference ? 1 : 0;
            // Lookup-or-insert: an existing entry wins and this call's javaName and flag are
            // ignored, so create("DA", "OTHER", false) returns the DATE instance, still with
            // mapped name "DATE" and flag true. An unseen code is constructed and stored, so later
            // calls with that code get the same object.
            MdParameterF4Type value = (MdParameterF4Type)f4types.get(constant);
            if (value == null)
            {
                value = new MdParameterF4Type(constant, javaName, dynamic != 0);
                f4types.put(constant, value);
            }
            return value;
        }

        public static MdParameterF4Type STANDARD
        {
            [HideFromJava]
            get
            {
                return __STANDARD;
            }
        }

        public static MdParameterF4Type COMMAND
        {
            [HideFromJava]
            get
            {
                return __COMMAND;
            }
        }

        public static MdParameterF4Type DATAPROVIDER_REFERENCE
        {
            [HideFromJava]
            get
            {
                return __DATAPROVIDER_REFERENCE;
            }
        }

        public static MdParameterF4Type ITEM_REFERENCE
        {
            [HideFromJava]
            get
            {
                return __ITEM_REFERENCE;
            }
        }

        public static MdParameterF4Type SYSTEM_REFERENCE
        {
            [HideFromJava]
            get
            {
                return __SYSTEM_REFERENCE;
            }
        }

        public static MdParameterF4Type INFOPROVIDER_REFERENCE
        {
            [HideFromJava]
            get
            {
                return __INFOPROVIDER_REFERENCE;
            }
        }

        public static MdParameterF4Type QUERY_REFERENCE
        {
            [HideFromJava]
            get
            {
                return __QUERY_REFERENCE;
            }
        }

        public static MdParameterF4Type QUERY_VIEW_REFERENCE
        {
            [HideFromJava]
            get
            {
                return __QUERY_VIEW_REFERENCE;
            }
        }

        public static MdParameterF4Type SELECTOR_VIEW_REFERENCE
        {
            [HideFromJava]
            get
            {
                return __SELECTOR_VIEW_REFERENCE;
            }
        }

        public static MdParameterF4Type NONE
        {
            [HideFromJava]
            get
            {
                return __NONE;
            }
        }

        /// <summary>
        /// The property name differs from the field it returns: TEMPLATE_REFERENCE gives the "OD_T"
        /// instance.
        /// </summary>
        public static MdParameterF4Type TEMPLATE_REFERENCE
        {
            [HideFromJava]
            get
            {
                return OPEN_DIALOG_TEMPLATE;
            }
        }

        /// <summary>
        /// WORKBOOK_REFERENCE gives the "OD_W" instance.
        /// </summary>
        public static MdParameterF4Type WORKBOOK_REFERENCE
        {
            [HideFromJava]
            get
            {
                return OPEN_DIALOG_WORKBOOK;
            }
        }

        public static MdParameterF4Type QUERY_VIEW_DATAPROVIDER_REFERENCE
        {
            [HideFromJava]
            get
            {
                return __QUERY_VIEW_DATAPROVIDER_REFERENCE;
            }
        }

        public static MdParameterF4Type F4HELP
        {
            [HideFromJava]
            get
            {
                return __F4HELP;
            }
        }

        public static MdParameterF4Type LIST
        {
            [HideFromJava]
            get
            {
                return __LIST;
            }
        }

        public static MdParameterF4Type OPEN_DIALOG
        {
            [HideFromJava]
            get
            {
                return __OPEN_DIALOG;
            }
        }

        public static MdParameterF4Type SELECTOR_DIALOG
        {
            [HideFromJava]
            get
            {
                return __SELECTOR_DIALOG;
            }
        }

        public static MdParameterF4Type CHART_CUSTOMIZING
        {
            [HideFromJava]
            get
            {
                return __CHART_CUSTOMIZING;
            }
        }

        public static MdParameterF4Type CHART_CONTROL
        {
            [HideFromJava]
            get
            {
                return __CHART_CONTROL;
            }
        }

        public static MdParameterF4Type MAP_CUSTOMIZING
        {
            [HideFromJava]
            get
            {
                return __MAP_CUSTOMIZING;
            }
        }

        public static MdParameterF4Type DATE
        {
            [HideFromJava]
            get
            {
                return __DATE;
            }
        }

        public static MdParameterF4Type COLOR
        {
            [HideFromJava]
            get
            {
                return __COLOR;
            }
        }

        public static MdParameterF4Type URL
        {
            [HideFromJava]
            get
            {
                return __URL;
            }
        }

        public static MdParameterF4Type REPORT_ITEM
        {
            [HideFromJava]
            get
            {
                return __REPORT_ITEM;
            }
        }

        public static MdParameterF4Type SELECTOR_DATAPROVIDER_REFERENCE
        {
            [HideFromJava]
            get
            {
                return __SELECTOR_DATAPROVIDER_REFERENCE;
            }
        }

        public static MdParameterF4Type ESCAPED
        {
            [HideFromJava]
            get
            {
                return __ESCAPED;
            }
        }

        public static MdParameterF4Type FUNCTION_NAME
        {
            [HideFromJava]
            get
            {
                return __FUNCTION_NAME;
            }
        }

        public static MdParameterF4Type HIDDEN
        {
            [HideFromJava]
            get
            {
                return __HIDDEN;
            }
        }

        public static MdParameterF4Type SCRIPT_TEXT
        {
            [HideFromJava]
            get
            {
                return __SCRIPT_TEXT;
            }
        }

        /// <summary>
        /// Compares the given string with the short code only, using case-sensitive Java string
        /// equality: "LI" matches LIST, but "LIST" does not, because the mapped name is not
        /// consulted.
        /// </summary>
        [LineNumberTable(254)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool equalsName(string name)
        {
            return String.instancehelper_equals(this.m_constant, name);
        }

        public virtual string getName()
        {
            return this.m_constant;
        }

        public virtual bool isDynamicReference()
        {
            return this.m_dynamicReference;
        }

        /// <summary>
        /// Yields the short code, so string concatenation and logging show "CC" rather than
        /// "CHART_CUSTOMIZING".
        /// </summary>
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return this.m_constant;
        }
    }
}
