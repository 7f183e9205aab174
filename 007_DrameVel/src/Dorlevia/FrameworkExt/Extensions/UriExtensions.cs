/*
 * Treats a string as a web URL only if it is non-blank, parses as an absolute URI and has the http
 * or https scheme, in any case.
 */
using System;

namespace DrameVel.Cof.FrameworkExt.Extensions
{
    public static class UriExtensions
    {
        public static bool IsValidWebUrl(this string url)
        {
            return url.TryGetWebUrl(out _);
        }

        public static bool TryGetWebUrl(this string url, out Uri uri)
        {
            uri = null;

            try
            {
                // uri can be non-null even when false is returned, for example for an ftp URI.
                return !string.IsNullOrWhiteSpace(url) && Uri.TryCreate(url, UriKind.Absolute, out uri)
                                                       && (Uri.UriSchemeHttp.Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase) || Uri.UriSchemeHttps.Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase));
            }
            catch
            {
                return false;
            }
        }
    }
}
