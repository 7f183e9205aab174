/*
 * System-level node in the object services tree for an INA HTTP connection. The constructor hands
 * the connection and the application to INANodeBase, along with the SYSTEM node type. Its children
 * are a single info area node, built on the first getProviderChildren call and reused afterwards.
 * getSupportedTypes reports four leaf types: folder, HANA cube, attribute view and dimension view.
 * The one-argument getProviderChildren forwards to the two-argument form with a null display mode.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices {
    using java;
    
    
    [IKVM.Attributes.ImplementsAttribute(new string[] {
                "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem"})]
    public class INASystemNode : dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices.INANodeBase, dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeSystem {
        
        // Stays null until the first getProviderChildren call fills it.
        [IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/objectservices" +
            "/INANodeBase;>;")]
        private java.util.List infoAreas;
        
        public virtual dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode createViewFolder(string key, dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType) {
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    159, 190, 107, 108, 157})]
        public override dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes, dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode displayMode) {
            // The list is filled once with a single INAInfoAreaNode built from the inherited
            // httpConnection and application fields. Its contents do not depend on leafTypes or
            // displayMode.
            if (object.ReferenceEquals(infoAreas, null)) {
                infoAreas = ((java.util.List)(new java.util.ArrayList(1)));
                infoAreas.add(new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.objectservices.INAInfoAreaNode(httpConnection, application));
            }
            // toArray copies the list into a new array on every call, so changes a caller makes to
            // the returned array do not reach the cached list.
            return ((dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[])(infoAreas.toArray(new dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[infoAreas.size()])));
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                    159, 174, 109})]
        public INASystemNode(dramevel.ip.bi.bics.service.generic.IHttpConnection httpConnection, dramevel.ip.bi.@base.application.IApplicationBase application) : 
                base(httpConnection, application, dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeTopLevel.SYSTEM) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(37)]
        public virtual dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] getSupportedTypes() {
            // A new array is created on every call, so callers may modify it freely.
            return new dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf[] {
                        dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.FOLDER, 
                        dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.HANA_CUBE, 
                        dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.HANA_ATTRIBUTE_VIEW, 
                        dramevel.ip.bi.bics.objectservices.generic.OsNodeTypeLeaf.HANA_DIMENSION_VIEW};
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(57)]
        public override dramevel.ip.bi.bics.objectservices.provider.IOsProviderNode[] getProviderChildren(dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] leafTypes) {
            // The cast on null selects the two-argument overload.
            return this.getProviderChildren(leafTypes, ((dramevel.ip.bi.bics.objectservices.generic.OsMasterDisplayMode)(null)));
        }
    }
}
