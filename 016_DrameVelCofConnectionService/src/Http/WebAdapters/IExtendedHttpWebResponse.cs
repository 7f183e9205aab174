/*
 * Extends a response with nullable timestamps around content reading, sync and async text readers,
 * and encoding and gzip checks.
 */
using System;
using System.Text;
using System.Threading.Tasks;

namespace DrameVel.Cof.ConnectionService.Http.WebAdapters
{
    public interface IExtendedHttpWebResponse : IHttpWebResponse
    {
        DateTime? BeginResponseContent { get; }
        DateTime? EndResponseContent { get; }

        Task<string> GetResponseStreamContentAsync();

        string GetResponseStreamContent();

        bool TryGetResponseEncoding(out Encoding encoding);

        bool IsGzipCompressed();
    }
}
