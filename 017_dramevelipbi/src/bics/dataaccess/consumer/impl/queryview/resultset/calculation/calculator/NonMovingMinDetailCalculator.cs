/*
 * Computes one minimum over every non-null cell of a rows-by-columns grid and writes that same
 * result into each of those cells, so every filled position ends up with an equal value. A
 * MinCalculator built from the inherited value factory and the nonZero flag collects the cells in
 * a first pass. A second pass gives each non-null cell its own result from getCopy; null cells are
 * skipped in both passes.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator {
   public class NonMovingMinDetailCalculator : BaseCalculator, IDetailValueCalculator {
      private readonly bool nonZero;

      public NonMovingMinDetailCalculator(IListCalculationValueFactory valueFactory, bool nonZero) : base(valueFactory) {
         this.nonZero = nonZero;
      }

      /// <summary>
      /// dataCells is indexed [row][column] and must hold at least rows arrays of at least columns
      /// entries each, or the loops throw IndexOutOfRangeException.
      /// </summary>
      public virtual void compute(IRsDataCellBase referenceDataCell, int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells) {
         MinCalculator calculator = new MinCalculator(this.valueFactory, this.nonZero);

         for (int row = 0; row < rows; ++row) {
            for (int column = 0; column < columns; ++column) {
               if (dataCells[row][column] != null) {
                  calculator.addDataCell(dataCells[row][column]);
               }
            }
         }

         ListCalculationValue minValue = calculator.compute();

         for (int row = 0; row < rows; ++row) {
            for (int column = 0; column < columns; ++column) {
               if (dataCells[row][column] != null) {
                  dataCells[row][column].setListCalculationValue(minValue.getCopy());
               }
            }
         }

      }

      /// <summary>
      /// Together with getReferenceDataCellLevel, tells callers that compute works without a
      /// reference cell.
      /// </summary>
      public virtual bool requiresReferenceDataCell() {
         return false;
      }

      public virtual int getReferenceDataCellLevel() {
         return 0;
      }
   }
}
