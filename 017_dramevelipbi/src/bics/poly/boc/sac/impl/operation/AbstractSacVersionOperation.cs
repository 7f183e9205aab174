/*
 * Serves as the base for operations on a single version of a model. It stores the version and
 * builds the request path "/model/versions/version" from the model, the version and the URL
 * parameters supplied by the http object. It sends no body. Each subclass supplies the HTTP
 * method, the purpose and execute. The oddly named override only forwards to execute, so callers
 * that use the base's object-returning signature get the same result.
 */
#pragma warning disable 108, 109

#region Imports

using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using java;
using java.lang;
using IKVM.Attributes;

using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;

#endregion

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation
{
    public abstract class AbstractSacVersionOperation : AbstractSacOperation
    {
        /// <summary>
        /// Holds the version passed to the constructor. The version property reads and writes this
        /// field directly.
        /// </summary>
        internal string versionValue;
	
        public abstract IVersionOperationResult execute();
	
        /// <summary>
        /// Protected getter with an internal setter, so subclasses can read the version but only
        /// this assembly can change it.
        /// </summary>
        protected internal string version
        {
            [HideFromJava]
            get
            {
                return this.versionValue;
            }
			
            internal set
            {
                this.versionValue = value;
            }
        }

        [LineNumberTable(new byte[]
		{
			159, 153, 106, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractSacVersionOperation(IHttpUrlModifier http, string model, string version) : base(http, model)
        {
            this.versionValue = version;
        }
	
        [LineNumberTable(20), MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string makeUrl()
        {
            // The model and the version each go through encode twice, so anything encode escapes
            // is escaped again. The parameters from the http object start with "?" and are
            // appended last. For example, model m and version v give "/m/versions/v" followed by
            // those parameters.
            return new StringBuilder("/").append(this.encode(this.encode(this.model))).append("/versions/").append(this.encode(this.encode(this.version))).append(this.http.newUrlParameters("?")).ToString();
        }
	
        /// <summary>
        /// Returning null means the request has no body.
        /// </summary>
        protected internal override string makePayload()
        {
            return null;
        }

        /// <summary>
        /// Forwards to the typed execute so that both entry points behave the same way.
        /// </summary>
        [LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining), NameSig("execute", "()Ljava.lang.Object;"), EditorBrowsable(EditorBrowsableState.Never), Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        public override object __nd6a42f9bd5d97a2945157804()
        {
            return this.execute();
        }
    }
}
