/*
 * Named capability constants for query views. Each instance registers itself under its constant
 * string in a private static sorted map, and get turns a name back into the instance. The static
 * constructor first triggers base class initialization through brz, then creates the eight
 * constants, and each constructor adds its instance to the map. Subclass constructors chain
 * through this constructor, so subclass constants land in this map too once their class has been
 * initialized.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.bics.dataaccess.provider.selector;


namespace dramevel.ip.bi.bics.dataaccess.provider.queryview
{
	public class ProviderQueryViewCapability : ProviderSelectorCapability
	{
		[LineNumberTable(new byte[] { 159, 187, 105, 106, 159, 3, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal ProviderQueryViewCapability(string constant) : 
			base(constant)
		{
			// The map is created here on first use rather than at declaration, because the
			// constants are built inside the static constructor and the field has no initializer.
			if (ProviderQueryViewCapability.instances == null)
			{
				object created = new global::java.util.TreeMap();
				global::java.util.Map result = created as global::java.util.Map;
				if (!(created is global::java.util.Map) && created != null)
				{
					throw new global::java.lang.IncompatibleClassChangeError("java.util.Map");
				}
				ProviderQueryViewCapability.instances = result;
			}
			// A repeated name replaces the earlier entry, and a null name fails because TreeMap
			// does not accept null keys.
			ProviderQueryViewCapability.instances.put(constant, this);
		}

		[HideFromJava]
		public static ProviderQueryViewCapability FLAT_LIST => ProviderQueryViewCapability.flatList;

		[HideFromJava]
		public static ProviderQueryViewCapability PIVOTING => ProviderQueryViewCapability.pivoting;

		[HideFromJava]
		public static ProviderQueryViewCapability NESTED_RESULT_SET_SORTING => ProviderQueryViewCapability.nestedResultSetSorting;

		[HideFromJava]
		public static ProviderQueryViewCapability NESTED_RESULT_SET_SORTING_BY_VALUES => ProviderQueryViewCapability.nestedResultSetSortingByValues;

		[HideFromJava]
		public static ProviderQueryViewCapability PLANNING_ENABLED_NOP => ProviderQueryViewCapability.planningEnabledNop;

		[HideFromJava]
		public static ProviderQueryViewCapability AXIS_DISPLAY_HIERARCHY => ProviderQueryViewCapability.axisDisplayHierarchy;

		[HideFromJava]
		public static ProviderQueryViewCapability SUPPORTS_ADHOC_HIERARCHIES => ProviderQueryViewCapability.supportsAdhocHierarchies;

		[HideFromJava]
		public static ProviderQueryViewCapability EXCEPTION_AGGREGATION => ProviderQueryViewCapability.exceptionAggregation;

		[LineNumberTable(59)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new static ProviderQueryViewCapability get(string name)
		{
			// This hides the base lookup and searches only this map; an unknown name gives null.
			// Example: once the blended subclass is initialized, get("MIXED_RESTRICTIONS") finds
			// its instance here, because its constructor ran through this one.
			return (ProviderQueryViewCapability)ProviderQueryViewCapability.instances.get(name);
		}

		[LineNumberTable(new byte[]
		{
			159, 139, 133, 175, 175, 175, 175, 175, 175, 175,
			143
		})]
		static ProviderQueryViewCapability()
		{
			// Base class initialization is forced before any constant here is built.
			ProviderSelectorCapability.brz();
			ProviderQueryViewCapability.flatList = new ProviderQueryViewCapability("FLAT_LIST");
			ProviderQueryViewCapability.pivoting = new ProviderQueryViewCapability("PIVOTING");
			ProviderQueryViewCapability.nestedResultSetSorting = new ProviderQueryViewCapability("NESTED_RESULT_SET_SORTING");
			ProviderQueryViewCapability.nestedResultSetSortingByValues = new ProviderQueryViewCapability("NESTED_RESULT_SET_SORTING_BY_VALUES");
			ProviderQueryViewCapability.planningEnabledNop = new ProviderQueryViewCapability("PLANNING_ENABLED_NOP");
			ProviderQueryViewCapability.axisDisplayHierarchy = new ProviderQueryViewCapability("AXIS_DISPLAY_HIERARCHY");
			ProviderQueryViewCapability.supportsAdhocHierarchies = new ProviderQueryViewCapability("SUPPORTS_ADHOC_HIERARCHIES");
			ProviderQueryViewCapability.exceptionAggregation = new ProviderQueryViewCapability("EXCEPTION_AGGREGATION");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void initializeClass()
		{
		}

		[Modifiers(Modifiers.Static)]
		internal static ProviderQueryViewCapability nestedResultSetSorting;

		[Modifiers(Modifiers.Static)]
		internal static ProviderQueryViewCapability nestedResultSetSortingByValues;

		[Modifiers(Modifiers.Static)]
		internal static ProviderQueryViewCapability pivoting;

		[Modifiers(Modifiers.Static)]
		internal static ProviderQueryViewCapability axisDisplayHierarchy;

		[Modifiers(Modifiers.Static)]
		internal static ProviderQueryViewCapability planningEnabledNop;

		[Modifiers(Modifiers.Static)]
		internal static ProviderQueryViewCapability exceptionAggregation;

		[Modifiers(Modifiers.Static)]
		internal static ProviderQueryViewCapability flatList;

		[Modifiers(Modifiers.Static)]
		internal static ProviderQueryViewCapability supportsAdhocHierarchies;

		/// <summary>
		/// Holds this class's and its subclasses' constants, keyed by name in sorted order.
		/// </summary>
		[Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/ProviderQueryViewCapability;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Static)]
		private static global::java.util.Map instances;
	}
}
