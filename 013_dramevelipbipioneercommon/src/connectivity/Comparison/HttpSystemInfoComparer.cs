/*
 * Decides whether two system descriptions point at the same endpoint. IsEqual rebuilds scheme,
 * host and port of HTTP entries and compares only the authority part, ignoring case. IsEqualByUrl
 * compares cloud entries of the same runtime type by whether either logon URL is a base of the
 * other.
 */
using System;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.common.Connectivity.Comparison
{
    public static class HttpSystemInfoComparer
    {
	    public static bool IsEqual(this IHttpSystemInfo first, ISystemInfo second)
        {
            if (first == null && second == null || first == second)
            {
                return true;
            }

            // Reached only when the references differ, so exactly one null means unequal.
            if (first == null ^ second == null)
            {
                return false;
            }

            if (!(second is IHttpSystemInfo httpSecond))
            {
                return false;
            }

            try
            {
				// An unparsable or empty port becomes -1, which UriBuilder treats as the scheme's
				// default, so with scheme https the ports "443" and "" give the same authority
				// text. Invalid parts throw and end in the catch, which returns false.
				var uri1 = new UriBuilder(first.Scheme, first.HostName, int.TryParse(first.Port, out var i) ? i : -1);
	            var uri2 = new UriBuilder(httpSecond.Scheme, httpSecond.HostName, int.TryParse(httpSecond.Port, out var j) ? j : -1);

                return string.Equals(uri1.Uri.GetLeftPart(UriPartial.Authority), uri2.Uri.GetLeftPart(UriPartial.Authority),
                    StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

		public static bool IsEqualByUrl(this ISystemInfo first, ISystemInfo second)
		{
			if (!(first is ICloudSystemInfo cloudInfo1) ||
				!(second is ICloudSystemInfo cloudInfo2))
			{
				return false;
			}

			if (cloudInfo1.GetType() != cloudInfo2.GetType()) {
				return false;
			}

			// Both logon URLs must parse as absolute, and containment in either direction counts
			// as a match.
			return Uri.TryCreate(cloudInfo1.LogonUrl, UriKind.Absolute, out var uri1) &&
			       Uri.TryCreate(cloudInfo2.LogonUrl, UriKind.Absolute, out var uri2) &&
			       (uri1.IsBaseOf(uri2) || uri2.IsBaseOf(uri1));
		}
    }
}
