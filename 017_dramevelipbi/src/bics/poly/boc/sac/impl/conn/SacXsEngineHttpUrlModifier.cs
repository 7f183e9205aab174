/*
 * Adapts URLs for HTTP calls by supplying a fixed API root as the URL prefix and a tenant query
 * parameter built from the tenant given at construction, on top of the IHttp passed to the base
 * class.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.http.api;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.conn
{
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.boc.sac.impl.conn.IHttpUrlModifier" })]
    public class SacXsEngineHttpUrlModifier : AbstractSacHttpUrlModifier, IHttpUrlModifier, IHttp
    {
        internal string tenantValue;
        private const string XS_ENGINE_API_ROOT = "/sap/fpa/services/rest/v1/internal/models";

        // Read by both newUrlParameters and getTenant; the internal setter lets code in this
        // assembly change the tenant, and parameters built later then use the new value.
        protected internal string tenant
        {
            [HideFromJava]
            get
            {
                return tenantValue;
            }

            internal set
            {
                tenantValue = value;
            }
        }

        [LineNumberTable(new byte[] { 159, 154, 105, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
        public SacXsEngineHttpUrlModifier(IHttp http, string tenant) : base(http)
        {
            tenantValue = tenant;
        }

        // Returns the same constant whatever the tenant is.
        internal override string getUrlPrefix()
        {
            return XS_ENGINE_API_ROOT;
        }

        [LineNumberTable(23), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string newUrlParameters(string prefix)
        {
            // The tenant is encoded once; with prefix "?" the result is "?tenant=" followed by
            // the encoded value.
            return new java.lang.StringBuilder(java.lang.String.valueOf(prefix)).append("tenant=").append(encode(tenant)).ToString();
        }

        public virtual string getTenant()
        {
            return tenant;
        }
    }
}
