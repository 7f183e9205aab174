namespace DrameVel.Cof.ConnectionService.Http.WebAdapters
{
  using System;
  using System.IO;
  using System.Net;

  /// <summary>
  /// Represents the HTTP response wrapper of <see cref="HttpWebResponse"/> to be used for further HTTP-based manipulation and caching.
  /// </summary>
  public class HttpWebResponseAdapter : IHttpWebResponse
  {
    #region Instance members

    /// <summary>
    /// The backing field of the <see cref="HttpWebResponse"/> object.
    /// </summary>
    private readonly HttpWebResponse _response;

    /// <summary>
    /// Gets the content-encoding of the response.
    /// </summary>
    public string ContentEncoding => _response.ContentEncoding;

    /// <summary>
    /// Gets the character set in the response.
    /// </summary>
    public string CharacterSet => _response.CharacterSet;

    /// <summary>
    /// Gets the URI of the Internet resource that responded to the request.
    /// </summary>
    public Uri ResponseUri => _response.ResponseUri;

    /// <summary>
    /// Gets the status code of the response.
    /// </summary>
    public HttpStatusCode StatusCode => _response.StatusCode;

    /// <summary>
    /// Gets all headers set in this response.
    /// </summary>
    public WebHeaderCollection Headers => _response.Headers;

    /// <summary>
    /// Gets the content-type of the response.
    /// </summary>
    public string ContentType => _response.ContentType;

    /// <summary>
    /// Gets the length of the content returned by the request.
    /// </summary>
    public long ContentLength => _response.ContentLength;

    /// <summary>
    /// Gets the server's version of the highest supported HTTP version.
    /// </summary>
    public Version ProtocolVersion => _response.ProtocolVersion;

    /// <summary>
    /// Gets the HTTP status line returned in the current instance.
    /// </summary>
    public string StatusDescription => _response.StatusDescription;

    /// <summary>
    /// Gets the server's set of cookie names and values.
    /// </summary>
    public CookieCollection Cookies => _response.Cookies;

    #endregion

    #region Constructors and destructors

    /// <summary>
    /// Initializes a new HTTP-based response wrapper object for the specified HTTP response.
    /// </summary>
    /// <param name="response">The HTTP response object.</param>
    internal HttpWebResponseAdapter(HttpWebResponse response)
    {
      // The wrapped response is required, so every member can forward to it without null checks.
      _response = response ?? throw new ArgumentNullException(nameof(response));
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="HttpWebResponseAdapter"/> class.
    /// </summary>
    ~HttpWebResponseAdapter()
    {
      // The finalizer forwards to Dispose, which also suppresses any further finalization.
      Dispose();
    }

    /// <summary>
    /// Closes the response stream and releases the resources used by the <see cref="HttpWebResponse"/> object.
    /// </summary>
    public void Close()
    {
      try
      {
        _response.Close();
      }
      finally
      {
        // Suppression runs in finally so the finalizer stays off even when closing throws.
        GC.SuppressFinalize(this);
      }
    }

    /// <inheritdoc />
    /// <summary>
    /// Releases all resources used by the <see cref="HttpWebResponseAdapter"/> instance.
    /// </summary>
    public void Dispose()
    {
      try
      {
        // The null check covers a finalizer running on an object whose constructor threw.
        _response?.Dispose();
      }
      finally
      {
        GC.SuppressFinalize(this);
      }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Gets the response stream.
    /// </summary>
    /// <returns>The response data stream.</returns>
    public Stream GetResponseStream()
      => _response.GetResponseStream();

    /// <summary>
    /// Gets the value of the specified header.
    /// </summary>
    /// <param name="headerName">The header whose value to return.</param>
    /// <returns>A <see cref="T:string" /> containing the value of the response header.</returns>
    public string GetResponseHeader(string headerName)
      => _response.GetResponseHeader(headerName);

    #endregion
  }
}
