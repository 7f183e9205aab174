/*
 * Adds and reports tracing headers on HANA HTTP requests when PluginWrapper reports both
 * instrumentation and session trace as enabled. HandleRequest asks the plugin for a correlation id
 * and a passport and sets or removes the matching headers. HandleResponse, called after the reply,
 * sends the request line, status line, both header blocks, byte counts and status code back to the
 * plugin under that passport. When tracing is off, both methods return without doing anything, so
 * callers can invoke them around every request.
 */
using System.Collections;
using System.Text;
using DrameVel.Cof.ConnectionService;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;

namespace dramevel.ip.bi.pioneer.core.Connections.Http
{
    class CrHanaSAPPassportHandler
    {

        public static void HandleRequest(IHttpWebRequest request)
        {
            if (!PluginWrapper.getInstrumented() || !PluginWrapper.getSessionTrace()) return;
            string headers = HeadersTostring(request.Headers);
            // The plugin returns both values in one string: the correlation id and the passport
            // joined by "||", possibly with a single "|" at either end.
            string passportAndCid = PluginWrapper.startRequest(request.RequestUri.AbsoluteUri, headers, "");
            string cid = null;
            string passport = null;
            // One leading and one trailing "|" are stripped: for example, "|abc||xyz|" becomes
            // "abc||xyz", which splits into correlation id "abc" and passport "xyz".
            if (passportAndCid.Length > 0 && passportAndCid[0] == '|')
            {
                passportAndCid = passportAndCid.Substring(1);
            }
            if (passportAndCid.Length > 0 && passportAndCid[passportAndCid.Length - 1] == '|')
            {
                passportAndCid = passportAndCid.Substring(0, passportAndCid.Length - 1);
            }
            if (passportAndCid.Length > 0)
            {
                string[] parts = passportAndCid.Split(new string[] { "||" }, System.StringSplitOptions.None);
                // Any other number of parts, for example a string without "||", leaves both values
                // null.
                if (parts.Length == 2)
                {
                    cid = parts[0];
                    passport = parts[1];
                }
            }
            // A missing value removes any existing header instead of leaving an earlier value on
            // the request.
            if (cid == null)
            {
                request.Headers.Remove(RequestHeaders.CORRELATION_ID);
            }
            else
            {
                request.Headers.Set(RequestHeaders.CORRELATION_ID, cid);
            }
            if (passport == null)
            {
                request.Headers.Remove(RequestHeaders.SAP_PASSPORT);
            }
            else
            {
                request.Headers.Set(RequestHeaders.SAP_PASSPORT, passport);
            }
        }

        public static void HandleResponse(IHttpWebRequest request, IHttpWebResponse response)
        {
            // A null request or response is ignored.
            if (request == null || response == null) return;
            if (!PluginWrapper.getInstrumented() || !PluginWrapper.getSessionTrace()) return;
            // Only requests that received a passport header in HandleRequest are reported.
            string passport = request.Headers.Get(RequestHeaders.SAP_PASSPORT);
            if (passport != null)
            {
                string recvLine = GetStatusLine(response);
                string responseHeaders = HeadersTostring(response.Headers);
                string sendLine = GetRequestLine(request);
                string requestHeaders = HeadersTostring(request.Headers);
                // Negative content lengths (unknown) are reported as 0; the sent and received
                // texts are each a start line followed by its header block.
                PluginWrapper.updateRequest(UpdateFlags.REQ_REQHEADERS | UpdateFlags.REQ_RETURNCODE |
                    UpdateFlags.REQ_BYTESSENT | UpdateFlags.REQ_BYTESRECV | UpdateFlags.REQ_RSPHEADERS,
                    passport, 0, (uint)response.StatusCode,
                    request.ContentLength < 0 ? 0 : (uint)request.ContentLength,
                    response.ContentLength < 0 ? 0 : (uint)response.ContentLength,
                    sendLine + requestHeaders, recvLine + responseHeaders);
            }
        }
        /// <summary>
        /// Builds the method, the absolute URI, and "HTTP/" with the protocol version, ended by
        /// CRLF.
        /// </summary>
        private static string GetRequestLine(IHttpWebRequest req)
        {
            var builder = new StringBuilder(64);
            builder.Append(req.Method);
            builder.Append(" ");
            builder.Append(req.RequestUri.AbsoluteUri);
            builder.Append(" HTTP/");
            builder.Append(req.ProtocolVersion);
            builder.Append("\r\n");
            return builder.ToString();
        }

        /// <summary>
        /// Builds a status line such as "HTTP/1.1 200 OK", ended by CRLF.
        /// </summary>
        private static string GetStatusLine(IHttpWebResponse rsp)
        {
            var builder = new System.Text.StringBuilder(64);
            builder.Append("HTTP/");
            builder.Append(rsp.ProtocolVersion);
            builder.Append(" ");
            builder.Append((int)rsp.StatusCode);
            builder.Append(" ");
            builder.Append(rsp.StatusDescription);
            builder.Append("\r\n");
            return builder.ToString();
        }

        /// <summary>
        /// Each header becomes "Name: value" plus CRLF, and a blank line closes the block; with no
        /// headers, the result is an empty string.
        /// </summary>
        private static string HeadersTostring(System.Net.WebHeaderCollection headers)
        {
            IEnumerator keys = headers.Keys.GetEnumerator();
            var builder = new System.Text.StringBuilder(64);
            string allHeaders = string.Empty;

            while (keys.MoveNext())
            {
                builder.Append(keys.Current);
                builder.Append(": ");
                builder.Append(headers.Get((string)keys.Current));
                builder.Append("\r\n");
            }
            if (builder.Length > 1)
            {
                builder.Append("\r\n");
                allHeaders = builder.ToString();
            }
            return allHeaders;
        }
    }
}
