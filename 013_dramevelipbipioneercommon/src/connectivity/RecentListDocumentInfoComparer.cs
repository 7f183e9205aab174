/*
 * Decides when two recent-document entries are the same. They must have an equal document id and
 * system infos that the shared base comparer finds equal.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.common.Connectivity
{
    internal class RecentListDocumentInfoComparer : RecentListSystemInfoBasedObjectComparer, IEqualityComparer<CoRecentDocumentInfo>
    {
        public bool Equals(CoRecentDocumentInfo x, CoRecentDocumentInfo y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            // The static string.Equals is ordinal here, and two null ids count as equal. Unlike
            // the data-source comparer, differing concrete types are not checked.
            if (!string.Equals(x.DocumentId, y.DocumentId))
            {
                return false;
            }

            if (!IsSystemInfoEquals(x.SystemInfo, y.SystemInfo))
            {
                return false;
            }

            return true;
        }

        public int GetHashCode(CoRecentDocumentInfo obj)
        {
            unchecked
            {
                int hashCode = obj.DocumentId != null ? obj.DocumentId.GetHashCode() : 0;
                // Of the system info only its SystemId is hashed, which Equals compares too; the
                // system info's own hash is its RuntimeId, which Equals ignores.
                hashCode = (hashCode * 397) ^ (obj.SystemInfo?.SystemId != null ? obj.SystemInfo.SystemId.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
