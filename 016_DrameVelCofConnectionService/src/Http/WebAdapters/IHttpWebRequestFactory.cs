/*
 * Creates request objects from a Uri or from a string address, and is disposable.
 */
using System;

namespace DrameVel.Cof.ConnectionService.Http.WebAdapters
{
    public interface IHttpWebRequestFactory : IDisposable
    {
        IHttpWebRequest CreateHttp(Uri uri);

        IHttpWebRequest CreateHttp(string uri);
    }
}
