/*
 * Wraps an HttpWebRequest behind IHttpWebRequest, passing each settable request property straight
 * through to the wrapped request. GetResponse and GetResponseAsync wrap the reply in an
 * ExtendedHttpWebResponse and rethrow a WebException as ExtendedWebException, so callers read both
 * successful and failed responses through the same wrapper. SetContentAsync and SetContent write
 * the request body and remember its uncompressed text in Content. The body has to be written
 * before the response is requested, because HttpWebRequest allows no request stream once the
 * response has been fetched.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace DrameVel.Cof.ConnectionService.Http.WebAdapters
{
  /// <summary>
  /// Shows the method in upper case and the absolute URI in the debugger.
  /// </summary>
  [DebuggerDisplay("{Method.ToUpper()}: {RequestUri?.AbsoluteUri}")]
  public class HttpWebRequestAdapter : IHttpWebRequest
  {
    private readonly HttpWebRequest _request;

    public CookieContainer CookieContainer
    {
      get => this._request.CookieContainer;
      set => this._request.CookieContainer = value;
    }

    public bool KeepAlive
    {
      get => this._request.KeepAlive;
      set => this._request.KeepAlive = value;
    }

    public string Method
    {
      get => this._request.Method;
      set => this._request.Method = value;
    }

    public string Accept
    {
      get => this._request.Accept;
      set => this._request.Accept = value;
    }

    public WebHeaderCollection Headers
    {
      get => this._request.Headers;
      set => this._request.Headers = value;
    }

    public bool UseDefaultCredentials
    {
      get => this._request.UseDefaultCredentials;
      set => this._request.UseDefaultCredentials = value;
    }

    public IWebProxy Proxy
    {
      get => this._request.Proxy;
      set => this._request.Proxy = value;
    }

    public ICredentials Credentials
    {
      get => this._request.Credentials;
      set => this._request.Credentials = value;
    }

    public string ContentType
    {
      get => this._request.ContentType;
      set => this._request.ContentType = value;
    }

    public long ContentLength
    {
      get => this._request.ContentLength;
      set => this._request.ContentLength = value;
    }

    public bool AllowAutoRedirect
    {
      get => this._request.AllowAutoRedirect;
      set => this._request.AllowAutoRedirect = value;
    }

    public int Timeout
    {
      get => this._request.Timeout;
      set => this._request.Timeout = value;
    }

    public int ReadWriteTimeout
    {
      get => this._request.ReadWriteTimeout;
      set => this._request.ReadWriteTimeout = value;
    }

    public bool PreAuthenticate
    {
      get => this._request.PreAuthenticate;
      set => this._request.PreAuthenticate = value;
    }

    public string UserAgent
    {
      get => this._request.UserAgent;
      set => this._request.UserAgent = value;
    }

    public DecompressionMethods AutomaticDecompression
    {
      get => this._request.AutomaticDecompression;
      set => this._request.AutomaticDecompression = value;
    }

    public Uri RequestUri => this._request.RequestUri;

    public string Host
    {
      get => this._request.Host;
      set => this._request.Host = value;
    }

    public RemoteCertificateValidationCallback ServerCertificateValidationCallback
    {
      get => this._request.ServerCertificateValidationCallback;
      set => this._request.ServerCertificateValidationCallback = value;
    }

    public Uri Address => this._request.Address;

    public Version ProtocolVersion
    {
      get => this._request.ProtocolVersion;
      set => this._request.ProtocolVersion = value;
    }

    public X509CertificateCollection ClientCertificates
    {
      get => this._request.ClientCertificates;
      set => this._request.ClientCertificates = value;
    }

    /// <summary>
    /// Holds the last body text written, before any gzip step; it stays unchanged when an empty
    /// body is passed.
    /// </summary>
    public string Content { get; private set; }

    public HttpWebRequestAdapter(HttpWebRequest request)
    {
      this._request = request ?? throw new ArgumentNullException(nameof(request));
    }

    public virtual IExtendedHttpWebResponse GetResponse()
    {
      try
      {
        return new ExtendedHttpWebResponse(new HttpWebResponseAdapter((HttpWebResponse)this._request.GetResponse()));
      }
      catch (WebException ex)
      {
        // The new exception copies the message, inner exception, status and response of the caught
        // one but does not keep it as its inner exception.
        throw new ExtendedWebException(ex);
      }
    }

    public virtual async Task<IExtendedHttpWebResponse> GetResponseAsync()
    {
      try
      {
        return new ExtendedHttpWebResponse(new HttpWebResponseAdapter((HttpWebResponse)await this._request.GetResponseAsync().ConfigureAwait(false)));
      }
      catch (WebException ex)
      {
        throw new ExtendedWebException(ex);
      }
    }

    public async Task SetContentAsync(string content, Encoding encoding, bool encoded = false)
    {
      // A null or empty body writes nothing and leaves ContentLength untouched.
      if (string.IsNullOrEmpty(content))
      {
        return;
      }

      // A null encoding means UTF-8; for example "abc" becomes three bytes.
      byte[] bytes = (encoding ?? Encoding.UTF8).GetBytes(content);
      if (encoded)
      {
        using (MemoryStream compressedStream = new MemoryStream())
        {
          // The gzip stream must be closed before ToArray so its final block and trailer are
          // flushed into the buffer.
          using (GZipStream zipStream = new GZipStream(compressedStream, CompressionMode.Compress))
          {
            zipStream.Write(bytes, 0, bytes.Length);
          }
          bytes = compressedStream.ToArray();
        }
      }
      // ContentLength must be set before the request stream is opened, and it counts the bytes
      // actually sent, compressed or not.
      this.ContentLength = bytes.Length;

      using (Stream requestStream = await GetRequestStreamAsync())
      {
        await requestStream.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
      }

      this.Content = content;
    }

    public void SetContent(string content)
    {
      if (string.IsNullOrEmpty(content))
      {
        return;
      }

      // ContentLength is not set on this path, and the writer uses its default UTF-8 encoding;
      // disposing the writer closes the request stream, which ends the body.
      using (StreamWriter streamWriter = new StreamWriter(GetRequestStream()))
      {
        streamWriter.Write(content);
      }

      this.Content = content;
    }

    private Stream GetRequestStream()
    {
      return this._request.GetRequestStream();
    }

    private async Task<Stream> GetRequestStreamAsync()
    {
      return await _request.GetRequestStreamAsync().ConfigureAwait(false);
    }
  }
}
