/*
 * Immutable description of one HTTP request, exposed through IHttpRequest. The constructor stores
 * the URL, payload, purpose and method, and each getter returns its stored value unchanged.
 */
namespace dramevel.ip.bi.bics.poly.ina.@base.impl.connection {

using System;
using System.Runtime.CompilerServices;

using IHttpRequest  = dramevel.ip.bi.bics.http.api.IHttpRequest;
using HttpMethod    = dramevel.ip.bi.bics.http.api.HttpMethod;

//*!
//* !Program InaHttpRequest
//*!*/
internal sealed class InaHttpRequest : java.lang.Object, IHttpRequest
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  public InaHttpRequest(string url, string payload, string purpose, HttpMethod method) 
  {
    this.url = url;
    this.payload = payload;
    this.purpose = purpose;
    this.method = method;
  }

  public string getUrl()
  {
    return this.url;
  }

  public string getPayload()
  {
    return this.payload;
  }

  public string getPurpose()
  {
    return this.purpose;
  }

  public HttpMethod getMethod()
  {
    return this.method;
  }

private readonly   string url;

  private readonly string payload;

  /// <summary>
  /// Free-form label passed in by the creator; this class only stores it and hands it back through
  /// getPurpose.
  /// </summary>
  private readonly string purpose;

private readonly   HttpMethod method;
} // InaHttpRequest

} // dramevel.ip.bi.bics.poly.ina.base.impl.connection
