/*
 * Holds the four parts of one outgoing HTTP request: URL, HTTP method, payload text and a purpose
 * string. All four are set once in the constructor, stored in fields that are never reassigned,
 * and returned unchanged by the getters, so an instance can be passed around without its contents
 * changing.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;

using global::java.lang;
using global::dramevel.ip.bi.bics.http.api;
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.request
{
    [Implements(new string[]
	{
		"dramevel.ip.bi.bics.http.api.IHttpRequest"
	})]
    public class SacRequest : global::java.lang.Object, global::dramevel.ip.bi.bics.http.api.IHttpRequest
    {
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string url;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private global::dramevel.ip.bi.bics.http.api.HttpMethod method;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string payload;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string purpose;
        // Stores each argument exactly as given with no validation, so a null URL, method, payload
        // or purpose reaches the matching getter as null, and the HTTP code that reads the request
        // must handle that.
        [LineNumberTable(new byte[]
		{
			159, 158, 104, 103, 103, 103, 104
		}), MethodImpl(MethodImplOptions.NoInlining)]
        public SacRequest(string url, global::dramevel.ip.bi.bics.http.api.HttpMethod method, string payload, string purpose)
        {
            SacRequest sacRequest = this;
            this.url = url;
            this.method = method;
            this.payload = payload;
            this.purpose = purpose;
        }
        public virtual string getUrl()
        {
            return this.url;
        }
        public virtual global::dramevel.ip.bi.bics.http.api.HttpMethod getMethod()
        {
            return this.method;
        }
        public virtual string getPurpose()
        {
            return this.purpose;
        }
        // The payload is kept as a single string. Any encoding or content type has to be applied
        // by whatever sends the request.
        public virtual string getPayload()
        {
            return this.payload;
        }
    }
}
