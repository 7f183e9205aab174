/*
 * Version operation that publishes a source version onto an existing target version. The
 * constructor stores the target id and two filter flags. getUrlSpecifier, makePayload and
 * getPurpose override base members and return the URL part, the JSON body and the purpose name.
 * execute calls the inherited fetch and reports only success or failure as a
 * VersionOperationResult.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.operation {
    
    
    public class SacVersionOperationPublishToExisting : AbstractSacVersionOperationWithPayload {
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | 
                IKVM.Attributes.Modifiers.Final)]
        private bool filterOutReadOnlyFacts;
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | 
                IKVM.Attributes.Modifiers.Final)]
        private bool filterOutUnchangedFacts;
        
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | 
                IKVM.Attributes.Modifiers.Final)]
        private string targetVersionId;

        /// <summary>
        /// Fixed URL part returned by getUrlSpecifier.
        /// </summary>
        private const string PUBLISH_TO_EXISTING = "publish-to-existing";
        
        private const string PURPOSE = "SAC_VERSION_PUBLISH_TO_EXISTING";
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 176, 103, 127, 47, 97})]
        public override dramevel.ip.bi.bics.poly.boc.sac.api.IVersionOperationResult execute() {
            // Any java.lang.Exception from fetch is discarded and yields a result with the success
            // flag false; the other two result fields are null in both cases.
            try {
                this.fetch();
                return new VersionOperationResult(null, true, null);
            }
            catch (java.lang.Exception) {
            }
            return new VersionOperationResult(null, false, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 137, 70, 107, 103, 103, 104})]
        public SacVersionOperationPublishToExisting(dramevel.ip.bi.bics.poly.boc.sac.impl.conn.IHttpUrlModifier http, string model, string version, string targetVersionId, bool filterOutReadOnlyFacts, bool filterOutUnchangedFacts) : 
                base(http, model, version) {
            // The flags pass through 0/1 ints, but the stored values equal the arguments.
            int b_filterOutReadOnlyFacts = (((bool)(filterOutReadOnlyFacts)) ? 1 : 0);
            int b_filterOutUnchangedFacts = (((bool)(filterOutUnchangedFacts)) ? 1 : 0);
            this.filterOutReadOnlyFacts = (b_filterOutReadOnlyFacts != 0);
            this.filterOutUnchangedFacts = (b_filterOutUnchangedFacts != 0);
            this.targetVersionId = targetVersionId;
        }
        
        protected internal override string getUrlSpecifier() {
            return PUBLISH_TO_EXISTING;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 185, 134, 114, 114, 114, 146})]
        protected internal override string makePayload() {
            // Puts four keys into a JSON object: the inherited version as sourceVersionId, the
            // stored target id, and both flags as booleans. It returns the string form. Version A,
            // target B and flags true and false, for example, give exactly those four values.
            dramevel.ip.bi.bics.json.api.IJsonObject payload = dramevel.ip.bi.bics.poly.boc.sac.impl.conn.SacConnectionJsonServiceFactory.newJsonObject();
            payload.put("sourceVersionId", this.version);
            payload.put("targetVersionId", this.targetVersionId);
            payload.put("filterOutReadOnlyFacts", this.filterOutReadOnlyFacts);
            payload.put("filterOutUnchangedFacts", this.filterOutUnchangedFacts);
            return payload.ToString();
        }
        
        protected internal override string getPurpose() {
            return PURPOSE;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.NameSigAttribute("execute", "()Ljava.lang.Object;")]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | 
                IKVM.Attributes.Modifiers.Synthetic | 
                IKVM.Attributes.Modifiers.Bridge)]
        public override object __nd6a42f9bd5d97a2945157804() {
            // Returns the result of execute typed as object, for callers that use the untyped
            // signature.
            return this.execute();
        }
    }
}
