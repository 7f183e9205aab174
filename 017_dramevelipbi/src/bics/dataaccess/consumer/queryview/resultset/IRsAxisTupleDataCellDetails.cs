/*
 * Declares access to the currency unit, scaling factor and value type that the data cells of an
 * axis tuple share, together with a formatted text of unit and scaling. isValid and validate
 * expose and act on the validity of these details.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset
{
    public interface IRsAxisTupleDataCellDetails
    {
        /// <summary>
        /// Created once as a static RSAdminParameter named BICS_ZERO_CURRENCY_UNIT_ENABLE; __Fields
        /// refers to the same instance.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.rsadmin.RSAdminParameter BICS_ZERO_CURRENCY_UNIT_ENABLE = new dramevel.ip.bi.@base.rsadmin.RSAdminParameter("BICS_ZERO_CURRENCY_UNIT_ENABLE");
        bool hasUniformCurrencyUnit();
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit getUniformCurrencyUnit();
        int getUniformScalingFactor();
        dramevel.ip.bi.@base.application.@base.ValueType getUniformValueType();
        string getFormattedUniformCurrencyUnitScaling();
        bool isValid();
        void validate();

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.rsadmin.RSAdminParameter BICS_ZERO_CURRENCY_UNIT_ENABLE;
            private __Fields() { }
            static __Fields()
            {
                BICS_ZERO_CURRENCY_UNIT_ENABLE = IRsAxisTupleDataCellDetails.BICS_ZERO_CURRENCY_UNIT_ENABLE;
            }
        }
    }
}
