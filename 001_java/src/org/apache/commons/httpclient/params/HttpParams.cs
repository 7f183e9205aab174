/*
 * A marker interface for HTTP parameters; it declares no members.
 */
namespace org.apache.commons.httpclient.@params
{
    public interface HttpParams
    {
    }
}
