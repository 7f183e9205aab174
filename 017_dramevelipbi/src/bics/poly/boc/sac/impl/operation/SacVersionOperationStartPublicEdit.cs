/*
 * Starts a public edit of a model version: the base class sends a payload containing the version
 * id to the start-public-edit specifier, and only success or failure is reported back.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation {
    public class SacVersionOperationStartPublicEdit : AbstractSacVersionOperationWithPayload {
        private const string START_PUBLIC_EDIT = "start-public-edit";
        private const string PURPOSE = "SAC_VERSION_START_PUBLIC_EDIT";
        /// <summary>
        /// Any exception from fetch becomes a failed result, and neither outcome carries data
        /// beyond the flag.
        /// </summary>
        public override dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult execute() {
            try {
                fetch();
                return new VersionOperationResult(null, true, null);
            } catch (System.Exception) {
                return new VersionOperationResult(null, false, null);
            }
        }
        public SacVersionOperationStartPublicEdit(dramevel.ip.bi.bics.poly.boc.sac.impl.conn.IHttpUrlModifier http, string model, string version) : base(http, model, version) {
        }
        protected internal override string getUrlSpecifier() {
            return START_PUBLIC_EDIT;
        }
        protected internal override string makePayload() {
            // The JSON body has a single versionId key, taken from the inherited version field.
            dramevel.ip.bi.bics.json.api.IJsonObject payload = dramevel.ip.bi.bics.poly.boc.sac.impl.conn.SacConnectionJsonServiceFactory.newJsonObject();
            payload.put("versionId", version);
            return payload.ToString();
        }
        protected internal override string getPurpose() {
            return PURPOSE;
        }
    
        /// <summary>
        /// Delegates to execute, so both entry points share the same catch-all behaviour.
        /// </summary>
        public override object __nd6a42f9bd5d97a2945157804() {
            return execute();
        }
    }
}
