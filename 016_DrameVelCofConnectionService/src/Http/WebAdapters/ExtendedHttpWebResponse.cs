/*
 * Wraps an IHttpWebResponse so its body can be read more than once and decoded in one call.
 * GetResponseStream copies the underlying response stream into a private MemoryStream on first use
 * and hands back that copy, rewound to the start, on later calls. GetResponseStreamContent and its
 * async form read that copy, unzip it when the content encoding names gzip, decode it with the
 * response character set when one is known, and cache the text. Dispose and Close release both the
 * copy and the wrapped response, and the finalizer calls Dispose if it was never called.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using DrameVel.Cof.ConnectionService.Utils;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.FrameworkExt.Extensions;
using DrameVel.Cof.Interfaces.Logging;
using Ionic.Zlib;

namespace DrameVel.Cof.ConnectionService.Http.WebAdapters
{
  public class ExtendedHttpWebResponse : IExtendedHttpWebResponse
  {
    /// <summary>
    /// Never null; the constructor rejects null.
    /// </summary>
    private readonly IHttpWebResponse _httpWebResponse;
    /// <summary>
    /// Body copy shared by GetResponseStream and the content readers; each content read disposes it
    /// through its using block, and the next GetResponseStream call rebuilds it.
    /// </summary>
    private MemoryStream _responseStream;
    /// <summary>
    /// Cached decoded body; an empty body is not treated as cached, so it is read again on the next
    /// call.
    /// </summary>
    private string _responseContent;
    private bool _isClosed;
    private bool _isDisposed;

    /// <summary>
    /// Set at the start of every content read, including reads answered from the cache.
    /// </summary>
    public DateTime? BeginResponseContent { get; private set; }
    public DateTime? EndResponseContent { get; private set; }

    public string ContentEncoding => this._httpWebResponse.ContentEncoding;

    public string ContentType => _httpWebResponse.ContentType;

    public long ContentLength => _httpWebResponse.ContentLength;

    public string CharacterSet => _httpWebResponse.CharacterSet;

    public CookieCollection Cookies => _httpWebResponse.Cookies;

    public Uri ResponseUri => _httpWebResponse.ResponseUri;
    public HttpStatusCode StatusCode => _httpWebResponse.StatusCode;
    public WebHeaderCollection Headers => _httpWebResponse.Headers;
    public Version ProtocolVersion => _httpWebResponse.ProtocolVersion;
    public string StatusDescription => _httpWebResponse.StatusDescription;

    public ExtendedHttpWebResponse(IHttpWebResponse httpWebResponse)
    {
      _httpWebResponse = httpWebResponse ?? throw new ArgumentNullException(nameof(httpWebResponse));
    }

    ~ExtendedHttpWebResponse()
    {
      if (!this._isDisposed)
      {
        this.Dispose();
      }
    }

    public void Dispose()
    {
      try
      {
        this._responseStream?.Dispose();
        _httpWebResponse?.Dispose();
      }
      finally
      {
        this._isDisposed = true;
        GC.SuppressFinalize(this);
      }
    }

    public void Close()
    {
      try
      {
        this._responseStream?.Close();
        _httpWebResponse.Close();
      }
      finally
      {
        this._isClosed = true;
        GC.SuppressFinalize(this);
      }
    }

    public string GetResponseHeader(string headerName)
    {
      return _httpWebResponse.GetResponseHeader(headerName);
    }

    public Stream GetResponseStream()
    {
      // The underlying stream is fetched on every call, so a null from it returns null even when a
      // copy already exists.
      var originalStream = _httpWebResponse.GetResponseStream();

      if (originalStream == null)
      {
        return null;
      }

      if (this._responseStream == null)
      {
        // A MemoryStream that can no longer be read still yields its bytes through ToArray, so its
        // buffer is copied instead of read.
        if (!this._isDisposed && !this._isClosed && !originalStream.CanRead && originalStream is MemoryStream memoryStream)
        {
          // Working with a copy of response stream, because calling GetResponseStream().ReadToEndAsync() would return empty if HttpWebResponse already disposed.
          // System.Net.WebResponse.GetResponseStream and System.Net.HttpWebResponse.GetResponseStream were seen to return already disposed (empty) stream sometimes.
          // Both do not throw an error.
          // @See: https://bugs.chromium.org/p/chromium/issues/detail?id=740740#c3
          // @See: https://stackoverflow.com/a/54829961
          using (memoryStream)
          {
            this._responseStream = new MemoryStream(memoryStream.ToArray());
          }
        }
        else
        {
          using (originalStream)
          {
            this._responseStream = new MemoryStream();
            originalStream.CopyTo(this._responseStream);
          }
        }
      }

      // The content readers dispose the returned stream, so a later call finds the copy closed and
      // rebuilds it from its bytes.
      if (!this._responseStream.CanRead)
      {
        TraceLog.Verbose(FrameworkLogCategory.Connection, "Apparently MemoryStream was already disposed. Creating new one.");

        using (var disposedMemoryStream = this._responseStream)
        {
          this._responseStream = new MemoryStream(disposedMemoryStream.ToArray());
        }
      }

      // Rewinding lets every caller read the body from the start, even after an earlier reader
      // consumed it.
      if (this._responseStream.CanSeek && this._responseStream.Position != 0)
      {
        this._responseStream.Position = 0;
      }

      return this._responseStream;
    }

    public bool TryGetResponseEncoding(out Encoding encoding)
    {
      encoding = null;
      var characterSet = this._httpWebResponse?.CharacterSet;

      if (string.IsNullOrEmpty(characterSet))
      {
        return false;
      }

      try
      {
        // Encoding.GetEncoding throws ArgumentException for an unknown name; that is logged and
        // reported as false, so the reader falls back to its default.
        encoding = Encoding.GetEncoding(characterSet);
        return true;
      }
      catch (ArgumentException e)
      {
        TraceLog.Warn(FrameworkLogCategory.Connection, "Couldn't determine Encoding of HttpWebResponse", e);
        return false;
      }
    }

    public bool IsGzipCompressed()
    {
      return this._httpWebResponse.ContentEncoding.Contains("gzip", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Asynchronously gets content of ResponseStream
    /// </summary>
    /// <para>Caches the content in _responseContent</para>
    public Task<string> GetResponseStreamContentAsync()
    {
      return GetResponseStreamContentAsync(false);
    }

    /// <summary>
    /// Gets content of ResponseStream
    /// </summary>
    /// <para>Caches the content in _responseContent</para>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public string GetResponseStreamContent()
    {
      // With sync set, no await actually suspends, so GetResult returns without blocking on
      // another thread; the Synchronized attribute serialises these calls on this instance.
      return GetResponseStreamContentAsync(true).GetAwaiter().GetResult();
    }

    private async Task<string> GetResponseStreamContentAsync(bool sync)
    {
      BeginResponseContent = DateTime.Now;
      try
      {
        if (!string.IsNullOrEmpty(this._responseContent))
        {
          return this._responseContent;
        }

        using (var rStream = GetResponseStream())
        {
          Stream stream = rStream;

          if (stream == null)
          {
            return string.Empty;
          }
          
          // Decompression is chosen from the Content-Encoding header alone, not from the body
          // bytes.
          if (IsGzipCompressed())
          {
            stream = new GZipStream(stream, CompressionMode.Decompress);
          }

          using (stream)
          {
            var content = await ReadContentOfStreamAsync(stream, sync).ConfigureAwait(false);
            this._responseContent = content;
            return this._responseContent;
          }
        }
      }
      finally
      {
        EndResponseContent = DateTime.Now;
      }
    }

    private async Task<string> ReadContentOfStreamAsync(Stream stream, bool sync)
    {
      // Without a usable character set, StreamReader uses its default, which detects a byte order
      // mark and otherwise decodes UTF-8.
      using (var reader = TryGetResponseEncoding(out var encoding) ? new StreamReader(stream, encoding) : new StreamReader(stream))
      {
        return sync ? reader.ReadToEnd() : await reader.ReadToEndAsync().ConfigureAwait(false);
      }
    }
  }
}
