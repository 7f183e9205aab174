/*
 * Result-set data cell value exception that carries a caller-chosen ResultSet.ValueException for a
 * measure and value type. The base class receives the type and measure, and getValueException
 * returns the stored constant unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.poly.provider.obj.measure;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.exception
{
	public class MokuRsDataCellCustomException : AbstractMokuRsDataCellValueException
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ResultSet.ValueException exception;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 154, 106, 103
		})]
		public MokuRsDataCellCustomException(dramevel.ip.bi.@base.application.@base.ValueType valueType, IMokuMeasure measure, ResultSet.ValueException exception)
			: base(valueType, measure)
		{
			this.exception = exception;
		}

		public override ResultSet.ValueException getValueException()
		{
			return exception;
		}
	}
}
