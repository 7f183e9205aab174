/*
 * Five-constant enum built like the other enums here. The static constructor creates ANALYTIC,
 * VIEW, QUERY, PLANNING and UNKNOWN with ordinals 0 to 4, and each property returns the same
 * instance as its internal field.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.boc.sac.api
{
	/// <summary>
	/// The kind of a cloud model; UNKNOWN when the model type is not recognised.
	/// </summary>
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/boc/sac/api/SacType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class SacType : java.lang.Enum
	{
		internal static SacType analytic;
		internal static SacType view;
		internal static SacType query;
		internal static SacType planning;
		internal static SacType unknown;
		private static SacType[] enumValues;

		private SacType(string name, int ordinal) : base(name, ordinal)
		{
		}

		static SacType()
		{
			analytic = new SacType("ANALYTIC", 0);
			view = new SacType("VIEW", 1);
			query = new SacType("QUERY", 2);
			planning = new SacType("PLANNING", 3);
			unknown = new SacType("UNKNOWN", 4);
			// The order matches the ordinals, so values() returns the constants in ordinal order.
			enumValues = new SacType[] { analytic, view, query, planning, unknown };
		}

		public static SacType[] values()
		{
			// Each call returns a fresh copy, so callers cannot alter the shared array.
			return (SacType[])enumValues.Clone();
		}

		public static SacType valueOf(string s)
		{
			// The name must match exactly, for example "PLANNING"; java.lang.Enum.valueOf throws
			// for any other string.
			return (SacType)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(SacType).TypeHandle), s);
		}

		public static SacType ANALYTIC
		{
			[HideFromJava]
			get
			{
				return analytic;
			}
		}

		public static SacType VIEW
		{
			[HideFromJava]
			get
			{
				return view;
			}
		}

		public static SacType QUERY
		{
			[HideFromJava]
			get
			{
				return query;
			}
		}

		public static SacType PLANNING
		{
			[HideFromJava]
			get
			{
				return planning;
			}
		}

		public static SacType UNKNOWN
		{
			[HideFromJava]
			get
			{
				return unknown;
			}
		}
	}
}
