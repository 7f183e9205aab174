using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.excel.xl;

namespace BiExcelBase.xl
{
    /// <summary>
    /// Provides equality and hash code calculation for <see cref="IRange"/> instances.
    /// </summary>
    /// <seealso cref="System.Collections.Generic.IEqualityComparer{dramevel.ip.bi.pioneer.excel.xl.IRange}" />
    internal class RangeForFormulaReferencesEqualityComparer : IEqualityComparer<IRange>
    {
        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">The first object to compare.</param>
        /// <param name="y">The second object to compare.</param>
        /// <returns>
        /// true if the specified objects are equal; otherwise, false.
        /// </returns>
        public bool Equals(IRange x, IRange y)
        {
            // Two null ranges count as equal, and a single null never equals a non-null range.
            if (x == null && y == null) return true;
            if (x == null || y == null) return false;

            // The address is compared ignoring case, so $a$1 and $A$1 match.
            if (!string.Equals(x.Address, y.Address, StringComparison.OrdinalIgnoreCase)) return false;
            // The static object.Equals is used, so two null worksheets compare equal. Otherwise
            // the worksheet's own Equals decides.
            if (!Equals(x.Worksheet, y.Worksheet)) return false;
            return true;
        }


        /// <summary>
        /// Returns a hash code for the specified object.
        /// </summary>
        /// <param name="range">The range for which a hash code is to be returned.</param>
        /// <returns>A hash code for the specified object.</returns>
        public int GetHashCode(IRange range)
        {
            // Multiplying by 397 before the XOR spreads the bits of the address hash. unchecked
            // lets the multiplication wrap on overflow instead of throwing.
            unchecked
            {
                // A null worksheet contributes 0, matching Equals, which treats two null
                // worksheets as equal.
                return (StringComparer.OrdinalIgnoreCase.GetHashCode(range.Address) * 397) ^ (range.Worksheet != null ? range.Worksheet.GetHashCode() : 0);
            }
        }
    }
}
