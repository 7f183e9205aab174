/*
 * A result-set cell holding a string value read from a relational record. setRecord first lets the
 * base class set the common cell state. It reads the string only when that state is NORMAL,
 * mapping a null string to NULL and an empty one to ZERO. copyContent takes over a master cell's
 * value, and getString and ToString expose it.
 */
using System;
using java;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	public class RelRsDataCellString : RelRsDataCell
	{
		private string value;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(10)]
		public RelRsDataCellString()
			: base()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 163, 136, 144, 124, 107, 107, 117, 171 })]
		protected internal override void setRecord(IRecords record, RelRsCurrencyUnitContainer currencyUnitContainer)
		{
			base.setRecord(record, currencyUnitContainer);
			// When the base reports a non-NORMAL state, value is left untouched, so getString
			// keeps returning the string held before (null on a fresh cell).
			if (valueException == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL)
			{
				value = record.getString(dataCell.getProviderKeyFigure().getValueField());
				if (value == null)
				{
					valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL;
				}
				else if (value.Length == 0)
				{
					valueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.ZERO;
				}
			}
		}
		
		public override string getString()
		{
			return value;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 189, 103, 113 })]
		protected internal override void copyContent(RelRsDataCell masterDataCell)
		{
			base.copyContent(masterDataCell);
			// The cast requires the master to be a RelRsDataCellString; any other cell type throws
			// InvalidCastException.
			value = ((RelRsDataCellString)masterDataCell).value;
		}
		
		[global::IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return value;
		}
	}
}
