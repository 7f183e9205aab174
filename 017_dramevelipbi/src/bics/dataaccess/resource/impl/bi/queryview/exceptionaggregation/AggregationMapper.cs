/*
 * Translates between short three-letter aggregation codes and DataCell.AggregationMode values,
 * using one static HashMap keyed by code. get looks a code up directly. modeToRsbolapModeName goes
 * the other way: it scans the map for an entry whose mode name equals the given string, ignoring
 * case, and returns that entry's code. Both methods call init while the map is still null, so the
 * table is built on first use by either one, and all later lookups read the same table.
 */
using System;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset;
using dramevel.ip.bi.@base.application.variableprocessor;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation
{
    public class AggregationMapper : global::java.lang.Object
    {
        /// <summary>
        /// Code-to-mode table. It stays null until init runs, then holds 22 entries, each code
        /// mapped to a different AggregationMode constant.
        /// </summary>
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/DataCell$Aggregat" + "ionMode;>;")]
        private static global::java.util.Map mapping;
        /// <summary>
        /// Reverse lookup: given a mode's name, returns the code that init stored for that mode.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string modeToRsbolapModeName(string modeName)
        {
            // Builds the table on the first call, so the iteration below never runs on a null map.
            if ((object)global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping == null)
            {
                global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.init();
            }

            // HashMap gives no defined key order. The first code whose mode name matches is
            // returned, and with the table as built, each code maps to a different mode constant.
            global::java.util.Iterator iter = global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.keySet().iterator();
            while (iter.hasNext())
            {
                string key = (string)iter.next();
                // The comparison is against the mode's getName() value, not against the code, and
                // ignores case. For example, whatever string AVERAGE.getName() returns, in any mix
                // of upper and lower case, yields "AVG".
                if (java.lang.String.instancehelper_equalsIgnoreCase(modeName, ((global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode)global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.get((object)key)).getName()))
                {
                    return key;
                }
            }

            // Reached when no mode name matched; callers receive null rather than an exception.
            return null;
        }
        
        /// <summary>
        /// Fills the table and is called by both public methods before their first lookup. It
        /// assigns a fresh HashMap before the put calls, so running it again rebuilds the table
        /// instead of adding to it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void init()
        {
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping = new global::java.util.HashMap();
            // Each put stores one code-to-mode pair, for example "AVG" to AVERAGE. The reverse
            // lookup returns these codes, so the strings here are exactly what
            // modeToRsbolapModeName can produce.
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"AVG", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.AVERAGE);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"FIR", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.FIRST);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"LAS", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.LAST);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"AV0", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.AVERAGE_NO_ZEROS);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"CNT", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.COUNT);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"CN0", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.COUNT_NOT_ZERO);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"MIN", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.MIN);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"MAX", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.MAX);
            // NOP, NO1 and NO2 map to three separate no-operation modes, so each code round-trips
            // to itself.
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"NOP", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.NO_OPERATION);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"NO1", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.NO_OPERATION_1);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"NO2", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.NO_OPERATION_2);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"STD", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.DEVIATION);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"SUM", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.SUM);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"MED", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.MEDIAN);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"VAR", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.VARIANCE);
            // AV1 and AV2 map to AVERAGE_DAYS and AVERAGE_WORK_DAYS, which are separate from the
            // AVG and AV0 averages.
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"AV1", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.AVERAGE_DAYS);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"AV2", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.AVERAGE_WORK_DAYS);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"NHA", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.NO_HIER_AGGREGATION_1);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"NGA", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.NO_HIER_AGGREGATION_2);
            // SLS, SLI and SLC map to the three simple linear regression modes: slope, y intercept
            // and correlation coefficient.
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"SLS", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.SIMPLE_LINEAR_REGRESSION_SLOPE);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"SLI", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.SIMPLE_LINEAR_REGRESSION_Y_INTERCEPT);
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.put((object)"SLC", (object)dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.SIMPLE_LINEAR_REGRESSION_CORREL_COEF);
        }
        
        /// <summary>
        /// All lookup state and methods are static; an instance carries nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AggregationMapper()
            : base()
        {
        }
        
        /// <summary>
        /// Direct lookup through HashMap.get, which compares keys with equals and is therefore
        /// case-sensitive. For example, get("SUM") returns SUM, while get("sum") and any unknown
        /// code return null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode get(string rsbolapName)
        {
            if ((object)global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping == null)
            {
                global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.init();
            }

            // A missing code gives null, and the cast keeps it null.
            return (global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode)global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.exceptionaggregation.AggregationMapper.mapping.get((object)rsbolapName);
        }
    }
}
