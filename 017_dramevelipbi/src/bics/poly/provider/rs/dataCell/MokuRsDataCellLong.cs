/*
 * Represents a result-set data cell whose value is a whole number stored as a boxed
 * java.lang.Long. Callers create cells through newInstance, which picks either a planning-capable
 * subclass or this plain class. Every typed getter then unboxes the same stored value.
 */
namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
{
	using dramevel.ip.bi.bics.poly.provider.obj.measure;
	using dramevel.ip.bi.bics.poly.provider.rs.dataCell;
	using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value;
	using IKVM.Attributes;

	
	[Signature("Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/AbstractMokuRsDataCellNumericWholeNumber<Ljava/lang/Long;>;")]
	public class MokuRsDataCellLong : global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.AbstractMokuRsDataCellNumericWholeNumber
	{
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(14)]
		public static IMokuRsDataCell newInstance(long value, IMokuMeasure measure, bool supportsPlanning)
		{
			// When supportsPlanning is true the cell is a MokuRsDataCellLongPlanning, otherwise
			// this class.
			int planning = supportsPlanning ? 1 : 0;
			IMokuRsDataCell cell;
			if (planning != 0)
			{
				cell = new MokuRsDataCellLongPlanning(value, measure);
			}
			else
			{
				cell = new MokuRsDataCellLong(value, measure);
			}
			return cell;
		}
		
		/// <summary>
		/// Boxes the primitive with Long.valueOf and hands it to the base class, which holds it in
		/// the value field that the getters cast back to Long.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {
				159,
				152,
				109})]
		protected internal MokuRsDataCellLong(long value, IMokuMeasure measure)
			: base(global::java.lang.Long.valueOf(value), measure)
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(19)]
		public override global::dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.LONG;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(24)]
		public override long getLong()
		{
			return ((global::java.lang.Long)this.value).longValue();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(29)]
		public override double getValue()
		{
			// The long is converted to double, so magnitudes beyond 2^53 may round;
			// 9007199254740993 comes back as 9007199254740992.
			return ((global::java.lang.Long)this.value).longValue();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(34)]
		public override long getInt()
		{
			// Despite the name, returns the full long without narrowing it to int.
			return ((global::java.lang.Long)this.value).longValue();
		}
	}
}
