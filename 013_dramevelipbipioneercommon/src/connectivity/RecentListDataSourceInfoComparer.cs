using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.common.Connectivity
{
    /// <summary>
    /// Equality requires the same concrete type, an ordinal match on Id and Type, the same formula
    /// flag and an equal system info.
    /// </summary>
    internal class RecentListDataSourceInfoComparer : RecentListSystemInfoBasedObjectComparer, IEqualityComparer<IDataSourceInfo>
    {
        public bool Equals(IDataSourceInfo x, IDataSourceInfo y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            if (x.GetType() != y.GetType())
            {
                return false;
            }

            if (!string.Equals(x.Id, y.Id, StringComparison.Ordinal))
            {
                return false;
            }

            if (!string.Equals(x.Type, y.Type, StringComparison.Ordinal))
            {
                return false;
            }

            if (!x.IsFormulaDriven.Equals(y.IsFormulaDriven))
            {
                return false;
            }

            if (!IsSystemInfoEquals(x.SystemInfo, y.SystemInfo))
            {
                return false;
            }

            return true;
        }

        public int GetHashCode(IDataSourceInfo obj)
        {
            unchecked
            {
                // Every field used here is also compared in Equals. The concrete type is left out,
                // which only adds collisions; of the system info only its id counts, as the system
                // info's own hash is its runtime id, which Equals ignores.
                var hashCode = obj.Id != null ? obj.Id.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ obj.IsFormulaDriven.GetHashCode();
                hashCode = (hashCode * 397) ^ (obj.SystemInfo?.SystemId != null ? obj.SystemInfo.SystemId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Type != null ? obj.Type.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
