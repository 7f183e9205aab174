/*
 * Gives access to one model, named by the string passed in, by handing that string and the shared
 * IHttpUrlModifier to operation objects. The detail and version-list getters each build a new
 * operation and execute it at once, so no result is cached and every call repeats the work.
 * newVersionOperationFactory only binds a version id and runs nothing.
 */
namespace dramevel.ip.bi.bics.poly.boc.sac.impl.model
{
	using dramevel.ip.bi.bics.poly.boc.sac.api;
	using dramevel.ip.bi.bics.poly.boc.sac.impl.conn;
	using dramevel.ip.bi.bics.poly.boc.sac.impl.operation;
	using IKVM.Attributes;
	
	
    [Implements(new string[] {
        "dramevel.ip.bi.bics.poly.boc.sac.api.ISacModel"})]
    public class Model : global::java.lang.Object, ISacModel
    {
        // Model identifier handed to every operation this class creates; it is set in the
        // constructor and does not change afterwards.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string model;
        
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IHttpUrlModifier http;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
                159,
                162,
                104,
                103,
                103})]
        public Model(string model, IHttpUrlModifier http)
        {
            this.model = model;
            this.http = http;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(27)]
        public virtual ISacModelDetail getModelDetail()
        {
            return new SacModelOperationGetMetadata(http, model).execute();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(32)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/boc/sac/api/IVersion;>;")]
        public virtual global::java.util.List getVersions()
        {
            return new SacVersionOperationGetList(http, model).execute();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [LineNumberTable(37)]
        public virtual IVersionOperationFactory newVersionOperationFactory(string versionId)
        {
            // Nothing is executed here; the caller gets a factory bound to this model's http and
            // model fields and to the given version id.
            return new SacVersionOperationFactory(http, model, versionId);
        }
    }
}
