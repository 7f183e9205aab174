/*
 * Finds the minimum among data cells fed one at a time through addDataCell, keeping the running
 * result in the inherited value object. The first usable cell creates that object through the
 * factory. Later cells only lower its date, time span or numeric value in place, depending on the
 * value type. compute() hands back the accumulated object, or the factory's null value when no
 * cell was accepted. reset() clears it so the same instance can run again, and the grid-based
 * compute overloads and state members defer to the base class.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;

	using ValueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;
	using ListCalculationValue = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.ListCalculationValue;
	using IListCalculationValueFactory = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory;
	using IRsDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell;
	using IRsDataCellBaseValues = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellBaseValues;
	using IRsDataCellCoreValues = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

    [ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IResultValueCalculator"})]
    public class MinCalculator : DetailCalculatorSiblingsOnly, IResultValueCalculator
    {
        // When set, any cell whose value exception is not NORMAL is skipped; when clear, only NULL
        // cells are skipped.
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private bool nonZero;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 136, 67, 105, 103})]
		public MinCalculator(IListCalculationValueFactory valueFactory, bool nonZero) : base(valueFactory)
        {
            int skipZero = nonZero ? 1 : 0;
            MinCalculator _ = this;
            this.nonZero = skipZero != 0;
        }

		[IKVM.Attributes.HideFromReflection]
		protected internal ListCalculationValue value
        {
			[IKVM.Attributes.HideFromJava]
			get
			{
			    return base.value;
			}

			[IKVM.Attributes.HideFromJava]
			set
			{
			    base.value = value;
			}
        }

		[IKVM.Attributes.HideFromReflection]
		protected internal IListCalculationValueFactory valueFactory
        {
			[IKVM.Attributes.HideFromJava]
			get
			{
			    return base.valueFactory;
			}

			[IKVM.Attributes.HideFromJava]
			set
			{
			    base.valueFactory = value;
			}
        }

		// Forwards unchanged to the base; the five-argument overload further down also ends up
		// here.
		[IKVM.Attributes.HideFromReflection]
		protected internal override void compute(int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
	    {
	        base.compute(columns, rows, dataCells, numberOfNotNullDataCells);
	    }

		public override void reset()
        {
            // Dropping the reference means the next accepted cell creates a fresh value instead of
            // being compared against the old minimum.
            value = null;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{159, 184, 123, 113, 162, 123, 162, 112, 162, 98, 107, 140, 127, 7, 115, 101, 107, 127, 24, 145, 112, 118, 145, 101, 120, 113, 113, 107, 113, 241, 69})]
		public override bool addDataCell(IRsDataCellBase dataCell)
        {
			ValueType valueType;
            // A string-typed cell makes the whole minimum undefined, replacing any result gathered
            // so far. This is the only path that returns true.
            if ((object) ((IRsDataCellBaseValues) dataCell).getBaseValueType() != null && ((IRsDataCellBaseValues) dataCell).getBaseValueType().isString())
            {
				value = valueFactory.getUndefinedValue();
				return true;
			}

			// This runs before the NULL test, so with nonZero set it already excludes NULL cells,
			// since they are not NORMAL.
			if (nonZero && (object) ((IRsDataCellCoreValues) dataCell).getValueException() != (object) ValueException.NORMAL)
            {
                return false;
            }

            if ((object) ((IRsDataCellCoreValues) dataCell).getValueException() == (object) ValueException.NULL)
            {
                return false;
            }

            valueType = null;
            // valueType stays null while nothing has been accepted; the condition below
            // short-circuits on the null value before valueType is dereferenced.
            if ((object) value != null)
            {
                valueType = value.getValueType();
            }

            // A date-based running value without a date is treated like an empty one and rebuilt
            // from the current cell.
            if ((object) value == null || valueType.isDateBased() && (object) value.getDate() == null)
            {
				value = valueFactory.createValue(dataCell, true);
            }
            else if (valueType.isDateBased())
            {
				// Cells without a date never replace the date; otherwise the earlier of the two
				// dates wins.
				if ((object) ((IRsDataCellCoreValues) dataCell).getDate() != null && ((object) value.getDate() == null || ((IRsDataCellCoreValues) dataCell).getDate().CompareTo(value.getDate()) < 0))
				{
					value.setDate(((IRsDataCellCoreValues) dataCell).getDate());
				}
			}
			else if ((object) valueType == (object) ValueType.TIMESPAN)
			{
				if (((IRsDataCellCoreValues) dataCell).getTimeSpan() < value.getTimeSpan())
				{
					value.setTimeSpan(((IRsDataCellCoreValues) dataCell).getTimeSpan());
				}
			}
			else if (((IRsDataCellCoreValues) dataCell).getValue() < value.getValue())
			{
                // Only strictly smaller values replace the minimum, so on a tie the earlier cell's
                // currency and precision stay. For example, values 5, 3, 3, 7 create 5, lower it
                // to 3 once, and end at 3.
                value.setValue(((IRsDataCellCoreValues) dataCell).getValue());
                // The currency unit moves with the winning value but is never compared, so cells
                // in different units are ranked by raw value alone.
                value.setCurrencyUnit(((IRsDataCellCoreValues) dataCell).getCurrencyUnit());
				// Percent values keep the decimal places and numerical precision they got when the
				// value was first created.
				if ((object) valueType != (object) ValueType.PERCENT)
				{
					value.setDefaultDecimalPlaces(((IRsDataCell) dataCell).getDefaultDecimalPlaces());
					value.setNumericalPrecision(((IRsDataCell) dataCell).getNumericalPrecision());
				}
			}

			// Every cell other than a string-typed one ends here with false, whether it was
			// skipped or accepted.
			return false;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{39, 107, 142})]
		public override ListCalculationValue compute()
		{
			// Returns the live accumulated object, which later addDataCell calls keep modifying
			// until reset drops the reference.
			return (object) value == null ? valueFactory.getNullValue() : value;
		}

		protected internal override bool hasStateContainer()
        {
            // No separate state container is kept; the running value is the only state.
            return false;
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]{59, 108})]
		public override void compute(IRsDataCellBase referenceDataCell, int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
		{
			// The reference cell is ignored, because the minimum needs only the grid of cells.
			compute(columns, rows, dataCells, numberOfNotNullDataCells);
		}

	    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.LineNumberTable((ushort)1)]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int getReferenceDataCellLevel()
		{
			return base.getReferenceDataCellLevel();
		}

	    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[IKVM.Attributes.LineNumberTable((ushort)1)]
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool requiresReferenceDataCell()
		{
			return base.requiresReferenceDataCell();
		}

	    [IKVM.Attributes.HideFromReflection]
		protected internal override object getStateContainer()
		{
			return base.getStateContainer();
		}

	    [IKVM.Attributes.HideFromReflection]
		protected internal override void setState(ListCalculationValue value)
		{
			base.setState(value);
		}

	    [IKVM.Attributes.HideFromReflection]
		protected internal override void setState(ListCalculationValue value, object stateObject)
		{
			base.setState(value, stateObject);
		}
    }
}
