/*
 * Declares no methods of its own: it joins ICommandProcessor and ICommandProcessorIdentifier and
 * adds string literals for command names, parameter keys and allowed values. The constants are
 * grouped by prefix: CMD_ for command names, PARAMETER_ for keys, and FILTER_, PRSNT_ and RESULT_
 * for value literals. Because they are consts, their values are copied into calling code when that
 * code is compiled, so a changed value reaches callers only after they are rebuilt. The nested
 * __Fields class, hidden from Java, repeats the literals as separate constants that are not linked
 * to these.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector.command {
    
    
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {
            "dramevel.ip.bi.base.command.ICommandProcessor"})]
    public interface ICommand3xProcessor : global::dramevel.ip.bi.@base.command.ICommandProcessor, global::dramevel.ip.bi.@base.command.ICommandProcessorIdentifier {
        // Command name values start here. Any comparison against them goes by value, so renaming a
        // constant is harmless, while editing a value changes what it matches.
        public const string CMD_BACK = "BACK";

        // COLLAPSE and COLLAPS are two distinct values. An equality test on one does not match the
        // other, so code that must accept both spellings has to check both.
        public const string CMD_COLLAPSE = "COLLAPSE";

        public const string CMD_COLLAPS = "COLLAPS";

        public const string CMD_CURRENCY_CONVERSION = "CURRENCY_CONVERSION";

        // The value is the shorter DOCUMENTS, not the constant's full name.
        public const string CMD_DISPLAY_DOCUMENTS = "DOCUMENTS";

        public const string CMD_DRILL_TO_LEVEL = "DRILL_TO_LEVEL";

        public const string CMD_EXCHANGE = "EXCHANGE";

        public const string CMD_EXPAND = "EXPAND";

        public const string CMD_FORWARD = "FORWARD";

        // This is a command name; FILTER_REMOVE further down is a filter value with a different
        // string.
        public const string CMD_REMOVE_FILTER = "REMOVE_FILTER";

        public const string CMD_RESET = "RESET";

        public const string CMD_SAVE_VIEW = "SAVE_VIEW";

        public const string CMD_SET_ATTRIBUTE = "SET_ATTRIBUTE";

        // REMOVE_ and SET_ commands for exceptions and conditions follow. SET_EXCEPTION is a
        // prefix of SET_EXCEPTION_STATE, and SET_CONDITION of SET_CONDITION_STATE, so only an
        // exact comparison keeps each pair apart.
        public const string CMD_REMOVE_EXCEPTION = "REMOVE_EXCEPTION";

        public const string CMD_REMOVE_CONDITION = "REMOVE_CONDITION";

        public const string CMD_SET_CONDITION = "SET_CONDITION";

        public const string CMD_SET_CONDITION_STATE = "SET_CONDITION_STATE";

        // SET_CUMULATION is a command value; the CUMULATION and CUMULATION_AXIS keys further down
        // are separate strings.
        public const string CMD_SET_CUMULATION = "SET_CUMULATION";

        public const string CMD_SET_DRILL_STATE = "SET_DRILL_STATE";

        public const string CMD_SET_EXCEPTION = "SET_EXCEPTION";

        public const string CMD_SET_EXCEPTION_STATE = "SET_EXCEPTION_STATE";

        public const string CMD_SET_HIERARCHY = "SET_HIERARCHY";

        // The name shortens hierarchy to HRY, but the value spells out SET_HIERARCHY_STATE, which
        // also starts with the SET_HIERARCHY value above.
        public const string CMD_SET_HRY_STATE = "SET_HIERARCHY_STATE";

        // The value is SET_CALCULATED_MEMBER; only the constant name is shortened.
        public const string CMD_SET_CALC_MEMBER = "SET_CALCULATED_MEMBER";

        public const string CMD_SET_LIST_CALCULATION = "SET_LIST_CALCULATION";

        // Here the value, not the name, is the shortened form: SET_HIERARCHY_NODE_SUPP.
        public const string CMD_SET_NODE_SUPPRESSION = "SET_HIERARCHY_NODE_SUPP";

        // The value is the short SET_NAV_STATE. PARAMETER_NAV_STATE is the reverse: its name is
        // short and its value is NAVIGATIONAL_STATE.
        public const string CMD_SET_NAVIGATIONAL_STATE = "SET_NAV_STATE";

        // The command value is the NORMALIZATION key value further down with SET_ in front.
        public const string CMD_SET_NORMALIZATION = "SET_NORMALIZATION";

        public const string CMD_SET_PRESENTATION = "SET_PRESENTATION";

        public const string CMD_SET_RESULT_POSITION = "SET_RESULT_POSITION";

        public const string CMD_SET_VALUE_PROPERTIES = "SET_VALUE_PROPERTIES";

        // The value SET_SUPPRESSION has no RESULT part, so it differs both from the
        // RESULT_SUPPRESSION key and from the SUPPRESSION value of PARAMETER_SUPPRESSION.
        public const string CMD_SET_RESULT_SUPPRESSION = "SET_SUPPRESSION";

        public const string CMD_SORT = "SORT";

        // Singular in the name, plural in the value: SWITCH_AXES.
        public const string CMD_SWITCH_AXIS = "SWITCH_AXES";

        public const string EMPTY = "";

        // Filter values begin with an exclamation mark, which keeps !ALL apart from the plain ALL
        // of PARAMETER_ALL under exact comparison.
        public const string FILTER_REMOVE = "!ALL";

        public const string FILTER_UNCHANGED = "!UNCHANGED";

        // These are the two filter value types. VALUE here is the same string as PARAMETER_VALUE,
        // so a lookup keyed only by the string cannot tell the two apart.
        public const string FILTER_VALUE_TYPE_EXIT = "VARIABLE_EXIT";

        public const string FILTER_VALUE_TYPE_VALUE = "VALUE";

        // Parameter keys start here and run to PARAMETER_VERSION. Several of them have values that
        // differ from their constant names, as noted below.
        public const string PARAMETER_ACTIVE = "ACTIVE";

        public const string PARAMETER_ALERT_LEVEL = "ALERT_LEVEL";

        public const string PARAMETER_ALL = "ALL";

        // ALL_IOBJNM, FILTER_IOBJNM, FILTER_NODE_IOBJNM, NODE_IOBJNM and PARENT_IOBJNM all end
        // with the IOBJNM value of PARAMETER_IOBJNM, so a suffix test would match all six.
        public const string PARAMETER_ALL_IOBJNM = "ALL_IOBJNM";

        public const string PARAMETER_ATTRINM = "ATTRINM";

        public const string PARAMETER_AXIS = "AXIS";

        // The key is the three-letter OPT, much shorter than the constant name.
        public const string PARAMETER_CELL_OPERATOR = "OPT";

        // CMD and, further down, SUBCMD are key values, separate from the CMD_ constants, which
        // hold command names.
        public const string PARAMETER_CMD = "CMD";

        public const string PARAMETER_CONDITION_ID = "CONDITION_ID";

        public const string PARAMETER_RELATIVE_VALUES = "RELATIVE_VALUES";

        public const string PARAMETER_CUR_CONV_METHOD = "CUR_CONV_METHOD";

        public const string PARAMETER_CUR_CONV_TYPE = "CUR_CONV_TYPE";

        public const string PARAMETER_DATA_COLUMN = "DATA_COLUMN";

        public const string PARAMETER_DATA_ROW = "DATA_ROW";

        public const string PARAMETER_EMPHASIS = "EMPHASIS";

        // The names say NUM_SCALE and NUM_PREC, while the values say SCALING_FACTOR and
        // DECIMAL_PLACES.
        public const string PARAMETER_NUM_SCALE = "SCALING_FACTOR";

        public const string PARAMETER_NUM_PREC = "DECIMAL_PLACES";

        public const string PARAMETER_EXCABSREL = "EXCABSREL";

        // The name says DATETO, the value is HIERARCHY_DATE. The HIENM and VERSION keys further
        // down share the HIERARCHY_ value prefix.
        public const string PARAMETER_DATETO = "HIERARCHY_DATE";

        public const string PARAMETER_DESCRIPTION = "DESCRIPTION";

        public const string PARAMETER_DRILL_STATE = "DRILL_STATE";

        public const string PARAMETER_EXCEPTION_ID = "EXCEPTION_ID";

        // These keys split the same way as the collapse commands: FILTER_COLLAPSE and
        // FILTER_COLLAPS are separate keys.
        public const string PARAMETER_FILTER_COLLAPSE = "FILTER_COLLAPSE";

        public const string PARAMETER_FILTER_COLLAPS = "FILTER_COLLAPS";

        public const string PARAMETER_FILTER_IOBJNM = "FILTER_IOBJNM";

        public const string PARAMETER_FILTER_NODE_IOBJNM = "FILTER_NODE_IOBJNM";

        public const string PARAMETER_FILTER_OPERATOR = "FILTER_OPERATOR";

        public const string PARAMETER_FILTER_SIGN = "FILTER_SIGN";

        // FILTER_VALUE is a prefix of every key from here to FILTER_VALUE_TYPE, so whole-string
        // equality is needed to pick the intended one.
        public const string PARAMETER_FILTER_VALUE = "FILTER_VALUE";

        public const string PARAMETER_FILTER_VALUE_EXT = "FILTER_VALUE_EXT";

        public const string PARAMETER_FILTER_VALUE_HIGH = "FILTER_VALUE_HIGH";

        // The name ends in H_X and the value in HIGH_EXT. The L_X key below follows the same
        // pattern with LOW_EXT.
        public const string PARAMETER_FILTER_VALUE_H_X = "FILTER_VALUE_HIGH_EXT";

        public const string PARAMETER_FILTER_VALUE_LOW = "FILTER_VALUE_LOW";

        public const string PARAMETER_FILTER_VALUE_L_X = "FILTER_VALUE_LOW_EXT";

        public const string PARAMETER_FILTER_VALUE_TYPE = "FILTER_VALUE_TYPE";

        public const string PARAMETER_FLAT_LIST = "FLAT_LIST";

        public const string PARAMETER_FULL_CONCAT_KEYS = "FULL_CONCAT_KEYS";

        // The value is HIERARCHY_NAME; the constant name is the short HIENM.
        public const string PARAMETER_HIENM = "HIERARCHY_NAME";

        public const string PARAMETER_IOBJNM = "IOBJNM";

        // The LA_ prefix of these four keys appears only in the names. The values are
        // APPLY_TO_RESULTS, CUMULATION, RESULT_CALCULATION and VALUE_CALCULATION.
        public const string PARAMETER_LA_APPLY_TO_RESULT = "APPLY_TO_RESULTS";

        // CUMULATION is a different string from the CUMULATION_AXIS value of PARAMETER_AXES.
        public const string PARAMETER_LA_CUMULATION = "CUMULATION";

        public const string PARAMETER_LA_RESULT = "RESULT_CALCULATION";

        public const string PARAMETER_LA_VALUE = "VALUE_CALCULATION";

        public const string PARAMETER_LEVEL = "LEVEL";

        public const string PARAMETER_NAV_STATE = "NAVIGATIONAL_STATE";

        public const string PARAMETER_NODE_IOBJNM = "NODE_IOBJNM";

        public const string PARAMETER_NODE_NAME = "NODE_NAME";

        // The value is NODE_POSITION; PARAMETER_POSITION is a separate key with the value
        // POSITION.
        public const string PARAMETER_NODE_P = "NODE_POSITION";

        public const string PARAMETER_NODE_SID = "NODE_SID";

        public const string PARAMETER_NORMALIZATION = "NORMALIZATION";

        // NOZERO has the value SUPPRESS_ZEROS, which differs from the ZERO_SUPPRESSION key further
        // down; the two are separate keys.
        public const string PARAMETER_NOZERO = "SUPPRESS_ZEROS";

        public const string PARAMETER_OPERATOR = "OPERATOR";

        public const string PARAMETER_OVERWRITE = "OVERWRITE";

        public const string PARAMETER_PARENT_IOBJNM = "PARENT_IOBJNM";

        public const string PARAMETER_POSITION = "POSITION";

        public const string PARAMETER_PRESENTATION = "PRESENTATION";

        // These keys match by name the RESULT_SUPPRESSION_ and RESULT_POSITION_ value constants
        // near the end of the interface.
        public const string PARAMETER_RESULT_SUPPRESSION = "RESULT_SUPPRESSION";

        public const string PARAMETER_RESULT_POSITION = "RESULT_POSITION";

        // The value is SHOW_SCALING_FACTORS.
        public const string PARAMETER_SHOWFORMAT = "SHOW_SCALING_FACTORS";

        // The SHOW_ switches follow. The one named for data documents has the value
        // SHOW_TRAN_DOCUMENTS, not a DATA spelling.
        public const string PARAMETER_SHOW_DR_LINKS = "SHOW_DR_LINKS";

        public const string PARAMETER_SHOW_BOR_OBJECTS = "SHOW_BOR_OBJECTS";

        public const string PARAMETER_SHOW_META_DOCS = "SHOW_META_DOCUMENTS";

        public const string PARAMETER_SHOW_MAST_DOCS = "SHOW_MAST_DOCUMENTS";

        public const string PARAMETER_SHOW_DATA_DOCS = "SHOW_TRAN_DOCUMENTS";

        public const string PARAMETER_SHOW_DOCUMENTS = "SHOW_DOCUMENTS";

        public const string PARAMETER_SIGN_PRESENTATION = "SIGN_PRESENTATION";

        // SORT_DIRECTION and SORT_TYPE both start with SORT_; the sort command value is the plain
        // SORT.
        public const string PARAMETER_SORT_DIR = "SORT_DIRECTION";

        public const string PARAMETER_SORT_TYPE = "SORT_TYPE";

        public const string PARAMETER_STRUCTURE_MEMBER = "STRUCTURE_MEMBER";

        public const string PARAMETER_STRUCTURE_NAME = "STRUCTURE_NAME";

        public const string PARAMETER_SUPPRESSION = "SUPPRESSION";

        public const string PARAMETER_SUBCMD = "SUBCMD";

        // The UHRY_ keys come in rows and columns pairs, and the ACTIVE_ROWS one sits apart after
        // the ZERO_ keys. The column keys spell COLUMNS in full in their values, including
        // UHRY_ACTIVE_COLS.
        public const string PARAMETER_UHRY_LEVEL_COLUMNS = "UHRY_LEVEL_COLUMNS";

        public const string PARAMETER_UHRY_LEVEL_ROWS = "UHRY_LEVEL_ROWS";

        public const string PARAMETER_UHRY_ACTIVE_COLS = "UHRY_ACTIVE_COLUMNS";

        public const string PARAMETER_UHRY_CAPTION_ROWS = "UHRY_CAPTION_ROWS";

        public const string PARAMETER_UHRY_CAPTION_COLS = "UHRY_CAPTION_COLUMNS";

        // These are the three ZERO_ keys. ZERO_SUPPRESSION differs from SUPPRESS_ZEROS, the value
        // of PARAMETER_NOZERO.
        public const string PARAMETER_ZEROPRSNT = "ZERO_PRESENTATION";

        public const string PARAMETER_ZEROSUPPRESSION = "ZERO_SUPPRESSION";

        public const string PARAMETER_ZEROTEXT = "ZERO_TEXT";

        public const string PARAMETER_UHRY_ACTIVE_ROWS = "UHRY_ACTIVE_ROWS";

        // The name says AXES, the value is CUMULATION_AXIS, and it is not the same string as AXIS,
        // the value of PARAMETER_AXIS.
        public const string PARAMETER_AXES = "CUMULATION_AXIS";

        public const string PARAMETER_SUMPOSIT = "SUM_POSITION";

        public const string PARAMETER_TARGET_CURRENCY = "TARGET_CURRENCY";

        public const string PARAMETER_TECH_NAME = "TECH_NAME";

        public const string PARAMETER_TOGGLE_STATE = "TOGGLE_STATE";

        // VALUE, VALUE_HIGH and VALUE_LOW are separate from the FILTER_VALUE_ keys. VALUE also
        // equals FILTER_VALUE_TYPE_VALUE.
        public const string PARAMETER_VALUE = "VALUE";

        public const string PARAMETER_VALUE_HIGH = "VALUE_HIGH";

        public const string PARAMETER_VALUE_LOW = "VALUE_LOW";

        // The value is HIERARCHY_VERSION, which joins HIERARCHY_DATE and HIERARCHY_NAME in sharing
        // the HIERARCHY_ prefix.
        public const string PARAMETER_VERSION = "HIERARCHY_VERSION";

        // Presentation values begin here. They combine KEY and TEXT in a fixed order, and further
        // down they gain the endings _SH, _MD or _LG.
        public const string PRSNT_KEY = "KEY";

        public const string PRSNT_KEY_TEXT = "KEY_TEXT";

        // NONE is the one presentation value that contains neither KEY nor TEXT.
        public const string PRSNT_NONE = "NONE";

        // TEXT begins several other presentation values, so a prefix test on it would also match
        // TEXT_KEY, TEXT_LG and the rest; exact equality is needed to select plain TEXT.
        public const string PRSNT_TEXT = "TEXT";

        public const string PRSNT_TEXT_KEY = "TEXT_KEY";

        public const string PRSNT_TEXT_LG = "TEXT_LG";

        public const string PRSNT_TEXT_MD = "TEXT_MD";

        // Two result position values come first, then three result suppression values.
        // RESULT_SUPPRESSION_COND holds the full word CONDITIONAL.
        public const string RESULT_POSITION_BOTTOM = "BOTTOM";

        public const string RESULT_POSITION_TOP = "TOP";

        public const string RESULT_SUPPRESSION_ALWAYS = "ALWAYS";

        public const string RESULT_SUPPRESSION_COND = "CONDITIONAL";

        public const string RESULT_SUPPRESSION_NEVER = "NEVER";

        // The suffixed KEY and TEXT combinations continue here, apart from the earlier
        // presentation values. KEY alone has no suffixed form.
        public const string PRSNT_TEXT_KEY_LG = "TEXT_KEY_LG";

        public const string PRSNT_TEXT_KEY_MD = "TEXT_KEY_MD";

        public const string PRSNT_KEY_TEXT_LG = "KEY_TEXT_LG";

        public const string PRSNT_KEY_TEXT_MD = "KEY_TEXT_MD";

        public const string PRSNT_KEY_TEXT_SH = "KEY_TEXT_SH";

        public const string PRSNT_TEXT_KEY_SH = "TEXT_KEY_SH";

        public const string PRSNT_TEXT_SH = "TEXT_SH";

        // Hidden from Java by the attribute. Every constant is repeated here as its own literal,
        // so a value edited above must be edited here too, or the two views will differ.
        [global::IKVM.Attributes.HideFromJavaAttribute()]
        sealed class __Fields {

            /// <summary>
            /// Same order and values as the interface constants above.
            /// </summary>
            public const string CMD_BACK = "BACK";

            public const string CMD_COLLAPSE = "COLLAPSE";

            public const string CMD_COLLAPS = "COLLAPS";

            public const string CMD_CURRENCY_CONVERSION = "CURRENCY_CONVERSION";

            public const string CMD_DISPLAY_DOCUMENTS = "DOCUMENTS";

            public const string CMD_DRILL_TO_LEVEL = "DRILL_TO_LEVEL";

            public const string CMD_EXCHANGE = "EXCHANGE";

            public const string CMD_EXPAND = "EXPAND";

            public const string CMD_FORWARD = "FORWARD";

            public const string CMD_REMOVE_FILTER = "REMOVE_FILTER";

            public const string CMD_RESET = "RESET";

            public const string CMD_SAVE_VIEW = "SAVE_VIEW";

            public const string CMD_SET_ATTRIBUTE = "SET_ATTRIBUTE";

            public const string CMD_REMOVE_EXCEPTION = "REMOVE_EXCEPTION";

            public const string CMD_REMOVE_CONDITION = "REMOVE_CONDITION";

            public const string CMD_SET_CONDITION = "SET_CONDITION";

            public const string CMD_SET_CONDITION_STATE = "SET_CONDITION_STATE";

            public const string CMD_SET_CUMULATION = "SET_CUMULATION";

            public const string CMD_SET_DRILL_STATE = "SET_DRILL_STATE";

            public const string CMD_SET_EXCEPTION = "SET_EXCEPTION";

            public const string CMD_SET_EXCEPTION_STATE = "SET_EXCEPTION_STATE";

            public const string CMD_SET_HIERARCHY = "SET_HIERARCHY";

            public const string CMD_SET_HRY_STATE = "SET_HIERARCHY_STATE";

            public const string CMD_SET_CALC_MEMBER = "SET_CALCULATED_MEMBER";

            public const string CMD_SET_LIST_CALCULATION = "SET_LIST_CALCULATION";

            public const string CMD_SET_NODE_SUPPRESSION = "SET_HIERARCHY_NODE_SUPP";

            public const string CMD_SET_NAVIGATIONAL_STATE = "SET_NAV_STATE";

            public const string CMD_SET_NORMALIZATION = "SET_NORMALIZATION";

            public const string CMD_SET_PRESENTATION = "SET_PRESENTATION";

            public const string CMD_SET_RESULT_POSITION = "SET_RESULT_POSITION";

            public const string CMD_SET_VALUE_PROPERTIES = "SET_VALUE_PROPERTIES";

            public const string CMD_SET_RESULT_SUPPRESSION = "SET_SUPPRESSION";

            public const string CMD_SORT = "SORT";

            public const string CMD_SWITCH_AXIS = "SWITCH_AXES";

            public const string EMPTY = "";

            /// <summary>
            /// Copies of the filter value literals, including their leading exclamation marks.
            /// </summary>
            public const string FILTER_REMOVE = "!ALL";

            public const string FILTER_UNCHANGED = "!UNCHANGED";

            public const string FILTER_VALUE_TYPE_EXIT = "VARIABLE_EXIT";

            public const string FILTER_VALUE_TYPE_VALUE = "VALUE";

            public const string PARAMETER_ACTIVE = "ACTIVE";

            public const string PARAMETER_ALERT_LEVEL = "ALERT_LEVEL";

            public const string PARAMETER_ALL = "ALL";

            public const string PARAMETER_ALL_IOBJNM = "ALL_IOBJNM";

            public const string PARAMETER_ATTRINM = "ATTRINM";

            public const string PARAMETER_AXIS = "AXIS";

            public const string PARAMETER_CELL_OPERATOR = "OPT";

            public const string PARAMETER_CMD = "CMD";

            public const string PARAMETER_CONDITION_ID = "CONDITION_ID";

            public const string PARAMETER_RELATIVE_VALUES = "RELATIVE_VALUES";

            public const string PARAMETER_CUR_CONV_METHOD = "CUR_CONV_METHOD";

            public const string PARAMETER_CUR_CONV_TYPE = "CUR_CONV_TYPE";

            public const string PARAMETER_DATA_COLUMN = "DATA_COLUMN";

            public const string PARAMETER_DATA_ROW = "DATA_ROW";

            public const string PARAMETER_EMPHASIS = "EMPHASIS";

            public const string PARAMETER_NUM_SCALE = "SCALING_FACTOR";

            public const string PARAMETER_NUM_PREC = "DECIMAL_PLACES";

            public const string PARAMETER_EXCABSREL = "EXCABSREL";

            public const string PARAMETER_DATETO = "HIERARCHY_DATE";

            public const string PARAMETER_DESCRIPTION = "DESCRIPTION";

            public const string PARAMETER_DRILL_STATE = "DRILL_STATE";

            public const string PARAMETER_EXCEPTION_ID = "EXCEPTION_ID";

            public const string PARAMETER_FILTER_COLLAPSE = "FILTER_COLLAPSE";

            public const string PARAMETER_FILTER_COLLAPS = "FILTER_COLLAPS";

            public const string PARAMETER_FILTER_IOBJNM = "FILTER_IOBJNM";

            public const string PARAMETER_FILTER_NODE_IOBJNM = "FILTER_NODE_IOBJNM";

            public const string PARAMETER_FILTER_OPERATOR = "FILTER_OPERATOR";

            public const string PARAMETER_FILTER_SIGN = "FILTER_SIGN";

            public const string PARAMETER_FILTER_VALUE = "FILTER_VALUE";

            public const string PARAMETER_FILTER_VALUE_EXT = "FILTER_VALUE_EXT";

            public const string PARAMETER_FILTER_VALUE_HIGH = "FILTER_VALUE_HIGH";

            public const string PARAMETER_FILTER_VALUE_H_X = "FILTER_VALUE_HIGH_EXT";

            public const string PARAMETER_FILTER_VALUE_LOW = "FILTER_VALUE_LOW";

            public const string PARAMETER_FILTER_VALUE_L_X = "FILTER_VALUE_LOW_EXT";

            public const string PARAMETER_FILTER_VALUE_TYPE = "FILTER_VALUE_TYPE";

            public const string PARAMETER_FLAT_LIST = "FLAT_LIST";

            public const string PARAMETER_FULL_CONCAT_KEYS = "FULL_CONCAT_KEYS";

            public const string PARAMETER_HIENM = "HIERARCHY_NAME";

            public const string PARAMETER_IOBJNM = "IOBJNM";

            public const string PARAMETER_LA_APPLY_TO_RESULT = "APPLY_TO_RESULTS";

            public const string PARAMETER_LA_CUMULATION = "CUMULATION";

            public const string PARAMETER_LA_RESULT = "RESULT_CALCULATION";

            public const string PARAMETER_LA_VALUE = "VALUE_CALCULATION";

            public const string PARAMETER_LEVEL = "LEVEL";

            public const string PARAMETER_NAV_STATE = "NAVIGATIONAL_STATE";

            public const string PARAMETER_NODE_IOBJNM = "NODE_IOBJNM";

            public const string PARAMETER_NODE_NAME = "NODE_NAME";

            public const string PARAMETER_NODE_P = "NODE_POSITION";

            public const string PARAMETER_NODE_SID = "NODE_SID";

            public const string PARAMETER_NORMALIZATION = "NORMALIZATION";

            public const string PARAMETER_NOZERO = "SUPPRESS_ZEROS";

            public const string PARAMETER_OPERATOR = "OPERATOR";

            public const string PARAMETER_OVERWRITE = "OVERWRITE";

            public const string PARAMETER_PARENT_IOBJNM = "PARENT_IOBJNM";

            public const string PARAMETER_POSITION = "POSITION";

            public const string PARAMETER_PRESENTATION = "PRESENTATION";

            public const string PARAMETER_RESULT_SUPPRESSION = "RESULT_SUPPRESSION";

            public const string PARAMETER_RESULT_POSITION = "RESULT_POSITION";

            public const string PARAMETER_SHOWFORMAT = "SHOW_SCALING_FACTORS";

            public const string PARAMETER_SHOW_DR_LINKS = "SHOW_DR_LINKS";

            public const string PARAMETER_SHOW_BOR_OBJECTS = "SHOW_BOR_OBJECTS";

            public const string PARAMETER_SHOW_META_DOCS = "SHOW_META_DOCUMENTS";

            public const string PARAMETER_SHOW_MAST_DOCS = "SHOW_MAST_DOCUMENTS";

            public const string PARAMETER_SHOW_DATA_DOCS = "SHOW_TRAN_DOCUMENTS";

            public const string PARAMETER_SHOW_DOCUMENTS = "SHOW_DOCUMENTS";

            public const string PARAMETER_SIGN_PRESENTATION = "SIGN_PRESENTATION";

            public const string PARAMETER_SORT_DIR = "SORT_DIRECTION";

            public const string PARAMETER_SORT_TYPE = "SORT_TYPE";

            public const string PARAMETER_STRUCTURE_MEMBER = "STRUCTURE_MEMBER";

            public const string PARAMETER_STRUCTURE_NAME = "STRUCTURE_NAME";

            public const string PARAMETER_SUPPRESSION = "SUPPRESSION";

            public const string PARAMETER_SUBCMD = "SUBCMD";

            public const string PARAMETER_UHRY_LEVEL_COLUMNS = "UHRY_LEVEL_COLUMNS";

            public const string PARAMETER_UHRY_LEVEL_ROWS = "UHRY_LEVEL_ROWS";

            public const string PARAMETER_UHRY_ACTIVE_COLS = "UHRY_ACTIVE_COLUMNS";

            public const string PARAMETER_UHRY_CAPTION_ROWS = "UHRY_CAPTION_ROWS";

            public const string PARAMETER_UHRY_CAPTION_COLS = "UHRY_CAPTION_COLUMNS";

            public const string PARAMETER_ZEROPRSNT = "ZERO_PRESENTATION";

            public const string PARAMETER_ZEROSUPPRESSION = "ZERO_SUPPRESSION";

            public const string PARAMETER_ZEROTEXT = "ZERO_TEXT";

            public const string PARAMETER_UHRY_ACTIVE_ROWS = "UHRY_ACTIVE_ROWS";

            public const string PARAMETER_AXES = "CUMULATION_AXIS";

            public const string PARAMETER_SUMPOSIT = "SUM_POSITION";

            public const string PARAMETER_TARGET_CURRENCY = "TARGET_CURRENCY";

            public const string PARAMETER_TECH_NAME = "TECH_NAME";

            public const string PARAMETER_TOGGLE_STATE = "TOGGLE_STATE";

            public const string PARAMETER_VALUE = "VALUE";

            public const string PARAMETER_VALUE_HIGH = "VALUE_HIGH";

            public const string PARAMETER_VALUE_LOW = "VALUE_LOW";

            public const string PARAMETER_VERSION = "HIERARCHY_VERSION";

            public const string PRSNT_KEY = "KEY";

            public const string PRSNT_KEY_TEXT = "KEY_TEXT";

            public const string PRSNT_NONE = "NONE";

            public const string PRSNT_TEXT = "TEXT";

            public const string PRSNT_TEXT_KEY = "TEXT_KEY";

            public const string PRSNT_TEXT_LG = "TEXT_LG";

            public const string PRSNT_TEXT_MD = "TEXT_MD";

            public const string RESULT_POSITION_BOTTOM = "BOTTOM";

            public const string RESULT_POSITION_TOP = "TOP";

            public const string RESULT_SUPPRESSION_ALWAYS = "ALWAYS";

            public const string RESULT_SUPPRESSION_COND = "CONDITIONAL";

            public const string RESULT_SUPPRESSION_NEVER = "NEVER";

            public const string PRSNT_TEXT_KEY_LG = "TEXT_KEY_LG";

            public const string PRSNT_TEXT_KEY_MD = "TEXT_KEY_MD";

            public const string PRSNT_KEY_TEXT_LG = "KEY_TEXT_LG";

            public const string PRSNT_KEY_TEXT_MD = "KEY_TEXT_MD";

            public const string PRSNT_KEY_TEXT_SH = "KEY_TEXT_SH";

            public const string PRSNT_TEXT_KEY_SH = "TEXT_KEY_SH";

            /// <summary>
            /// This is the last copied literal; PRSNT_TEXT_SH in the interface above must hold the
            /// same value.
            /// </summary>
            public const string PRSNT_TEXT_SH = "TEXT_SH";

            /// <summary>
            /// The private constructor keeps the class from being instantiated; the class holds
            /// constants only.
            /// </summary>
            private __Fields() {
            }
        }
    }
}
