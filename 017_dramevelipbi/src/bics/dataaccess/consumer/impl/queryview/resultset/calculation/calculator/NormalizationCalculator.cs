/*
 * Turns each data cell of a block into a percentage of one reference cell and stores the outcome
 * as that cell's list calculation value, built by the inherited value factory. The reference
 * cell's level is fixed at construction and reported through getReferenceDataCellLevel, and
 * requiresReferenceDataCell always answers true.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IDetailValueCalculator"
	})]
	public class NormalizationCalculator : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.BaseCalculator, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IDetailValueCalculator
	{
		// Fixed at construction. This class only hands it back through getReferenceDataCellLevel
		// and does not read it in compute.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int referenceCellLevel;

		// Forwards to the base class field, so compute creates its results through the same
		// factory the constructor passed to the base.
		[HideFromReflection]
		protected internal dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory valueFactory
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

		[LineNumberTable(new byte[]
		{
			159, 165, 105, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NormalizationCalculator(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory valueFactory, int level) : base(valueFactory)
		{
			this.referenceCellLevel = level;
		}

		public virtual bool requiresReferenceDataCell()
		{
			return true;
		}

		public virtual int getReferenceDataCellLevel()
		{
			return this.referenceCellLevel;
		}

		/// <summary>
		/// Gives each cell its share of the reference cell in percent. A reference of 0 gives
		/// DIFF0, and a cell or reference without a valid value passes its value exception on.
		/// </summary>
		public virtual void compute(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase referenceDataCell, int columns, int rows, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
		{
			// Read once before the loops. A missing reference cell is treated as carrying the NULL
			// value exception.
			dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException referenceException = referenceDataCell == null ? dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL : ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)referenceDataCell).getValueException();
			// Walks rows outermost and indexes dataCells[row][column], so each array row must hold
			// at least columns entries.
			for (int i = 0; i < rows; i++)
			{
				for (int j = 0; j < columns; j++)
				{
					dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase dataCell = dataCells[i][j];
					if (dataCell == null)
					{
						continue;
					}
					dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException cellException = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues)dataCell).getValueException();
					// Cells whose exception is NULL are left untouched and keep whatever list
					// calculation value they already had.
					if (cellException == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL)
					{
						continue;
					}
					dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue result;
					// The cell's own exception wins over the reference's, and both win over the
					// zero check. The reference's value is therefore read only when both
					// exceptions are valid.
					if (!cellException.isValidValue())
					{
						result = this.valueFactory.createValue(cellException, false);
					}
					else if (!referenceException.isValidValue())
					{
						result = this.valueFactory.createValue(referenceException, false);
					}
					else if (referenceDataCell.getValue() == 0.0)
					{
						result = this.valueFactory.createValue(dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.DIFF0, false);
					}
					else
					{
						// Example: a cell of 25 against a reference of 200 gives 25 / 200 * 100 =
						// 12.5, typed as PERCENT. A negative reference gives a negative share.
						result = this.valueFactory.createValue(dramevel.ip.bi.@base.application.@base.ValueType.PERCENT, false);
						result.setValue(dataCell.getValue() / referenceDataCell.getValue() * 100.0);
					}
					dataCell.setListCalculationValue(result);
				}
			}
		}
	}
}
