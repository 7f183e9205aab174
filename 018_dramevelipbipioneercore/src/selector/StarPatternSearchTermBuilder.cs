/*
 * Turns a user's search expression into a CrSelectorSearchTerm. For a calendar-day characteristic
 * on a HANA system, the expression is kept unchanged as an exact match. Any other case wraps the
 * expression in stars and splits it into the fragments that the result must contain.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.@base.application.@base;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

namespace dramevel.ip.bi.pioneer.core.selector
{
    public static class StarPatternSearchTermBuilder
    {
        internal static CrSelectorSearchTerm BuildSearchTerm(ICrCharacteristic crCharacteristic, string searchExpression)
        {
            if (crCharacteristic == null) {
                // Both arguments are required, and passing null for either throws before any work
                // is done.
                throw new ArgumentNullException("crCharacteristic");
            }

            if (searchExpression == null) {
                throw new ArgumentNullException("searchExpression");
            }

            CrSelectorSearchTerm result;
            if (IsCalendarDaySearchOnHanaSystem(crCharacteristic)) {
                result = new CrSelectorSearchTerm(searchExpression, true);
            } else {
                // Example: "ab*cd" gives the pattern "*ab*cd*" and Contains ["ab", "cd"]. A lone
                // "*" gives "***" and an empty Contains array.
                result = new CrSelectorSearchTerm("*" + searchExpression + "*", false);
                // RemoveEmptyEntries drops the empty pieces produced by leading, trailing or
                // repeated stars.
                result.Contains = searchExpression.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
            }

            return result;
        }

        private static bool IsCalendarDaySearchOnHanaSystem(ICrCharacteristic crCharacteristic)
        {
            // A null anywhere in these chains yields null, which the next check turns into false,
            // so the expression is then treated as a non-exact star search.
            ValueType valueType = crCharacteristic?.Characteristic?.getMemberNameValueType();
            ISystemInfo systemInfo = crCharacteristic?.DataProvider?.DataSourceInfo?.SystemInfo;
            if (valueType == null || systemInfo == null) {
                return false;
            }
            
            if (!valueType.Equals(ValueType.CALENDAR_DAY)) {
                return false;
            }

            return systemInfo.SystemType == SystemType.HANA_SYSTEM;
        }
    }
}
