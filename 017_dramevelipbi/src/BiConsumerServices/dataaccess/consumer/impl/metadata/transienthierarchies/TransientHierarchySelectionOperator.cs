using System;
using BrimeVex;
using BrimeVex.Exceptions;
using BiConsumerApi.BiNetFields;
using BiConsumerApi.@base.application.@base;
using BiConsumerApi.@base.application.@base.impl;
using BiConsumerApi.dataaccess.consumer;
using BiConsumerApi.dataaccess.consumer.impl;
using BiConsumerApi.dataaccess.consumer.impl.metadata.transienthierarchies;
using BiConsumerApi.dataaccess.consumer.metadata.transienthierarchies;
using BiConsumerApi.dataaccess.provider.metadata.optional.transienthierarchies;

namespace BiConsumerServices.dataaccess.consumer.impl.metadata.transienthierarchies
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchySelectionOperator" })]
    public class TransientHierarchySelectionOperator : Object, ITransientHierarchySelectionOperator
    {
        private IProviderTransientHierarchySelectionOperator providerOperator;
        private MultiTransientHierarchySelectionOperator @operator;
        private IModifiableList<ITransientHierarchySelectionElement> operands;

        // The list is created on first access, so this never returns null.
        public virtual IModifiableList<ITransientHierarchySelectionElement> getOperands()
        {
            if (operands == null)
            {
                operands = new ModifiableList<ITransientHierarchySelectionElement>();
            }

            return operands;
        }

        // Every call appends all current operands again to the provider operator's operand list,
        // with nested operators converted recursively. Operands that are neither nested operators
        // nor definitions are skipped.
        public virtual IProviderTransientHierarchySelectionOperator getProviderOperator()
        {
            foreach (var operand in getOperands())
            {
                if (operand is TransientHierarchySelectionOperator)
                {
                    var op = ((TransientHierarchySelectionOperator)operand).getProviderOperator();
                    providerOperator.getOperands().add(op);
                }
                else if (operand is TransientHierarchyDefinition)
                {
                    var providerDefinition = ((TransientHierarchyDefinition)operand).getProviderDefinition();
                    providerOperator.getOperands().add(providerDefinition);
                }
            }

            return providerOperator;
        }

        public virtual MultiTransientHierarchySelectionOperator getOperator()
        {
            return @operator;
        }

        public TransientHierarchySelectionOperator(IProviderTransientHierarchySelectionOperator providerOperator)
        {
            this.providerOperator = providerOperator;
            // The operator starts as the provider operator's value; setOperator keeps the two in
            // step.
            this.@operator = providerOperator.getOperator();
        }

        public virtual bool validate()
        {
            // A selection needs both an operator and at least one operand to be valid.
            if ((getOperator() == null) || getOperands().isEmpty())
            {
                return false;
            }

            bool valid = true;
            foreach (ITransientHierarchySelectionElement operand in getOperands())
            {
                // Stops at the first operand that fails validation.
                valid &= operand.validate();
                if (!valid)
                    return false;
            }

            return valid;
        }

        public virtual void setOperator(MultiTransientHierarchySelectionOperator @operator)
        {
            this.@operator = @operator;
            providerOperator.setOperator(@operator);
        }
    }
}
