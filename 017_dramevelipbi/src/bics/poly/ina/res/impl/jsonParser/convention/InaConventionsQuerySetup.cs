/*
 * Holds the JSON key names used when reading query setup conventions, as compile-time string
 * constants. It also exposes one semantic-type value through a static property. That value sits in
 * a static field set by the static constructor, so it is ready by the first read of
 * AMOUNT_SEMANTIC_TYPE.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.poly.ina.res.impl.jsonParser.convention
{
	public class InaConventionsQuerySetup : java.lang.Object
	{
		/// <summary>
		/// Returns the field typed as object, not string, so string-typed callers need a cast.
		/// </summary>
		public static Object AMOUNT_SEMANTIC_TYPE
		{
			[HideFromJava]
			get
			{
				return amountSemanticType;
			}
		}

		public const string DATA_TYPE = "DataType";

		public const string DIMENSIONS = "Dimensions";

		public const string DIMENSION_TYPE = "DimensionType";

		public const string DIMENSION_NAME = "DimensionName";

		public const string STRUCTURE = "Structure";

		public const string DIMENSION_GROUP = "IsDimensionGroup";

		public const string PRESENTATION_TYPE = "PresentationType";

		public const string ATTRIBUTE_HIERARCHY = "AttributeHierarchy";

		public const string HIERARCHY_KEY_ATTRIBUTE = "HierarchyKeyAttribute";

		public const string HIERARCHY_DISPLAY_KEY_ATTRIBUTE = "HierarchyDisplayKeyAttribute";

		public const string HIERARCHY_TEXT_ATTRIBUTE = "HierarchyTextAttribute";

		public const string KEY_ATTRIBUTE = "KeyAttribute";

		public const string TEXT_ATTRIBUTE = "TextAttribute";

		public const string DEFAULT_KEY_ATTRIBUTE = "DefaultKeyAttribute";

		public const string DEFAULT_RESULT_SET_ATTRIBUTES = "DefaultResultSetAttributes";

		public const string DEFAULT_TEXT_ATTRIBUTE = "DefaultTextAttribute";

		public const string ATTRIBUTE_NAMES = "AttributeNames";

		public const string QUERY_DATA_CELLS = "QueryDataCells";

		public const string CHILDREN = "Children";

		/// <summary>
		/// Empty; calling it has no effect on amountSemanticType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void initializeClass()
		{
		}

		[LineNumberTable(3), MethodImpl(MethodImplOptions.NoInlining)]
		public InaConventionsQuerySetup()
		{}

		/// <summary>
		/// Internal and not readonly, so code in the same assembly can replace the value the
		/// property returns.
		/// </summary>
		internal static object amountSemanticType;

		static InaConventionsQuerySetup()
		{
			amountSemanticType = "AmountValue";
		}
	}
}
