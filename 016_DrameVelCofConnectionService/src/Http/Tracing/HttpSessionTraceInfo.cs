namespace DrameVel.Cof.ConnectionService.Http.Tracing
{
  using System;
  using System.Collections.Specialized;
  using System.Diagnostics;
  using System.Linq;
  using System.Net;
  using System.Net.Sockets;
  using System.Text;
  using System.Xml.Linq;
  using FrameworkExt.Extensions;
  using Newtonsoft.Json.Linq;
  using WebAdapters;

  /// <summary>
  /// A http session tracer object.
  /// </summary>
  public class HttpSessionTraceInfo
  {
    private readonly bool _hasResponse;
    private readonly int _statusCode;
    private readonly string _statusDesc;
    private readonly string _resBody;

    private readonly string _method;
    private readonly string _reqUri;
    private readonly string _reqBody;

    private readonly string _reqProtVersion;
    private readonly string _resProtVersion;

    private readonly NameValueCollection _reqHeaders;
    private readonly NameValueCollection _resHeader;

    private static readonly int ProcId;
    private static readonly string ProcName;
    private static readonly string LocalHostIp;
    private readonly DateTime _reqStartTime;
    private readonly DateTime _gotResponseHeaders;
    private readonly DateTime _contentStartTime;
    private readonly DateTime _contentEndTime;

    /// <summary>
    /// Initializes the static process and host information of the <see cref="HttpSessionTraceInfo"/> class.
    /// </summary>
    static HttpSessionTraceInfo()
    {
      var currentProc = Process.GetCurrentProcess();

      ProcId = currentProc.Id;
      ProcName = currentProc.ProcessName;
      // An unresolved address is stored as an empty string, so the metadata attribute is always
      // present.
      LocalHostIp = GetIpAddress() ?? string.Empty;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="HttpSessionTraceInfo" /> class without setting any properties.
    /// This supports inheriting classes to be instantiated as well.
    /// </summary>
    protected HttpSessionTraceInfo()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="HttpSessionTraceInfo" /> class.
    /// </summary>
    /// <param name="request">The HTTP request object.</param>
    /// <param name="response">The HTTP response object.</param>
    /// <param name="reqStartTime">The time the HTTP request was started.</param>
    /// <param name="gotResponseHeaders">The time the HTTP response was sent from the server to the client.</param>
    internal HttpSessionTraceInfo(IHttpWebRequest request, IExtendedHttpWebResponse response, 
      DateTime? reqStartTime, DateTime? gotResponseHeaders)
    {
      if (request == null) throw new ArgumentNullException(nameof(request));

      // Missing timestamps fall back to the time this trace object is built.
      _reqStartTime = reqStartTime ?? DateTime.Now;
      _gotResponseHeaders = gotResponseHeaders ?? DateTime.Now;

      _method = request.Method.ToUpper();
      _reqUri = request.RequestUri.AbsoluteUri;
      _reqProtVersion = request.ProtocolVersion.ToString();
      // The headers are copied so the masking and content-type changes made while rendering do not
      // alter the live request.
      _reqHeaders = new NameValueCollection(request.Headers);
      _reqBody = request.Content;

      // A request with no response is still traced; GetResponse then returns an empty string.
      if (response == null) return;

      _hasResponse = true;
      _resProtVersion = response.ProtocolVersion.ToString();
      _statusCode = (int)response.StatusCode;
      _statusDesc = response.StatusDescription;
      _resHeader = new NameValueCollection(response.Headers);
      _resBody = GetResponseBody(response);
      _contentStartTime = response.BeginResponseContent ?? DateTime.Now;
      _contentEndTime = response.EndResponseContent ?? DateTime.Now;
    }

    /// <summary>
    /// Renders the HTTP request session object as string.
    /// </summary>
    /// <returns>The rendered request.</returns>
    public virtual string GetRequest()
    {
      var stringBuilder = new StringBuilder(
        _method + " " + _reqUri + " HTTP/" + _reqProtVersion + "\r\n");

      var mask = string.Empty;

      // JSON is checked before XML; any other non-blank body is masked as a URL query string, so
      // the raw request body never reaches the archive.
      if (_reqBody.IsJson(out var json))
      {
        mask = json.Mask();
        // The content type is overwritten to match the detected format.
        _reqHeaders["content-type"] = "application/json";
      }
      else if (_reqBody.IsXml(out var xml))
      {
        mask = xml.Mask();
        _reqHeaders["content-type"] = "application/xml";
      }
      else if (!string.IsNullOrWhiteSpace(_reqBody))
      {
        mask = _reqBody.MaskUrlQuery();
      }

      stringBuilder.AppendLine(NvcToString(_reqHeaders, MaskHeaderValue));
      // Headers and body are separated by a blank CRLF line, as in a raw HTTP message.
      return stringBuilder.ToString().Trim() + "\r\n\r\n" + mask?.Trim();
    }

    /// <summary>
    /// Renders the HTTP server response as a string.
    /// </summary>
    /// <returns>The rendered response.</returns>
    public virtual string GetResponse()
    {
      if (!_hasResponse) return string.Empty;

      var stringBuilder = new StringBuilder(
        $"HTTP/{_resProtVersion} {_statusCode} {_statusDesc}\r\n");

      var key = "content-encoding";

      string tmpContentEncoding = _resHeader[key];

      if (!string.IsNullOrWhiteSpace(tmpContentEncoding))
      {
        // The body is stored already decoded, so the original encoding headers are kept under
        // -orig names to prevent viewers from decoding it a second time.
        _resHeader.Remove(key);
        _resHeader[key + "-orig"] = tmpContentEncoding;
      }

      // The length is the character count of the decoded text, for example 5 for "hello", not the
      // byte count on the wire.
      _resHeader["Content-Length"] = string.IsNullOrEmpty(_resBody) ? "0" : _resBody.Length.ToString();

      key = "transfer-encoding";
      string tmpTransferEncoding = _resHeader[key];

      if (!string.IsNullOrEmpty(tmpTransferEncoding))
      {
        _resHeader.Remove(key);
        _resHeader[key + "-orig"] = tmpTransferEncoding;
      }

      stringBuilder.AppendLine(NvcToString(_resHeader) ?? "");
      return stringBuilder.ToString().Trim() + "\r\n\r\n" + _resBody?.Trim();
    }

    /// <summary>
    /// Returns the metadata as XML.
    /// </summary>
    /// <param name="id">The current session id.</param>
    /// <returns>The metadata as XML string.</returns>
    /// <exception cref="InvalidOperationException">If the Root node or Session timers node is not found.</exception>
    public string GetMetadata(long id)
    {
      // The session id and process info are placed in the XML text unescaped, so a process name
      // containing quotes or angle brackets makes the parse fail.
      var doc = XDocument.Parse(
        $"<Session SID=\"{id}\">" +
        $"<SessionTimers /> " +
        $@"<SessionFlags>
                    <SessionFlag N=""x-processinfo"" V=""{ProcName}:{ProcId}"" />
                    <SessionFlag N=""x-hostip"" V=""{LocalHostIp}"" />
                  </SessionFlags>" +
        $"</Session>");

      var sessionTimers = doc.Root?.Descendants("SessionTimers").FirstOrDefault();
      if (sessionTimers == null) throw new InvalidOperationException();

      sessionTimers.Add(new XAttribute("ClientConnected", $"{_reqStartTime:O}"));
      sessionTimers.Add(new XAttribute("ClientBeginRequest", $"{_reqStartTime:O}"));
      sessionTimers.Add(new XAttribute("GotRequestHeaders", $"{_reqStartTime:O}"));
      sessionTimers.Add(new XAttribute("ClientDoneRequest", $"{_reqStartTime:O}"));
      // Connection phase timings are not measured, so they are written as zero.
      sessionTimers.Add(new XAttribute("GatewayTime", 0));
      sessionTimers.Add(new XAttribute("DNSTime", 0));
      sessionTimers.Add(new XAttribute("TCPConnectTime", 0));
      sessionTimers.Add(new XAttribute("HTTPSHandshakeTime", 0));
      sessionTimers.Add(new XAttribute("ServerConnected", $"{_reqStartTime:O}"));
      sessionTimers.Add(new XAttribute("FiddlerBeginRequest", $"{_reqStartTime:O}"));
      sessionTimers.Add(new XAttribute("ServerGotRequest", $"{_reqStartTime:O}"));
      // The three server response timers share the header-received time because only that moment
      // is recorded.
      sessionTimers.Add(new XAttribute("ServerBeginResponse", $"{_gotResponseHeaders:O}"));
      sessionTimers.Add(new XAttribute("GotResponseHeaders", $"{_gotResponseHeaders:O}"));
      sessionTimers.Add(new XAttribute("ServerDoneResponse", $"{_gotResponseHeaders:O}"));
      sessionTimers.Add(new XAttribute("ClientBeginResponse", $"{_contentStartTime:O}"));
      sessionTimers.Add(new XAttribute("ClientDoneResponse", $"{_contentEndTime:O}"));

      return doc.ToString();
    }

    /// <summary>
    /// Returns the response body as string.
    /// </summary>
    /// <param name="response">The response.</param>
    /// <returns>The response text.</returns>
    private static string GetResponseBody(IExtendedHttpWebResponse response)
    {
      try
      {
        return response.GetResponseStreamContent();
      }
      catch (Exception e)
      {
        // A body that cannot be read is traced as empty rather than failing the session.
        Trace.WriteLine($"Response body reading error: {e}");
      }

      return string.Empty;
    }

    /// <summary>
    /// Returns a name value collection as string.
    /// </summary>
    /// <param name="nvc">The name value collection.</param>
    /// <param name="valueAdjuster">The optional func to adjust the value in each pair based on its key and value.</param>
    /// <returns>A string representation of the name value collection.</returns>
    private static string NvcToString(NameValueCollection nvc, 
      Func<string, string, string> valueAdjuster = null)
    {
      var stringBuilder = new StringBuilder();
      for (var i = 0; i < nvc.Count; ++i)
      {
        var key = nvc.GetKey(i);
        // Entries with blank keys are dropped from the rendered headers.
        if (string.IsNullOrWhiteSpace(key)) continue;
        var value = (valueAdjuster?.Invoke(key, nvc.Get(i)) ?? nvc.Get(i));
        stringBuilder.AppendLine(key + ": " + value);
      }

      return stringBuilder.ToString();
    }

    /// <summary>
    /// May mask specified header values if needed.
    /// </summary>
    /// <param name="key">The value key (e.g. Authorization).</param>
    /// <param name="value">The value (e.g. Basic &lt;credentials&gt;).</param>
    /// <returns>The potentially modified header value.</returns>
    private static string MaskHeaderValue(string key, string value)
    {
      if (string.IsNullOrWhiteSpace(value)) return value;

      if (key.Equals("authorization", StringComparison.OrdinalIgnoreCase) ||
          key.Equals("proxy-authorization", StringComparison.OrdinalIgnoreCase))
      {
        // Only the part after the scheme is masked, so "Basic abc" keeps "Basic" readable.
        var parts = value.Trim().Split(new[] {' '}, 2);
        return parts.Length == 2 ? parts[0] + " " + parts[1].Mask(-1, int.MaxValue) : value.Mask();
      }

      return value;
    }

    /// <summary>
    /// Gets the local host ip address. Performs a UDP check.
    /// </summary>
    /// <returns>The host IP address.</returns>
    private static string GetIpAddress()
    {
      try
      {
        using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
        {
          // Connecting a UDP socket sends no packets; it only makes the OS choose the local
          // interface that would route there.
          socket.Connect("192.168.1.1", 65500);
          return ((IPEndPoint) socket.LocalEndPoint)?.Address.ToString();
        }
      }
      catch (Exception)
      {
        return string.Empty;
      }
    }
  }
}
