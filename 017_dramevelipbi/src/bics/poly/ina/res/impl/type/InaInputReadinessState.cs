/*
 * Defines a fixed set of input-readiness states. Each state pairs a Java-style enum constant with
 * a string key and a three-way planning classification. The static constructor builds all 43
 * states in ordinal order, reading the nested PlanningSupport constants, and then fills
 * _gl_values. values() copies that array, and of(key) scans it to turn a key string into a state,
 * falling back to UNKNOWN. supportsPlanning reduces a list of states to one boolean using only
 * each state's PlanningSupport value: any NO rules planning out, and otherwise at least one YES is
 * needed. The uppercase static properties expose the internal fields, and __Enum repeats the
 * constant names in the same order.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.type
{
	using System;
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	/// <summary>
	/// Java-style enum class built on java.lang.Enum, so every instance gets its name and ordinal
	/// from the base constructor. The attributes carry the Java generic signature and modifiers for
	/// IKVM.
	/// </summary>
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaInputReadinessState;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class InaInputReadinessState:global::java.lang.Enum
	{
		/// <summary>
		/// Three-level classification attached to every state: YES, MAYBE and NO, with ordinals 0,
		/// 1 and 2. supportsPlanning compares a state's value against YES and NO by reference and
		/// treats MAYBE as neutral.
		/// </summary>
		[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaInputReadinessState$PlanningSupport;>;")]
		[IKVM.Attributes.InnerClass(null, Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		[SourceFile("InaInputReadinessState.java")]
		[Modifiers(Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
		internal sealed class PlanningSupport:global::java.lang.Enum
		{
			/// <summary>
			/// Value that lets planning proceed; INPUT_ENABLED and PUBLIC_VERSION are the two
			/// states that carry it.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState.PlanningSupport YES;

			/// <summary>
			/// Neutral value: a MAYBE state neither blocks nor enables planning in
			/// supportsPlanning. INACTIVE_VERSION and AGGREGATE_OF_DIFFERENT_VERSIONS carry it.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState.PlanningSupport MAYBE;

			/// <summary>
			/// Blocking value: a single state with NO in a list makes supportsPlanning return
			/// false. 39 of the 43 states carry it, UNKNOWN among them.
			/// </summary>
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState.PlanningSupport NO;

			/// <summary>
			/// Backing array in declaration order, which values() copies; its positions must match
			/// the ordinals 0 to 2.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState.PlanningSupport[] _gl_values;

			/// <summary>
			/// Empty body. Because the class has an explicit static constructor, calling any static
			/// method runs that constructor first if it hasn't run yet, so a call here forces the
			/// three constants to exist.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public static void staticInit()
			{
			}
			
			
			/// <summary>
			/// Private, so the three constants made in the static constructor are the only
			/// instances. The name and ordinal are handed to java.lang.Enum, where name() and
			/// ordinal() read them later.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(68)]
			private PlanningSupport(string enumName, int ordinal) : base(enumName, ordinal)
			{
				GC.KeepAlive(this);
			}
			
			
			/// <summary>
			/// Creates the three constants and then the array. The array initializer reads the
			/// fields, so it has to follow all three assignments or it would hold nulls.
			/// </summary>
			[LineNumberTable(new byte[] { 
        19, 112, 112, 240, 61
    })]
			static PlanningSupport()
			{
				YES = new PlanningSupport("YES", 0);
				MAYBE = new PlanningSupport("MAYBE", 1);
				NO = new PlanningSupport("NO", 2);
				_gl_values = new PlanningSupport[]
				             	{
				             		YES, 
				             		MAYBE, 
				             		NO
				             	};
			}
			
			/// <summary>
			/// Returns a fresh copy of _gl_values on each call, so a caller that writes into the
			/// result cannot replace or reorder the shared constants; the cost is one small
			/// allocation per call.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(1)]
			public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState.PlanningSupport[] values()
			{
				PlanningSupport[] copy = new PlanningSupport[_gl_values.Length];
				global::java.lang.System2.arraycopy(_gl_values, 0, copy, 0, copy.Length);
				return copy;
			}

			/// <summary>
			/// Resolves a constant by its exact name, such as "MAYBE", through
			/// java.lang.Enum.valueOf, which throws for a name that matches no constant instead of
			/// returning a default.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(1)]
			public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState.PlanningSupport valueOf(string s)
			{
				return (global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState.PlanningSupport) global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState.PlanningSupport).TypeHandle), s);
			}
		}

		/// <summary>
		/// Storage for the 43 state instances, assigned in the static constructor and read through
		/// the uppercase properties below. Each field name is the camelCase form of the constant it
		/// backs.
		/// </summary>
		internal static InaInputReadinessState inputEnabled;
		internal static InaInputReadinessState publicVersion;
		internal static InaInputReadinessState inactiveVersion;
		internal static InaInputReadinessState aggregateOfDifferentVersions;
		internal static InaInputReadinessState unknown;
		internal static InaInputReadinessState nonPlannableExceptionAggregationResult;
		internal static InaInputReadinessState calculation;
		internal static InaInputReadinessState unbooked;
		internal static InaInputReadinessState missingInverseFormula;
		internal static InaInputReadinessState currentMemberNavigation;
		internal static InaInputReadinessState exceptionAggregationOnFormula;
		internal static InaInputReadinessState noVersion;
		internal static InaInputReadinessState mismatchingPresentationSignReversalOfParentAndLeafAccounts;
		internal static InaInputReadinessState formulaWithUnbookedOperand;
		internal static InaInputReadinessState formulaWithNopExceptionOperand;
		internal static InaInputReadinessState formulaWithUndefinedAttribute;
		internal static InaInputReadinessState inverseFormulaConditionsViolated;
		internal static InaInputReadinessState invalidInverseFormula;
		internal static InaInputReadinessState nestedFormula;
		internal static InaInputReadinessState currentMemberNavigationOnCalculatedMeasure;
		internal static InaInputReadinessState totalOnCurrentMemberNavigation;
		internal static InaInputReadinessState unsupportedPostAggregationType;
		internal static InaInputReadinessState unsupportedAggregationExceptionAggregationCombination;
		internal static InaInputReadinessState unsupportedExceptionAggregationType;
		internal static InaInputReadinessState unsupportedAggregationType;
		internal static InaInputReadinessState unsupportedTotalsType;
		internal static InaInputReadinessState unbookedCellWithCurrentMemberNavigation;
		internal static InaInputReadinessState unbookedCellOnCalculatedDimensionQuery;
		internal static InaInputReadinessState unbookedCellOnModelLink;
		internal static InaInputReadinessState unbookedCellWithComplexFilter;
		internal static InaInputReadinessState unbookedCellWithNavigationalAttributeOnAxis;
		internal static InaInputReadinessState unbookedCellWithFlatPresentationOfHierarchyDimension;
		internal static InaInputReadinessState hasChildrenWithDifferentFeatures;
		internal static InaInputReadinessState hasEpmException;
		internal static InaInputReadinessState noActionAvailable;
		internal static InaInputReadinessState blendingResult;
		internal static InaInputReadinessState unsupportedValueType;
		internal static InaInputReadinessState planningDisabled;
		internal static InaInputReadinessState queryHasCalculatedDimension;
		internal static InaInputReadinessState queryHasMeasureBasedCalculatedDimension;
		internal static InaInputReadinessState queryHasCalculatedExceptionAggregationDimension;
		internal static InaInputReadinessState queryHasConditions;
		internal static InaInputReadinessState unsupportedCalculationStep;

		/// <summary>
		/// All states in ordinal order, 0 for INPUT_ENABLED through 42 for
		/// UNSUPPORTED_CALCULATION_STEP. values() hands out copies of it, and of() scans those
		/// copies.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState[] _gl_values;

		/// <summary>
		/// String identifier that of() compares against incoming text. It is mostly the constant
		/// name in camel case, but not always: CALCULATION uses "CalculationBeforeAggregation" and
		/// HAS_EPM_EXCEPTION uses "HasEPMException".
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string key;

		/// <summary>
		/// Planning classification read by supportsPlanning; only the constructor sets it in this
		/// class.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState.PlanningSupport support;

		/// <summary>
		/// Empty body. Calling it runs the static constructor first, so all 43 states and
		/// _gl_values exist before any later access.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void staticInit()
		{
		}

		/// <summary>
		/// Private, so only the static constructor makes instances, which is what lets
		/// supportsPlanning and other code compare states by reference. enumName and ordinal go to
		/// java.lang.Enum, while key and support are kept here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			4, 106, 103, 104
		})]
		private InaInputReadinessState(string enumName, int ordinal, string key, global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState.PlanningSupport support) : base(enumName, ordinal)
		{
			this.key = key;
			this.support = support;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Each uppercase property returns its internal field. The static constructor reads these
		/// properties to fill _gl_values, so every field must be assigned before that array is
		/// built.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState INPUT_ENABLED
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return inputEnabled; }
		}

		/// <summary>
		/// PUBLIC_VERSION is the second of the two states with PlanningSupport.YES.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState PUBLIC_VERSION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return publicVersion; }
		}

		/// <summary>
		/// INACTIVE_VERSION carries MAYBE, so on its own it does not make supportsPlanning return
		/// true.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState INACTIVE_VERSION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return inactiveVersion; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState AGGREGATE_OF_DIFFERENT_VERSIONS
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return aggregateOfDifferentVersions; }
		}

		/// <summary>
		/// UNKNOWN is what of() returns for text that matches no key. It carries NO, so an
		/// unrecognized key passed through of() blocks planning in supportsPlanning.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNKNOWN
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unknown; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState NON_PLANNABLE_EXCEPTION_AGGREGATION_RESULT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return nonPlannableExceptionAggregationResult; }
		}

		/// <summary>
		/// CALCULATION's key is "CalculationBeforeAggregation", so of("Calculation") finds no match
		/// and yields UNKNOWN.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState CALCULATION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return calculation; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNBOOKED
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unbooked; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState MISSING_INVERSE_FORMULA
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return missingInverseFormula; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState CURRENT_MEMBER_NAVIGATION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return currentMemberNavigation; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState EXCEPTION_AGGREGATION_ON_FORMULA
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return exceptionAggregationOnFormula; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState NO_VERSION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return noVersion; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState MISMATCHING_PRESENTATION_SIGN_REVERSAL_OF_PARENT_AND_LEAF_ACCOUNTS
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return mismatchingPresentationSignReversalOfParentAndLeafAccounts; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState FORMULA_WITH_UNBOOKED_OPERAND
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return formulaWithUnbookedOperand; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState FORMULA_WITH_NOP_EXCEPTION_OPERAND
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return formulaWithNopExceptionOperand; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState FORMULA_WITH_UNDEFINED_ATTRIBUTE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return formulaWithUndefinedAttribute; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState INVERSE_FORMULA_CONDITIONS_VIOLATED
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return inverseFormulaConditionsViolated; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState INVALID_INVERSE_FORMULA
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return invalidInverseFormula; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState NESTED_FORMULA
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return nestedFormula; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState CURRENT_MEMBER_NAVIGATION_ON_CALCULATED_MEASURE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return currentMemberNavigationOnCalculatedMeasure; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState TOTAL_ON_CURRENT_MEMBER_NAVIGATION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return totalOnCurrentMemberNavigation; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNSUPPORTED_POST_AGGREGATION_TYPE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unsupportedPostAggregationType; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNSUPPORTED_AGGREGATION_EXCEPTION_AGGREGATION_COMBINATION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unsupportedAggregationExceptionAggregationCombination; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNSUPPORTED_EXCEPTION_AGGREGATION_TYPE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unsupportedExceptionAggregationType; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNSUPPORTED_AGGREGATION_TYPE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unsupportedAggregationType; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNSUPPORTED_TOTALS_TYPE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unsupportedTotalsType; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNBOOKED_CELL_WITH_CURRENT_MEMBER_NAVIGATION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unbookedCellWithCurrentMemberNavigation; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNBOOKED_CELL_ON_CALCULATED_DIMENSION_QUERY
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unbookedCellOnCalculatedDimensionQuery; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNBOOKED_CELL_ON_MODEL_LINK
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unbookedCellOnModelLink; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNBOOKED_CELL_WITH_COMPLEX_FILTER
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unbookedCellWithComplexFilter; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNBOOKED_CELL_WITH_NAVIGATIONAL_ATTRIBUTE_ON_AXIS
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unbookedCellWithNavigationalAttributeOnAxis; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNBOOKED_CELL_WITH_FLAT_PRESENTATION_OF_HIERARCHY_DIMENSION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unbookedCellWithFlatPresentationOfHierarchyDimension; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState HAS_CHILDREN_WITH_DIFFERENT_FEATURES
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return hasChildrenWithDifferentFeatures; }
		}

		/// <summary>
		/// HAS_EPM_EXCEPTION's key is spelled "HasEPMException", and of() matches only that exact
		/// casing.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState HAS_EPM_EXCEPTION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return hasEpmException; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState NO_ACTION_AVAILABLE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return noActionAvailable; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState BLENDING_RESULT
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return blendingResult; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNSUPPORTED_VALUE_TYPE
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unsupportedValueType; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState PLANNING_DISABLED
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return planningDisabled; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState QUERY_HAS_CALCULATED_DIMENSION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return queryHasCalculatedDimension; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState QUERY_HAS_MEASURE_BASED_CALCULATED_DIMENSION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return queryHasMeasureBasedCalculatedDimension; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState QUERY_HAS_CALCULATED_EXCEPTION_AGGREGATION_DIMENSION
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return queryHasCalculatedExceptionAggregationDimension; }
		}

		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState QUERY_HAS_CONDITIONS
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return queryHasConditions; }
		}

		/// <summary>
		/// Highest ordinal, 42. Appending a new state after it leaves existing ordinals unchanged,
		/// while inserting one earlier shifts every later ordinal and the matching __Enum values.
		/// </summary>
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState UNSUPPORTED_CALCULATION_STEP
		{
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			[HideFromJava]
			get { return unsupportedCalculationStep; }
		}

		/// <summary>
		/// Reduces a list of states to one answer using only their PlanningSupport values: any NO
		/// returns false at once, and otherwise the result is true only if at least one YES was
		/// seen. For [PUBLIC_VERSION, INACTIVE_VERSION] it returns true. For [INACTIVE_VERSION]
		/// alone, or for an empty list, it returns false. For [INPUT_ENABLED, UNBOOKED] it returns
		/// false when it reaches UNBOOKED.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			25, 98, 120, 112, 98, 112, 226, 60, 232, 71
		})]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/res/impl/type/InaInputReadinessState;" +
			">;)Z")]
		public static bool supportsPlanning(global::java.util.List states)
		{
			// Int used as a flag: it is 0 until a YES state is seen and then 1; MAYBE leaves it
			// unchanged.
			int supported = 0;
			global::java.util.Iterator iterator = states.iterator();
			while (iterator.hasNext())
			{
				// Each element is cast to this type, so the list is expected to hold only
				// InaInputReadinessState values.
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState state = (global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState) iterator.next();
				// A NO ends the scan even after a YES. The order of the list therefore never
				// changes the result, only how far the loop runs.
				if (state.support == global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState.PlanningSupport.NO)
				{
					return false;
				}
				// The loop keeps going after a YES, because a later element could still be NO.
				if (state.support == global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState.PlanningSupport.YES)
				{
					supported = 1;
				}
			}
			// Reached only when no NO was found. A list of only MAYBE states, or an empty list,
			// ends here with the flag at 0 and yields false.
			return supported != 0;
		}

		/// <summary>
		/// Returns a copy of _gl_values in ordinal order; writes to the returned array leave the
		/// shared states and later calls unaffected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState[] values()
		{
			InaInputReadinessState[] copy = new InaInputReadinessState[_gl_values.Length];
			global::java.lang.System2.arraycopy(_gl_values, 0, copy, 0, copy.Length);
			return copy;
		}

		/// <summary>
		/// Builds every state with its constant name, ordinal, key and PlanningSupport, in ordinal
		/// order 0 to 42, and only then fills _gl_values. The first read of PlanningSupport.YES
		/// runs the nested class's static constructor, so the classification constants exist before
		/// any state stores them.
		/// </summary>
		[LineNumberTable(new byte[] {
			159, 148, 122, 122, 122, 122, 122, 122, 122, 122, 
			122, 123, 123, 123, 123, 123, 123, 123, 123, 123, 
			123, 123, 123, 123, 123, 123, 123, 123, 123, 123, 
			123, 123, 123, 123, 123, 123, 123, 123, 123, 123, 
			123, 123, 123, 123, 251, 21
		})]
		static InaInputReadinessState()
		{
			// The first two states are the only ones with YES. The ordinal passed here must equal
			// the state's position in _gl_values and in __Enum.
			inputEnabled = new InaInputReadinessState("INPUT_ENABLED", 0, "InputEnabled", PlanningSupport.YES);
			publicVersion = new InaInputReadinessState("PUBLIC_VERSION", 1, "PublicVersion", PlanningSupport.YES);
			// The next two states carry MAYBE, and every state from UNKNOWN onward carries NO.
			inactiveVersion = new InaInputReadinessState("INACTIVE_VERSION", 2, "InactiveVersion", PlanningSupport.MAYBE);
			aggregateOfDifferentVersions = new InaInputReadinessState("AGGREGATE_OF_DIFFERENT_VERSIONS", 3, "AggregateOfDifferentVersions", PlanningSupport.MAYBE);
			unknown = new InaInputReadinessState("UNKNOWN", 4, "", PlanningSupport.NO);
			nonPlannableExceptionAggregationResult = new InaInputReadinessState("NON_PLANNABLE_EXCEPTION_AGGREGATION_RESULT", 5, "NonPlannableExceptionAggregationResult", PlanningSupport.NO);
			// Here the key does not follow the constant name, so lookups by "Calculation" miss
			// this state.
			calculation = new InaInputReadinessState("CALCULATION", 6, "CalculationBeforeAggregation", PlanningSupport.NO);
			unbooked = new InaInputReadinessState("UNBOOKED", 7, "Unbooked", PlanningSupport.NO);
			missingInverseFormula = new InaInputReadinessState("MISSING_INVERSE_FORMULA", 8, "MissingInverseFormula", PlanningSupport.NO);
			currentMemberNavigation = new InaInputReadinessState("CURRENT_MEMBER_NAVIGATION", 9, "CurrentMemberNavigation", PlanningSupport.NO);
			exceptionAggregationOnFormula = new InaInputReadinessState("EXCEPTION_AGGREGATION_ON_FORMULA", 10, "ExceptionAggregationOnFormula", PlanningSupport.NO);
			noVersion = new InaInputReadinessState("NO_VERSION", 11, "NoVersion", PlanningSupport.NO);
			mismatchingPresentationSignReversalOfParentAndLeafAccounts = new InaInputReadinessState("MISMATCHING_PRESENTATION_SIGN_REVERSAL_OF_PARENT_AND_LEAF_ACCOUNTS", 12, "MismatchingPresentationSignReversalOfParentAndLeafAccounts", PlanningSupport.NO);
			formulaWithUnbookedOperand = new InaInputReadinessState("FORMULA_WITH_UNBOOKED_OPERAND", 13, "FormulaWithUnbookedOperand", PlanningSupport.NO);
			formulaWithNopExceptionOperand = new InaInputReadinessState("FORMULA_WITH_NOP_EXCEPTION_OPERAND", 14, "FormulaWithNopExceptionOperand", PlanningSupport.NO);
			formulaWithUndefinedAttribute = new InaInputReadinessState("FORMULA_WITH_UNDEFINED_ATTRIBUTE", 15, "FormulaWithUndefinedAttribute", PlanningSupport.NO);
			inverseFormulaConditionsViolated = new InaInputReadinessState("INVERSE_FORMULA_CONDITIONS_VIOLATED", 16, "InverseFormulaConditionsViolated", PlanningSupport.NO);
			invalidInverseFormula = new InaInputReadinessState("INVALID_INVERSE_FORMULA", 17, "InvalidInverseFormula", PlanningSupport.NO);
			nestedFormula = new InaInputReadinessState("NESTED_FORMULA", 18, "NestedFormula", PlanningSupport.NO);
			currentMemberNavigationOnCalculatedMeasure = new InaInputReadinessState("CURRENT_MEMBER_NAVIGATION_ON_CALCULATED_MEASURE", 19, "CurrentMemberNavigationOnCalculatedMeasure", PlanningSupport.NO);
			totalOnCurrentMemberNavigation = new InaInputReadinessState("TOTAL_ON_CURRENT_MEMBER_NAVIGATION", 20, "TotalOnCurrentMemberNavigation", PlanningSupport.NO);
			unsupportedPostAggregationType = new InaInputReadinessState("UNSUPPORTED_POST_AGGREGATION_TYPE", 21, "UnsupportedPostAggregationType", PlanningSupport.NO);
			unsupportedAggregationExceptionAggregationCombination = new InaInputReadinessState("UNSUPPORTED_AGGREGATION_EXCEPTION_AGGREGATION_COMBINATION", 22, "UnsupportedAggregationExceptionAggregationCombination", PlanningSupport.NO);
			unsupportedExceptionAggregationType = new InaInputReadinessState("UNSUPPORTED_EXCEPTION_AGGREGATION_TYPE", 23, "UnsupportedExceptionAggregationType", PlanningSupport.NO);
			unsupportedAggregationType = new InaInputReadinessState("UNSUPPORTED_AGGREGATION_TYPE", 24, "UnsupportedAggregationType", PlanningSupport.NO);
			unsupportedTotalsType = new InaInputReadinessState("UNSUPPORTED_TOTALS_TYPE", 25, "UnsupportedTotalsType", PlanningSupport.NO);
			unbookedCellWithCurrentMemberNavigation = new InaInputReadinessState("UNBOOKED_CELL_WITH_CURRENT_MEMBER_NAVIGATION", 26, "UnbookedCellWithCurrentMemberNavigation", PlanningSupport.NO);
			unbookedCellOnCalculatedDimensionQuery = new InaInputReadinessState("UNBOOKED_CELL_ON_CALCULATED_DIMENSION_QUERY", 27, "UnbookedCellOnCalculatedDimensionQuery", PlanningSupport.NO);
			unbookedCellOnModelLink = new InaInputReadinessState("UNBOOKED_CELL_ON_MODEL_LINK", 28, "UnbookedCellOnModelLink", PlanningSupport.NO);
			unbookedCellWithComplexFilter = new InaInputReadinessState("UNBOOKED_CELL_WITH_COMPLEX_FILTER", 29, "UnbookedCellWithComplexFilter", PlanningSupport.NO);
			unbookedCellWithNavigationalAttributeOnAxis = new InaInputReadinessState("UNBOOKED_CELL_WITH_NAVIGATIONAL_ATTRIBUTE_ON_AXIS", 30, "UnbookedCellWithNavigationalAttributeOnAxis", PlanningSupport.NO);
			unbookedCellWithFlatPresentationOfHierarchyDimension = new InaInputReadinessState("UNBOOKED_CELL_WITH_FLAT_PRESENTATION_OF_HIERARCHY_DIMENSION", 31, "UnbookedCellWithFlatPresentationOfHierarchyDimension", PlanningSupport.NO);
			hasChildrenWithDifferentFeatures = new InaInputReadinessState("HAS_CHILDREN_WITH_DIFFERENT_FEATURES", 32, "HasChildrenWithDifferentFeatures", PlanningSupport.NO);
			// The key keeps "EPM" in capitals, unlike the camel-case pattern of the other keys.
			hasEpmException = new InaInputReadinessState("HAS_EPM_EXCEPTION", 33, "HasEPMException", PlanningSupport.NO);
			noActionAvailable = new InaInputReadinessState("NO_ACTION_AVAILABLE", 34, "NoActionAvailable", PlanningSupport.NO);
			blendingResult = new InaInputReadinessState("BLENDING_RESULT", 35, "BlendingResult", PlanningSupport.NO);
			unsupportedValueType = new InaInputReadinessState("UNSUPPORTED_VALUE_TYPE", 36, "UnsupportedValueType", PlanningSupport.NO);
			planningDisabled = new InaInputReadinessState("PLANNING_DISABLED", 37, "PlanningDisabled", PlanningSupport.NO);
			queryHasCalculatedDimension = new InaInputReadinessState("QUERY_HAS_CALCULATED_DIMENSION", 38, "QueryHasCalculatedDimension", PlanningSupport.NO);
			queryHasMeasureBasedCalculatedDimension = new InaInputReadinessState("QUERY_HAS_MEASURE_BASED_CALCULATED_DIMENSION", 39, "QueryHasMeasureBasedCalculatedDimension", PlanningSupport.NO);
			queryHasCalculatedExceptionAggregationDimension = new InaInputReadinessState("QUERY_HAS_CALCULATED_EXCEPTION_AGGREGATION_DIMENSION", 40, "QueryHasCalculatedExceptionAggregationDimension", PlanningSupport.NO);
			queryHasConditions = new InaInputReadinessState("QUERY_HAS_CONDITIONS", 41, "QueryHasConditions", PlanningSupport.NO);
			unsupportedCalculationStep = new InaInputReadinessState("UNSUPPORTED_CALCULATION_STEP", 42, "UnsupportedCalculationStep", PlanningSupport.NO);
			// Filled after all 43 assignments, because each property returns its field as it
			// stands at that moment; moving this block earlier would store nulls.
			_gl_values = new InaInputReadinessState[]
			             	{
			             		INPUT_ENABLED, 
			             		PUBLIC_VERSION, 
			             		INACTIVE_VERSION, 
			             		AGGREGATE_OF_DIFFERENT_VERSIONS, 
			             		UNKNOWN, 
			             		NON_PLANNABLE_EXCEPTION_AGGREGATION_RESULT, 
			             		CALCULATION, 
			             		UNBOOKED, 
			             		MISSING_INVERSE_FORMULA, 
			             		CURRENT_MEMBER_NAVIGATION, 
			             		EXCEPTION_AGGREGATION_ON_FORMULA, 
			             		NO_VERSION, 
			             		MISMATCHING_PRESENTATION_SIGN_REVERSAL_OF_PARENT_AND_LEAF_ACCOUNTS, 
			             		FORMULA_WITH_UNBOOKED_OPERAND, 
			             		FORMULA_WITH_NOP_EXCEPTION_OPERAND, 
			             		FORMULA_WITH_UNDEFINED_ATTRIBUTE, 
			             		INVERSE_FORMULA_CONDITIONS_VIOLATED, 
			             		INVALID_INVERSE_FORMULA, 
			             		NESTED_FORMULA, 
			             		CURRENT_MEMBER_NAVIGATION_ON_CALCULATED_MEASURE, 
			             		TOTAL_ON_CURRENT_MEMBER_NAVIGATION, 
			             		UNSUPPORTED_POST_AGGREGATION_TYPE, 
			             		UNSUPPORTED_AGGREGATION_EXCEPTION_AGGREGATION_COMBINATION, 
			             		UNSUPPORTED_EXCEPTION_AGGREGATION_TYPE, 
			             		UNSUPPORTED_AGGREGATION_TYPE, 
			             		UNSUPPORTED_TOTALS_TYPE, 
			             		UNBOOKED_CELL_WITH_CURRENT_MEMBER_NAVIGATION, 
			             		UNBOOKED_CELL_ON_CALCULATED_DIMENSION_QUERY, 
			             		UNBOOKED_CELL_ON_MODEL_LINK, 
			             		UNBOOKED_CELL_WITH_COMPLEX_FILTER, 
			             		UNBOOKED_CELL_WITH_NAVIGATIONAL_ATTRIBUTE_ON_AXIS, 
			             		UNBOOKED_CELL_WITH_FLAT_PRESENTATION_OF_HIERARCHY_DIMENSION, 
			             		HAS_CHILDREN_WITH_DIFFERENT_FEATURES, 
			             		HAS_EPM_EXCEPTION, 
			             		NO_ACTION_AVAILABLE, 
			             		BLENDING_RESULT, 
			             		UNSUPPORTED_VALUE_TYPE, 
			             		PLANNING_DISABLED, 
			             		QUERY_HAS_CALCULATED_DIMENSION, 
			             		QUERY_HAS_MEASURE_BASED_CALCULATED_DIMENSION, 
			             		QUERY_HAS_CALCULATED_EXCEPTION_AGGREGATION_DIMENSION, 
			             		QUERY_HAS_CONDITIONS, 
			             		UNSUPPORTED_CALCULATION_STEP
			             	};
		}

		/// <summary>
		/// Maps a key string to its state by scanning all states in ordinal order and comparing
		/// keys with Java string equality, which is exact and case-sensitive. For "PublicVersion"
		/// it returns PUBLIC_VERSION on the second element. For "PUBLIC_VERSION", or any other text
		/// that equals no key, it returns UNKNOWN instead of throwing, unlike valueOf.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
			10, 116, 113, 2, 232, 69
		})]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState of(string key)
		{
			// values() allocates a fresh copy on every call, so each lookup costs one array of 43
			// references. If two keys were ever equal, the first match in ordinal order would win.
			global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState[] allStates = values();
			for (int i = 0; i < allStates.Length; i++)
			{
				global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState state = allStates[i];
				// state.key is the receiver of the comparison, so every state's key must be
				// non-null; each key set in the static constructor is a string literal.
				if (global::java.lang.String.instancehelper_equals(state.key, key))
				{
					return state;
				}
			}
			// No key matched, so UNKNOWN is the fallback. Since it carries NO, passing the result
			// to supportsPlanning blocks planning.
			return UNKNOWN;
		}

		/// <summary>
		/// Looks up a state by constant name, as in "PUBLIC_VERSION", not by key. Through
		/// java.lang.Enum.valueOf it throws on a name that matches no constant, rather than falling
		/// back the way of() does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public static global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState valueOf(string s)
		{
			return (global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState) global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.ina.res.impl.type.InaInputReadinessState).TypeHandle), s);
		}

		/// <summary>
		/// Plain .NET enum listing the same names in the same order. Members start at 0 by default,
		/// so each member's underlying integer equals the ordinal of the matching state.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			INPUT_ENABLED,
			PUBLIC_VERSION,
			INACTIVE_VERSION,
			AGGREGATE_OF_DIFFERENT_VERSIONS,
			UNKNOWN,
			NON_PLANNABLE_EXCEPTION_AGGREGATION_RESULT,
			CALCULATION,
			UNBOOKED,
			MISSING_INVERSE_FORMULA,
			CURRENT_MEMBER_NAVIGATION,
			EXCEPTION_AGGREGATION_ON_FORMULA,
			NO_VERSION,
			MISMATCHING_PRESENTATION_SIGN_REVERSAL_OF_PARENT_AND_LEAF_ACCOUNTS,
			FORMULA_WITH_UNBOOKED_OPERAND,
			FORMULA_WITH_NOP_EXCEPTION_OPERAND,
			FORMULA_WITH_UNDEFINED_ATTRIBUTE,
			INVERSE_FORMULA_CONDITIONS_VIOLATED,
			INVALID_INVERSE_FORMULA,
			NESTED_FORMULA,
			CURRENT_MEMBER_NAVIGATION_ON_CALCULATED_MEASURE,
			TOTAL_ON_CURRENT_MEMBER_NAVIGATION,
			UNSUPPORTED_POST_AGGREGATION_TYPE,
			UNSUPPORTED_AGGREGATION_EXCEPTION_AGGREGATION_COMBINATION,
			UNSUPPORTED_EXCEPTION_AGGREGATION_TYPE,
			UNSUPPORTED_AGGREGATION_TYPE,
			UNSUPPORTED_TOTALS_TYPE,
			UNBOOKED_CELL_WITH_CURRENT_MEMBER_NAVIGATION,
			UNBOOKED_CELL_ON_CALCULATED_DIMENSION_QUERY,
			UNBOOKED_CELL_ON_MODEL_LINK,
			UNBOOKED_CELL_WITH_COMPLEX_FILTER,
			UNBOOKED_CELL_WITH_NAVIGATIONAL_ATTRIBUTE_ON_AXIS,
			UNBOOKED_CELL_WITH_FLAT_PRESENTATION_OF_HIERARCHY_DIMENSION,
			HAS_CHILDREN_WITH_DIFFERENT_FEATURES,
			HAS_EPM_EXCEPTION,
			NO_ACTION_AVAILABLE,
			BLENDING_RESULT,
			UNSUPPORTED_VALUE_TYPE,
			PLANNING_DISABLED,
			QUERY_HAS_CALCULATED_DIMENSION,
			QUERY_HAS_MEASURE_BASED_CALCULATED_DIMENSION,
			QUERY_HAS_CALCULATED_EXCEPTION_AGGREGATION_DIMENSION,
			QUERY_HAS_CONDITIONS,
			/// <summary>
			/// Last member, with value 42. A state added to the class needs a member here at the
			/// same position to keep the values aligned with the ordinals.
			/// </summary>
			UNSUPPORTED_CALCULATION_STEP,
		}

	}
}
