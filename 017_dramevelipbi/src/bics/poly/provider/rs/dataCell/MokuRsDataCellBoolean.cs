/*
 * Data cell that wraps a boxed Boolean value for a measure and reports BOOLEAN as its value type.
 * getBoolean unboxes the stored value and ToString prints it with String.valueOf.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
{
	/// <summary>
	/// The measure is handed to the base class, and this class adds only the Boolean value.
	/// </summary>
	public class MokuRsDataCellBoolean : global::dramevel.ip.bi.bics.poly.provider.rs.dataCell.AbstractMokuRsDataCellNormal
	{
		/// <summary>
		/// Stored exactly as passed to the constructor; it may be null because nothing checks it.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.lang.Boolean @bool;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 152, 105, 103})]
		public MokuRsDataCellBoolean(global::java.lang.Boolean value, IMokuMeasure measure) : 
			base(measure)
		{
			// No null check is made here, so a null value only causes a failure later, when
			// getBoolean is called.
			this.@bool = value;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(16)]
		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			// Fixed for every instance, whatever the stored value is.
			return (dramevel.ip.bi.@base.application.@base.ValueType)dramevel.ip.bi.@base.application.@base.ValueType.BOOLEAN;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(21)]
		public override bool getBoolean()
		{
			// Unboxes the stored value; a null value makes booleanValue throw.
			return (bool)((global::java.lang.Boolean)@bool).booleanValue();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.LineNumberTableAttribute(26)]
		public override global::System.String ToString()
		{
			// String.valueOf gives "true" or "false", and "null" for a null value, so unlike
			// getBoolean it does not throw.
			return (global::System.String)global::java.lang.String.valueOf((object)@bool);
		}
	}
}
