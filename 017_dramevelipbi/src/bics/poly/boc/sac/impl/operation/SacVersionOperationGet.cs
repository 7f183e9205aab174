/*
 * Defines the GET request that reads one version of a model. It reuses the base class URL, sends
 * no body, and tags the request with the purpose SAC_VERSION_GET. execute fetches the response,
 * turns it into a version, and wraps it in a result. On any exception it returns a failed result
 * instead of throwing.
 */
#pragma warning disable 108, 109

#region Imports

using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using java;
using IKVM.Attributes;

using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;

#endregion

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation
{
    public class SacVersionOperationGet : AbstractSacVersionOperation
    {
        /// <summary>
        /// Returned by getPurpose as the label for this request.
        /// </summary>
        private const string PURPOSE = "SAC_VERSION_GET";

        [LineNumberTable(new byte[]
		{
			159, 154, 105
		}), MethodImpl(MethodImplOptions.NoInlining)]
        public SacVersionOperationGet(IHttpUrlModifier http, string model, string version) : base(http, model, version)
        {
        }

        [LineNumberTable(new byte[]
		{
			159, 160, 127, 58, 97
		}), MethodImpl(MethodImplOptions.NoInlining)]
        public override IVersionOperationResult execute()
        {
            VersionOperationResult result;
            try
            {
                // The fetch and the conversion to a version happen inside the try block, so a
                // failure in either one yields the failure result. On success, the flag is true
                // and the third argument is null.
                result = new VersionOperationResult(this.newVersion(this.fetch()), true, null);
            }
            catch (System.Exception)
            {
                // Swallows the exception: the caller gets a null version and a false flag, with no
                // details about the cause.
                return new VersionOperationResult(null, false, null);
            }
            return result;
        }
	
        [LineNumberTable(26), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override HttpMethod getMethod()
        {
            // A read-only request with no body, which matches the null payload from the base
            // class.
            return HttpMethod.GET;
        }
	
        protected internal override string getPurpose()
        {
            return PURPOSE;
        }
	
        /// <summary>
        /// Repeats the base class forwarding so the object-returning entry point also returns this
        /// class's result.
        /// </summary>
        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), NameSig("execute", "()Ljava.lang.Object;"), EditorBrowsable(EditorBrowsableState.Never)]
        public override object __nd6a42f9bd5d97a2945157804()
        {
            return this.execute();
        }
    }
}
