/*
 * A result set data cell that carries a date value for a measure. It reports the CALENDAR_DAY
 * value type, returns the stored date, and prints that date through String.valueOf.
 */
namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell {
	
	
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	
	using Modifiers = IKVM.Attributes.Modifiers;
	
	using Arrays = java.util.Arrays;
	
	using Date = java.util.Date;
	
	using List = java.util.List;
	
	using IMokuMeasure = dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure;
	
	public class MokuRsDataCellDate : AbstractMokuRsDataCellNormal {
		
		[IKVM.Attributes.ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private java.util.Date value;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 154, 105, 103})]
		public MokuRsDataCellDate(java.util.Date value, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure) : base(measure) {
			// The date may be null; nothing here checks it.
			this.value = value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(18)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType() {
			return dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY;
		}
		
		public override java.util.Date getDate() {
			// Returns the stored Date object itself, and since Date is mutable, changes made by a
			// caller affect this cell.
			return value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(28)]
		[IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
		public override string  ToString() {
			// String.valueOf yields the text null when no date was given, rather than throwing.
			return java.lang.String.valueOf((object) value);
		}
	}
}
