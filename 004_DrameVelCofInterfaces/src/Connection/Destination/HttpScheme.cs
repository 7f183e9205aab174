/*
 * Represents the two HTTP schemes as two shared instances whose values come from Uri's scheme
 * constants, so matching schemes can be compared by reference.
 */
using System;

namespace DrameVel.Cof.Interfaces.Connection.Destination
{
    public class HttpScheme
    {
        public static HttpScheme Http { get; } = new HttpScheme(Uri.UriSchemeHttp);
        public static HttpScheme Https { get; } = new HttpScheme(Uri.UriSchemeHttps);

        private HttpScheme(string value)
        {
            Value = value;
        }

        public string Value { get; }

        /// <summary>
        /// Matches case-insensitively, so "HTTPS" yields Https; any other text, including null or
        /// "ftp", yields null instead of throwing.
        /// </summary>
        public static HttpScheme Convert(string scheme)
        {
            if (string.Equals(scheme, Uri.UriSchemeHttp,
                StringComparison.InvariantCultureIgnoreCase)) return Http;
            if (string.Equals(scheme, Uri.UriSchemeHttps,
                StringComparison.InvariantCultureIgnoreCase)) return Https;
            return null;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
