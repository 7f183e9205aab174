/*
 * A boolean constant used as a formula operand: the base class holds the wrapped value, and this
 * class only fixes the constant's type tag.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula {

	using System.Runtime.CompilerServices;
	
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;

	using java.lang;

	using dramevel.ip.bi.bics.poly.ina.req.impl.type;

	using Modifiers = IKVM.Attributes.Modifiers;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;

	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;

	[Modifiers(Modifiers.Super), Signature("Lcom/sap/ip/bi/bics/poly/ina/req/impl/object/formula/AbstractInaFormulaConstant<Ljava/lang/Boolean;>;")]
	internal sealed class InaFormulaConstantBoolean : AbstractInaFormulaConstant
	{
		/// <summary>
		/// Passes the Boolean unchanged to the base constructor, which keeps the value; no state is
		/// held here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 150, 103 })]
		internal InaFormulaConstantBoolean(Boolean newConstant) : base(newConstant)
		{
		}

		[LineNumberTable(13), MethodImpl(MethodImplOptions.NoInlining)]
		public override InaFormulaConstantType getType()
		{
			// Reports BOOLEAN for every instance, whatever value is wrapped.
			return InaFormulaConstantType.BOOLEAN;
		}
	}
}
