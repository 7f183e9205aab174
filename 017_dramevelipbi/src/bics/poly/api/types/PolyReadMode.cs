/*
 * Three-constant enum. Java code reaches the constants through the internal static fields and C#
 * code through the read-only properties, and both give the same instances. The static constructor
 * creates the constants with ordinals 0 to 2 and fills the array that values() copies.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.api.types
{
	/// <summary>
	/// How members of a drillable are read: from master data, from booked data, or from the dimension table.
	/// </summary>
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/api/types/PolyReadMode;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class PolyReadMode : java.lang.Enum
	{
		internal static PolyReadMode master;
		internal static PolyReadMode booked;
		internal static PolyReadMode dimensionTable;
		private static PolyReadMode[] enumValues;

		private PolyReadMode(string name, int ordinal) : base(name, ordinal)
		{
		}

		static PolyReadMode()
		{
			master = new PolyReadMode("MASTER", 0);
			booked = new PolyReadMode("BOOKED", 1);
			dimensionTable = new PolyReadMode("DIMENSION_TABLE", 2);
			// The array order follows the ordinals, so values() lists MASTER, BOOKED and
			// DIMENSION_TABLE in that order.
			enumValues = new PolyReadMode[] { master, booked, dimensionTable };
		}

		public static PolyReadMode[] values()
		{
			// A copy is returned so that callers cannot reorder or overwrite the shared array.
			return (PolyReadMode[])enumValues.Clone();
		}

		public static PolyReadMode valueOf(string s)
		{
			// Finds the constant by its exact name, such as "BOOKED"; java.lang.Enum.valueOf
			// throws for names that match no constant.
			return (PolyReadMode)(object)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PolyReadMode).TypeHandle), s);
		}

		public static PolyReadMode MASTER
		{
			[HideFromJava]
			get
			{
				return master;
			}
		}

		public static PolyReadMode BOOKED
		{
			[HideFromJava]
			get
			{
				return booked;
			}
		}

		public static PolyReadMode DIMENSION_TABLE
		{
			[HideFromJava]
			get
			{
				return dimensionTable;
			}
		}
	}
}
