/*
 * Defines a closed set of 22 capability objects, each a subclass instance of SystemCapability
 * created once by the private constructor and exposed through a read-only static property. Every
 * instance registers itself in the shared instances array at the index it is given, so get can
 * look capabilities up by number. The static constructor must assign SIZE before creating any
 * instance, because the first constructor call allocates that array using SIZE.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.bi.@base
{
	public class BWProviderCapability : dramevel.ip.bi.@base.application.environment.SystemCapability
	{
		internal static BWProviderCapability localFormulaSync;
		internal static BWProviderCapability initialStateOptimization;
		internal static BWProviderCapability dynamicRestriction;
		internal static BWProviderCapability localDynFormulaSync;
		internal static BWProviderCapability deleteDataCells;
		internal static BWProviderCapability resultSetDeltaUpdate;
		internal static BWProviderCapability newLineCheck;
		internal static BWProviderCapability planningEnabledNop;
		internal static BWProviderCapability kidMultiplier;
		internal static BWProviderCapability supportsAdhocHierarchies;
		internal static BWProviderCapability reusablePlanningObjects;
		internal static BWProviderCapability selectorSearchOverAttributes;
		internal static BWProviderCapability formulaOperatorsEnhancement;
		internal static BWProviderCapability variantContextAoDocument;
		internal static BWProviderCapability variableCancel;
		internal static BWProviderCapability sortBySelection;
		internal static BWProviderCapability bwClientLicenseInfo;
		internal static BWProviderCapability documentApplicationService;
		internal static BWProviderCapability planningFunctionViewXml;
		/// <summary>
		/// Number of capabilities. It sets the length of instances and the upper bound checked in
		/// get, so it must match the indices 0 to 21 used in the static constructor.
		/// </summary>
		private static int SIZE;
		internal static BWProviderCapability designTime;
		internal static BWProviderCapability bw4HanaSystem;
		internal static BWProviderCapability conditionIgnoreNullValues;
		/// <summary>
		/// Slot i holds the capability constructed with index i. The first constructor call
		/// allocates the array, not a field initializer.
		/// </summary>
		private static BWProviderCapability[] instances;

		/// <summary>
		/// The body is empty. Calling it still runs the static constructor if it has not run yet,
		/// so every capability exists afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ensureInitialized()
		{
		}

		/// <summary>
		/// Each property getter in this class returns a field assigned in the static constructor.
		/// Reading any of them first runs that constructor, so callers see the created instance.
		/// </summary>
		public static BWProviderCapability LOCAL_FOMRULA_SYNC
		{
			[HideFromJava]
			get
			{
				return localFormulaSync;
			}
		}

		public static BWProviderCapability INITIAL_STATE_OPTIMIZATION
		{
			[HideFromJava]
			get
			{
				return initialStateOptimization;
			}
		}

		public static BWProviderCapability DYNAMIC_RESTRICTION
		{
			[HideFromJava]
			get
			{
				return dynamicRestriction;
			}
		}

		public static BWProviderCapability LOCAL_DYN_FOMRULA_SYNC
		{
			[HideFromJava]
			get
			{
				return localDynFormulaSync;
			}
		}

		public static BWProviderCapability DELETE_DATA_CELLS
		{
			[HideFromJava]
			get
			{
				return deleteDataCells;
			}
		}

		public static BWProviderCapability RESULT_SET_DELTA_UPDATE
		{
			[HideFromJava]
			get
			{
				return resultSetDeltaUpdate;
			}
		}

		public static BWProviderCapability NEW_LINE_CHECK
		{
			[HideFromJava]
			get
			{
				return newLineCheck;
			}
		}

		public static BWProviderCapability PLANNING_ENABLED_NOP
		{
			[HideFromJava]
			get
			{
				return planningEnabledNop;
			}
		}

		public static BWProviderCapability KID_MULTIPLIER
		{
			[HideFromJava]
			get
			{
				return kidMultiplier;
			}
		}

		public static BWProviderCapability SUPPORTS_ADHOC_HIERARCHIES
		{
			[HideFromJava]
			get
			{
				return supportsAdhocHierarchies;
			}
		}

		public static BWProviderCapability REUSABLE_PLANNING_OBJECTS
		{
			[HideFromJava]
			get
			{
				return reusablePlanningObjects;
			}
		}

		public static BWProviderCapability SELECTOR_SEARCH_OVER_ATTRIBUTES
		{
			[HideFromJava]
			get
			{
				return selectorSearchOverAttributes;
			}
		}

		public static BWProviderCapability FORMULA_OPERATORS_ENHANCEMENT
		{
			[HideFromJava]
			get
			{
				return formulaOperatorsEnhancement;
			}
		}

		public static BWProviderCapability VARIANT_CONTEXT_AO_DOCUMENT
		{
			[HideFromJava]
			get
			{
				return variantContextAoDocument;
			}
		}

		public static BWProviderCapability VARIABLE_CANCEL
		{
			[HideFromJava]
			get
			{
				return variableCancel;
			}
		}

		public static BWProviderCapability SORT_BY_SELECTION
		{
			[HideFromJava]
			get
			{
				return sortBySelection;
			}
		}

		public static BWProviderCapability BW_CLIENT_LICENSE_INFO
		{
			[HideFromJava]
			get
			{
				return bwClientLicenseInfo;
			}
		}

		public static BWProviderCapability DOCUMENT_APPLICATION_SERVICE
		{
			[HideFromJava]
			get
			{
				return documentApplicationService;
			}
		}

		public static BWProviderCapability PLANNING_FUNCTION_VIEW_XML
		{
			[HideFromJava]
			get
			{
				return planningFunctionViewXml;
			}
		}

		[LineNumberTable(new byte[] {62, 107, 130})]
		public static BWProviderCapability get(int id)
		{
			// Ids of SIZE or above return null, so get(22) gives null while get(13) gives the
			// BW4HANA_SYSTEM instance. Negative ids are not checked here and fail when the array
			// is indexed.
			if (id >= SIZE)
			{
				return null;
			}
			return instances[id];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {48, 105, 106, 143, 104})]
		private BWProviderCapability(string name, int index) : base(name)
		{
			// The array is created here because instances are constructed while the static
			// constructor is still running. If SIZE were still 0, the array would be empty and the
			// store below would throw.
			if (instances == null)
			{
				instances = new BWProviderCapability[SIZE];
			}
			// A repeated index would overwrite the earlier instance in its slot.
			instances[index] = this;
		}

		public static BWProviderCapability DESIGN_TIME
		{
			[HideFromJava]
			get
			{
				return designTime;
			}
		}

		public static BWProviderCapability BW4HANA_SYSTEM
		{
			[HideFromJava]
			get
			{
				return bw4HanaSystem;
			}
		}

		public static BWProviderCapability CONDITION_IGNORE_NULL_VALUES
		{
			[HideFromJava]
			get
			{
				return conditionIgnoreNullValues;
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 158, 167, 176, 176, 240, 71, 176, 240, 74,
			176, 176, 176, 176, 177, 177, 177, 177, 177, 177,
			177, 177, 177, 177, 177, 177, 145
		})]
		static BWProviderCapability()
		{
			// Set first; every constructor call below depends on it.
			SIZE = 22;
			// Indices run from 0 to 21 with no gaps or repeats. A new capability needs the next
			// index, 22, and SIZE raised to 23.
			variantContextAoDocument = new BWProviderCapability("VARIANT_CONTEXT_AO_DOCUMENT", 0);
			selectorSearchOverAttributes = new BWProviderCapability("SELECTOR_SEARCH_OVER_ATTRIBUTES", 1);
			planningEnabledNop = new BWProviderCapability("PLANNING_ENABLED_NOP", 2);
			reusablePlanningObjects = new BWProviderCapability("REUSABLE_PLANNING_OBJECTS", 3);
			designTime = new BWProviderCapability("DESIGN_TIME", 4);
			initialStateOptimization = new BWProviderCapability("INITIAL_STATE_OPTIMIZATION", 5);
			sortBySelection = new BWProviderCapability("SORT_BY_SELECTION", 6);
			planningFunctionViewXml = new BWProviderCapability("PLANNING_FUNCTION_VIEW_XML", 7);
			variableCancel = new BWProviderCapability("VARIABLE_CANCEL", 8);
			kidMultiplier = new BWProviderCapability("KID_MULTIPLIER", 9);
			resultSetDeltaUpdate = new BWProviderCapability("RESULT_SET_DELTA_UPDATE", 10);
			dynamicRestriction = new BWProviderCapability("DYNAMIC_RESTRICTION", 11);
			supportsAdhocHierarchies = new BWProviderCapability("SUPPORTS_ADHOC_HIERARCHIES", 12);
			bw4HanaSystem = new BWProviderCapability("BW4HANA_SYSTEM", 13);
			localFormulaSync = new BWProviderCapability("LOCAL_FORMULA_SYNC", 14);
			documentApplicationService = new BWProviderCapability("DOCUMENT_APPLICATION_SERVICE", 15);
			newLineCheck = new BWProviderCapability("NEW_LINE_CHECK", 16);
			localDynFormulaSync = new BWProviderCapability("LOCAL_DYN_FORMULA_SYNC", 17);
			deleteDataCells = new BWProviderCapability("DELETE_DATA_CELLS", 18);
			formulaOperatorsEnhancement = new BWProviderCapability("FORMULA_OPERATORS_ENHANCEMENT", 19);
			bwClientLicenseInfo = new BWProviderCapability("BW_CLIENT_LICENSE_INFO", 20);
			conditionIgnoreNullValues = new BWProviderCapability("CONDITION_IGNORE_NULL_VALUES", 21);
		}
	}
}
