/*
 * Decides whether a URL counts as secure. It returns Insecure at once when the
 * AllowInsecureConnections setting is Yes and otherwise defers to HttpSecurityValidator, and it
 * relies on the base class's last-URL cache.
 */
using DrameVel.Cof.ConnectionService.Security;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;
using DrameVel.Cof.Framework.Utils;


namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    internal class HttpConnectionSecurityValidator : HttpConnectionSecurityValidatorBase
    {
        /// <summary>
        /// Static, so the warning is logged once across all instances while the setting stays Yes.
        /// </summary>
        private static volatile bool _isWarningLogged;

        protected override ConnectionSecurityStatus IsSecureNotCached(string url)
        {
            if (UiCommonConfiguration.Instance.AllowInsecureConnections.Value == CoeAllowInsecureConnectionsMode.Yes)
            {
                if (!_isWarningLogged)
                {
                    _isWarningLogged = true;
                    CoLogger.Write("User explicitly allows to use insecure connections (Setting: AllowInsecureConnections -> Yes), so no further warning is displayed.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                }
                return ConnectionSecurityStatus.Insecure;
            }

            // Resetting the flag lets the warning be logged again if the setting is switched back
            // to Yes later.
            _isWarningLogged = false;
            return HttpSecurityValidator.IsSecure(url);
        }
    }
}
