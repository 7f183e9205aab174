/*
 * Abstracts a received HTTP response: status, headers, cookies and content metadata are read as
 * properties, the body comes from a stream, and Close or Dispose releases it.
 */
using System;
using System.IO;
using System.Net;

namespace DrameVel.Cof.ConnectionService.Http.WebAdapters
{
    public interface IHttpWebResponse : IDisposable
    {
        string ContentEncoding { get; }

        string ContentType { get; }

        long ContentLength { get; }

        string CharacterSet { get; }

        CookieCollection Cookies { get; }

        Uri ResponseUri { get; }

        HttpStatusCode StatusCode { get; }

        WebHeaderCollection Headers { get; }

        Version ProtocolVersion { get; }

        string StatusDescription { get; }

        string GetResponseHeader(string headerName);

        Stream GetResponseStream();

        void Close();
    }
}
