/*
 * Decides on which table axis a scaling-factor display belongs, answering with the axis opposite
 * the query view's format axis. That answer is returned straight away when the settings force the
 * display. Otherwise it is returned when any tuple on the format axis carries a non-empty
 * formatted uniform currency/unit scaling. With no format axis, no tuples, or no such tuple, the
 * result is null.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager
{
    public class ScalingFactorComputer : java.lang.Object
    {
        [LineNumberTable(new byte[] 
        {
            159, 157, 130, 167, 166, 113, 179, 215, 102, 101, 
            140, 135, 102, 136, 152, 243, 54, 232, 80
        })]
        public static TdAxis getScalingFactorAxis(IQueryView qv, IPivotTableSettings settings)
        {
            // Without a format axis there is nothing to place, so the method goes straight to the
            // null result.
            IQvAxis formatAxis = qv.getFormatAxis();
            if (formatAxis != null)
            {
                if (settings != null && settings.isForceScalingFactorDisplayAlways())
                {
                    return TdAxis.getAxis(formatAxis.getAxisName()).opposite();
                }
                // The query view must also implement IRsResultSetManagerSimple for this cast; the
                // tuples are read from the result-set axis with the same name as the format axis.
                Iterator tuplesIterator = ((IRsResultSetManagerSimple)qv).getResultSet().getAxis(formatAxis.getAxisName()).getTuplesIterator();
                if (tuplesIterator != null)
                {
                    while (tuplesIterator.hasNext())
                    {
                        var details = ((IRsAxisTuple)tuplesIterator.next()).getDataCellDetails();
                        if (details != null)
                        {
                            string formattedUniformCurrencyUnitScaling = details.getFormattedUniformCurrencyUnitScaling();
                            // Null and empty strings are both skipped; the first tuple with a real
                            // scaling string ends the scan.
                            if (formattedUniformCurrencyUnitScaling != null && !string.Empty.Equals(formattedUniformCurrencyUnitScaling))
                            {
                                return TdAxis.getAxis(formatAxis.getAxisName()).opposite();
                            }
                        }
                    }
                }
            }
            return null;
        }

        [LineNumberTable(12)]
        public ScalingFactorComputer()
        {
        }
    }
}
