/*
 * Caches the result for the last checked URL and calls the subclass check only on a cache miss or
 * when caching is off.
 */
using DrameVel.Cof.ConnectionService.Security;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Framework.Utils;


namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    internal abstract class HttpConnectionSecurityValidatorBase : IHttpConnectionSecurityValidator
    {
        private string _lastCheckedUrl;
        private ConnectionSecurityStatus _lastCheckResult;

        public ConnectionSecurityStatus IsSecure(string url, bool useCache)
        {
            // Recomputes when caching is off or the URL differs from the last one; with caching
            // on, a null or blank URL returns the previous result, for example the status of the
            // last non-blank URL.
            if (!useCache || (!string.IsNullOrWhiteSpace(url) && !url.Equals(_lastCheckedUrl)))
            {
                _lastCheckResult = IsSecureNotCached(url);
                _lastCheckedUrl = url;
            }
            return _lastCheckResult;
        }

        protected abstract ConnectionSecurityStatus IsSecureNotCached(string url);
    }
}
