/*
 * Defines a fixed set of 28 table-design line address kinds as a Java-style enum class. Each kind
 * carries a general TdAddressType, a TdContextType and a nested category whose stored number is
 * returned as a primary-address chance. The static constructor builds every constant once, in
 * ordinal order, and records them in a private array that values() copies and getEnum() searches.
 * Lookup by name goes through getEnum, which ignores case and returns null when nothing matches,
 * or through valueOf, which delegates to java.lang.Enum.valueOf. The nested __Enum lists the same
 * names in the same order, so its numeric values line up with the ordinals.
 */
using System;

using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign
{
    public sealed class TdLineAddressType : java.lang.Enum
    {
        public static TdLineAddressType CHARACTERISTIC { get; private set; }
        public static TdLineAddressType CHARACTERISTIC_VIRTUAL { get; private set; }
        public static TdLineAddressType CHARACTERISTIC_EMPTY { get; private set; }
        public static TdLineAddressType CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS { get; private set; }
        public static TdLineAddressType CHARACTERISTIC_KEY_FIGURE_STRUCTURE { get; private set; }
        public static TdLineAddressType CHARACTERISTIC_SCALING_FACTOR { get; private set; }
        public static TdLineAddressType CHARACTERISTIC_COMBINATION { get; private set; }
        public static TdLineAddressType CHARACTERISTIC_PRESENTATION { get; private set; }
        public static TdLineAddressType CHARACTERISTIC_ATTRIBUTE_PRESENTATION { get; private set; }
        public static TdLineAddressType TUPLE_ELEMENT { get; private set; }
        public static TdLineAddressType TUPLE_ELEMENT_VIRTUAL { get; private set; }
        public static TdLineAddressType TUPLE_RESULT { get; private set; }
        public static TdLineAddressType TUPLE_PLANNING { get; private set; }
        public static TdLineAddressType TUPLE_LINE { get; private set; }
        public static TdLineAddressType TUPLE_COMBINATION { get; private set; }
        public static TdLineAddressType TUPLE_COMBINATION_NATURAL { get; private set; }
        public static TdLineAddressType TUPLE_COMBINATION_BASE { get; private set; }
        public static TdLineAddressType TUPLE_LINE_VIRTUAL { get; private set; }
        public static TdLineAddressType GROUP_LINE { get; private set; }
        public static TdLineAddressType GROUP_LINE_VIRTUAL { get; private set; }
        public static TdLineAddressType HEADERLINE { get; private set; }
        public static TdLineAddressType HEADERLINE_ANCHOR { get; private set; }
        public static TdLineAddressType HEADERLINE_VIRTUAL { get; private set; }
        public static TdLineAddressType STATIC_ROW { get; private set; }
        public static TdLineAddressType STATIC_COLUMN { get; private set; }
        public static TdLineAddressType LINE_RANGE_BEFORE_SEPERATOR { get; private set; }
        public static TdLineAddressType LINE_RANGE_AFTER_SEPERATOR { get; private set; }
        public static TdLineAddressType LINE_RANGE_ENTIRE_MATRIX { get; private set; }

        /// <summary>
        /// Holds the constants in ordinal order. It is filled last in the static constructor and is
        /// never handed out directly, only as copies from values().
        /// </summary>
        private static TdLineAddressType[] __values;

        /// <summary>
        /// Finds a constant by a case-insensitive match against each constant's ToString(), walking
        /// values() in ordinal order and returning the first hit; for example "tuple_line" yields
        /// TUPLE_LINE.
        /// </summary>
        public static TdLineAddressType getEnum(string value)
        {
            foreach (TdLineAddressType type in values())
            {
                // The null check sits inside the loop, so a null value fails every comparison
                // instead of throwing.
                if ((value != null) && java.lang.String.instancehelper_equalsIgnoreCase(value, type.ToString()))
                {
                    return type;
                }
            }
            // Reached for null input and for any string that matches no constant, so callers must
            // handle a null result rather than an exception.
            return null;
        }

        /// <summary>
        /// Returns a fresh copy on each call, so a caller that reorders or overwrites the result
        /// cannot disturb the shared table or later lookups.
        /// </summary>
        public static TdLineAddressType[] values()
        {
            TdLineAddressType[] copy = new TdLineAddressType[__values.Length];
            System2.arraycopy(__values, 0, copy, 0, __values.Length);
            return copy;
        }

        /// <summary>
        /// Groups line address types into seven categories, each storing the number that
        /// getChanceToBePrimaryAddress on the outer type hands back.
        /// </summary>
        internal sealed class TdLineAddressTypeCategory : java.lang.Enum
        {
            /// <summary>
            /// Field declaration order does not set ordinals. The static constructor assigns them,
            /// and each chance equals its ordinal: STATIC_ROW 0, STATIC_COLUMN 1, MATRIX_RANGE 2,
            /// REAL_HEADERLINE 3, CHARACTERISTIC 4, TUPLE_ELEMENT 5, VIRTUAL_HEADERLINE 6.
            /// </summary>
            public static TdLineAddressTypeCategory CHARACTERISTIC;
            public static TdLineAddressTypeCategory TUPLE_ELEMENT;
            public static TdLineAddressTypeCategory REAL_HEADERLINE;
            public static TdLineAddressTypeCategory VIRTUAL_HEADERLINE;
            public static TdLineAddressTypeCategory STATIC_ROW;
            public static TdLineAddressTypeCategory STATIC_COLUMN;
            public static TdLineAddressTypeCategory MATRIX_RANGE;
            private static TdLineAddressTypeCategory[] __values;

            /// <summary>
            /// Set once by the private constructor and fixed for each category.
            /// </summary>
            internal int primaryLineChance;

            private TdLineAddressTypeCategory(string name, int ordinal, int primaryLineChance) : base(name, ordinal) {
                this.primaryLineChance = primaryLineChance;
            }

            internal int getPrimaryLineChance()
            {
                return primaryLineChance;
            }

            /// <summary>
            /// Runs on first use of the category type. That happens when the outer static
            /// constructor reads TdLineAddressTypeCategory.CHARACTERISTIC, so every category exists
            /// before any line address type is built.
            /// </summary>
            static TdLineAddressTypeCategory() {
				STATIC_ROW = new TdLineAddressTypeCategory("STATIC_ROW", 0, 0);
				STATIC_COLUMN = new TdLineAddressTypeCategory("STATIC_COLUMN", 1, 1);
				MATRIX_RANGE = new TdLineAddressTypeCategory("MATRIX_RANGE", 2, 2);
				REAL_HEADERLINE = new TdLineAddressTypeCategory("REAL_HEADERLINE", 3, 3);
				CHARACTERISTIC = new TdLineAddressTypeCategory("CHARACTERISTIC", 4, 4);
				TUPLE_ELEMENT = new TdLineAddressTypeCategory("TUPLE_ELEMENT", 5, 5);
				VIRTUAL_HEADERLINE = new TdLineAddressTypeCategory("VIRTUAL_HEADERLINE", 6, 6);
				// Array order matches the ordinals given above, so values() returns categories
				// sorted both by ordinal and by chance.
				__values = (new TdLineAddressTypeCategory[]
				{
					STATIC_ROW, STATIC_COLUMN, MATRIX_RANGE, REAL_HEADERLINE, CHARACTERISTIC, TUPLE_ELEMENT, VIRTUAL_HEADERLINE
				});
            }

            /// <summary>
            /// Same defensive copy as the outer values(), so callers cannot alter the shared array.
            /// </summary>
            public static TdLineAddressTypeCategory[] values()
            {
                TdLineAddressTypeCategory[] copy = new TdLineAddressTypeCategory[__values.Length];
                System2.arraycopy(__values, 0, copy, 0, __values.Length);
                return copy;
            }

            /// <summary>
            /// Exact, case-sensitive name lookup through java.lang.Enum.valueOf, using the Java
            /// class obtained for this type. Unlike getEnum, it throws for an unknown name instead
            /// of returning null.
            /// </summary>
            public static TdLineAddressTypeCategory valueOf(string s)
                {
                    return (TdLineAddressTypeCategory)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdLineAddressTypeCategory).TypeHandle), s);
                }
        }

        /// <summary>
        /// General address kind of the line, shared by many line types; for example, the nine
        /// CHARACTERISTIC types plus HEADERLINE and HEADERLINE_ANCHOR all map to
        /// TdAddressType.CHARACTERISTIC.
        /// </summary>
        private TdAddressType generalLineType;
        /// <summary>
        /// May be null: TUPLE_LINE, TUPLE_COMBINATION, TUPLE_COMBINATION_NATURAL and
        /// TUPLE_COMBINATION_BASE are built without a context type, so getContextType returns null
        /// for them.
        /// </summary>
        private TdContextType contextType;
        /// <summary>
        /// Set to a category for every constant built here; getChanceToBePrimaryAddress
        /// dereferences it without a check.
        /// </summary>
        private TdLineAddressTypeCategory category;

        /// <summary>
        /// Builds the 28 constants. The ordinal passed to each must equal its position in __values
        /// and in __Enum, and the name string must match the property name, because valueOf and the
        /// ToString comparison in getEnum work from that name.
        /// </summary>
        static TdLineAddressType()
        {
            CHARACTERISTIC = new TdLineAddressType("CHARACTERISTIC", 0, TdAddressType.CHARACTERISTIC, TdLineAddressTypeCategory.CHARACTERISTIC, TdContextType.CHARACTERISTIC);
            // Virtual variants here and below pair their family's address type and category with
            // TdContextType.ADD_LINE_OPERATION. GROUP_LINE also uses that context type even
            // without the suffix.
            CHARACTERISTIC_VIRTUAL = new TdLineAddressType("CHARACTERISTIC_VIRTUAL", 1, TdAddressType.CHARACTERISTIC, TdLineAddressTypeCategory.CHARACTERISTIC, TdContextType.ADD_LINE_OPERATION);
            CHARACTERISTIC_EMPTY = new TdLineAddressType("CHARACTERISTIC_EMPTY", 2, TdAddressType.CHARACTERISTIC, TdLineAddressTypeCategory.CHARACTERISTIC, TdContextType.EMPTY_CHARACTERISTIC);
            CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS = new TdLineAddressType("CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS", 3, TdAddressType.CHARACTERISTIC, TdLineAddressTypeCategory.CHARACTERISTIC, TdContextType.EMPTY_CHARACTERISTIC);
            CHARACTERISTIC_KEY_FIGURE_STRUCTURE = new TdLineAddressType("CHARACTERISTIC_KEY_FIGURE_STRUCTURE", 4, TdAddressType.CHARACTERISTIC, TdLineAddressTypeCategory.CHARACTERISTIC, TdContextType.CHARACTERISTIC);
            CHARACTERISTIC_SCALING_FACTOR = new TdLineAddressType("CHARACTERISTIC_SCALING_FACTOR", 5, TdAddressType.CHARACTERISTIC, TdLineAddressTypeCategory.CHARACTERISTIC, TdContextType.SCALING_FACTOR_CHARACTERISTIC);
            CHARACTERISTIC_COMBINATION = new TdLineAddressType("CHARACTERISTIC_COMBINATION", 6, TdAddressType.CHARACTERISTIC, TdLineAddressTypeCategory.CHARACTERISTIC, TdContextType.CHARACTERISTIC);
            CHARACTERISTIC_PRESENTATION = new TdLineAddressType("CHARACTERISTIC_PRESENTATION", 7, TdAddressType.CHARACTERISTIC, TdLineAddressTypeCategory.CHARACTERISTIC, TdContextType.CHARACTERISTIC_PRESENTATION);
            CHARACTERISTIC_ATTRIBUTE_PRESENTATION = new TdLineAddressType("CHARACTERISTIC_ATTRIBUTE_PRESENTATION", 8, TdAddressType.CHARACTERISTIC, TdLineAddressTypeCategory.CHARACTERISTIC, TdContextType.ATTRIBUTE_PRESENTATION);
            TUPLE_ELEMENT = new TdLineAddressType("TUPLE_ELEMENT", 9, TdAddressType.TUPLE, TdLineAddressTypeCategory.TUPLE_ELEMENT, TdContextType.CHARACTERISTIC_MEMBER);
            TUPLE_ELEMENT_VIRTUAL = new TdLineAddressType("TUPLE_ELEMENT_VIRTUAL", 10, TdAddressType.TUPLE, TdLineAddressTypeCategory.TUPLE_ELEMENT, TdContextType.ADD_LINE_OPERATION);
            TUPLE_RESULT = new TdLineAddressType("TUPLE_RESULT", 11, TdAddressType.TUPLE, TdLineAddressTypeCategory.TUPLE_ELEMENT, TdContextType.CHARACTERISTIC_MEMBER);
            TUPLE_PLANNING = new TdLineAddressType("TUPLE_PLANNING", 12, TdAddressType.TUPLE, TdLineAddressTypeCategory.TUPLE_ELEMENT, TdContextType.PLANNING_CHARACTERISTIC_MEMBER);
            // Null context type here and for the next three constants, so getContextType() callers
            // must expect null.
            TUPLE_LINE = new TdLineAddressType("TUPLE_LINE", 13, TdAddressType.TUPLE, TdLineAddressTypeCategory.TUPLE_ELEMENT, null);
            TUPLE_COMBINATION = new TdLineAddressType("TUPLE_COMBINATION", 14, TdAddressType.TUPLE, TdLineAddressTypeCategory.TUPLE_ELEMENT, null);
            TUPLE_COMBINATION_NATURAL = new TdLineAddressType("TUPLE_COMBINATION_NATURAL", 15, TdAddressType.TUPLE, TdLineAddressTypeCategory.TUPLE_ELEMENT, null);
            TUPLE_COMBINATION_BASE = new TdLineAddressType("TUPLE_COMBINATION_BASE", 16, TdAddressType.TUPLE, TdLineAddressTypeCategory.TUPLE_ELEMENT, null);
            TUPLE_LINE_VIRTUAL = new TdLineAddressType("TUPLE_LINE_VIRTUAL", 17, TdAddressType.TUPLE, TdLineAddressTypeCategory.TUPLE_ELEMENT, TdContextType.ADD_LINE_OPERATION);
            GROUP_LINE = new TdLineAddressType("GROUP_LINE", 18, TdAddressType.TUPLE, TdLineAddressTypeCategory.TUPLE_ELEMENT, TdContextType.ADD_LINE_OPERATION);
            GROUP_LINE_VIRTUAL = new TdLineAddressType("GROUP_LINE_VIRTUAL", 19, TdAddressType.TUPLE, TdLineAddressTypeCategory.TUPLE_ELEMENT, TdContextType.ADD_LINE_OPERATION);
            // Real header lines are addressed like characteristics. HEADERLINE_VIRTUAL below uses
            // the tuple address type and its own VIRTUAL_HEADERLINE category, so the two differ in
            // address type, category and chance (3 versus 6).
            HEADERLINE = new TdLineAddressType("HEADERLINE", 20, TdAddressType.CHARACTERISTIC, TdLineAddressTypeCategory.REAL_HEADERLINE, TdContextType.HEADERLINE);
            HEADERLINE_ANCHOR = new TdLineAddressType("HEADERLINE_ANCHOR", 21, TdAddressType.CHARACTERISTIC, TdLineAddressTypeCategory.REAL_HEADERLINE, TdContextType.HEADERLINE);
            HEADERLINE_VIRTUAL = new TdLineAddressType("HEADERLINE_VIRTUAL", 22, TdAddressType.TUPLE, TdLineAddressTypeCategory.VIRTUAL_HEADERLINE, TdContextType.ADD_LINE_OPERATION);
            // Both static lines use the tuple address type and the STATIC_LINE context but fall
            // into separate categories, giving STATIC_ROW a chance of 0 and STATIC_COLUMN a chance
            // of 1.
            STATIC_ROW = new TdLineAddressType("STATIC_ROW", 23, TdAddressType.TUPLE, TdLineAddressTypeCategory.STATIC_ROW, TdContextType.STATIC_LINE);
            STATIC_COLUMN = new TdLineAddressType("STATIC_COLUMN", 24, TdAddressType.TUPLE, TdLineAddressTypeCategory.STATIC_COLUMN, TdContextType.STATIC_LINE);
            // The three line ranges are the only constants with TdAddressType.MATRIX_RANGE. All
            // three share the MATRIX_RANGE category (chance 2) and the LINE_RANGE context.
            LINE_RANGE_BEFORE_SEPERATOR = new TdLineAddressType("LINE_RANGE_BEFORE_SEPERATOR", 25, TdAddressType.MATRIX_RANGE, TdLineAddressTypeCategory.MATRIX_RANGE, TdContextType.LINE_RANGE);
            LINE_RANGE_AFTER_SEPERATOR = new TdLineAddressType("LINE_RANGE_AFTER_SEPERATOR", 26, TdAddressType.MATRIX_RANGE, TdLineAddressTypeCategory.MATRIX_RANGE, TdContextType.LINE_RANGE);
            LINE_RANGE_ENTIRE_MATRIX = new TdLineAddressType("LINE_RANGE_ENTIRE_MATRIX", 27, TdAddressType.MATRIX_RANGE, TdLineAddressTypeCategory.MATRIX_RANGE, TdContextType.LINE_RANGE);
            // Assigned after every constant exists. values() and getEnum read this array, so a
            // constant left out here is invisible to both even though its property is set.
            __values = new TdLineAddressType[] { CHARACTERISTIC, CHARACTERISTIC_VIRTUAL, CHARACTERISTIC_EMPTY, CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS, CHARACTERISTIC_KEY_FIGURE_STRUCTURE, CHARACTERISTIC_SCALING_FACTOR, CHARACTERISTIC_COMBINATION, CHARACTERISTIC_PRESENTATION, CHARACTERISTIC_ATTRIBUTE_PRESENTATION, TUPLE_ELEMENT, TUPLE_ELEMENT_VIRTUAL, TUPLE_RESULT, TUPLE_PLANNING, TUPLE_LINE, TUPLE_COMBINATION, TUPLE_COMBINATION_NATURAL, TUPLE_COMBINATION_BASE, TUPLE_LINE_VIRTUAL, GROUP_LINE, GROUP_LINE_VIRTUAL, HEADERLINE, HEADERLINE_ANCHOR, HEADERLINE_VIRTUAL, STATIC_ROW, STATIC_COLUMN, LINE_RANGE_BEFORE_SEPERATOR, LINE_RANGE_AFTER_SEPERATOR, LINE_RANGE_ENTIRE_MATRIX };
        }

        /// <summary>
        /// Case-sensitive counterpart of getEnum: "TUPLE_LINE" resolves, while "tuple_line" does
        /// not and throws instead of returning null.
        /// </summary>
        public static TdLineAddressType valueOf(string s)
            {
                return (TdLineAddressType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdLineAddressType).TypeHandle), s);
            }

        /// <summary>
        /// Returns the TdAddressType given at construction, for example TdAddressType.TUPLE for
        /// GROUP_LINE.
        /// </summary>
        public TdAddressType getAddressType()
        {
            return generalLineType;
        }

        /// <summary>
        /// Returns the context type given at construction, which is null for the four tuple
        /// combination and line constants noted above.
        /// </summary>
        public TdContextType getContextType()
        {
            return contextType;
        }

        /// <summary>
        /// Delegates to the category's stored number, so every type in one category gets the same
        /// value. For example, CHARACTERISTIC_SCALING_FACTOR gives 4 through CHARACTERISTIC,
        /// TUPLE_RESULT gives 5 through TUPLE_ELEMENT, and LINE_RANGE_ENTIRE_MATRIX gives 2 through
        /// MATRIX_RANGE.
        /// </summary>
        public int getChanceToBePrimaryAddress()
        {
            return category.getPrimaryLineChance();
        }

        /// <summary>
        /// Private, so only the static constructor creates instances. The name and ordinal go to
        /// java.lang.Enum, which keeps them for name-based lookup and ordinal-based ordering.
        /// </summary>
        private TdLineAddressType (string name, int ordinal, TdAddressType addressType, TdLineAddressType.TdLineAddressTypeCategory category, TdContextType contextType)
        : base (name, ordinal)
        {
            generalLineType = addressType;
            this.category = category;
            this.contextType = contextType;
        }

        /// <summary>
        /// Plain C# mirror of the constant names. With default numbering, each member's value
        /// equals the ordinal of the constant with the same name; for example, __Enum.HEADERLINE is
        /// 20.
        /// </summary>
        [Serializable]
        public enum __Enum
		{
			CHARACTERISTIC,
			CHARACTERISTIC_VIRTUAL,
			CHARACTERISTIC_EMPTY,
			CHARACTERISTIC_EMPTY_ALTERNATIVE_AXIS,
			CHARACTERISTIC_KEY_FIGURE_STRUCTURE,
			CHARACTERISTIC_SCALING_FACTOR,
			CHARACTERISTIC_COMBINATION,
			CHARACTERISTIC_PRESENTATION,
			CHARACTERISTIC_ATTRIBUTE_PRESENTATION,
			TUPLE_ELEMENT,
			TUPLE_ELEMENT_VIRTUAL,
			TUPLE_RESULT,
			TUPLE_PLANNING,
			TUPLE_LINE,
			TUPLE_COMBINATION,
			TUPLE_COMBINATION_NATURAL,
			TUPLE_COMBINATION_BASE,
			TUPLE_LINE_VIRTUAL,
			GROUP_LINE,
			GROUP_LINE_VIRTUAL,
			HEADERLINE,
			HEADERLINE_ANCHOR,
			HEADERLINE_VIRTUAL,
			STATIC_ROW,
			STATIC_COLUMN,
			LINE_RANGE_BEFORE_SEPERATOR,
			LINE_RANGE_AFTER_SEPERATOR,
			LINE_RANGE_ENTIRE_MATRIX,
		}  
    }
}
