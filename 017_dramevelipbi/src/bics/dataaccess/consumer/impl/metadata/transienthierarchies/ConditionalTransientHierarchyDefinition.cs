/*
 * Wraps a provider-side conditional transient hierarchy definition and keeps a consumer-side copy
 * of its state next to it. Each setter, and each add or remove of a condition, passes the change
 * to the provider definition and also records it locally, so the getters answer from local fields
 * without asking the provider. New conditions come from createCondition, which asks the provider
 * for a provider condition and wraps it. addCondition then stores the wrapper locally and hands
 * its provider condition to the provider definition.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies {
    [global::IKVM.Attributes.Implements(new string[] {
            "dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IConditionalTransientHierarchyDefinition"})]
    public class ConditionalTransientHierarchyDefinition : TransientHierarchyDefinition, IConditionalTransientHierarchyDefinition, ITransientHierarchyDefinition, ITransientHierarchySelectionElement {
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private IProviderConditionalTransientHierarchyDefinition conditionalDefinition;
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/ITransientHierarchyCondition;>;")]
        private java.util.List conditions;
        
        // Starts as null and changes only through setSourceHierarchyName; a value the provider
        // definition already held before construction is not copied here.
        private string sourceHierarchyName;
        
        // Starts as null and changes only through setLogicalOperator, so getLogicalOperator
        // returns null until that setter has been called.
        private IConditionalTransientHierarchyDefinition.LogicalOperator logicalOperator;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    159, 175, 105, 113, 107})]
        public ConditionalTransientHierarchyDefinition(IProviderTransientHierarchyDefinition definition) : 
                base(definition) {
            // Reads the definition as stored by the base constructor, which C# runs before this
            // body.
            this.conditionalDefinition = ((IProviderConditionalTransientHierarchyDefinition)(this.definition));
            this.conditions = new java.util.ArrayList();
        }
        
        public virtual string getSourceHierarchyName() {
            return this.sourceHierarchyName;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    159, 187, 108, 103})]
        public virtual void setSourceHierarchyName(string sourceHierarchyName) {
            this.conditionalDefinition.setSourceHierarchyName(sourceHierarchyName);
            this.sourceHierarchyName = sourceHierarchyName;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(51)]
        public override TransientHierarchyDefinitionType getTransientHierarchyDefinitionType() {
            return TransientHierarchyDefinitionType.CONDITIONAL;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    6, 109, 118})]
        public virtual void addCondition(ITransientHierarchyCondition condition) {
            this.conditions.add(condition);
            // The cast means only TransientHierarchyCondition instances, such as those returned by
            // createCondition, can be passed here, because the provider side needs the wrapped
            // provider condition.
            this.conditionalDefinition.addCondition(((TransientHierarchyCondition)(condition)).getProviderCondition());
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    12, 109, 118})]
        public virtual void removeCondition(ITransientHierarchyCondition condition) {
            // List remove drops only the first element equal to the condition; the matching
            // provider condition is removed from the provider definition afterward.
            this.conditions.remove(condition);
            this.conditionalDefinition.removeCondition(((TransientHierarchyCondition)(condition)).getProviderCondition());
        }
        
        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/ITransientHierarchyCondition;>;")]
        public virtual java.util.List getConditions() {
            // Returns the live list, not a copy, so changes made through it are not passed to the
            // provider definition.
            return this.conditions;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    23, 108})]
        public virtual ITransientHierarchyCondition createCondition() {
            IProviderTransientHierarchyCondition providerCondition = this.conditionalDefinition.createCondition();
            // The wrapper is not put into the local conditions list here; it appears in
            // getConditions only after addCondition.
            return new TransientHierarchyCondition(providerCondition);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    29, 108, 103})]
        public virtual void setLogicalOperator(IConditionalTransientHierarchyDefinition.LogicalOperator op) {
            // The provider is updated before the local field, and getLogicalOperator answers from
            // the local field alone.
            this.conditionalDefinition.setLogicalOperator(op);
            this.logicalOperator = op;
        }
        
        public virtual IConditionalTransientHierarchyDefinition.LogicalOperator getLogicalOperator() {
            return this.logicalOperator;
        }
    }
}
