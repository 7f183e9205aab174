#nullable enable
using System;
using System.Net;
using System.Collections.Generic;

namespace DrameVel.Cof.ConnectionService.Http
{
    internal class CookieComparer : IEqualityComparer<Cookie>
    {
        /// <summary>
        /// Gets the default instance of this comparer
        /// </summary>
        public static CookieComparer Instance { get; } = new CookieComparer();
        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        public bool Equals(Cookie? x, Cookie? y)
        {
            if (ReferenceEquals(x, y)) return true;
            // Reached only when exactly one argument is null, because the reference check above
            // already handles both being null.
            if (x == null != (y == null)) return false;

            // The runtime type must match exactly, so a Cookie subclass never equals a plain
            // Cookie.
            if (x!.GetType() != y!.GetType()) return false;

            // Domain, name, path and port are compared case-insensitively, while the value is
            // compared exactly, in line with GetHashCode below.
            return string.Equals(x.Domain, y.Domain, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(x.Name, y.Name, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(x.Path, y.Path, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(x.Port, y.Port, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(x.Value, y.Value, StringComparison.Ordinal) && x.Version == y.Version;
        }

        /// <summary>
        /// Returns a hash code for the specified object.
        /// </summary>
        /// <param name="obj">The cookie for which a hash code is to be returned.</param>
        /// <returns>A hash code for the specified object.</returns>
        public int GetHashCode(Cookie obj)
        {
            //ReSharper disable NonReadonlyMemberInGetHashCode
            return (((((obj.Domain != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Domain) : 0) * 397 ^ StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Name)) * 397 ^ (obj.Path != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Path) : 0)) * 397 ^ (obj.Port != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Port) : 0)) * 397 ^ (obj.Value != null ? StringComparer.Ordinal.GetHashCode(obj.Value) : 0)) * 397 ^ obj.Version;
            //ReSharper restore NonReadonlyMemberInGetHashCode
        }
    }
}
