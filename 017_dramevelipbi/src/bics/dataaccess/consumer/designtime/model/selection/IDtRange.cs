/*
 * Extends an interval with a sign and an operator, both taken from the Selection constants, which
 * qualify the low and high members of the range.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection
{
	public interface IDtRange : IDtInterval {

		dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign getSign();

		void setSign(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign sign);

		dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator getOperator();

		void setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator);

	}
}
