/*
 * Defines two fixed alignment constants, TOP and BOTTOM, each pairing an Alignment value with the
 * matching PolyResultMemberAlignment value so code can translate from one type to the other. The
 * static constructor builds both constants first and then the array behind values(). of() searches
 * that array by Alignment and falls back to BOTTOM, while valueOf() looks a constant up by its
 * name.
 */
namespace dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties
{
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.poly.api.types;
	using java;

	[Modifiers(Modifiers.Final | Modifiers.Enum | Modifiers.Super | Modifiers.Public), SignatureAttribute("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/provider/conn/request/dimensionProperties/MokuResultMemberAlignment;>;")]
	public sealed class MokuResultMemberAlignment : java.lang.Enum
	{
		/// <summary>
		/// Backing field for the TOP property, assigned once in the static constructor.
		/// </summary>
		internal static dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment top;
		internal static dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment bottom;
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic)]
		private static dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment[] enumValues;
		private dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment bicsAlignment;
		private dramevel.ip.bi.bics.poly.api.types.PolyResultMemberAlignment polyAlignment;
		/// <summary>
		/// Compares each constant's stored Alignment with == in order, so the first identical value
		/// wins: Alignment.TOP gives TOP and Alignment.BOTTOM gives BOTTOM.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 170, 116, 108, 2, 232, 69 })]
		public static dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment of(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment bicsAlignment)
		{
			foreach (dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment alignment in values())
			{
				if (alignment.getBicsAlignment() == bicsAlignment)
				{
					return alignment;
				}
			}
			// Any Alignment held by neither constant, including null, ends here and maps to BOTTOM
			// instead of failing.
			return BOTTOM;
		}

		/// <summary>
		/// Private, so only the static constructor can create instances; the name and ordinal go to
		/// java.lang.Enum.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 156, 106, 103, 104 })]
		private MokuResultMemberAlignment(string name, int ordinal, dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment bicsAlignment, dramevel.ip.bi.bics.poly.api.types.PolyResultMemberAlignment polyAlignment) : base(name, ordinal)
		{
			this.bicsAlignment = bicsAlignment;
			this.polyAlignment = polyAlignment;
			System.GC.KeepAlive(this);
		}

		public static dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment TOP
		{
			[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public | Modifiers.Enum), IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment.top;
			}
		}

		public static dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment BOTTOM
		{
			[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Public | Modifiers.Enum), IKVM.Attributes.HideFromJava]
			get
			{
				return dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment.bottom;
			}
		}
		[LineNumberTable(1)]
		public static dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment[] values()
		{
			// The array is copied on every call, so a caller that changes the result cannot alter
			// enumValues.
			dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment[] source = dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment.enumValues;
			dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment[] result = new dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment[source.Length];
			global::java.lang.System2.arraycopy(source, 0, result, 0, source.Length);
			return result;
		}

		public dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getBicsAlignment()
		{
			return this.bicsAlignment;
		}

		[LineNumberTable(new byte[] { 159, 149, 122, 26 })]
		static MokuResultMemberAlignment()
		{
			// Ordinals 0 and 1 must match the positions these constants take in enumValues.
			top = new dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment("TOP", 0, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP, dramevel.ip.bi.bics.poly.api.types.PolyResultMemberAlignment.TOP);
			bottom = new dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment("BOTTOM", 1, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.BOTTOM, dramevel.ip.bi.bics.poly.api.types.PolyResultMemberAlignment.BOTTOM);
			// Must run after top and bottom are assigned, because the TOP and BOTTOM properties
			// read those fields; placed earlier, the array would hold nulls.
			enumValues = new dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment[] {
				dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment.TOP,
				dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment.BOTTOM
			};
		}

		/// <summary>
		/// Gives the PolyResultMemberAlignment paired with this constant; for example, TOP yields
		/// PolyResultMemberAlignment.TOP.
		/// </summary>
		public dramevel.ip.bi.bics.poly.api.types.PolyResultMemberAlignment getPolyAlignment()
		{
			return this.polyAlignment;
		}
		[LineNumberTable(1)]
		public static dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment valueOf(string s)
		{
			// Looks the constant up by its exact, case-sensitive name, such as "TOP", matched
			// against the names given to the constructor.
			return (dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.poly.provider.conn.request.dimensionProperties.MokuResultMemberAlignment).TypeHandle), s);
		}
	}
}
