using dramevel.ip.bi.pioneer.core.Connections.Http;
using System.Net.Http.Headers;
using System.Web;

namespace dramevel.ip.bi.pioneer.core.Api.Rest.SAC
{
    /// <summary>
    /// Helper class to provide service base paths for the diverse Sac REST backend.
    /// </summary>
    public static class SacApiHelper
    {
        /// <summary>
        /// The recent version of the public and internal APIs.
        /// </summary>
        internal const string ApiVersion = "v1";
        /// <summary>
        /// The service base path for the REST service hosted by the Xs layer.
        /// </summary>
        internal const string XsServiceBasePath = "sap/fpa/services/rest";

        /// <summary>
        /// The service base path for the REST service hosted by the Java layer.
        /// </summary>
        internal const string JavaServiceBasePath = "api";

        /// <summary>
        /// Provides the SAC Api base path for the public APIs hosted by the Java service layer.
        /// </summary>
        /// <param name="apiVersion">Version e.g. 'v1'.</param>
        /// <returns>Api base path.</returns>
        internal static string GetPublicApiServiceBasePath(string apiVersion = ApiVersion)
        {
            // A null, empty or all-whitespace version falls back to the default, so the path never
            // ends in a bare slash; e.g. "" gives "api/v1".
            if (string.IsNullOrWhiteSpace(apiVersion))
            {
                apiVersion = ApiVersion;
            }
            return JavaServiceBasePath + "/" + apiVersion;
        }

        /// <summary>
        /// Provides the SAC Api base path for the internal APIs hosted by the Java service layer.
        /// </summary>
        /// <param name="apiVersion">Version e.g. 'v1'.</param>
        /// <returns>Api base path.</returns>
        internal static string GetInternalApiServiceBasePath(string apiVersion = ApiVersion)
        {
            // Same fallback as the public path; e.g. null gives "sap/fpa/services/rest/v1".
            if (string.IsNullOrWhiteSpace(apiVersion))
            {
                apiVersion = ApiVersion;
            }
            return XsServiceBasePath + "/" + apiVersion;
        }


        /// <summary>
        /// Null and empty input are returned unchanged, so callers get null back for null.
        /// </summary>
        internal static string ToDoubleUrlEncoded(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            else
            {
                // UrlEncode writes spaces as "+", which a path segment would not read as a space;
                // replacing it gives "a b" as "a%20b".
                return HttpUtility.UrlEncode(str).Replace("+", "%20");
            }
        }
    }
}
