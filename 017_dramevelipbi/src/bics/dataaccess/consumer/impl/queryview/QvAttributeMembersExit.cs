/*
 * Gives an attribute's members exit its query-view form. It extends AttributeMembersExit with the
 * provider members exit and keeps its own typed reference to the IQvAttributeInternal attribute.
 * The selector and query view are both read from that attribute, and the base info object is
 * narrowed to IQvInfoObject. Several implemented interfaces declare getSelector or getInfoObject
 * with different return types, so explicit implementations route each of them to the public
 * methods, which cast where needed. A call to getDisplayString with no argument uses the
 * result-set presentation.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview {
    
    [IKVM.Attributes.ImplementsAttribute(new string[] {
            "dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember"}
    )]
    public class QvAttributeMembersExit : dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AttributeMembersExit, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObjectMember {
        
        // This is the same object that is passed to the base constructor, kept here with its
        // query-view type so getSelector and getQueryView can call it without a cast.
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
        private IQvAttributeInternal attribute;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(54)]
        public virtual new dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject getInfoObject() {
            // The cast assumes the base class returns an IQvInfoObject; any other info object
            // causes an InvalidCastException at this point.
            return ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject)(base.getInfoObject()));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(40)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector getSelector() {
            // The selector is taken from the attribute on each call rather than stored, so it
            // always matches what the attribute reports.
            return this.attribute.getSelector();
        }

        // IQvContext needs an IQueryView selector, so the general ISelector is cast; a selector of
        // any other kind throws InvalidCastException.
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getSelector()
        {
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView) getSelector();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 171, 106, 103}
        )]
        public QvAttributeMembersExit(IQvAttributeInternal attribute, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMembersExit providerMembersExit) : 
                base(attribute, providerMembersExit) {
            // The attribute is stored only after the base constructor returns, and every later
            // selector and query-view lookup reads this field.
            this.attribute = attribute;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(35)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView() {
            // The query view comes straight from the attribute, so this object and its attribute
            // always report the same one.
            return this.attribute.getQueryView();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(49)]
        public override string getDisplayString() {
            // The overload that takes a presentation type does the work; this one fixes that type
            // to RESULT_SET.
            return this.getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.NameSigAttribute("getInfoObject", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject;")]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject getSelectorInfoObject() {
            // This returns the narrowed IQvInfoObject as the selector-level IInfoObject that
            // IInfoObjectMember asks for.
            return getInfoObject();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [IKVM.Attributes.NameSigAttribute("getSelector", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector;")]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)4161)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector getContextSelector() {
            // This returns the attribute's selector as the ISelector type that IContext asks for.
            return getSelector();
        }
        
        [IKVM.Attributes.HideFromJavaAttribute()]
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector() {
            // IContext.getSelector resolves through getContextSelector to the public getSelector,
            // so it ends at the attribute's selector.
            return this.getContextSelector();
        }
        
        [IKVM.Attributes.HideFromJavaAttribute()]
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getInfoObject() {
            // IInfoObjectMember.getInfoObject resolves through getSelectorInfoObject to the
            // narrowing getInfoObject above.
            return this.getSelectorInfoObject();
        }
    }
}
