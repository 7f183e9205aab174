/*
 * Aggregates result-set data cells into one list-calculation value per target cell, using the
 * result calculation chosen in the constructor. The public calculate walks the cells of a main
 * band and a detail band. For each target cell it calls reset, feeds the contributing cells
 * through addDataCell into the chosen IResultValueCalculator, and then compute writes the outcome
 * onto the target cell. The empty, undefined and valueType fields hold the state of one target
 * cell only, so reset must run before every new accumulation.
 */
#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation
{

	using HideCalculator = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.HideCalculator;
	using ICalculator = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.ICalculator;
	using IResultValueCalculator = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IResultValueCalculator;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using BicsProgrammErrorException = dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException;
	using DataCell = dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell;
	using ValueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;
	using IRsDataCellCoreValues = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues;
	using IResultSetBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase;
	using IRsDataCellBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase;

	sealed class ListCalculationResultCalculator : ICalculator
	{
		/// <summary>
		/// Supplies the data cell used to pick band indices, and the null and undefined values that
		/// are written when nothing can be computed.
		/// </summary>
		private ListCalculator listCalculator;
		/// <summary>
		/// Accumulator chosen once in the constructor from the ResultCalculation; it is reused
		/// across target cells and cleared by reset.
		/// </summary>
		private IResultValueCalculator calculator;
		/// <summary>
		/// Stays true until a cell with a valid value is added; while it is true, compute writes
		/// the null value instead of asking the calculator.
		/// </summary>
		private bool empty;
		private bool undefined = false;
		/// <summary>
		/// Value type of the first added cell whose value is valid and not NULL; cleared by reset.
		/// </summary>
		private ValueType valueType = null;

		public void reset()
		{
			this.empty = true;
			this.undefined = false;
			this.valueType = null;
			this.calculator.reset();
		}

		/// <summary>
		/// Feeds every cell at the crossing of the given main and detail indices, detail outer and
		/// main inner, and stops as soon as addDataCell returns true, leaving the remaining cells
		/// unread.
		/// </summary>
		private void calculate(IResultSetBase data, int[] mainIndices, int[] detailIndices)
		{
			int mainSize = mainIndices.Length;
			int detailSize = detailIndices.Length;

			for (int d = 0; d < detailSize; ++d)
			{
				for (int m = 0; m < mainSize; ++m)
				{
					IRsDataCellBase cell = data.getDataCell(mainIndices[m], detailIndices[d]);
					if (this.addDataCell(cell))
					{
						return;
					}
				}
			}
		}

		/// <summary>
		/// Decides whether a target picked by a single index may be written. With more than one
		/// index it returns true at once. Otherwise it returns false when the index equals the axis
		/// index of the result tuple of any sub band, recursing only into sub bands that have a
		/// result tuple. Callers pass a one-element array. Example: index 4 and a sub band whose
		/// result tuple sits at axis index 4 give false, so that cell is not written.
		/// </summary>
		private bool isValid(int[] mainIndices, CalculationBand band)
		{
			bool valid = true;
			if (mainIndices.Length > 1)
			{
				return valid;
			}
			if (band.hasSubBands())
			{
				for (int i = 0; i < band.getSubBands().Length; i++)
				{
					CalculationBand subBand = band.getSubBands()[i];
					if (subBand.hasResultTuple())
					{
						int subBandAxisIndex = subBand.getResultTuple().getAxisIndex();
						// Once valid is false, the && short-circuits, so later sub bands are
						// neither compared nor recursed into.
						valid = valid && (mainIndices[0] != subBandAxisIndex) && isValid(mainIndices, subBand);
					}
				}
			}
			return valid;
		}

		/// <summary>
		/// Writes the accumulated outcome onto cell and ignores a null cell. HideCalculator is the
		/// only calculator given the cell and both bands; the others compute only from what was
		/// added.
		/// </summary>
		public void compute(IRsDataCellBase cell, CalculationBand mainBand, CalculationBand detailBand)
		{
			if (cell == null)
			{
				return;
			}

			if (this.empty)
			{
				cell.setListCalculationValue(this.listCalculator.getNullValue());
			}
			else if (this.undefined)
			{
				cell.setListCalculationValue(this.listCalculator.getUndefinedValue());
			}
			else
			{
				ListCalculationValue result;
				if (this.calculator is HideCalculator)
				{
					result = ((HideCalculator) this.calculator).compute(cell, mainBand, detailBand);
				}
				else
				{
					result = this.calculator.compute();
				}
				// A null result from the calculator is shown as the undefined value rather than
				// left unset.
				if (result == null)
				{
					cell.setListCalculationValue(this.listCalculator.getUndefinedValue());
				}
				else
				{
					cell.setListCalculationValue(result);
				}
			}
		}

		/// <summary>
		/// Returns the calculator's answer, which the private calculate treats as a signal to stop.
		/// Null cells, and cells whose value exception is not a valid value, return false, are
		/// skipped and leave empty unchanged.
		/// </summary>
		public bool addDataCell(IRsDataCellBase cell)
		{
			if (cell == null)
			{
				return false;
			}
			else
			{
				ValueException valueException = ((IRsDataCellCoreValues) cell).getValueException();
				if (valueException.isValidValue())
				{
					if (this.valueType == null)
					{
						// A valid NULL value still clears empty but does not fix the value type,
						// so a later non-NULL cell can set it.
						if (valueException != ValueException.NULL)
						{
							this.valueType = ((IRsDataCellCoreValues) cell).getValueType();
						}
					}
					this.empty = false;
					return this.calculator.addDataCell(cell);
				}
				return false;
			}
		}

		/// <summary>
		/// Maps each supported ResultCalculation to a calculator. SUM_ROUNDED and the _ONLY_NORMAL
		/// variants pass true as the second argument to the same class as their plain form.
		/// DEVIATION and VARIANCE differ only in the third argument.
		/// </summary>
		internal ListCalculationResultCalculator(ListCalculator listCalculator, DataCell.ResultCalculation resultCalculation)
		{
			this.listCalculator = listCalculator;
			if (resultCalculation == DataCell.ResultCalculation.HIDE)
			{
				this.calculator = new HideCalculator(this.listCalculator, false);
			} else if (resultCalculation == DataCell.ResultCalculation.SUM) {
					this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.SumCalculator(this.listCalculator, false);
			}
			else if (resultCalculation == DataCell.ResultCalculation.SUM_ROUNDED)
			{
					this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.SumCalculator(this.listCalculator, true);
			} else if (resultCalculation == DataCell.ResultCalculation.MIN)
			{
					this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.MinCalculator(this.listCalculator, false);
			} else if (resultCalculation == DataCell.ResultCalculation.MAX)
			{
					this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.MaxCalculator(this.listCalculator, false);
			} else if (resultCalculation == DataCell.ResultCalculation.AVERAGE)
			{
					this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.AverageCalculator(this.listCalculator, false);
			}
			else if (resultCalculation == DataCell.ResultCalculation.AVERAGE_ONLY_NORMAL)
			{
					this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.AverageCalculator(this.listCalculator, true);
			} else if (resultCalculation == DataCell.ResultCalculation.MEDIAN)
			{
					this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.MedianCalculator(this.listCalculator, false);
			} else if (resultCalculation == DataCell.ResultCalculation.MEDIAN_ONLY_NORMAL)
			{
					this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.MedianCalculator(this.listCalculator, true);
			} else if (resultCalculation == DataCell.ResultCalculation.COUNT)
			{
				this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.CountCalculator(this.listCalculator, false);
			}
			else if (resultCalculation == DataCell.ResultCalculation.COUNT_ONLY_NORMAL)
			{
				this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.CountCalculator(this.listCalculator, true);
			}
			else if (resultCalculation == DataCell.ResultCalculation.FIRST)
			{
				this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.FirstCalculator(this.listCalculator, false);
			}
			else if (resultCalculation == DataCell.ResultCalculation.FIRST_ONLY_NORMAL)
			{
				this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.FirstCalculator(this.listCalculator, true);
			}
			else if (resultCalculation == DataCell.ResultCalculation.LAST)
			{
				this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.LastCalculator(this.listCalculator, false);
			}
			else if (resultCalculation == DataCell.ResultCalculation.LAST_ONLY_NORMAL)
			{
				this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.LastCalculator(this.listCalculator, true);
			}
			else if (resultCalculation == DataCell.ResultCalculation.DEVIATION)
			{
					this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.DeviationVarianceCalculator(this.listCalculator, false, false);
			}
			else if (resultCalculation == DataCell.ResultCalculation.VARIANCE)
			{
					this.calculator = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.DeviationVarianceCalculator(this.listCalculator, false, true);
			}
			else
			{
				// Any other operator stops construction with a programming error, so every
				// instance has a calculator.
				throw new BicsProgrammErrorException("Unsupported result calculation operator: " + resultCalculation.getName());
			}
		}

		/// <summary>
		/// Runs up to three passes. A band's result tuple gives the axis index of its result line,
		/// and -1 means the band has no tuple, which skips the passes that need it. Example: a main
		/// result tuple at axis index 5 and no detail tuple give mainIndex 5 and detailIndex -1.
		/// Only the second pass then runs: for each detail index d, the cells (m, d) over every
		/// main detail index m are aggregated into cell (5, d).
		/// </summary>
		public void calculate(IResultSetBase data, int axisType, CalculationBand mainBand, int detailAxisType, CalculationBand detailBand)
		{
			int mainIndex = -1;
			if (mainBand.hasResultTuple())
			{
				mainIndex = mainBand.getResultTuple().getAxisIndex();
			}
			int detailIndex = -1;
			if (detailBand.hasResultTuple())
			{
				detailIndex = detailBand.getResultTuple().getAxisIndex();
			}
			int[] mainDetailIndices = null;
			int[] detailDetailIndices = null;
			//
			// cell calculation for one column/row (over all detail (rows/colums)
			//
			if (detailIndex >= 0)
			{
				// First pass: for each main index the band selects, aggregate along the detail
				// band's detail indices into the cell on the detail result line.
				int[] mainIndices = mainBand.getIndices(this.listCalculator.getDataCell());
				detailDetailIndices = detailBand.getDetailIndices();
				if (mainIndices.Length > 0)
				{
					// A one-element array reused on every iteration, so the single index can be
					// passed where calculate and isValid expect arrays.
					int[] detail = new int[1];
					foreach (int mainIndex2 in mainIndices)
					{
						// Clears the previous target's state; without it, values from the prior
						// row or column would be added in.
						reset();
						detail[0] = mainIndex2; // iterate over main indices
						// With no detail indices nothing is added, so empty stays true and compute
						// writes the null value.
						if (detailDetailIndices.Length > 0)
						{
							calculate(data, detail, detailDetailIndices);
						}
						IRsDataCellBase cell = data.getDataCell(mainIndex2, detailIndex);
						if (isValid(detail, mainBand))
						{
							compute(cell, mainBand, detailBand);
						}
					}
				}
			}

			//
			// cell calculation for one row/colum (over all detail (colums/rows)
			//
			if (mainIndex >= 0)
			{
				// Second pass mirrors the first with the roles swapped: each detail index the band
				// selects gets the aggregate over all main detail indices, written on the main
				// result line.
				mainDetailIndices = mainBand.getDetailIndices();
				int[] detailIndices = detailBand.getIndices(this.listCalculator.getDataCell());
				if (detailIndices.Length > 0)
				{
					int[] detail = new int[1];
					foreach (int detailIndex2 in detailIndices)
					{
						reset();
						detail[0] = detailIndex2; // iterate over detail indices
						if (mainDetailIndices.Length > 0)
						{
							calculate(data, mainDetailIndices, detail);
						}
						IRsDataCellBase cell = data.getDataCell(mainIndex, detailIndex2);
						if (isValid(detail, detailBand))
						{
							compute(cell, mainBand, detailBand);
						}
					}
				}
			}

			//
			// cell calculation for one cell
			//
			if ((detailIndex >= 0) && (mainIndex >= 0))
			{
				// Third pass: the crossing of both result lines aggregates over every main and
				// detail detail index, reusing the arrays already fetched by the earlier passes.
				if (mainDetailIndices == null)
				{
					mainDetailIndices = mainBand.getDetailIndices();
				}
				if (detailDetailIndices == null)
				{
					detailDetailIndices = detailBand.getDetailIndices();
				}
				this.reset();
				if ((mainDetailIndices.Length > 0) && (detailDetailIndices.Length > 0))
				{
					calculate(data, mainDetailIndices, detailDetailIndices);
				}
				IRsDataCellBase cell = data.getDataCell(mainIndex, detailIndex);
				// Unlike the other two passes, this write is not gated by isValid.
				this.compute(cell, mainBand, detailBand);
			}
		}
	}

}
