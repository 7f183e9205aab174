/*
 * Presents a provider-side target currency to consumer query-view code as a read-only object. Each
 * accessor forwards directly to the wrapped provider currency, which is held in a field set once
 * in the constructor. Results therefore reflect the provider object's current state.
 * getProviderObject hands that same provider object back to code that needs the underlying
 * instance.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.currencytranslation {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvTargetCurrency", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess" })]
    public class QvTargetCurrency : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.currencytranslation.IQvTargetCurrency, dramevel.ip.bi.@base.application.@base.IObject, IObjectProviderAccess {
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)18)]
        private dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvTargetCurrency providerCurrency;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)162, (byte)104, (byte)103 })]
        public QvTargetCurrency(dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.currencytranslation.IProviderQvTargetCurrency providerCurrency) {
            this.providerCurrency = providerCurrency;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)29)]
        public virtual string getName() {
            return providerCurrency.getName();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)37)]
        public virtual bool hasAlternativeName() {
            // hasAlternativeName and getAlternativeName forward independently, so any relation
            // between their answers is decided by the provider.
            return providerCurrency.hasAlternativeName();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)45)]
        public virtual string getAlternativeName() {
            return providerCurrency.getAlternativeName();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)53)]
        public virtual string getText() {
            return providerCurrency.getText();
        }
        public virtual object getProviderObject() {
            // Returns the wrapped provider instance itself, letting callers unwrap this consumer
            // view through IObjectProviderAccess.
            return providerCurrency;
        }
    }
}
