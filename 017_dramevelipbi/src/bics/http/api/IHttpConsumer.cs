/*
 * Gives a component one setter through which an IHttpService is passed in.
 */
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.http.api
{
    public interface IHttpConsumer
    {
        void setHttpService(IHttpService ihs);
    }
}
