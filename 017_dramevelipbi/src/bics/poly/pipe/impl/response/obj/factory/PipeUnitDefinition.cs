/*
 * Carries a measure's unit description (type, position, display text, currency flag, default
 * scaling factor and default decimal places) and reads each one back through the
 * IPolyUnitDefinition getters. Every value comes from the constructor and is returned as stored.
 * The string form prints a percent sign for PERCENT units and otherwise uses the stored text,
 * which gives printing callers a compact unit label.
 */
namespace dramevel.ip.bi.bics.poly.pipe.impl.response.obj.factory
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition" })]
	public class PipeUnitDefinition : global::java.lang.Object, dramevel.ip.bi.bics.poly.api.query.member.measure.preexisting.IPolyUnitDefinition
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.types.PolyUnitType type;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.types.PolyUnitPosition position;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string text;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private bool currency;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int scalingFactor;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int decimalPlaces;

		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 137, 67, 104, 103, 103, 103, 103, 104, 104 })]
		public PipeUnitDefinition(dramevel.ip.bi.bics.poly.api.types.PolyUnitType type, dramevel.ip.bi.bics.poly.api.types.PolyUnitPosition position, string text, bool isCurrency, int scalingFactor, int decimalPlaces)
		{
			// isCurrency is routed through 1 or 0 and back: true becomes 1, and the comparison 1
			// != 0 restores true, so currency always equals the argument.
			int boolInt = isCurrency ? 1 : 0;
			this.type = type;
			this.position = position;
			this.text = text;
			this.currency = boolInt != 0;
			// Scaling factor and decimal places are stored without validation, and the getters
			// report them as defaults exactly as received.
			this.scalingFactor = scalingFactor;
			this.decimalPlaces = decimalPlaces;
		}
		
		public virtual string getText()
		{
			return text;
		}
		
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyUnitType getType()
		{
			return type;
		}
		
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyUnitPosition getPosition()
		{
			return position;
		}
		
		public virtual bool isCurrency()
		{
			return currency;
		}
		
		public virtual int getDefaultScalingFactor()
		{
			return scalingFactor;
		}
		
		public virtual int getDefaultDecimalPlaces()
		{
			return decimalPlaces;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 11, 112, 134 })]
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// The type is compared by reference with the PERCENT constant. A PERCENT unit prints
			// '%' whatever text holds, so text "Percent" still prints '%'. Any other type,
			// including a null type, returns the stored text, which may itself be null.
			if ((type == dramevel.ip.bi.bics.poly.api.types.PolyUnitType.PERCENT))
			{
				return "%";
			}
			return getText();
		}
	}
}
