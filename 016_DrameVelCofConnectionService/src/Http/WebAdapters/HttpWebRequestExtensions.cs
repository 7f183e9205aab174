/*
 * Setup helpers for IHttpWebRequest: a Basic Authorization header, request credentials, and a
 * proxy with its credentials. The last two return the request so calls can be chained.
 */
using System;
using System.Net;
using System.Text;

namespace DrameVel.Cof.ConnectionService.Http.WebAdapters
{
	public static class HttpWebRequestExtensions
	{

		public static void AddBasicAuthInfo(this IHttpWebRequest request, string user, string password, bool isPreAuthenticated = true, bool isRedirectionAllowed = false)
		{
			// The "user:password" bytes come from Encoding.Default, so non-ASCII characters depend
			// on the platform's default encoding.
			var encodedCredentials = Convert.ToBase64String(Encoding.Default.GetBytes($"{user}:{password}"));
			request.Headers["Authorization"] = $"Basic {encodedCredentials}";
			request.PreAuthenticate = isPreAuthenticated;
			request.AllowAutoRedirect = isRedirectionAllowed;
		}

		public static IHttpWebRequest WithCredentials(this IHttpWebRequest request, ICredentials credentials = null)
		{
			// Null means the process's default credentials, with UseDefaultCredentials switched on
			// to match.
			request.UseDefaultCredentials = credentials == null;
			request.Credentials = credentials ?? CredentialCache.DefaultCredentials;
			return request;
		}

		public static IHttpWebRequest WithProxy(this IHttpWebRequest request, IWebProxy proxy = null, ICredentials credentials = null)
		{
			request.Proxy = proxy ?? WebRequest.DefaultWebProxy;
			// Proxy credentials fall back to the default credentials even when a custom proxy is
			// passed.
			request.Proxy.Credentials = credentials ?? CredentialCache.DefaultCredentials;
			return request;
		}

	}
}
