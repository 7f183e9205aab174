/*
 * Wraps another IHttp so that each fetched request goes out with a subclass-supplied prefix in
 * front of its URL. Method, purpose and payload pass through unchanged, and encode is delegated
 * directly to the wrapped IHttp. fetch builds a new wrapper request each time, and that wrapper
 * reads the prefix through its outer instance whenever its URL is asked for.
 */
using dramevel.ip.bi.bics.http.api;

using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.conn
{
    public abstract class AbstractSacHttpUrlModifier : global::java.lang.Object, IHttp
    {
        private IHttp http;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractSacHttpUrlModifier(IHttp http)
        {
            this.http = http;
        }
        /// <summary>
        /// Subclasses supply the prefix; it is read on every getUrl call and never cached.
        /// </summary>
        internal abstract string getUrlPrefix();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IHttpResponse fetch(IHttpRequest request)
        {
            return http.fetch(new AbstractSacHttpUrlModifier.HttpModifiedUrlRequest(this, request.getUrl(), request.getMethod(), request.getPurpose(), request.getPayload()));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string encode(string urlComponent)
        {
            return http.encode(urlComponent);
        }
        public virtual IHttp getHttp()
        {
            return http;
        }
        internal sealed class HttpModifiedUrlRequest : global::java.lang.Object, IHttpRequest
        {
            internal AbstractSacHttpUrlModifier outer;
            private string url;
            private HttpMethod method;
            private string purpose;
            private string payload;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public HttpModifiedUrlRequest(AbstractSacHttpUrlModifier outer, string url, HttpMethod method, string purpose, string payload)
            {
                this.outer = outer;
                this.url = url;
                this.method = method;
                this.purpose = purpose;
                this.payload = payload;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public string getUrl()
            {
                // The prefix is prepended with no separator, e.g. prefix "P/" and url "x" give
                // "P/x"; String.valueOf turns a null prefix into "null".
                return new global::java.lang.StringBuilder(global::java.lang.String.valueOf((object)outer.getUrlPrefix())).append(url).ToString();
            }
            public HttpMethod getMethod()
            {
                return method;
            }
            public string getPurpose()
            {
                return purpose;
            }
            public string getPayload()
            {
                return payload;
            }
        }
    }
}
