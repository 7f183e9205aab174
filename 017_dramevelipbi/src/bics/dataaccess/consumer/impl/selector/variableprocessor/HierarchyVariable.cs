/*
 * Represents a hierarchy variable on the consumer side. It builds on ObjectVariable, which holds
 * the provider-side object variable. The only added behaviour is reading the characteristic name
 * from the provider processor variable.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.variableprocessor;
using dramevel.ip.bi.@base.application.variableprocessor;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor
{
    public class HierarchyVariable : global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.ObjectVariable, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.IHierarchyVariable
    {
        [LineNumberTable(11)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HierarchyVariable()
        {
        }

        [LineNumberTable(new byte[] { 159, 157, 104 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setup(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.variableprocessor.IVariableProcessorBaseSelector processor, global::dramevel.ip.bi.@base.application.variableprocessor.IProcessorVariableBase providerProcessorVariable)
        {
            // The base setup must run so that ObjectVariable caches the provider variable that the
            // get and set methods use.
            base.setup(processor, providerProcessorVariable);
        }

        [LineNumberTable(20)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::System.String getCharacteristicName()
        {
            // The inherited provider processor variable is cast to IProviderHierarchyVariable, so
            // this throws InvalidCastException if setup was given a different kind of variable;
            // call it only after setup.
            return ((IProviderHierarchyVariable)providerProcessorVariable).getCharacteristicName();
        }
    }
}
