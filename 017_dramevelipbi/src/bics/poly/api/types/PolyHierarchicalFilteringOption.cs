/*
 * Defines four options for how hierarchical filtering treats a matched node, its parents and its
 * descendants, in the form of a Java-style enum. Each constant is a single instance created in the
 * static constructor, which also fixes its ordinal and its place in values(). The public
 * properties only return those instances, and valueOf finds one by its exact constant name.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.api.types
{
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyHierarchicalFilteringOption;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class PolyHierarchicalFilteringOption : java.lang.Enum
	{
		internal static PolyHierarchicalFilteringOption matchedNodeAndAllDescendants;

		internal static PolyHierarchicalFilteringOption allParentsMatchedNodeAndAllDescendants;

		internal static PolyHierarchicalFilteringOption matchedNode;

		internal static PolyHierarchicalFilteringOption allDescendantsWithoutMatchedNode;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static PolyHierarchicalFilteringOption[] allValues;

		public static PolyHierarchicalFilteringOption MATCHED_NODE_AND_ALL_DESCENDANTS
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return matchedNodeAndAllDescendants;
			}
		}

		public static PolyHierarchicalFilteringOption ALL_PARENTS_MATCHED_NODE_AND_ALL_DESCENDANTS
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return allParentsMatchedNodeAndAllDescendants;
			}
		}

		public static PolyHierarchicalFilteringOption MATCHED_NODE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return matchedNode;
			}
		}

		/// <summary>
		/// The name and ordinal are passed to java.lang.Enum, which stores them for name(),
		/// ordinal() and comparison.
		/// </summary>
		[LineNumberTable(3)]
		private PolyHierarchicalFilteringOption(string name, int ordinal)
			: base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}

		public static PolyHierarchicalFilteringOption ALL_DESCENDANTS_WITHOUT_MATCHED_NODE
		{
			[HideFromJava]
			[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return allDescendantsWithoutMatchedNode;
			}
		}

		/// <summary>
		/// Returns a copy of the shared array, so callers can change the result without affecting
		/// other callers. The order is by ordinal: MATCHED_NODE_AND_ALL_DESCENDANTS, MATCHED_NODE,
		/// ALL_DESCENDANTS_WITHOUT_MATCHED_NODE, then ALL_PARENTS_MATCHED_NODE_AND_ALL_DESCENDANTS.
		/// </summary>
		public static PolyHierarchicalFilteringOption[] values()
		{
			PolyHierarchicalFilteringOption[] array = allValues;
			int length = array.Length;
			PolyHierarchicalFilteringOption[] array2 = new PolyHierarchicalFilteringOption[length];
			java.lang.System2.arraycopy(array, 0, array2, 0, length);
			return array2;
		}

		/// <summary>
		/// The lookup is by exact constant name, for example "MATCHED_NODE". An unknown name makes
		/// java.lang.Enum.valueOf throw IllegalArgumentException.
		/// </summary>
		public static PolyHierarchicalFilteringOption valueOf(string name)
		{
			return (PolyHierarchicalFilteringOption)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyHierarchicalFilteringOption).TypeHandle), name);
		}

		static PolyHierarchicalFilteringOption()
		{
			// Ordinals follow the order of creation here, not the order of the properties above,
			// so ALL_PARENTS_MATCHED_NODE_AND_ALL_DESCENDANTS has ordinal 3.
			matchedNodeAndAllDescendants = new PolyHierarchicalFilteringOption("MATCHED_NODE_AND_ALL_DESCENDANTS", 0);
			matchedNode = new PolyHierarchicalFilteringOption("MATCHED_NODE", 1);
			allDescendantsWithoutMatchedNode = new PolyHierarchicalFilteringOption("ALL_DESCENDANTS_WITHOUT_MATCHED_NODE", 2);
			allParentsMatchedNodeAndAllDescendants = new PolyHierarchicalFilteringOption("ALL_PARENTS_MATCHED_NODE_AND_ALL_DESCENDANTS", 3);
			allValues = new PolyHierarchicalFilteringOption[4]
			{
				MATCHED_NODE_AND_ALL_DESCENDANTS,
				MATCHED_NODE,
				ALL_DESCENDANTS_WITHOUT_MATCHED_NODE,
				ALL_PARENTS_MATCHED_NODE_AND_ALL_DESCENDANTS
			};
		}
	}
}
