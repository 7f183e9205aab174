/*
 * Computes an average by reusing the SumCalculator accumulator and counting the cells that feed
 * it. addDataCell filters cells by the nonZero flag, bumps the counter and forwards them to the
 * sum logic. compute briefly swaps the running sum for sum / counter, lets the base class format
 * that value, then restores the raw sum. reset and the state container keep the counter in step
 * with the sum, so the grid pass in DetailCalculatorSiblingsOnly can save and resume both.
 */
using java;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.calculator
{
    public partial class AverageCalculator : SumCalculator
    {
        // Calling it runs the static initialization of the class first.
        public static void cho()
        {
        }

        /// <summary>
        /// When true, only cells whose value exception is NORMAL are averaged; ZERO, NULL and other
        /// states are rejected and addDataCell returns false for them.
        /// </summary>
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool nonZero;

        private int counter;

        [LineNumberTable(new byte[]
        {
            159, 136, 99, 106, 103
        })]
        public AverageCalculator(IListCalculationValueFactory valueFactory, bool nonZero) : base(valueFactory, false)
        {
            this.nonZero = nonZero;
        }

        [LineNumberTable(new byte[]
        {
            159, 176, 123, 112, 142, 138
        })]
        public override bool addDataCell(IRsDataCellBase dataCell)
        {
            if (!nonZero || dataCell.getValueException() == ValueException.NORMAL)
            {
                // ZERO cells still count in the divisor though the sum logic adds nothing for
                // them, so a cell of 6 plus a zero cell gives 6 / 2 = 3.
                if (dataCell.getValueException() != ValueException.NULL)
                {
                    counter++;
                }
                return base.addDataCell(dataCell);
            }
            return false;
        }

        [LineNumberTable(new byte[]
        {
            159, 190, 107, 142, 103, 117, 103, 104
        })]
        public override ListCalculationValue compute()
        {
            // With no counted cell, a division by zero is avoided and the factory's null value is
            // returned.
            if (counter == 0)
            {
                return valueFactory.getNullValue();
            }
            // base.compute reads the sum field, so the quotient must be in place during the call,
            // and the raw sum must come back afterwards or later cells would add onto the average;
            // sum 10 over 4 cells formats 2.5, then sum is 10 again.
            double num = sum;
            sum /= (double)counter;
            ListCalculationValue result = base.compute();
            sum = num;
            return result;
        }

        [LineNumberTable(new byte[]
        {
            13, 102, 103
        })]
        public override void reset()
        {
            base.reset();
            counter = 0;
        }

        [LineNumberTable(72)]
        protected internal override object getStateContainer()
        {
            // Both numbers are captured because resuming a column needs the divisor as well as the
            // total.
            return new StateContainer(sum, counter);
        }

        [LineNumberTable(new byte[]
        {
            31, 103, 103, 109, 108
        })]
        protected internal override void setState(ListCalculationValue value, object stateContainer)
        {
            base.setState(value);
            StateContainer container = (StateContainer)stateContainer;
            sum = container.sum;
            counter = container.counter;
        }

        [HideFromJava]
        static AverageCalculator()
        {
            // Calling the base's empty static method forces SumCalculator's static constructor to
            // run, which sets its day and second limits.
            chn();
        }

        [InnerClass(null, Modifiers.Static)]
        [SourceFile("AverageCalculator.java")]
        internal sealed partial class StateContainer : java.lang.Object
        {
            internal double sum;

            internal int counter;

            internal StateContainer(double sum, int counter)
            {
                this.sum = sum;
                this.counter = counter;
            }
        }
    }
}
