/*
 * Sums numeric, date, date-time and time-span cell values into a single double and turns that
 * total back into a ListCalculationValue. addDataCell builds the result value from the first valid
 * cell, adds each NORMAL cell in a unit chosen by the value type, and narrows decimal places and
 * precision. compute converts the double back into the value's type, returning null when the
 * result would not fit in a long. reset clears value, sum and isNull. The state container boxes
 * sum so the grid pass in DetailCalculatorSiblingsOnly can resume a column.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.math;
using java.util;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IResultValueCalculator", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator.IDetailValueCalculator" })]
    public class SumCalculator : DetailCalculatorSiblingsOnly, IResultValueCalculator, IDetailValueCalculator
    {
        // Milliseconds in a day, 86,400,000; the static constructor sets it together with the
        // limits below.
        protected internal static long MILLISECONDS_PER_DAY;

        // Largest day count whose millisecond value fits in a long: long.MaxValue / 86,400,000 =
        // 106,751,991,167.
        protected internal static long MAX_DAYS;

        // Largest second count whose millisecond value fits in a long: long.MaxValue / 1000.
        protected internal static long MAX_SECONDS;

        // Selects getRoundedValue instead of getValue for plain numeric cells.
        protected internal bool rounded;

        // Stays true until a ZERO or NORMAL cell is added; once it is false, compute returns null
        // for a date result that has no date.
        private bool isNull;

        // Running total in the unit of the value type: days for CALENDAR_DAY, milliseconds for
        // DATE_TIME, seconds for TIMESPAN, and otherwise the cell's number.
        protected internal double sum;

        [HideFromReflection]
        protected internal new ListCalculationValue value
        {
            [HideFromJava]
            get
            {
                return base.value;
            }
            [HideFromJava]
            set
            {
                base.value = value;
            }
        }

        [HideFromReflection]
        protected internal new IListCalculationValueFactory valueFactory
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

        // Empty; calling it from a subclass's static constructor makes this class's static
        // constructor run first.
        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void chn()
        {
        }

        [LineNumberTable(new byte[] {
            159, 130, 67, 105, 103, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SumCalculator(IListCalculationValueFactory valueFactory, bool rounded) : base(valueFactory)
        {
            this.rounded = rounded;
            isNull = true;
        }

        [LineNumberTable(new byte[] {
            83, 127, 1, 174, 117, 117, 115, 130,
            123, 130, 144, 159, 3, 122, 118, 130,
            123, 130, 112, 155, 122, 115, 130, 127,
            1, 101, 177
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ListCalculationValue compute()
        {
            // Either no valid cell has been added yet or the value came from a NULL cell; the
            // factory's null value stands for an empty total.
            if (value == null || value.getValueException() == ValueException.NULL)
            {
                return valueFactory.getNullValue();
            }
            // Values in an invalid state are returned unchanged; only valid values receive the
            // sum.
            if (value.getValueException().isValidValue())
            {
                if (value.getValueType() == ValueType.CALENDAR_DAY)
                {
                    // At or above MAX_DAYS, the product of days and milliseconds per day would
                    // overflow a long.
                    if (sum >= (double)MAX_DAYS)
                    {
                        return null;
                    }
                    if (value.getDate() == null && !isNull)
                    {
                        return null;
                    }
                    if (value.getDate() != null)
                    {
                        // Days back to milliseconds: a sum of 2 gives new Date(172,800,000).
                        value.setDate(new Date((long)Math.round(sum * (double)MILLISECONDS_PER_DAY)));
                    }
                }
                else if (value.getValueType() == ValueType.DATE_TIME)
                {
                    // The literal is long.MaxValue as a double, the limit for a millisecond
                    // timestamp.
                    if (sum >= 9.2233720368547758E+18)
                    {
                        return null;
                    }
                    if (value.getDate() == null && !isNull)
                    {
                        return null;
                    }
                    if (value.getDate() != null)
                    {
                        value.getDate().setTime((long)Math.round(sum));
                    }
                }
                else if (value.getValueType() == ValueType.TIMESPAN)
                {
                    if (sum > (double)MAX_SECONDS)
                    {
                        return null;
                    }
                    // Seconds back to milliseconds: a sum of 90 stores 90,000.
                    value.setTimeSpan((long)Math.round(sum * 1000.0));
                }
                else
                {
                    value.setValue(sum);
                }
            }
            // The live value object is returned, not a copy, and later addDataCell calls keep
            // changing it.
            return value;
        }

        [HideFromReflection]
        protected internal override void compute(int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
        {
            base.compute(columns, rows, dataCells, numberOfNotNullDataCells);
        }

        [HideFromReflection]
        protected internal override void setState(ListCalculationValue v)
        {
            base.setState(v);
        }

        [LineNumberTable(new byte[] {
            159, 169, 235, 69, 253, 69
        })]
        static SumCalculator()
        {
            MILLISECONDS_PER_DAY = 86400000L;
            long maxDays = long.MaxValue;
            long divisor = MILLISECONDS_PER_DAY;
            if (divisor == -1)
            {
                maxDays = -maxDays;
            }
            else
            {
                // Integer division, so MAX_DAYS is the whole number of days that fit.
                maxDays /= divisor;
            }
            MAX_DAYS = maxDays;
            MAX_SECONDS = 9223372036854775L;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void reset()
        {
            // All three fields go back to their constructed state, so the next cell added creates
            // a new result value.
            value = null;
            sum = 0.0;
            isNull = true;
        }

        [LineNumberTable(new byte[] {
            19, 112, 113, 162, 127, 33, 179, 112,
            135, 123, 103, 117, 127, 10, 122, 122,
            122, 124, 101, 107, 116, 101, 180, 149,
            209, 103, 117, 113, 145, 165, 117, 118,
            145, 118, 241, 69, 237, 69
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool addDataCell(IRsDataCellBase dataCell)
        {
            // A string-typed cell makes the result undefined and returns true; nothing is added to
            // the sum.
            if (dataCell.getBaseValueType().isString())
            {
                value = valueFactory.getUndefinedValue();
                return true;
            }
            // The first valid, non-NULL cell becomes the template for the result's type, currency
            // and formatting; NULL or invalid cells before it only count toward nothing.
            if (value == null || value.getValueException() == ValueException.NULL)
            {
                if (dataCell.getValueException() != ValueException.NULL && dataCell.getValueException().isValidValue())
                {
                    value = valueFactory.createValue(dataCell, true);
                }
            }
            // ZERO cells add nothing to the sum but mark the total as no longer empty.
            if (dataCell.getValueException() == ValueException.ZERO)
            {
                isNull = false;
            }
            if (dataCell.getValueException() == ValueException.NORMAL && value != null)
            {
                isNull = false;
                if (value.getValueType() == ValueType.CALENDAR_DAY)
                {
                    // Integer division drops the time of day, so a date 36 hours after the epoch
                    // adds 1 day.
                    long days = dataCell.getDate().getTime() / MILLISECONDS_PER_DAY;
                    sum += (double)days;
                }
                else if (value.getValueType() == ValueType.DATE_TIME)
                {
                    sum += (double)dataCell.getDate().getTime();
                }
                else if (value.getValueType() == ValueType.TIMESPAN)
                {
                    // Integer division keeps whole seconds: a time span of 1,999 adds 1.
                    sum += (double)(dataCell.getTimeSpan() / 1000);
                }
                else
                {
                    if (rounded)
                    {
                        sum += dataCell.getRoundedValue();
                    }
                    else
                    {
                        sum += dataCell.getValue();
                    }
                    // While the result is still in the ZERO state, this cell supplies the
                    // currency, and compute writes the sum into the value; decimal places and
                    // precision are also taken from the cell unless the value is a percent.
                    if (value.getValueException() == ValueException.ZERO)
                    {
                        value.setCurrencyUnit(dataCell.getCurrencyUnit());
                        compute();
                        if (value.getValueType() != ValueType.PERCENT)
                        {
                            value.setDefaultDecimalPlaces(dataCell.getDefaultDecimalPlaces());
                            value.setNumericalPrecision(dataCell.getNumericalPrecision());
                        }
                    }
                    else
                    {
                        // Otherwise the result keeps the smaller decimal places and precision seen
                        // so far, so cells with 2 and 0 decimals give 0; percent values keep their
                        // own settings.
                        if (value.getValueType() != ValueType.PERCENT)
                        {
                            if (value.getDefaultDecimalPlaces() > dataCell.getDefaultDecimalPlaces())
                            {
                                value.setDefaultDecimalPlaces(dataCell.getDefaultDecimalPlaces());
                            }
                            if (value.getNumericalPrecision() > dataCell.getNumericalPrecision())
                            {
                                value.setNumericalPrecision(dataCell.getNumericalPrecision());
                            }
                        }
                        handleCurrencyUnit(value, dataCell);
                    }
                }
            }
            // Every non-string cell reports false, whether or not it was summed.
            return false;
        }

        [LineNumberTable(new byte[] {
            127, 108
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void compute(IRsDataCellBase referenceDataCell, int columns, int rows, IRsDataCellBase[][] dataCells, int numberOfNotNullDataCells)
        {
            // The reference cell is not used; a sum runs the plain cumulative pass.
            compute(columns, rows, dataCells, numberOfNotNullDataCells);
        }

        protected internal override bool hasStateContainer()
        {
            // Returning true makes computeByRows save and restore the sum for each column.
            return true;
        }

        [LineNumberTable(193)]
        protected internal override object getStateContainer()
        {
            // Only the sum is saved; the result value is restored from a copy of the column's last
            // result.
            return new Double(sum);
        }

        [LineNumberTable(new byte[] {
            160, 88, 103, 114
        })]
        protected internal override void setState(ListCalculationValue value, object stateContainer)
        {
            setState(value);
            // Restores the running total, so the next cells add onto the column's earlier total.
            sum = ((Double)stateContainer).doubleValue();
        }
    }
}
