/*
 * Computes a sample variance or standard deviation over cells fed in one at a time. addDataCell
 * turns each accepted cell into a number and adds it to a running sum, a running sum of squares
 * and a count. It also takes the inherited result value from the first valid cell. compute turns
 * the three totals into the result and writes it into that value, and reset clears everything
 * before the next list. getStateContainer and setState save and restore the totals, so a partly
 * done calculation can be resumed.
 */
using java.lang;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
	public partial class DeviationVarianceCalculator : DetailCalculatorSiblingsOnly, IResultValueCalculator
	{
		/// <summary>
		/// 1000 * 60 * 60 * 24 = 86,400,000, which fits in int arithmetic before widening to long.
		/// </summary>
		protected internal static readonly long MILLISECONDS_PER_DAY = 1000 * 60 * 60 * 24;
		protected internal static readonly long MAX_DAYS = long.MaxValue / MILLISECONDS_PER_DAY;
		// if a milliseconds value is bigger than Long.MAX_VALUE / 1000, an overflow occurs while calculating the deviation
		protected internal static readonly long MAX_SECONDS = long.MaxValue / 1000;
		private readonly bool nonZero;
		private readonly bool variance;

		/// <summary>
		/// Running totals; reset, getStateContainer and setState are the only other places that
		/// touch them.
		/// </summary>
		private double square = 0;
		private double sum = 0;
		private int counter = 0;

		public DeviationVarianceCalculator(IListCalculationValueFactory valueFactory, bool nonZero, bool variance)
			: base(valueFactory)
		{
			this.nonZero = nonZero;
			this.variance = variance;
		}

		/// <summary>
		/// Adds a cell to the running sums. Dates count in days or milliseconds and time spans in
		/// seconds, as in SumCalculator. In nonZero mode only NORMAL cells count; otherwise every
		/// valid cell does, zeros included.
		/// </summary>
		public override bool addDataCell(IRsDataCellBase dataCell)
		{
			// A text cell makes the whole result undefined; the cell is reported as accepted but
			// adds nothing to the totals.
			if (dataCell.getBaseValueType().isString())
			{
				value = valueFactory.getUndefinedValue();
				return true;
			}
			dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException valueException = dataCell.getValueException();
			// The result value is created only from the first non-NULL valid cell; later cells
			// keep it unless it is still unset or NULL-flagged.
			if ((value == null || value.getValueException() == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL) && valueException != dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL && valueException.isValidValue())
			{
				value = valueFactory.createValue(dataCell, true);
			}
			// The cell is skipped when there is no result value yet, when the cell is invalid, or
			// in nonZero mode when it is anything other than NORMAL.
			if (value == null || !valueException.isValidValue() || (nonZero && valueException != dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NORMAL))
			{
				return false;
			}
			double x;
			if (value.getValueType() == ValueType.CALENDAR_DAY)
			{
				// This is long division, so part days are dropped: 129,600,000 ms (1.5 days)
				// becomes 1.
				x = dataCell.getDate().getTime() / MILLISECONDS_PER_DAY;
			}
			else if (value.getValueType() == ValueType.DATE_TIME)
			{
				x = dataCell.getDate().getTime();
			}
			else if (value.getValueType() == ValueType.TIMESPAN)
			{
				// The span is counted in seconds here; compute multiplies the result by 1000
				// again.
				x = dataCell.getTimeSpan() / 1000;
			}
			else
			{
				x = dataCell.getValue();
			}
			sum += x;
			square += x * x;
			counter++;
			return true;
		}

		/// <summary>
		/// The sample variance, (sum of squares - sum * sum / n) / (n - 1), or its square root for
		/// the deviation. One value alone varies by 0.
		/// </summary>
		public override ListCalculationValue compute()
		{
			if (value == null || value.getValueException() == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL || counter == 0)
			{
				return valueFactory.getNullValue();
			}
			if (!value.getValueException().isValidValue())
			{
				return value;
			}
			// Example: the values 2, 4 and 6 give sum 12, square 56 and n 3, so (56 - 144 / 3) / 2
			// = 4, and the deviation is 2. Max keeps a slightly negative rounding result from
			// making Sqrt return NaN.
			double result = counter > 1 ? System.Math.Max(0.0, (square - sum * sum / counter) / (counter - 1)) : 0.0;
			if (!variance)
			{
				result = System.Math.Sqrt(result);
			}
			if (value.getValueType() == ValueType.TIMESPAN)
			{
				// If the result has more seconds than MAX_SECONDS, multiplying by 1000 would go
				// past the range of long, so null is returned.
				if (result > MAX_SECONDS)
				{
					return null;
				}
				// Example: 2.5 seconds is stored as 2500.
				value.setTimeSpan((long)System.Math.Round(result * 1000.0));
			}
			else
			{
				value.setValue(result);
			}
			return value;
		}

		protected internal override void compute(int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
		{
			base.compute(columns, rows, dataCells, numberOfNotNullDataCells);
		}

		public override void reset()
		{
			square = 0;
			sum = 0;
			counter = 0;
			value = null;
		}

		protected internal override bool hasStateContainer()
		{
			return true;
		}

		protected internal override object getStateContainer()
		{
			return new StateContainer(sum, square, counter);
		}

		protected internal override void setState(ListCalculationValue value, object stateContainer)
		{
			// stateContainer must be a StateContainer from getStateContainer, or the cast throws.
			base.setState(value);
			StateContainer stateContainerObject = (StateContainer)stateContainer;
			this.sum = stateContainerObject.sum;
			this.square = stateContainerObject.square;
			this.counter = stateContainerObject.counter;
		}

		public override void compute(IRsDataCellBase referenceDataCell, int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
		{
			// The reference cell is ignored; only the grid of cells is passed on.
			compute(columns, rows, dataCells, numberOfNotNullDataCells);
		}

		public override int getReferenceDataCellLevel()
		{
			return base.getReferenceDataCellLevel();
		}

		public override bool requiresReferenceDataCell()
		{
			return base.requiresReferenceDataCell();
		}

		protected internal override void setState(ListCalculationValue value)
		{
			base.setState(value);
		}

		internal sealed partial class StateContainer : Object
		{
			internal double sum;
			internal double square;
			internal int counter;

			internal StateContainer(double sum, double square, int counter)
			{
				this.sum = sum;
				this.square = square;
				this.counter = counter;
			}
		}
	}
}
