/*
 * Answers each queued request with an HTML page built from a resource template, then releases
 * waiters through EndWait. GetResponseHtml fills placeholders for the logoff URL and delay, the
 * root URL and the system name. A subclass may override it, and a null result sends an empty body.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.core.Connections.Http.Server
{
    public class SimpleHttpResponder : HttpResponderBase
    {
        private readonly common.connectivity.sytemInfos.SystemType _sysType;
        private readonly string _rootUrl;

        public SimpleHttpResponder(string logOffUrl = null, string rootUrl = null, common.connectivity.sytemInfos.SystemType systemType = common.connectivity.sytemInfos.SystemType.BOC)
        {
            LogOffUrl = logOffUrl;
            _rootUrl = rootUrl;
            this._sysType = systemType;
            CoLogger.Write($"Created {nameof(SimpleHttpResponder)} for system type {systemType}", CoLogger.Severity.Verbose);
        }

        /// <summary>
        /// Subclasses may replace the value given to the constructor.
        /// </summary>
        public string LogOffUrl { get; protected set; }

        protected override void GenerateResponse(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                var buffer = Encoding.UTF8.GetBytes(GetResponseHtml() ?? string.Empty);
                response.ContentLength64 = buffer.Length;
                // Closing the output stream completes the response.
                using (Stream output = response.OutputStream)
                {
                    output.Write(buffer, 0, buffer.Length);
                }
            }
            finally
            {
                // In finally, so waiters are released even if building or writing the page throws.
                EndWait();
            }
        }

        private static readonly IDictionary<common.connectivity.sytemInfos.SystemType, string> SystemTypeNames = new Dictionary<common.connectivity.sytemInfos.SystemType, string>()
        {
            [common.connectivity.sytemInfos.SystemType.DWC] = "SAP Datasphere",
            [common.connectivity.sytemInfos.SystemType.BOC] = "SAP Analytics Cloud",
            [common.connectivity.sytemInfos.SystemType.S4HC] = "SAP S/4HANA Cloud"
        };

        protected virtual string GetResponseHtml()
        {
            var html = Resources.ResponseTemplate;
            // join the logoff URL as we can't guarantee the portal will log us off once redirected
            var autoLogoffSecs = ExternalBrowserConfiguration.Instance.AutomaticLogoffInSeconds.Value;
            // Both placeholders are replaced only when the configured delay is positive and a
            // logoff URL exists. Otherwise they stay in the page as written. For example, a delay
            // of 30 replaces every "$autoLogoffSecs" with "30".
            if (autoLogoffSecs > 0 && !string.IsNullOrWhiteSpace(LogOffUrl))
            {
                html = html.Replace("$logOffUrl", LogOffUrl).Replace("$autoLogoffSecs", autoLogoffSecs.ToString());
            }

            if (!string.IsNullOrWhiteSpace(_rootUrl))
            {
                html = html.Replace("$rootUrl", _rootUrl);
            }

            // A system type missing from the table falls back to a generic name.
            var systemName = SystemTypeNames.TryGetValue(_sysType, out string sysTypeName) ? sysTypeName : "SAP Cloud System";

            return html.Replace("$systemType", systemName);
        }
    }
}
