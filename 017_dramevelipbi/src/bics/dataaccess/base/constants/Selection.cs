/*
 * Defines typed selection constants, each nested class being a closed set of named singletons
 * built on a Constant base with a string name. Every nested class follows one pattern: its static
 * constructor creates each constant once through a private constructor, which registers the new
 * object by name in a static sorted map; the uppercase properties return the stored fields; and
 * the static get and getAllConstants read that map. RangeOperator also carries a display string
 * and the number of values it takes. The first use of any static member of a nested class runs its
 * static constructor, so all its constants exist before any lookup.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
	using Constant = dramevel.ip.bi.@base.constants.Constant;

	/// <summary>
	/// Serves only as the outer holder for the nested constant classes and has no fields of its
	/// own.
	/// </summary>
	public class Selection : java.lang.Object
	{
		public Selection() : base()
		{
		}

		/// <summary>
		/// Nine named constants. Each property returns a field whose name differs in case only, for
		/// example INPUT_FIELD returns inputField.
		/// </summary>
		public sealed class SelectionPresentationType : dramevel.ip.bi.@base.constants.Constant
		{

			/// <summary>
			/// Reading any property first runs the static constructor, so after that every property
			/// returns a constant that is already registered.
			/// </summary>
			public static SelectionPresentationType SELECTOR_WITH_MEMBERS
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return selectorWithMembers;
				}
			}

			public static SelectionPresentationType INPUT_FIELD
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return inputField;
				}
			}

			public static SelectionPresentationType INPUT_FIELD_WITH_VALUE_HELP
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return inputFieldWithValueHelp;
				}
			}

			public static SelectionPresentationType RADIO_BUTTONS
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return radioButtons;
				}
			}

			public static SelectionPresentationType DROP_DOWN_BOX
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return dropDownBox;
				}
			}

			public static SelectionPresentationType COMBO_BOX
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return comboBox;
				}
			}

			public static SelectionPresentationType VALUE_HELP
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return valueHelp;
				}
			}

			public static SelectionPresentationType CHECK_BOXES
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return checkBoxes;
				}
			}

			private SelectionPresentationType(string name) : base(name)
			{
				// The map is created here on the first constant, not where it is declared:
				// instances has no initializer, and it is the static constructor that calls this
				// constructor, so the map is still null when SELECTOR is built.
				if (instances == null)
				{
					object created = new java.util.TreeMap();
					java.util.Map map = created as java.util.Map;
					if (!(created is java.util.Map) && created != null)
					{
						throw new java.lang.IncompatibleClassChangeError("java.util.Map");
					}
					instances = map;
				}
				// Registration is keyed by name, so a second constant with the same name would
				// replace the first in the map; every name must therefore be unique within the
				// class.
				instances.put(name, this);
			}

			public static SelectionPresentationType SELECTOR
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return selector;
				}
			}

			static SelectionPresentationType()
			{
				selector = new SelectionPresentationType("SELECTOR");
				selectorWithMembers = new SelectionPresentationType("SELECTOR_WITH_MEMBERS");
				inputField = new SelectionPresentationType("INPUT_FIELD");
				inputFieldWithValueHelp = new SelectionPresentationType("INPUT_FIELD_WITH_VALUE_HELP");
				dropDownBox = new SelectionPresentationType("DROP_DOWN_BOX");
				comboBox = new SelectionPresentationType("COMBO_BOX");
				valueHelp = new SelectionPresentationType("VALUE_HELP");
				radioButtons = new SelectionPresentationType("RADIO_BUTTONS");
				checkBoxes = new SelectionPresentationType("CHECK_BOXES");
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static SelectionPresentationType @get(string name)
			{
				// Looks the name up in instances. The match is case sensitive, so "selector" finds
				// nothing and returns null, and an unknown name also gives null. A null name makes
				// the TreeMap throw NullPointerException, because it compares keys by their
				// natural order.
				return (SelectionPresentationType) instances.@get(name);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static SelectionPresentationType[] getAllConstants()
			{
				// Copies the map's values into a new array on each call, so a caller can change
				// the array without touching the registry. The order follows the names, not
				// creation: CHECK_BOXES, COMBO_BOX, DROP_DOWN_BOX, INPUT_FIELD,
				// INPUT_FIELD_WITH_VALUE_HELP, RADIO_BUTTONS, SELECTOR, SELECTOR_WITH_MEMBERS,
				// VALUE_HELP.
				return (SelectionPresentationType[]) ((object[]) instances.values().toArray(new SelectionPresentationType[0]));
			}

			/// <summary>
			/// Keyed by constant name. Only the private constructor adds to it, so once the static
			/// constructor has run it holds exactly the constants created there.
			/// </summary>
			[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Selection$SelectionPresentationType;>;")]
			private static java.util.Map instances;

			/// <summary>
			/// Backing fields for the properties. They are internal and not readonly, and assigning
			/// a new object to one of them does not change what get or getAllConstants return.
			/// </summary>
			internal static SelectionPresentationType selectorWithMembers;
			internal static SelectionPresentationType inputField;
			internal static SelectionPresentationType inputFieldWithValueHelp;
			internal static SelectionPresentationType radioButtons;
			internal static SelectionPresentationType dropDownBox;
			internal static SelectionPresentationType comboBox;
			internal static SelectionPresentationType valueHelp;
			internal static SelectionPresentationType checkBoxes;
			internal static SelectionPresentationType selector;
		}

		/// <summary>
		/// Five named constants, registered by name in the same way as SelectionPresentationType.
		/// </summary>
		public sealed class SelectionType : dramevel.ip.bi.@base.constants.Constant
		{

			public static SelectionType SELECTION_SPACE
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return selectionSpace;
				}
			}

			public static SelectionType SELECTION_OBJECT
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return selectionObject;
				}
			}

			public static SelectionType SELECTION_STATE
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return selectionState;
				}
			}

			public static SelectionType EFFECTIVE_SELECTION
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return effectiveSelection;
				}
			}

			public static SelectionType DATA_CELL_SELECTION
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return dataCellSelection;
				}
			}

			private SelectionType(string name) : base(name)
			{
				// SELECTION_SPACE is the first constant the static constructor builds, so its call
				// creates the map.
				if (instances == null)
				{
					object created = new java.util.TreeMap();
					java.util.Map map = created as java.util.Map;
					if (!(created is java.util.Map) && created != null)
					{
						throw new java.lang.IncompatibleClassChangeError("java.util.Map");
					}
					instances = map;
				}
				instances.put(name, this);
			}

			static SelectionType()
			{
				selectionSpace = new SelectionType("SELECTION_SPACE");
				selectionState = new SelectionType("SELECTION_STATE");
				effectiveSelection = new SelectionType("EFFECTIVE_SELECTION");
				selectionObject = new SelectionType("SELECTION_OBJECT");
				dataCellSelection = new SelectionType("DATA_CELL_SELECTION");
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static SelectionType @get(string name)
			{
				return (SelectionType) instances.@get(name);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static SelectionType[] getAllConstants()
			{
				// Returns the constants sorted by name: DATA_CELL_SELECTION, EFFECTIVE_SELECTION,
				// SELECTION_OBJECT, SELECTION_SPACE, SELECTION_STATE. This differs from the order
				// of creation.
				return (SelectionType[]) ((object[]) instances.values().toArray(new SelectionType[0]));
			}

			[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Selection$SelectionType;>;")]
			private static java.util.Map instances;

			internal static SelectionType selectionSpace;
			internal static SelectionType selectionObject;
			internal static SelectionType selectionState;
			internal static SelectionType effectiveSelection;
			internal static SelectionType dataCellSelection;
		}

		/// <summary>
		/// Three named constants, registered by name like the other nested classes.
		/// </summary>
		public sealed class IntersectionType : dramevel.ip.bi.@base.constants.Constant
		{

			public static IntersectionType CONTAINED
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return contained;
				}
			}

			public static IntersectionType NOT_CONTAINED
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return notContained;
				}
			}

			public static IntersectionType PARTIALLY_CONTAINED
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return partiallyContained;
				}
			}

			private IntersectionType(string name) : base(name)
			{
				if (instances == null)
				{
					object created = new java.util.TreeMap();
					java.util.Map map = created as java.util.Map;
					if (!(created is java.util.Map) && created != null)
					{
						throw new java.lang.IncompatibleClassChangeError("java.util.Map");
					}
					instances = map;
				}
				instances.put(name, this);
			}

			static IntersectionType()
			{
				// The map is filled in the order CONTAINED, PARTIALLY_CONTAINED, NOT_CONTAINED,
				// but lookups do not depend on that order.
				contained = new IntersectionType("CONTAINED");
				partiallyContained = new IntersectionType("PARTIALLY_CONTAINED");
				notContained = new IntersectionType("NOT_CONTAINED");
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static IntersectionType @get(string name)
			{
				return (IntersectionType) instances.@get(name);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static IntersectionType[] getAllConstants()
			{
				// Sorting by name puts NOT_CONTAINED before PARTIALLY_CONTAINED, so the result is
				// CONTAINED, NOT_CONTAINED, PARTIALLY_CONTAINED.
				return (IntersectionType[]) ((object[]) instances.values().toArray(new IntersectionType[0]));
			}

			[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Selection$IntersectionType;>;")]
			private static java.util.Map instances;

			internal static IntersectionType contained;
			internal static IntersectionType notContained;
			internal static IntersectionType partiallyContained;
		}

		/// <summary>
		/// Two named constants. get is declared first here, but it behaves the same as in the other
		/// nested classes.
		/// </summary>
		public sealed class RangeSign : dramevel.ip.bi.@base.constants.Constant
		{

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static RangeSign @get(string name)
			{
				// Returns null for any name other than "INCLUDING" or "EXCLUDING".
				return (RangeSign) instances.@get(name);
			}

			public static RangeSign EXCLUDING
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return excluding;
				}
			}

			public static RangeSign INCLUDING
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return including;
				}
			}

			private RangeSign(string name) : base(name)
			{
				if (instances == null)
				{
					object created = new java.util.TreeMap();
					java.util.Map map = created as java.util.Map;
					if (!(created is java.util.Map) && created != null)
					{
						throw new java.lang.IncompatibleClassChangeError("java.util.Map");
					}
					instances = map;
				}
				instances.put(name, this);
			}

			static RangeSign()
			{
				// INCLUDING is built first and so creates the map, yet getAllConstants lists
				// EXCLUDING before INCLUDING because the map orders by name.
				including = new RangeSign("INCLUDING");
				excluding = new RangeSign("EXCLUDING");
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static RangeSign[] getAllConstants()
			{
				return (RangeSign[]) ((object[]) instances.values().toArray(new RangeSign[0]));
			}

			[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Selection$RangeSign;>;")]
			private static java.util.Map instances;

			internal static RangeSign excluding;
			internal static RangeSign including;
		}

		/// <summary>
		/// Eleven named constants. Besides its name, each one carries a display string and a count
		/// of the values it takes, both fixed when it is constructed.
		/// </summary>
		public sealed class RangeOperator : dramevel.ip.bi.@base.constants.Constant
		{
			/// <summary>
			/// Text for showing the operator, kept apart from the name that is passed to the base
			/// and used as the map key.
			/// </summary>
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
			private string displayString;
			/// <summary>
			/// How many values the operator takes: 0 for UNDEFINED, 2 for BETWEEN and NOT_BETWEEN,
			/// and 1 for each of the other eight.
			/// </summary>
			[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
			private int numberOfParameters;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static RangeOperator @get(string name)
			{
				return (RangeOperator) instances.@get(name);
			}

			public static RangeOperator EQUAL
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return equal;
				}
			}

			public static RangeOperator BETWEEN
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return between;
				}
			}

			public static RangeOperator GREATER_EQUAL
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return greaterEqual;
				}
			}

			public static RangeOperator GREATER_THAN
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return greaterThan;
				}
			}

			public static RangeOperator LESS_EQUAL
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return lessEqual;
				}
			}

			public static RangeOperator LESS_THAN
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return lessThan;
				}
			}

			public static RangeOperator CONTAINS_PATTERN
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return containsPattern;
				}
			}

			public static RangeOperator UNDEFINED
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return undefined;
				}
			}

			/// <summary>
			/// Returns the number of parameters needed by the range operator
			/// </summary>
			public int getNumberOfParameters()
			{
				// For example BETWEEN gives 2, EQUAL gives 1 and UNDEFINED gives 0.
				return numberOfParameters;
			}

			public static RangeOperator NOT_BETWEEN
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return notBetween;
				}
			}

			public static RangeOperator NOT_CONTAINS_PATTERN
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return notContainsPattern;
				}
			}

			public static RangeOperator NOT_EQUAL
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return notEqual;
				}
			}

			/// <summary>
			/// Returns the display String of this typed constant
			/// 
			/// </summary>
			/// <seealso cref="Constant#getDisplayString">Returns the display String of this typed constant
			/// 
			/// </seealso>
			public string getDisplayString()
			{
				// For example GREATER_EQUAL gives ">=" and NOT_BETWEEN gives "] [". Lookups go by
				// name only, so get(">=") returns null while get("GREATER_EQUAL") returns the
				// constant.
				return displayString;
			}

			private RangeOperator(string name, string displayString, int numberOfParameters) : base(name)
			{
				// Both extra fields are set before the object is put in the map, so any operator
				// reached through get or getAllConstants already has its display string and count.
				this.displayString = displayString;
				this.numberOfParameters = numberOfParameters;
				if (instances == null)
				{
					object created = new java.util.TreeMap();
					java.util.Map map = created as java.util.Map;
					if (!(created is java.util.Map) && created != null)
					{
						throw new java.lang.IncompatibleClassChangeError("java.util.Map");
					}
					instances = map;
				}
				instances.put(name, this);
			}

			/// <summary>
			/// A RangeOperator is always supplied with a display string as defined in [Dateninterface] 2.21
			/// 
			/// </summary>
			static RangeOperator()
			{
				// UNDEFINED is built first, so its constructor call creates the map. The third
				// argument of each call is the value later returned by getNumberOfParameters.
				undefined = new RangeOperator("UNDEFINED", "?", 0);
				equal = new RangeOperator("EQUAL", "=", 1);
				between = new RangeOperator("BETWEEN", "[ ]", 2);
				greaterThan = new RangeOperator("GREATER_THAN", ">", 1);
				greaterEqual = new RangeOperator("GREATER_EQUAL", ">=", 1);
				lessThan = new RangeOperator("LESS_THAN", "<", 1);
				lessEqual = new RangeOperator("LESS_EQUAL", "<=", 1);
				containsPattern = new RangeOperator("CONTAINS_PATTERN", "", 1);
				notEqual = new RangeOperator("NOT_EQUAL", "<>", 1);
				notBetween = new RangeOperator("NOT_BETWEEN", "] [", 2);
				notContainsPattern = new RangeOperator("NOT_CONTAINS_PATTERN", "<>", 1);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static RangeOperator[] getAllConstants()
			{
				// Returns the operators sorted by name: BETWEEN, CONTAINS_PATTERN, EQUAL,
				// GREATER_EQUAL, GREATER_THAN, LESS_EQUAL, LESS_THAN, NOT_BETWEEN,
				// NOT_CONTAINS_PATTERN, NOT_EQUAL, UNDEFINED.
				return (RangeOperator[]) ((object[]) instances.values().toArray(new RangeOperator[0]));
			}

			[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Selection$RangeOperator;>;")]
			private static java.util.Map instances;

			internal static RangeOperator equal;
			internal static RangeOperator between;
			internal static RangeOperator greaterEqual;
			internal static RangeOperator greaterThan;
			internal static RangeOperator lessEqual;
			internal static RangeOperator lessThan;
			internal static RangeOperator containsPattern;
			internal static RangeOperator undefined;
			internal static RangeOperator notBetween;
			internal static RangeOperator notContainsPattern;
			internal static RangeOperator notEqual;
		}

		/// <summary>
		/// Eight named constants, registered by name like the other nested classes.
		/// </summary>
		public sealed class ComponentType : dramevel.ip.bi.@base.constants.Constant
		{

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static ComponentType @get(string name)
			{
				// An unknown or differently cased name returns null, for example "union" instead
				// of "UNION".
				return (ComponentType) instances.@get(name);
			}

			public static ComponentType SINGLE_MEMBER
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return singleMember;
				}
			}

			public static ComponentType INTERVAL
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return interval;
				}
			}

			public static ComponentType RANGE
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return range;
				}
			}

			public static ComponentType CHARACTERISTIC_SELECTION
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return characteristicSelection;
				}
			}

			public static ComponentType UNION
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return union;
				}
			}

			public static ComponentType INTERSECT
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return intersect;
				}
			}

			private ComponentType(string name) : base(name)
			{
				if (instances == null)
				{
					object created = new java.util.TreeMap();
					java.util.Map map = created as java.util.Map;
					if (!(created is java.util.Map) && created != null)
					{
						throw new java.lang.IncompatibleClassChangeError("java.util.Map");
					}
					instances = map;
				}
				instances.put(name, this);
			}

			public static ComponentType CARTESIAN_PRODUCT
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return cartesianProduct;
				}
			}

			public static ComponentType COMPLEMENT
			{
				[IKVM.Attributes.HideFromJava]
				get
				{
					return complement;
				}
			}

			static ComponentType()
			{
				// SINGLE_MEMBER is built first and creates the map; each later call adds one entry
				// under its own name.
				singleMember = new ComponentType("SINGLE_MEMBER");
				interval = new ComponentType("INTERVAL");
				range = new ComponentType("RANGE");
				characteristicSelection = new ComponentType("CHARACTERISTIC_SELECTION");
				cartesianProduct = new ComponentType("CARTESIAN_PRODUCT");
				union = new ComponentType("UNION");
				intersect = new ComponentType("INTERSECT");
				complement = new ComponentType("COMPLEMENT");
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static ComponentType[] getAllConstants()
			{
				// Returns a new array sorted by name: CARTESIAN_PRODUCT, CHARACTERISTIC_SELECTION,
				// COMPLEMENT, INTERSECT, INTERVAL, RANGE, SINGLE_MEMBER, UNION. INTERSECT comes
				// before INTERVAL because 'S' sorts before 'V'.
				return (ComponentType[]) ((object[]) instances.values().toArray(new ComponentType[0]));
			}

			[IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Selection$ComponentType;>;")]
			private static java.util.Map instances;

			internal static ComponentType singleMember;
			internal static ComponentType interval;
			internal static ComponentType range;
			internal static ComponentType characteristicSelection;
			internal static ComponentType union;
			internal static ComponentType intersect;
			internal static ComponentType cartesianProduct;
			internal static ComponentType complement;
		}
	}
}
