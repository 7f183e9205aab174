/*
 * Exposes a provider-side IRelationalObjectVariable as a variable of type OBJECT. The wrapped
 * provider variable is stored by the RelVariable base and read through its providerVariable field.
 * Reading the current object, looking one up by string and listing the objects are forwarded to
 * that provider variable unchanged. setObject also forwards the value, but first compares it by
 * reference with the current object, and it raises VARIABLE_VALUE_CHANGE only when the two differ.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables;
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.variables
{
    [IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/variables/RelVariable<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/variables/IRelationalObjectVariable;>;Lcom/sap/ip/bi/base/application/variables/IObjectVariable;")]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
    [IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.application.variables.IObjectVariable" })]
    internal sealed class RelObjectVariable : RelVariable, dramevel.ip.bi.@base.application.variables.IObjectVariable, dramevel.ip.bi.@base.application.variables.IVariable, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.IInputEnabled
    {
        // Adds no state of its own. The processor, provider variable and requestor all go to the
        // RelVariable base.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 156, 105 })]
        internal RelObjectVariable(RelVariableProcessor relVariableProcessor, IRelationalObjectVariable providerRelationalObjectVariable, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor variableRequestor) : base(relVariableProcessor, providerRelationalObjectVariable, variableRequestor)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(24)]
        public dramevel.ip.bi.@base.application.@base.IObject getObject()
        {
            // The cast relies on providerVariable holding the IRelationalObjectVariable that was
            // passed to the constructor.
            return ((IRelationalObjectVariable)(object)this.providerVariable).getObject();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(19)]
        public override dramevel.ip.bi.@base.application.variables.VariableType getVariableType()
        {
            // Fixed for this class, whatever the provider variable holds.
            return dramevel.ip.bi.@base.application.variables.VariableType.OBJECT;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 171, 108, 113, 139 })]
        public void setObject(dramevel.ip.bi.@base.application.@base.IObject obj)
        {
            // Reference comparison. Setting the instance already held, or null when null is held,
            // does nothing and raises no event. A different instance that is merely equal still
            // counts as a change.
            if ((object)obj != (object)this.getObject())
            {
                ((IRelationalObjectVariable)(object)this.providerVariable).setObject(obj);
                // Raised after the provider has been updated, so a listener that calls getObject
                // sees the new value.
                this.raiseEvent(dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor.VARIABLE_VALUE_CHANGE);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(37)]
        public dramevel.ip.bi.@base.application.@base.IObject getObject(string value)
        {
            // Lookup by string is left entirely to the provider variable. This class adds no
            // caching or validation.
            return ((IRelationalObjectVariable)(object)this.providerVariable).getObject(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/base/application/base/IObject;>;")]
        [IKVM.Attributes.LineNumberTable(43)]
        public dramevel.ip.bi.@base.application.@base.IUnmodifiableList getObjects()
        {
            // Returns the provider's list as given. Its element type is IObject.
            return ((IRelationalObjectVariable)(object)this.providerVariable).getObjects();
        }
    }
}
