namespace DrameVel.Cof.ConnectionService.Extensions
{
  using System;
  using System.IO;
  using System.IO.Compression;
  using System.Linq;
  using System.Net;
  using System.Net.Http;
  using System.Threading;
  using FrameworkExt.Extensions;

  /// <summary>
  /// Provides extension methods for the <see cref="HttpClient"/> class.
  /// </summary>
  public static class HttpClientExtensions
  {
    /// <summary>
    /// Defines the <see cref="ICredentials"/> for the <see cref="HttpClientHandler"/> instance.
    /// </summary>
    /// <param name="clientHandler">The HTTP handler object.</param>
    /// <param name="credentials">The credentials. Leave 'null' to use the default credentials.</param>
    /// <returns>The modified HTTP client handler object.</returns>
    public static HttpClientHandler WithCredentials(this HttpClientHandler clientHandler, ICredentials credentials = null)
    {
      // Without explicit credentials the handler falls back to the logged-on user.
      clientHandler.UseDefaultCredentials = credentials == null;
      clientHandler.Credentials = credentials ?? CredentialCache.DefaultNetworkCredentials;
      return clientHandler;
    }

    /// <summary>
    /// Defines the <see cref="IWebProxy"/> for the <see cref="HttpClientHandler"/> instance.
    /// </summary>
    /// <param name="clientHandler">The HTTP handler object.</param>
    /// <param name="proxy">The web proxy object. Leave 'null' to apply the default web proxy.</param>
    /// <param name="credentials">The credentials for the proxy. Leave 'null' to use the default network credentials.</param>
    /// <returns>The modified HTTP client handler object.</returns>
    public static HttpClientHandler WithProxy(this HttpClientHandler clientHandler, IWebProxy proxy = null, ICredentials credentials = null)
    {
      clientHandler.Proxy = proxy ?? WebRequest.DefaultWebProxy;
      // This sets credentials on the shared default proxy object when no proxy is passed, which
      // affects other users of that proxy.
      clientHandler.Proxy.Credentials = credentials ?? CredentialCache.DefaultNetworkCredentials;
      return clientHandler;
    }

    /// <summary>
    /// Defines a <see cref="ICredentials"/>  and an <see cref="IWebProxy"/>  object for the <see cref="HttpClientHandler"/> instance.
    /// </summary>
    /// <param name="clientHandler">The HTTP handler object.</param>
    /// <param name="server">The proxy server name.</param>
    /// <param name="port">The proxy server port.</param>
    /// <param name="user">The proxy server user.</param>
    /// <param name="password">The proxy server password.</param>
    /// <returns>The HTTP client handler object.</returns>
    public static HttpClientHandler WithProxy(this HttpClientHandler clientHandler, string server, string port, string user, string password)
    {
      var proxy = !string.IsNullOrEmpty(server) && !string.IsNullOrEmpty(port)
        ? new WebProxy(server, int.Parse(port))
        : null;

      var credentials = !string.IsNullOrEmpty(user) && !string.IsNullOrEmpty(password)
        ? new NetworkCredential(user, password)
        : null;

      return WithProxy(clientHandler, proxy, credentials);
    }

    /// <summary>
    /// Gets the response stream content based on the desired content encoding.
    /// </summary>
    /// <param name="client">The client object.</param>
    /// <param name="requestMessage">The HTTP request.</param>
    /// <param name="statusCode">The HTTP response status code.</param>
    /// <returns>The response content.</returns>
    public static string GetResponse(this HttpClient client, HttpRequestMessage requestMessage, out HttpStatusCode statusCode)
    {
      // Ensure that we not just listen to the headers but also the end of the content
      using (var response = client.SendAsync(requestMessage, HttpCompletionOption.ResponseContentRead, CancellationToken.None).Result)
      {
        // Only gzip is decoded; another content encoding is read as raw bytes through the reader.
        bool utilizeGzip = response.IsGzipCompressed();

        using (var content = response.Content)
        {
          statusCode = response.StatusCode;

          // .Result blocks the caller, which can deadlock when called on a thread with a
          // synchronization context such as the WPF UI thread.
          using (var stream = utilizeGzip
            ? new GZipStream(content.ReadAsStreamAsync().Result, CompressionMode.Decompress)
            : content.ReadAsStreamAsync().Result)

            using (var sr = new StreamReader(stream))
            {
              return sr.ReadToEnd();
            }
        }
      }
    }

   /// <summary>
   /// Determines whether the delivered content is GZIP compressed (checks HTTP header "Content-Encoding" for value "gzip").
   /// </summary>
   /// <param name="response">The response object.</param>
   /// <returns>True, if GZIP compressed, otherwise false.</returns>
   private static bool IsGzipCompressed(this HttpResponseMessage response)
    {
      // A substring match, so a value such as "x-gzip" also counts as gzip.
      return response.Content.Headers.ContentEncoding.Any(s =>
        s.Contains("gzip", StringComparison.OrdinalIgnoreCase));
    }
  }
}
