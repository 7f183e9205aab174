/*
 * Result value calculator whose per-cell compute always yields a no-presentation value from the
 * injected factory. It flags the cell as a list-calculation result when the row or column focus
 * element is expanded. Its accumulating methods (addDataCell, the parameterless compute, reset) do
 * no work.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
    public class HideCalculator : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IResultValueCalculator
    {
        private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory valueFactory;



        public HideCalculator(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory valueFactory, bool nonZero)
        {
            this.valueFactory = valueFactory;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue compute(IRsDataCellBase dataCell, CalculationBand columnsBand, CalculationBand rowsBand)
        {
            // Either band qualifies on its own, and a null focus element only skips that band's
            // check; e.g. collapsed rows with expanded columns still flag the cell.
            if ((columnsBand.focusElement != null && columnsBand.focusElement.getDrillState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED) || (rowsBand.focusElement != null && rowsBand.focusElement.getDrillState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED))
            {
                dataCell.setListCalculationResult(true);
            }
            // Returned whatever the drill state is, so setting the flag above is the only effect
            // the bands have.
            return this.valueFactory.createValue(dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NO_PRESENTATION, true);
        }

        public virtual bool addDataCell(IRsDataCellBase dataCell)
        {
            return false;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue compute()
        {
            return null;
        }

        public virtual void reset()
        {
        }
    }
}
