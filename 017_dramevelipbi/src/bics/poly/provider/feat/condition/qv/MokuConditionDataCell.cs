/*
 * Holds one filter condition on a measure data cell: an operator plus a low bound and a high
 * bound. The setters fill the condition, and the single-value form is read back through the low
 * bound. equals and hashCode identify a condition by the cell's measure, both bounds and the
 * operator instance. The explicit interface method returns the cell under its provider interface
 * type.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition;
using dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell;
using jlrti = IKVM.Runtime;

namespace dramevel.ip.bi.bics.poly.provider.feat.condition.qv
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition" })]
    public class MokuConditionDataCell : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition
    {
        private IMokuDataCell dataCell;
        private NumberOperator @operator;
        private double lowValue;
        private double highValue;

        public virtual NumberOperator getOperator()
        {
            return this.@operator;
        }

        public virtual double getLowValue()
        {
            return this.lowValue;
        }

        public virtual double getHighValue()
        {
            return this.highValue;
        }

        public virtual IMokuDataCell getDataCell()
        {
            return this.dataCell;
        }

        [LineNumberTable((ushort)8), MethodImpl(MethodImplOptions.NoInlining)]
        public MokuConditionDataCell()
        {
        }

        // Casts the cell to IMokuDataCell, so passing any other IProviderQvDataCell implementation
        // throws InvalidCastException.
        [LineNumberTable(new byte[] { 159, 159, 108 })]
        public virtual void setDataCell(IProviderQvDataCell dataCell)
        {
            this.dataCell = (IMokuDataCell)dataCell;
        }

        public virtual void setOperator(NumberOperator @operator)
        {
            this.@operator = @operator;
        }

        // The single-value form writes only the low value; the high value is left as it is.
        public virtual void setValue(double value)
        {
            this.lowValue = value;
        }

        public virtual void setIntervall(double lowValue, double highValue)
        {
            this.lowValue = lowValue;
            this.highValue = highValue;
        }

        // For single-value operators the value is kept in lowValue, so this returns the same
        // number as getLowValue.
        [LineNumberTable((ushort)53), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double getValue()
        {
            return this.getLowValue();
        }

        // Each step multiplies the running result by 31 and adds the next part. The double parts
        // go through d2i, which truncates toward zero. For example, with a null cell, low 2.5,
        // high 0 and a null operator, the steps give 31, then 963 (from 963.5), then 29853, then
        // 925443.
        [LineNumberTable(new byte[] { 25, 98, 127, 3, 114, 114, 127, 3 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            int result = 1;
            result = (int)(31 * result + ((this.dataCell != null && this.dataCell.getMeasure() != null) ? this.dataCell.getMeasure().GetHashCode() : 0));
            result = jlrti.ByteCodeHelper.d2i(31 * result + this.lowValue);
            result = jlrti.ByteCodeHelper.d2i(31 * result + this.highValue);
            result = (int)(31 * result + (((this.@operator == null) ? 0 : this.@operator.GetHashCode())));
            return result;
        }

        // Two conditions match when their cells' measures are equal, both bounds are exactly equal
        // by ==, and they hold the very same operator instance. Reference comparison is enough for
        // the operator because operators are shared instances.
        [LineNumberTable(new byte[] { 35, 103, 130, 113, 130, 103, 107, 107, 130, 127, 1, 162, 116, 162, 116, 130, 113, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (obj == null || !(obj is MokuConditionDataCell))
            {
                return false;
            }
            MokuConditionDataCell mokuConditionDataCell = (MokuConditionDataCell)obj;
            if (this.dataCell == null)
            {
                if (mokuConditionDataCell.dataCell != null)
                {
                    return false;
                }
            }
            else if (mokuConditionDataCell.dataCell == null || !this.dataCell.getMeasure().Equals(mokuConditionDataCell.dataCell.getMeasure()))
            {
                return false;
            }
            if (-((this.lowValue == mokuConditionDataCell.lowValue) ? 1 : 0) == 0)
            {
                return false;
            }
            if (-((this.highValue == mokuConditionDataCell.highValue) ? 1 : 0) == 0)
            {
                return false;
            }
            if (this.@operator != mokuConditionDataCell.@operator)
            {
                return false;
            }
            return true;
        }

        // Explicit implementation of the interface method, so that provider code receives the cell
        // as an IProviderQvDataCell.
        [HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.condition.IProviderQvDataCellCondition.getDataCell()
        {
            return this.getDataCell();
        }

        // Joins the measure, the operator, the low value and the high value with single spaces, in
        // that order.
        [LineNumberTable((ushort)115), MethodImpl(MethodImplOptions.NoInlining), NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return new global::java.lang.StringBuilder().append(this.dataCell.getMeasure()).append(" ").append(this.@operator).append(" ").append(this.lowValue).append(" ").append(this.highValue).ToString();
        }
    }
}
