/*
 * A data-cell condition holds a data cell, a NumberOperator, and either one double value or a low
 * and high pair that setIntervall sets together.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition
{
    public interface IProviderQvDataCellCondition
    {
        NumberOperator getOperator();
        IProviderQvDataCell getDataCell();
        void setDataCell(IProviderQvDataCell ipqdc);
        void setOperator(NumberOperator no);
        void setValue(double d);
        double getValue();
        void setIntervall(double d1, double d2);
        double getLowValue();
        double getHighValue();
    }
}
