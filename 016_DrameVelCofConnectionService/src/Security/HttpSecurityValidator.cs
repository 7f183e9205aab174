using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using DrameVel.Cof.ConnectionService.Extensions;
using DrameVel.Cof.ConnectionService.Http;
using DrameVel.Cof.ConnectionService.Http.WebAdapters;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;



namespace DrameVel.Cof.ConnectionService.Security
{
    /// <summary>
    /// Class to validate HTTP(S) connections for unsecure communication.
    /// </summary>
    /// <example>
    ///     var destination = DestinationService.GetDestination("DestinationId");
    ///     ConnectionSecurityStatus status = HttpSecurityValidator.IsSecure(destination);
    /// </example>
    /// <seealso cref="ConnectionSecurityStatus"/>
    public class HttpSecurityValidator
    {
        /// <summary>
        /// Statuses that mean the server could not be reached at all; both the direct and the
        /// aggregate catch map them to NotReachable.
        /// </summary>
        private static readonly WebExceptionStatus[] CommunicationFailures =
        {
            WebExceptionStatus.ConnectFailure, WebExceptionStatus.PipelineFailure, WebExceptionStatus.SendFailure,
            WebExceptionStatus.ReceiveFailure, WebExceptionStatus.Timeout, WebExceptionStatus.NameResolutionFailure,
            WebExceptionStatus.ProtocolError, WebExceptionStatus.RequestProhibitedByProxy, WebExceptionStatus.RequestProhibitedByCachePolicy
        };

        /// <summary>
        /// Determines whether the connection to provided <paramref name="url"/> is secure or unsecure
        /// (HTTPS or HTTP protocol) based on the communication with a given server.
        /// </summary>
        /// <param name="url">Absolute URL of target server</param>
        /// <seealso cref="ConnectionSecurityStatus"/>
        public static ConnectionSecurityStatus IsSecure(string url)
        {
            // Null, empty or whitespace input never starts a request.
            if (string.IsNullOrWhiteSpace(url))
            {
                return ConnectionSecurityStatus.Undefined;
            }

            // Upper bound on how long this synchronous call blocks on the async response.
            const int waitInSeconds = 5;
            try
            {
                var httpRequest = HttpWebRequestFactory.Instance
                                                       .CreateHttp(url)
                                                       .WithCredentials()
                                                       .WithProxy();
                var responseTask = httpRequest.GetResponseAsync();
                // Wait returns false on timeout without cancelling the request; the task keeps
                // running and its result is dropped.
                if (!responseTask.Wait(TimeSpan.FromSeconds(waitInSeconds)))
                {
                    TraceLog.Error(FrameworkLogCategory.Connection, 
                        $"Checking '{url}' for security timed out after {waitInSeconds}s.");
                    return ConnectionSecurityStatus.NotReachable;
                }

                // The scheme is read from ResponseUri, the address that finally answered, so an
                // http URL redirected to https counts as Secure.
                using (var response = responseTask.Result)
                {
                    bool isSecure = Uri.UriSchemeHttps.Equals(response.ResponseUri.Scheme, 
                        StringComparison.OrdinalIgnoreCase);
                    return isSecure ? ConnectionSecurityStatus.Secure
                                    : ConnectionSecurityStatus.Insecure;
                }
            }
            catch (WebException ex) when (ex.Status == WebExceptionStatus.SecureChannelFailure || 
                                          ex.Status == WebExceptionStatus.TrustFailure)
            {
                ex.LogWebException();
                // indicates a cert/ssl issue, usually triggered by a http connection to an https server
                return ConnectionSecurityStatus.Insecure;
            }
            catch (WebException ex) when (ex.Status == WebExceptionStatus.ProtocolError && ex.Response != null)
            {
                // The server answered with an error status; its scheme is still known.
                ex.LogWebException();
                return StatusFromResponse(ex.Response);
            }
            catch (WebException ex) when (CommunicationFailures.Contains(ex.Status))
            {
                // Unreachable is reported separately so callers can tell "cannot tell" from "not
                // secure".
                ex.LogWebException();
                return ConnectionSecurityStatus.NotReachable;
            }
            catch (WebException ex)
            {
                // Any other WebException status gives no verdict either way.
                ex.LogWebException();
                return ConnectionSecurityStatus.Undefined;
            }
            catch (AggregateException ae) when (ae.InnerException is WebException pe &&
                                                pe.Status == WebExceptionStatus.ProtocolError && pe.Response != null)
            {
                pe.LogWebException();
                return StatusFromResponse(pe.Response);
            }
            catch (AggregateException ae) when (ae.InnerException is WebException ex)
            {
                // can occur when invoking sync-over-async, e.g. caused by a timeout on the web request 
                // (httpRequest.Timeout < task.waitTimeout)
                ex.LogWebException();
                // Faults from Wait or Result arrive wrapped in AggregateException, so the inner
                // status is classified by the same list.
                return CommunicationFailures.Contains(ex.Status)
                    ? ConnectionSecurityStatus.NotReachable 
                    : ConnectionSecurityStatus.Undefined;
            }
            catch (UriFormatException)
            {
                // Raised by request creation when the string is not a valid absolute URL.
                TraceLog.Warn(FrameworkLogCategory.Connection, "Invalid url for security check: " + url);
                return ConnectionSecurityStatus.Undefined;
            }
        }

        /// <summary>
        /// Determines whether the connection to a destination is secure or unsecure
        /// (HTTPS or HTTP protocol) is based on the communication with a given server.
        /// </summary>
        /// <param name="destination">Destination containing the server address</param>
        /// <returns>single <see cref="ConnectionSecurityStatus"/></returns>
        public static ConnectionSecurityStatus IsSecure(HttpDestination destination)
        {
            // A null destination throws NullReferenceException here instead of returning
            // Undefined.
            return IsSecure(destination.ServerRootUri);
        }

        private static ConnectionSecurityStatus StatusFromResponse(WebResponse response)
        {
            using (response)
            {
                return Uri.UriSchemeHttps.Equals(response.ResponseUri.Scheme, StringComparison.OrdinalIgnoreCase)
                    ? ConnectionSecurityStatus.Secure
                    : ConnectionSecurityStatus.Insecure;
            }
        }
    }
}
