/*
 * Presents a wrapped IObject as a provider meta object. Name, alternative name and text are passed
 * straight through to the wrapped object, while the type is fixed at UNKNOWN and every creation
 * and update field answers null.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview {
    using java;

    using dramevel.ip.bi.@base.application.@base;
    using dramevel.ip.bi.bics.dataaccess.@base;
    using dramevel.ip.bi.bics.dataaccess.provider.metadata;
    using dramevel.ip.bi.km.@base;

    [IKVM.Attributes.ImplementsAttribute(new [] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject" })]
    public class RelInfoProvider : java.lang.Object, IProviderMetaObject, IObject, ILifeCycleInformation {
        // The wrapped object, set once by the constructor and never replaced; it is not checked
        // for null here, so a null passed in surfaces only when a forwarding method calls it.
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private IObject infoProvider;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 165, 104, 103 })]
        public RelInfoProvider(IObject infoProvider) {
            this.infoProvider = infoProvider;
        }
        // Does not consult the wrapped object; the result is UNKNOWN whatever it wraps.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(32)]
        public virtual MetaObjectType getType() {
            return MetaObjectType.UNKNOWN;
        }
        // Passes through without caching, so changes to the wrapped object show up on the next
        // call.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(40)]
        public virtual string getName() {
            return infoProvider.getName();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(48)]
        public virtual bool hasAlternativeName() {
            return infoProvider.hasAlternativeName();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(56)]
        public virtual string getAlternativeName() {
            return infoProvider.getAlternativeName();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(64)]
        public virtual string getText() {
            return infoProvider.getText();
        }
        // No lifecycle data is kept for this wrapper; callers of the four creation and update
        // getters must handle null.
        public virtual java.util.Date getCreatedOn() {
            return null;
        }
        public virtual java.util.Date getUpdatedOn() {
            return null;
        }
        public virtual string getUpdatedBy() {
            return null;
        }
        public virtual string getCreatedBy() {
            return null;
        }
    }

}
