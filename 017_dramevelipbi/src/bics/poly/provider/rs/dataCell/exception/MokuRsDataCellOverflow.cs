/*
 * Stands for a data cell whose value overflowed. The value type and measure go to the base
 * exception, and the cell reports positive infinity with the OVERFLOW value exception.
 */
namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.exception
{
	using IKVM.Attributes;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.poly.provider.obj.measure;

	using System;


	public class MokuRsDataCellOverflow : AbstractMokuRsDataCellValueException
	{
	  [LineNumberTable(new byte[] { 159, 152, 104 })]
	  public MokuRsDataCellOverflow(dramevel.ip.bi.@base.application.@base.ValueType valueType, IMokuMeasure measure)
		: base(valueType,measure)
	  {
	  }

	  public override double getValue()
	  {
		return double.PositiveInfinity;
	  }

	  [LineNumberTable(20)]
	  public override ResultSet.ValueException getValueException()
	  {
		return ResultSet.ValueException.OVERFLOW;
	  }
	}

}
