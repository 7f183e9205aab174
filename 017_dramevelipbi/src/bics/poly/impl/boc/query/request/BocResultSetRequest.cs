/*
 * Adapts a poly result-set request to the connection layer's result-set request interfaces by
 * holding the request and handing it back. Every getPolyRequest path returns the same object. The
 * public method returns it typed as IPolyResultSetRequest. The odd-named method returns it typed
 * as IPolyBaseRequest, and the explicit IBocResultSetRequestBase implementation calls that method.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.impl.boc.query.request
{
    [Implements(new string[] { "dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset.IBocResultSetRequest" })]
    public class BocResultSetRequest : java.lang.Object, dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset.IBocResultSetRequest, dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset.IBocResultSetRequestBase, dramevel.ip.bi.bics.poly.conn.boc.api.request.IBocRequest, dramevel.ip.bi.bics.poly.conn.api.request.resultSet.IConnRequest
    {
        internal IPolyResultSetRequest polyRequestField;

        protected internal IPolyResultSetRequest polyRequest
        {
            [HideFromJava]
            get
            {
                return polyRequestField;
            }

            // The setter is internal, so code in the same assembly can replace the wrapped request
            // after construction. Every getter then returns the new request.
            internal set
            {
                polyRequestField = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 152, 104, 103 })]
        public BocResultSetRequest(IPolyResultSetRequest request)
        {
            // Stored without a null check, so a null request comes back as null from every getter.
            polyRequestField = request;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("getPolyRequest", "()Ldramevel.ip.bi.bics.poly.api.request.base.IPolyBaseRequest;")]
        [LineNumberTable(1)]
        public virtual IPolyBaseRequest __nffc8011377d3a3a7be362239()
        {
            return getPolyRequest();
        }

        public virtual IPolyResultSetRequest getPolyRequest()
        {
            return polyRequest;
        }

        [HideFromJava]
        IPolyBaseRequest dramevel.ip.bi.bics.poly.conn.boc.api.request.resultset.IBocResultSetRequestBase.getPolyRequest()
        {
            return __nffc8011377d3a3a7be362239();
        }
    }
}
