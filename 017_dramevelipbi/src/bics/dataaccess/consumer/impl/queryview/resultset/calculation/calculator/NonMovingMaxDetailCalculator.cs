/*
 * Gives every non-null cell in a rows-by-columns block the same value, which a MaxCalculator
 * computes over all of those cells. The first pass feeds each non-null cell into one calculator
 * built from the inherited value factory and the nonZero flag. The second pass writes a copy of
 * the single result back into the same cells. The reference cell and numberOfNotNullDataCells are
 * ignored, and requiresReferenceDataCell reports false.
 */
using System;

using IKVM.Attributes;

using ikvm.runtime;

using java;
using java.lang;

using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using String = System.String;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{

	[Implements(new String[]{"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IDetailValueCalculator"})]
	public class NonMovingMaxDetailCalculator : BaseCalculator, IDetailValueCalculator
	{
		// Forwards to the valueFactory field inherited from BaseCalculator, so the constructor
		// argument passed to base is what compute uses.
		[HideFromReflection]
		protected internal IListCalculationValueFactory valueFactory
		{
			[HideFromJava]
			get
			{
				return base.valueFactory;
			}
			[HideFromJava]
			set
			{
				base.valueFactory = value;
			}
		}

		[LineNumberTable(new byte[]{159, 137, 131, 105, 103})]
		public NonMovingMaxDetailCalculator(IListCalculationValueFactory valueFactory, bool nonZero) : base(valueFactory)
		{
			this.nonZero = nonZero;
		}

		[LineNumberTable(new byte[]{159, 175, 178, 103, 103, 107, 13, 40, 
			232, 72, 103, 103, 104, 108, 18, 43, 232, 71})]
		public virtual void compute(IRsDataCellBase referenceDataCell, int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
		{
			// A new calculator per call keeps results from earlier blocks out of this one; nonZero
			// is passed through unchanged.
			MaxCalculator maxCalculator = new MaxCalculator(valueFactory, nonZero);
			// dataCells must have at least rows rows, each with at least columns entries; null
			// slots are skipped here and in the write-back loop.
			for (int r = 0; r < rows; r += 1) {
				for (int c = 0; c < columns; c += 1) {
					if (dataCells[r][c] != null) {
						maxCalculator.addDataCell(dataCells[r][c]);
					}
				}
			}
			// Computed only after every cell is added. For a 2x2 block with one null slot, three
			// cells are added, the same three receive the result, and the null slot stays null.
			ListCalculationValue maxValue = maxCalculator.compute();
			for (int r = 0; r < rows; r += 1) {
				for (int c = 0; c < columns; c += 1) {
					if (dataCells[r][c] != null) {
						// Each cell gets its own getCopy() result rather than the shared maxValue
						// instance.
						dataCells[r][c].setListCalculationValue(maxValue.getCopy());
					}
				}
			}
		}

		public virtual bool requiresReferenceDataCell()
		{
			return false;
		}

		public virtual int getReferenceDataCellLevel()
		{
			return 0;
		}

		// Fixed at construction and read once per compute call.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool nonZero;
	}
}
