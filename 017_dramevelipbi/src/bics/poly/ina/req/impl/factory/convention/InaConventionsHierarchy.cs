/*
 * Collects string constants for hierarchy keys and values. It exposes one shared instance, created
 * once by the static constructor with the dimension type "Hierarchy".
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;

	public class InaConventionsHierarchy : AbstractInaConventions
	{
		public const string DEFAULT_HIERARCHY = "DefaultHierarchy";

		/// <summary>
		/// The new modifier hides a base-class constant of the same name, so references through
		/// this class see this value.
		/// </summary>
		public new const string FULLY_BALANCED = "FullyBalanced";

		public const string INITIAL_DRILL_LEVEL = "InitialDrillLevel";

		public const string EXPAND_BOTTOM_UP = "ExpandBottomUp";

		public const string LOWER_LEVEL_NODE_ALIGNMENT = "LowerLevelNodeAlignment";

		public const string ABOVE = "Above";

		public const string DRILL_LEVEL = "DrillLevel";

		public const string DRILL_STATE = "DrillState";

		public const string DRILL_MEMBER = "DrillMember";

		public const string EXPANDED = "Expanded";

		public const string PARENT_ID = "parentId";

		public const string HIERARCHY_NAVIGATIONS = "HierarchyNavigations";

		public const string HIERARCHY_NAVIGATION_DELTA_MODE = "HierarchyNavigationDeltaMode";

		public const string PRESENTATION_TYPE = "PresentationType";

		public const string HIERARCHY_KEY = "HierarchyKey";

		public const string HIERARCHY_DISPLAY_KEY = "HierarchyDisplayKey";

		public const string HIERARCHY_TEXT = "HierarchyText";

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static InaConventionsHierarchy INSTANCE;

		public const string DIMENSION_GROUPS = "DimensionGroups";

		public const string KEY_NAME = "KeyName";

		/// <summary>
		/// Has an empty body, but because the class declares a static constructor, the first call
		/// still ensures INSTANCE exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new static void flt()
		{
		}

		/// <summary>
		/// Hides the base getInstance and returns the single object built in the static
		/// constructor.
		/// </summary>
		public new static InaConventionsHierarchy getInstance()
		{
			return InaConventionsHierarchy.INSTANCE;
		}

		/// <summary>
		/// The constructor is private, so only the static constructor creates an instance.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			186,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private InaConventionsHierarchy(string hanaDimensionType) : base(hanaDimensionType)
		{
		}

		[LineNumberTable(47)]
		static InaConventionsHierarchy()
		{
			InaConventionsHierarchy.INSTANCE = new InaConventionsHierarchy("Hierarchy");
		}
	}
}
