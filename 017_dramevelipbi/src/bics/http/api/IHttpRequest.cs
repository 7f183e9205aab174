/*
 * Read-only view of an HTTP request: URL, method, a purpose string and a payload string.
 */
namespace dramevel.ip.bi.bics.http.api
{
    public interface IHttpRequest
    {
        string getUrl();
        HttpMethod getMethod();
        string getPurpose();
        string getPayload ();
    }
}
