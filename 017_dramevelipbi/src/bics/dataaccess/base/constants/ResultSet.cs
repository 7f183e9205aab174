/*
 * Holds two sets of named constants for result sets, each built as a fixed group of singleton
 * objects in a static constructor. ValueException marks the state of a single value and can be
 * ordered; State marks the state of a whole result set. Every constructor registers its new object
 * in a per-class map keyed by name, and that map backs both lookup by name through get and listing
 * through getAllConstants. The static properties return the same objects each time, so callers can
 * compare constants by reference, as hasData does.
 */
namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
	
	/// <summary>
	/// Only a container for the two nested constant types; an instance of the outer class holds no
	/// state of its own.
	/// </summary>
	public class ResultSet : global::java.lang.Object
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(15)]
		public ResultSet()
		{
		}
		
		/// <summary>
		/// Value markers that carry a validity flag and an ordering rank. NORMAL, NULL and ZERO are
		/// flagged valid and the other seven are not. Sorting uses the rank in reverse, as
		/// compareTo shows.
		/// </summary>
		[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/constants/Constant;Ljava/lang/Comparable<Lcom/sap/ip/bi/" +
			"bics/dataaccess/base/constants/ResultSet$ValueException;>;")]
		[global::IKVM.Attributes.Implements(new string[] {
			"java.lang.Comparable"})]
		[global::IKVM.Attributes.SourceFile("ResultSet.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public sealed class ValueException : global::dramevel.ip.bi.@base.constants.Constant, global::java.lang.Comparable, global::System.IComparable
		{
			
			// Backing fields for the public properties below. The static constructor sets each one
			// once, and it is then only read through its property.
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException nullValue;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException normal;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException zero;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException undefined;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException noPresentation;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException overflow;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException diff0;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException error;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException noAuthority;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException noOperation;
			
			// Name-to-constant registry shared by get and getAllConstants. It is a TreeMap, so its
			// values come out sorted by name string rather than in creation order or by rank. For
			// example, DIFF0 and ERROR come first and ZERO comes last.
			[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Res" +
				"ultSet$ValueException;>;")]
			private static global::java.util.Map instances;
			
			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static void initializeStatics()
			{
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException NULL
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return nullValue;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException NORMAL
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return normal;
				}
			}
			
			// Returns the flag fixed in the static constructor: true for NORMAL, NULL and ZERO,
			// false for the other seven.
			public bool isValidValue()
			{
				return valid;
			}
			
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private bool valid;
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException ZERO
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return zero;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException UNDEFINED
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return undefined;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException NO_PRESENTATION
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return noPresentation;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException OVERFLOW
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return overflow;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException DIFF0
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return diff0;
				}
			}
			
			[global::IKVM.Attributes.LineNumberTable(220)]
			public int compareTo(global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException other)
			{
				// Subtracts this rank from the other's, which sorts in descending order of rank.
				// Example: NULL (-1) compared with ERROR (7) gives 7 - (-1) = 8, so NULL sorts
				// after ERROR. NORMAL and ZERO both have rank 0, so they compare as equal. The
				// argument must not be null, because its field is read directly.
				return other.naturalOrderValue - this.naturalOrderValue;
			}
			
			// Rank read only by compareTo. It is fixed per constant in the static constructor and
			// ranges from -1 for NULL to 8 for NO_OPERATION.
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private int naturalOrderValue;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
					159, 96, 131, 105, 106, 159, 
					3, 109, 103, 103})]
			internal ValueException(string name, bool valid, int naturalOrderValue)
			: 			base(name)
			{
				// The map field has no initializer, so the first constructor call, made from the
				// static constructor, creates the map and later calls reuse it.
				if ((object) instances == null)
				{
					instances = new global::java.util.TreeMap();
				}
				// Registers the constant under the given name. A second constant with the same
				// name would replace the first in the map, and get and getAllConstants would then
				// see only the later one.
				instances.put((object) name, (object) this);
				this.valid = valid;
				this.naturalOrderValue = naturalOrderValue;
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException ERROR
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return error;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException NO_AUTHORITY
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return noAuthority;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException NO_OPERATION
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return noOperation;
				}
			}
			
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
					92, 177, 177, 177, 177, 177, 177, 177, 177, 177, 
					145})]
			static ValueException()
			{
				// Creation order here affects neither sorting nor listing, because ranks are given
				// explicitly and the map orders by name. Ranks are not unique: NORMAL and ZERO
				// share rank 0.
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.normal = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException("NORMAL", true, 0);
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.nullValue = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException("NULL", true, -1);
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.zero = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException("ZERO", true, 0);
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.undefined = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException("UNDEFINED", false, 3);
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.overflow = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException("OVERFLOW", false, 5);
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.noPresentation = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException("NO_PRESENTATION", false, 4);
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.diff0 = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException("DIFF0", false, 6);
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.error = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException("ERROR", false, 7);
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.noAuthority = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException("NO_AUTHORITY", false, 2);
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.noOperation = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException("NO_OPERATION", false, 8);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(202)]
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException @get(string name)
			{
				// Looks up a constant by its exact name, such as "OVERFLOW". An unknown name gets
				// null back from the map.
				return (global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException) dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.instances.@get((object) name);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(229)]
			public static new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException[] getAllConstants()
			{
				// Builds a new array of all registered constants in name order. The zero-length
				// array only supplies the element type. Once the static constructor has run, the
				// result has ten entries.
				return (global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException[]) ((object[]) dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.instances.values().toArray((object[]) (new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException[0])));
			}
			
			[global::IKVM.Attributes.LineNumberTable(1)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public int compareTo(object o)
			{
				// Object-typed overload used for the Java Comparable contract. It casts the
				// argument and delegates to the typed compareTo, so an argument that is not a
				// ValueException fails the cast.
				return this.compareTo((global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException) o);
			}
			
			// Lets .NET sorting that relies on IComparable, such as Array.Sort, use the same
			// reversed-rank order through the object overload.
			[global::IKVM.Attributes.HideFromJava()]
			int global::System.IComparable.CompareTo(object a)
			{
				return this.compareTo(a);
			}
		}
		
		/// <summary>
		/// Result-set states, each with an error flag and, for the nine created here, a text class
		/// and text key passed to the base. Only DATA_AVAILABLE counts as having data, and five of
		/// the nine are flagged as errors.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("ResultSet.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public sealed class State : global::dramevel.ip.bi.@base.constants.Constant
		{
			
			/// <summary>
			/// Backing fields for the static properties below. Each is assigned once in the static
			/// constructor.
			/// </summary>
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State sizeLimitExceeded;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State noDataAvailable;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State dataAccessProblems;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State stepFailedAutoretry;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State dataAvailable;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State userNotAuthorized;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State invalidVariableValues;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State unsubmittedVariables;
			
			internal static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State invalidQueryViewState;
			
			/// <summary>
			/// Set once in the constructor and exposed by isErrorState. It is true for
			/// INVALID_VARIABLE_VALUES, UNSUBMITTED_VARIABLES, DATA_ACCESS_PROBLEMS,
			/// STEP_FAILED_AUTORETRY and INVALID_QUERY_VIEW_STATE, and false for the other four. By
			/// this flag, SIZE_LIMIT_EXCEEDED and USER_NOT_AUTHORIZED are not error states.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private bool isError;
			
			/// <summary>
			/// Name-keyed registry for State, separate from the ValueException one. Because it is a
			/// TreeMap, it lists states sorted by name.
			/// </summary>
			[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Res" +
				"ultSet$State;>;")]
			private static global::java.util.Map instances;
			
			[global::System.Runtime.CompilerServices.SpecialName]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static void initializeStatics()
			{
			}
			
			public bool hasData()
			{
				// Compares by reference with the single DATA_AVAILABLE object. This works because
				// each state exists once and get returns that same object. Every other state,
				// including SIZE_LIMIT_EXCEEDED, yields false.
				if (object.ReferenceEquals(this, dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.dataAvailable))
				{
					return true;
				}
				return false;
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State SIZE_LIMIT_EXCEEDED
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return sizeLimitExceeded;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State NO_DATA_AVAILABLE
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return noDataAvailable;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State DATA_ACCESS_PROBLEMS
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return dataAccessProblems;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State STEP_FAILED_AUTORETRY
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return stepFailedAutoretry;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State DATA_AVAILABLE
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return dataAvailable;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State USER_NOT_AUTHORIZED
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return userNotAuthorized;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State INVALID_VARIABLE_VALUES
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return invalidVariableValues;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State UNSUBMITTED_VARIABLES
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return unsubmittedVariables;
				}
			}
			
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State INVALID_QUERY_VIEW_STATE
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return invalidQueryViewState;
				}
			}
			
			[global::IKVM.Attributes.Signature("(Ljava/lang/String;ZLjava/lang/Class<*>;Ljava/lang/String;)V")]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
					159, 119, 67, 108, 103, 106, 
					159, 3, 109})]
			internal State(string name, bool isError, global::java.lang.Class textClass, string textKey)
			: 			base(name, textClass, textKey)
			{
				// Here the flag is stored before registration, the reverse of the order in the
				// ValueException constructor. The text class and key go to the base constructor.
				this.isError = isError;
				// Same lazy creation of the shared map as in ValueException, needed because the
				// field has no initializer.
				if ((object) instances == null)
				{
					instances = new global::java.util.TreeMap();
				}
				instances.put((object) name, (object) this);
			}
			
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
					159, 165, 191, 0, 191, 0, 191, 0, 255, 0, 
					70, 255, 0, 69, 255, 0, 70, 255, 0, 70, 
					255, 0, 71, 159, 0})]
			static State()
			{
				// Every state takes its text from SharedText. STEP_FAILED_AUTORETRY reuses the
				// DATA_ACCESS_PROBLEMS text key, so both show the same text while remaining
				// distinct states with distinct names.
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.dataAvailable = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State("DATA_AVAILABLE", false, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), "data_available");
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.sizeLimitExceeded = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State("SIZE_LIMIT_EXCEEDED", false, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), "too_much_data_selected");
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.noDataAvailable = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State("NO_DATA_AVAILABLE", false, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), "no_data_available");
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.userNotAuthorized = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State("USER_NOT_AUTHORIZED", false, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), "user_not_authorized");
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.invalidVariableValues = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State("INVALID_VARIABLE_VALUES", true, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), "invalid_variable_values");
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.unsubmittedVariables = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State("UNSUBMITTED_VARIABLES", true, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), "unsubmitted_variables");
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.dataAccessProblems = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State("DATA_ACCESS_PROBLEMS", true, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), "DATA_ACCESS_PROBLEMS");
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.stepFailedAutoretry = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State("STEP_FAILED_AUTORETRY", true, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), "DATA_ACCESS_PROBLEMS");
				global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.invalidQueryViewState = new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State("INVALID_QUERY_VIEW_STATE", true, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), "INVALID_QUERY_VIEW_STATE");
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
					159, 124, 163, 105, 103, 106, 
					159, 3, 109})]
			internal State(string name, bool isError)
			: 			base(name)
			{
				// Variant without a text class and key, so the base receives only the name. Flag
				// handling and registration otherwise match the four-argument constructor.
				this.isError = isError;
				if ((object) instances == null)
				{
					instances = new global::java.util.TreeMap();
				}
				instances.put((object) name, (object) this);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(107)]
			public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State @get(string name)
			{
				// Looks up a state by its exact name, for example "NO_DATA_AVAILABLE". Names that
				// were never registered give null.
				return (global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State) dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.instances.@get((object) name);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(116)]
			public static new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State[] getAllConstants()
			{
				// Returns a fresh array in name order. With the nine states created above,
				// DATA_ACCESS_PROBLEMS comes first and USER_NOT_AUTHORIZED comes last.
				return (global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State[]) ((object[]) dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.instances.values().toArray((object[]) (new global::dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State[0])));
			}
			
			/// <summary>
			/// Reads the flag fixed at construction. It is independent of hasData, so
			/// NO_DATA_AVAILABLE reports neither data nor an error.
			/// </summary>
			public bool isErrorState()
			{
				return isError;
			}
		}
	}
}
