/*
 * Abstracts an HTTP request: properties set method, headers, cookies, credentials, proxy,
 * timeouts, redirects, decompression and TLS. The body is supplied only through SetContent or
 * SetContentAsync, since Content is get-only, and GetResponse or GetResponseAsync returns the
 * extended response.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace DrameVel.Cof.ConnectionService.Http.WebAdapters
{
    public interface IHttpWebRequest
    {
        CookieContainer CookieContainer { get; set; }
        bool KeepAlive { get; set; }
        string Method { get; set; }
        string Accept { get; set; }
        WebHeaderCollection Headers { get; set; }
        ICredentials Credentials { get; set; }
        bool UseDefaultCredentials { get; set; }
        IWebProxy Proxy { get; set; }
        string ContentType { get; set; }
        long ContentLength { get; set; }
        string Content { get; }
        bool AllowAutoRedirect { get; set; }
        int Timeout { get; set; }
        int ReadWriteTimeout { get; set; }
        bool PreAuthenticate { get; set; }
        string UserAgent { get; set; }
        DecompressionMethods AutomaticDecompression { get; set; }
        Uri RequestUri { get; }
        string Host { get; set; }
        /// <summary>
        /// Decides per request whether the server's TLS certificate is accepted; the callback
        /// returning true accepts it.
        /// </summary>
        RemoteCertificateValidationCallback ServerCertificateValidationCallback { get; set; }
        Uri Address { get; }
        Version ProtocolVersion { get; set; }

        X509CertificateCollection ClientCertificates { get; set; }

        IExtendedHttpWebResponse GetResponse();

        Task<IExtendedHttpWebResponse> GetResponseAsync();

        void SetContent(string content);

        /// <summary>
        /// Encoding defaults to null and encoded to false, so a call may pass the content alone.
        /// </summary>
        Task SetContentAsync(string content, Encoding encoding = null, bool encoded = false);
    }
}
