/*
 * Base for result-set data cells that carry a value exception instead of a value. It keeps the
 * value type given at construction and answers every typed getter with a fixed placeholder: zero,
 * false, null or a zero-millisecond date. Its text comes from the value exception that each
 * subclass returns.
 */
using java;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.bics.poly.provider.obj.measure;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.exception
{
    public abstract class AbstractMokuRsDataCellValueException : AbstractMokuRsDataCell
    {
        /// <summary>
        /// The value type is stored as given and is not derived from the measure.
        /// </summary>
        private readonly ValueType valueType;

        public AbstractMokuRsDataCellValueException(ValueType valueType, IMokuMeasure measure)
            : base(measure)
        {
            this.valueType = valueType;
        }

        public override ValueType getValueType()
        {
            return valueType;
        }

        public override double getValue()
        {
            return 0f;
        }

        public override long getInt()
        {
            return 0;
        }

        /// <summary>
        /// Returns a new date at zero milliseconds on every call.
        /// </summary>
        public override Date getDate()
        {
            return new Date(0);
        }

        public override long getTimeSpan()
        {
            return 0;
        }

        public override string getString()
        {
            return null;
        }

        public override bool getBoolean()
        {
            return false;
        }

        /// <summary>
        /// The text comes only from the subclass's value exception constant, never from the
        /// placeholder values.
        /// </summary>
        public override string ToString()
        {
            return ((Constant)getValueException()).ToString();
        }
    }
}
