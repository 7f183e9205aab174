/*
 * Data cell for an undefined value: it passes the value type and measure to the base and reports
 * UNDEFINED as its value exception, which the base class also uses as its text.
 */
using java;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.poly.provider.obj.measure;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.exception
{
    public class MokuRsDataCellUndefined : AbstractMokuRsDataCellValueException
    {
        public MokuRsDataCellUndefined(ValueType valueType, IMokuMeasure measure)
            : base(valueType, measure)
        {
        }

        public override dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException()
        {
            return dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED;
        }
    }
}
