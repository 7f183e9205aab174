/*
 * Query view attribute provider that adds two things to the selector attribute provider: a lazily
 * built list of result set presentations and its own member type. getResultSetPresentations
 * creates the list on first use from the supported presentations and the state structure, then
 * registers this object for list change events on it. Later calls return that same list.
 * createMember builds members from only a sid and this attribute.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview {
    
    
    [IKVM.Attributes.ImplementsAttribute(new string[] {
            "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute",
            "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresenta" +
                "tionSupport"})]
    public class ProviderQvAttribute : dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderAttribute, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdAttribute, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdPresentationSupport {
        
        // Null until the first call of getResultSetPresentations, which creates it once and keeps
        // it for later calls.
        protected internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IRequestedPresentationListBase resultSetPresentations;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 171, 109})]
        public ProviderQvAttribute(dramevel.ip.bi.@base.application.service.ISystemService service, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderAttributeContainer attributeContainer, int abapVersion) : 
                base(service, metaData, state, attributeContainer, abapVersion) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 179, 139, 107, 135, 127, 5, 145})]
        public virtual java.util.List getResultSetPresentations() {
            if ((this.resultSetPresentations == null)) {
                // The new list is built from supportedPresentations, so getPresentations is called
                // first whenever that field is still null.
                if ((this.supportedPresentations == null)) {
                    this.getPresentations();
                }
                // The list is made for this attribute from the supported presentations, the state
                // structure and the name RESULT_SET_PRESENTATION. The LIST_CHANGED listener is
                // registered only here, together with creation, so this attribute is added to the
                // list once.
                this.resultSetPresentations = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RequestedPresentationList.createRequestedPresentationList(this.getSessionAnchor(), this, this.supportedPresentations, this.state, "RESULT_SET_PRESENTATION", false);
                ((dramevel.ip.bi.@base.@event.IEventSource)(this.resultSetPresentations)).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
            }
            return this.resultSetPresentations;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(50)]
        protected internal override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember createMember(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchy hiearchy, int sid, int parentId, int nodeTypeId, int level) {
            // The hierarchy, parent id, node type and level arguments are ignored; each member is
            // built from its sid and this attribute only.
            return new ProviderQvAttributeMember(sid, this);
        }
    }
}
