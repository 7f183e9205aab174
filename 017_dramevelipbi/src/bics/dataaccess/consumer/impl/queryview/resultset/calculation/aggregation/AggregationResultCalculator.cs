/*
 * Fills aggregation result cells of a two-axis result set. The constructor picks a list calculator
 * from the aggregation type. The public calculate then runs up to three passes: row results,
 * column results and the grand-total cell where both axes have a result tuple. Each pass resets
 * the shared state (empty, undefined, valueType and the calculator). It then feeds detail cells
 * through addDataCell until one returns true, and writes the outcome into the target cell through
 * compute. The state is shared across passes, so the reset before each target cell is what keeps
 * one aggregate from leaking into the next.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.aggregation
{
	[ImplementsAttribute(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.ICalculator"
	})]
	[Modifiers(Modifiers.Super)]
	internal sealed class AggregationResultCalculator : java.lang.Object, ICalculator
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ensureInitialized()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Synthetic | Modifiers.Static)]
		[LineNumberTable(20)]
		internal static int[] getAggregationTypeSwitchMap()
		{
			int[] switchMap = aggregationTypeSwitchMap;
			if (switchMap != null)
			{
				return switchMap;
			}
			switchMap = new int[QvCharacteristicResultAggregationType.values().Length];
			try
			{
				switchMap[QvCharacteristicResultAggregationType.AVERAGE.ordinal()] = 3;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[QvCharacteristicResultAggregationType.COUNT.ordinal()] = 4;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION.ordinal()] = 1;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[QvCharacteristicResultAggregationType.MAX.ordinal()] = 6;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[QvCharacteristicResultAggregationType.MIN.ordinal()] = 5;
			}
			catch (NoSuchFieldError)
			{
			}
			try
			{
				switchMap[QvCharacteristicResultAggregationType.SUM.ordinal()] = 2;
			}
			catch (NoSuchFieldError)
			{
			}
			aggregationTypeSwitchMap = switchMap;
			return switchMap;
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IQvDataCellInternal dataCell;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static IListCalculationValueFactory factory;

		private IResultValueCalculator calculator;

		// This is true until any non-null cell is added. compute turns it into the factory's null
		// value.
		private bool empty;

		// This is set when an added cell's value is not valid. compute then writes the undefined
		// value, whatever the calculator holds.
		private bool undefined;

		[Modifiers(Modifiers.Synthetic | Modifiers.Static | Modifiers.Private)]
		private static int[] aggregationTypeSwitchMap;

		private ValueType valueType;

		[LineNumberTable(new byte[]
		{
			40, 103, 103, 135, 107
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void reset()
		{
			this.empty = true;
			this.undefined = false;
			this.valueType = null;
			this.calculator.reset();
		}

		[LineNumberTable(new byte[]
		{
			160, 67, 99, 99, 103, 103, 110, 109, 225, 61, 40, 232, 72
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void calculate(IResultSetBase rs, int[] indicesToCalculate, int[] indicesToBeCalculeted)
		{
			int calculateCount = indicesToCalculate.Length;
			int targetCount = indicesToBeCalculeted.Length;
			for (int i = 0; i < targetCount; i++)
			{
				for (int j = 0; j < calculateCount; j++)
				{
					IRsDataCellBase dataCell = rs.getDataCell(indicesToCalculate[j], indicesToBeCalculeted[i]);
					if (this.addDataCell(dataCell))
					{
						return;
					}
				}
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 140, 98, 104, 130, 139, 103, 105, 107, 108, 255, 5, 60, 238, 72
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isValid(int[] indicesToBeCalculated, CalculationBand bandToBeCalculated)
		{
			bool isValid = true;
			if (indicesToBeCalculated.Length > 1)
			{
				return isValid;
			}
			if (bandToBeCalculated.hasSubBands())
			{
				for (int i = 0; i < bandToBeCalculated.getSubBands().Length; i++)
				{
					CalculationBand subBand = bandToBeCalculated.getSubBands()[i];
					if (subBand.hasResultTuple())
					{
						int index = subBand.getResultTuple().getAxisIndex();
						isValid = isValid && indicesToBeCalculated[0] != index && this.isValid(indicesToBeCalculated, subBand);
					}
				}
			}
			return isValid;
		}

		[LineNumberTable(new byte[]
		{
			160, 112, 139, 112, 155, 112, 133, 108, 134, 112, 101, 167
		})]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void compute(RsDataCellAggregation aggregationCell)
		{
			if (this.empty)
			{
				aggregationCell.setValue(factory.getNullValue());
				return;
			}
			if (this.undefined || !aggregationCell.isValidForAggregation())
			{
				aggregationCell.setValue(factory.getUndefinedValue());
				return;
			}
			ListCalculationValue listCalculationValue = this.calculator.compute();
			if (listCalculationValue == null)
			{
				aggregationCell.setValue(factory.getUndefinedValue());
				return;
			}
			aggregationCell.setValue(listCalculationValue);
		}

		// Null cells are skipped and never clear the empty flag; a cell whose value is not valid
		// makes the result undefined. The value type comes from the first valid cell that isn't
		// the NULL exception.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 86, 102, 130, 135, 139, 107, 107, 140, 252, 71, 103, 175
		})]
		public bool addDataCell(IRsDataCellBase dataCell)
		{
			if (dataCell == null)
			{
				return false;
			}
			dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException valueException = ((IRsDataCellCoreValues)dataCell).getValueException();
			if (valueException.isValidValue())
			{
				if (this.valueType == null)
				{
					if (!ReferenceEquals(valueException, dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL))
					{
						this.valueType = ((IRsDataCellCoreValues)dataCell).getValueType();
					}
				}
				this.empty = false;
				return calculator.addDataCell(dataCell);
			}
			this.empty = false;
			this.undefined = true;
			// Returning true stops the scan early. Once the flag is undefined, compute ignores the
			// calculator, so further cells cannot change the result.
			return true;
		}

		[LineNumberTable(new byte[]
		{
			159, 164, 234, 90
		})]
		static AggregationResultCalculator()
		{
			factory = new AggregationResultCalculatorValueFactory();
		}

		[LineNumberTable(new byte[]
		{
			10, 104, 140, 159, 22, 118, 133, 113, 133, 133,
			113, 133, 113, 133, 118, 192
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AggregationResultCalculator(AggregationCalculator calculator)
		{
			this.dataCell = calculator.getDataCell();
			// Every calculator is built with the shared factory and false. Types not covered by a
			// case leave the calculator field unassigned.
			switch (AggregationResultCalculator.getAggregationTypeSwitchMap()[calculator.getAggregation().ordinal()])
			{
			case 3:
				AverageCalculator.cho();
				this.calculator = new AverageCalculator(factory, false);
				return;
			case 4:
				this.calculator = new CountCalculator(factory, false);
				return;
			case 1:
				return;
			case 6:
				this.calculator = new MaxCalculator(factory, false);
				return;
			case 5:
				this.calculator = new MinCalculator(factory, false);
				return;
			case 2:
				SumCalculator.chn();
				this.calculator = new SumCalculator(factory, false);
				return;
			default:
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			49, 98, 107, 140, 98, 108, 173, 98, 194, 120,
			110, 102, 136, 105, 104, 119, 102, 102, 104, 138,
			107, 110, 237, 56, 236, 77, 119, 102, 135, 111,
			105, 104, 119, 102, 102, 104, 138, 112, 111, 232,
			56, 236, 79, 142, 102, 135, 102, 136, 102, 112,
			137, 106, 173
		})]
		public void calculate(IResultSetBase rs, int firstIndex, CalculationBand firstBand, int secondIndex, CalculationBand secondBand)
		{
			int firstAxisIndex = -1;
			if (firstBand.hasResultTuple())
			{
				firstAxisIndex = firstBand.getResultTuple().getAxisIndex();
			}
			int secondAxisIndex = -1;
			if (secondBand.hasResultTuple())
			{
				secondAxisIndex = secondBand.getResultTuple().getAxisIndex();
			}
			int[] firstDetailIndices = null;
			int[] secondDetailIndices = null;
			// Short-circuiting means the cast to AggregationCalculationBand only runs once the
			// band has a result tuple; a band of another type would fail the cast there.
			if (secondAxisIndex >= 0 && ((AggregationCalculationBand)secondBand).isFocusAxis())
			{
				// In this pass each index from the first band gets its own aggregate over cells
				// (index, d), for every detail index d of the second band. That aggregate is
				// written into cell (index, secondAxisIndex).
				int[] indices = firstBand.getIndices(this.dataCell);
				secondDetailIndices = secondBand.getDetailIndices();
				if (indices.Length > 0)
				{
					int[] indicesToBeCalculated = new int[1];
					foreach (int index in indices)
					{
						// Resetting per index keeps the aggregate from the previous index out of
						// this cell. If no detail indices exist, compute writes the null value.
						this.reset();
						indicesToBeCalculated[0] = index;
						if (secondDetailIndices.Length > 0)
						{
							this.calculate(rs, indicesToBeCalculated, secondDetailIndices);
						}
						IRsDataCellBase dataCell = rs.getDataCell(index, secondAxisIndex);
						if (this.isValid(indicesToBeCalculated, firstBand))
						{
							this.compute((RsDataCellAggregation)dataCell);
						}
					}
				}
			}
			if (firstAxisIndex >= 0 && ((AggregationCalculationBand)firstBand).isFocusAxis())
			{
				// This mirrors the first pass with the axes swapped. Cells (f, index2) are
				// aggregated into (firstAxisIndex, index2).
				firstDetailIndices = firstBand.getDetailIndices();
				int[] indices2 = secondBand.getIndices(this.dataCell);
				if (indices2.Length > 0)
				{
					int[] indicesToBeCalculated2 = new int[1];
					foreach (int index2 in indices2)
					{
						this.reset();
						indicesToBeCalculated2[0] = index2;
						if (firstDetailIndices.Length > 0)
						{
							this.calculate(rs, firstDetailIndices, indicesToBeCalculated2);
						}
						RsDataCellAggregation rsDataCellAggregation = (RsDataCellAggregation)rs.getDataCell(firstAxisIndex, index2);
						if (this.isValid(indicesToBeCalculated2, secondBand))
						{
							this.compute(rsDataCellAggregation);
						}
					}
				}
			}
			// The grand-total pass needs both result tuples but not a focus axis. It reuses detail
			// indices already fetched and aggregates every detail cell pair into (firstAxisIndex,
			// secondAxisIndex), with no isValid check.
			if (secondAxisIndex >= 0 && firstAxisIndex >= 0)
			{
				if (firstDetailIndices == null)
				{
					firstDetailIndices = firstBand.getDetailIndices();
				}
				if (secondDetailIndices == null)
				{
					secondDetailIndices = secondBand.getDetailIndices();
				}
				this.reset();
				if (firstDetailIndices.Length > 0 && secondDetailIndices.Length > 0)
				{
					this.calculate(rs, firstDetailIndices, secondDetailIndices);
				}
				IRsDataCellBase dataCell2 = rs.getDataCell(firstAxisIndex, secondAxisIndex);
				this.compute((RsDataCellAggregation)dataCell2);
			}
		}
	}
}
