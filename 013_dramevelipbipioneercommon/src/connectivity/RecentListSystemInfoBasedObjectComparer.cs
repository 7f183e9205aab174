/*
 * Holds the system-info test shared by the recent-list comparers. Infos are equal when both are
 * null or they share the same SystemId, SystemName and SystemType.
 */
using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.common.Connectivity
{
    internal abstract class RecentListSystemInfoBasedObjectComparer
    {
        protected bool IsSystemInfoEquals(ISystemInfo x, ISystemInfo y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            // RuntimeId, context and description are not compared, so infos differing only there
            // are equal.
            if (!string.Equals(x.SystemId, y.SystemId, StringComparison.Ordinal))
            {
                return false;
            }

            if (!string.Equals(x.SystemName, y.SystemName, StringComparison.Ordinal))
            {
                return false;
            }

            if (x.SystemType != y.SystemType)
            {
                return false;
            }

            return true;
        }
    }
}
