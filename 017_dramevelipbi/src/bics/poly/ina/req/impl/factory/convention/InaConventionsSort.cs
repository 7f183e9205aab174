/*
 * Holds the string keys for sort entries as constants, together with one shared instance of this
 * conventions class. The static constructor creates that instance and passes Sort to the
 * AbstractInaConventions constructor. With the constructor private, getInstance returns that same
 * object on every call.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	public class InaConventionsSort : global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.AbstractInaConventions
	{
		/// <summary>
		/// Assigned by the static constructor, which runs before any static member is used, so
		/// getInstance never returns null.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSort INSTANCE;
		public const string SORT = "Sort";
		public const string SORT_TYPE = "SortType";
		public const string FIELD = "Field";
		public const string DIRECTION = "Direction";
		public const string PRESERVEGROUPING = "PreserveGrouping";
		public const string COMPLEX = "Complex";
		public const string SORT_TUPLE = "SortTuple";
		public const string MEASURE = "Measure";
		public const string MEASURE_NAME = "MeasureName";
		public const string DATA_CELL = "Datacell";
		public const string DIMENSION = "Dimension";
		public const string MEMBER_KEY = "MemberKey";
		public const string MEMBER_TEXT = "MemberText";
		/// <summary>
		/// The constant named SELECTION holds the text Filter; code refers to it by SELECTION.
		/// </summary>
		public const string SELECTION = "Filter";
		public const string COLLATOR = "Collator";
		public const string CASE_SENSITIVE = "CaseSensitive";
		public const string LOCALE = "Locale";
		public const string DIMENSION_MEMBER_REFERENCES = "DimensionMemberReferences";

		/// <summary>
		/// Internal, so only code in the same assembly can reach the shared instance.
		/// </summary>
		internal static global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSort getInstance()
		{
			return INSTANCE;
		}

		/// <summary>
		/// Private, so the static constructor creates the only instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 184, 103 })]
		private InaConventionsSort(string sortfunction)
			: base(sortfunction)
		{
		}

		[global::IKVM.Attributes.LineNumberTableAttribute(45)]
		static InaConventionsSort()
		{
			INSTANCE = new global::dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSort(SORT);
		}
	}
}
