/*
 * Gets an HTTP response from a WebException. An ExtendedWebException returns its own response, a
 * plain HttpWebResponse is wrapped in the adapters, and any other case gives null.
 */
using System.Net;

namespace DrameVel.Cof.ConnectionService.Http.WebAdapters
{
    public static class WebExceptionExtensions
    {
        public static IExtendedHttpWebResponse GetHttpWebResponse(this WebException webException)
        {
            if (webException is ExtendedWebException extended)
            {
                return extended.ExtendedHttpWebResponse;
            }
            if (webException.Response is HttpWebResponse response)
            {
                return new ExtendedHttpWebResponse(new HttpWebResponseAdapter(response));
            }
            return null;
        }
    }
}
