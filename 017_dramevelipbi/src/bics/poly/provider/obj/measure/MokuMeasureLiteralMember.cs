/*
 * Represents a literal member of a measure structure. The name it reports is the literal's stored
 * value, and its hierarchy may be null, as the single-argument constructor passes.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure
{
	using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
	using dramevel.ip.bi.bics.poly.provider.obj.measure.structure;
	using dramevel.ip.bi.bics.poly.provider.obj.member.literal;
	using IKVM.Attributes;
	using System.Runtime.CompilerServices;
	using java;

	[Signature("Lcom/sap/ip/bi/bics/poly/provider/obj/member/literal/AbstractMokuLiteralMember<Lcom/sap/ip/bi/bics/poly/provider/obj/measure/structure/IMokuMeasureStructure;>;")]
	public class MokuMeasureLiteralMember : AbstractMokuLiteralMember
	{
		/// <summary>
		/// Both arguments go unchanged to the base class, and hierarchy can be null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			152,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuMeasureLiteralMember(IMokuMeasureStructure infoObject, IMokuHierarchy hierarchy) : base(infoObject, hierarchy)
		{
		}

		/// <summary>
		/// Literal without a hierarchy, as used for presentation literals of the measure
		/// structure.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuMeasureLiteralMember(IMokuMeasureStructure infoObject) : this(infoObject, null)
		{
		}

		/// <summary>
		/// Returns the inherited value field, so the name follows whatever literal the base class
		/// holds.
		/// </summary>
		public override string getName()
		{
			return this.value;
		}
	}
}
