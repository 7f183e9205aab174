/*
 * Turns a WebException into one that exposes the failed HTTP response as an
 * IExtendedHttpWebResponse, copying message, inner exception, status and response. The base
 * Response property is hidden by a member marked obsolete as an error, steering code to
 * ExtendedHttpWebResponse; the finalizer disposes that wrapper and swallows any error.
 */
using System;
using System.Net;

namespace DrameVel.Cof.ConnectionService.Http.WebAdapters
{
  public class ExtendedWebException : WebException
  {
    public IExtendedHttpWebResponse ExtendedHttpWebResponse { get; set; }


#pragma warning disable CS0809 // Obsolete member overrides non-obsolete member
    [Obsolete(@"Deprecated, use ExtendedHttpWebResponse instead.", error: true)]
    public new WebResponse Response => throw new InvalidOperationException(@"Use ExtendedHttpWebResponse");
#pragma warning restore CS0809 // Obsolete member overrides non-obsolete member

    public ExtendedWebException(WebException webEx)
      : base(webEx.Message, webEx.InnerException, webEx.Status, webEx.Response)
    {
      if (webEx == null)
      {
        throw new ArgumentNullException(nameof(webEx));
      }

      // Only HTTP responses are wrapped; for other response types, or none,
      // ExtendedHttpWebResponse stays null.
      if (webEx.Response is HttpWebResponse httpWebResponse)
      {
        ExtendedHttpWebResponse = new ExtendedHttpWebResponse(new HttpWebResponseAdapter(httpWebResponse));
      }
    }

    ~ExtendedWebException()
    {
      try
      {
        this.ExtendedHttpWebResponse?.Dispose();
      }
      catch { }
    }
  }
}
