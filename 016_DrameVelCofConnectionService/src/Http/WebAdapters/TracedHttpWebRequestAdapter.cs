/*
 * Adds HTTP tracing to HttpWebRequestAdapter: after a response arrives, it hands the request, the
 * response, the adapter's creation time and the time the response came back to an
 * IHttpTraceWriter. Only successful responses are traced, since an ExtendedWebException from the
 * base call passes straight through, and any error inside tracing is logged and not rethrown.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.ConnectionService.Http.Tracing;

namespace DrameVel.Cof.ConnectionService.Http.WebAdapters
{
  internal class TracedHttpWebRequestAdapter : HttpWebRequestAdapter
  {
    private readonly IHttpTraceWriter _httpTracer;
    /// <summary>
    /// Taken when the adapter is built, so the traced duration includes time spent configuring the
    /// request and writing its body.
    /// </summary>
    private readonly DateTime _reqStartTime = DateTime.Now;
    private DateTime? _gotResHeaders;

    internal TracedHttpWebRequestAdapter(HttpWebRequest request, IHttpTraceWriter httpTracer)
      : base(request)
    {
      this._httpTracer = httpTracer ?? throw new ArgumentNullException(nameof(httpTracer));
    }

    public override IExtendedHttpWebResponse GetResponse()
    {
      IExtendedHttpWebResponse webResponse = base.GetResponse();
      // Recorded once the base call returns, before the response body is read.
      this._gotResHeaders = DateTime.Now;
      this.TraceRequestAndResponse(webResponse);
      return webResponse;
    }

    public override async Task<IExtendedHttpWebResponse> GetResponseAsync()
    {
      IExtendedHttpWebResponse webResponse = await base.GetResponseAsync().ConfigureAwait(false);
      this._gotResHeaders = DateTime.Now;
      this.TraceRequestAndResponse(webResponse);
      return webResponse;
    }

    private void TraceRequestAndResponse(IExtendedHttpWebResponse response)
    {
      try
      {
        var httpTraceInfo = new HttpSessionTraceInfo(this, response, this._reqStartTime, this._gotResHeaders);
        this._httpTracer.Write(httpTraceInfo);
      }
      catch(Exception e)
      {
        TraceLog.Error(FrameworkLogCategory.Default, $"Exception while http tracing: {e}");
      }
    }
  }
}
