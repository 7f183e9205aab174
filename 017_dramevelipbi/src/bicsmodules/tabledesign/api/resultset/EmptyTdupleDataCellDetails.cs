/*
 * Fixed, stateless implementation of IRsAxisTupleDataCellDetails that reports no uniform details.
 * Its getters return false, null or 0, isValid returns true, and validate does nothing.
 */
using System;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.resultset
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetail" +
        "s" })]
    public class EmptyTdupleDataCellDetails : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleDataCellDetails
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EmptyTdupleDataCellDetails()
            : base()
        {
        }
        
        // Returns false, which matches getUniformCurrencyUnit returning null. A caller that checks
        // this first never asks for a unit.
        public virtual bool hasUniformCurrencyUnit()
        {
            return false;
        }
        
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit getUniformCurrencyUnit()
        {
            return default(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit);
        }
        
        // Returns 0, the int default, not a factor derived from any data.
        public virtual int getUniformScalingFactor()
        {
            return 0;
        }
        
        // Returns null, as the getters for the currency unit and the formatted scaling string also
        // do.
        public virtual global::dramevel.ip.bi.@base.application.@base.ValueType getUniformValueType()
        {
            return default(global::dramevel.ip.bi.@base.application.@base.ValueType);
        }
        
        public virtual string getFormattedUniformCurrencyUnitScaling()
        {
            return default(string);
        }
        
        // Returns true with no checks. Since validate has no work to do, the object always counts
        // as valid.
        public virtual bool isValid()
        {
            return true;
        }
        
        public virtual void validate()
        {
        }
    }
}
