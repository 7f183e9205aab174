/*
 * Represents a result set cell whose value is a percentage, stored as a double and reported with
 * the PERCENT value type. The factory method converts any Number to double and picks the planning
 * variant when planning is supported.
 */
using System;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell
{

	using Number = java.lang.Number;
	using Unit = dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure;

	public partial class MokuRsDataCellPercent : MokuRsDataCellDouble
	{

		public static new IMokuRsDataCell newInstance(Number value, Unit measure, bool supportsPlanning)
		{
			// For example, an integer 5 becomes 5.0; with supportsPlanning true the planning
			// subclass is created, otherwise a plain percent cell.
			return supportsPlanning ? new dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.MokuRsDataCellPercentPlanning(value.doubleValue(), measure) : new MokuRsDataCellPercent(value.doubleValue(), measure);
		}

		public MokuRsDataCellPercent(double value, Unit measure) : base(value, measure)
		{
		}

		public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
		{
			return dramevel.ip.bi.@base.application.@base.ValueType.PERCENT;
		}

		public virtual int getScalingFactor()
		{
			// Returns the constant 0 for every percent cell.
			return 0;
		}
	}

}
