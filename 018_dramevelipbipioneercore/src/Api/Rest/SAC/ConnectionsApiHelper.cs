/*
 * Builds the URL of the public API service's internal connections endpoint and fetches the remote
 * connections through a RestConnection, as extension methods. Both fetch methods share
 * GenerateGetRemoteConnectionsUrl, so they always call the same endpoint. The async variant never
 * throws: it posts error message 114228 to the session messenger for an HTTP 401 response, 114229
 * for any other failure, and then returns null. The sync variant discards every exception and
 * returns null.
 */
namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC
{
    using System;
    using System.Net;
    using System.Threading.Tasks;

    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.messagehandling;
    using dramevel.ip.bi.pioneer.core.Connections.Http.Rest;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models.SAC.Systems;
    using dramevel.ip.bi.pioneer.core.utils;

    public static class ConnectionsApiHelper
    {
        private static string GetApiBasePath(string apiVersion = "v1")
        {
            return $"{SacApiHelper.GetPublicApiServiceBasePath(apiVersion)}/internal/connections";
        }

        private static string GenerateGetRemoteConnectionsUrl(string tenant, string apiVersion)
        {
            // The tenant query parameter is added only when tenant is non-blank. For example,
            // tenant "t1" with version "v1" gives
            // "{base}/internal/connections?context=InA&tenant=t1", while a null or whitespace
            // tenant gives just "...?context=InA".
            var url = $"{GetApiBasePath(apiVersion)}?context=InA{(string.IsNullOrWhiteSpace(tenant) ? string.Empty : $"&tenant={tenant}")}";

            return url;
        }

        public static async Task<RemoteConnections> GetRemoteConnectionsAsync(this RestConnection restConnection, string tenant, string apiVersion = "v1")
        {
            try
            {
                var url = GenerateGetRemoteConnectionsUrl(tenant, apiVersion);

                var remoteConnections = await restConnection.GetAsync<RemoteConnections>(url, null, false).ConfigureAwait(false);

                return remoteConnections;
            }
            catch (WebException wex)
            {
                // Only a WebException whose response is an HttpWebResponse with status 401 gets
                // the separate message. A timeout or connection failure has no response, so it
                // falls through to 114229.
                if (wex.Response is HttpWebResponse hwr && hwr.StatusCode == HttpStatusCode.Unauthorized)
                {
                    CrSession.Instance.Messenger.Add(new CoMessengerConfig(
                        CoeMessageType.Error,
                        wex,
                        114228), null);
                }
                else
                {
                    CrSession.Instance.Messenger.Add(new CoMessengerConfig(
                        CoeMessageType.Error,
                        wex,
                        114229), null);
                }
            }
            catch (Exception ex)
            {
                CrSession.Instance.Messenger.Add(new CoMessengerConfig(
                    CoeMessageType.Error,
                    ex,
                    114229), null);
            }

            // Reached only after an exception has been reported, because the try block returns on
            // success.
            return null;
        }

        public static RemoteConnections GetRemoteConnections(this RestConnection restConnection, string tenant, string apiVersion = "v1")
        {
            try
            {
                var url = GenerateGetRemoteConnectionsUrl(tenant, apiVersion);

                return restConnection.Get<RemoteConnections>(url, null);
            }
            catch (Exception)
            {
            }

            return null;
        }
    }
}
