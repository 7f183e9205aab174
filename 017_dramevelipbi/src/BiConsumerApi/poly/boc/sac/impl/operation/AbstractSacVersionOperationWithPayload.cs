/*
 * Base for POST operations on one version of a model. The URL is built from the model, a fixed
 * "version-actions" segment and the subclass's getUrlSpecifier. execute calls the inherited fetch,
 * turns the response into a version through newVersion, and wraps that in a result.
 */
using BrimeVex;
using dramevel.ip.bi.bics.http.api;
using dramevel.ip.bi.bics.poly.boc.sac.api;
using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;

namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation
{
    public abstract class AbstractSacVersionOperationWithPayload : AbstractSacOperation
    {
        protected internal abstract string getUrlSpecifier();

        [IKVM.Attributes.HideFromJava]
        protected internal string version { get; internal set; }

        public virtual IVersionOperationResult execute()
        {
            try
            {
                // A RuntimeException from fetch or newVersion is swallowed here, so the caller
                // only gets a failed result with a null version and no error details.
                return new VersionOperationResult(newVersion(fetch()), true, null);
            }
            catch (java.lang.RuntimeException)
            {
            }

            return new VersionOperationResult(null, false, null);
        }

        public AbstractSacVersionOperationWithPayload(IHttpUrlModifier http, string model, string version) :
            base(http, model)
        {
            this.version = version;
        }

        protected internal override string makeUrl()
        {
            // The model is run through encode twice before going into the path, and the query
            // string from http.newUrlParameters is appended, beginning with "?".
            return "/" + encode(encode(model)) + "/version-actions/" + getUrlSpecifier() + http.newUrlParameters("?");
        }

        protected internal override HttpMethod getMethod()
        {
            return HttpMethod.POST;
        }
    }
}
