/*
 * Wraps a provider selection operator on the consumer side. It keeps its own list of operands and
 * its own operator value. The operator starts as the provider's operator, and setOperator writes
 * through to the provider. getProviderOperator copies the current operands, nested operators
 * included, into the provider before returning it. validate needs an operator, at least one
 * operand, and every operand valid.
 */
using System;
using IKVM.Attributes;
using BrimeVex;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchySelectionOperator" })]
    public class TransientHierarchySelectionOperator : Object, ITransientHierarchySelectionOperator
    {
        private IProviderTransientHierarchySelectionOperator providerOperator;
        // Starts as the provider's value in the constructor, so both sides agree until setOperator
        // changes them together.
        private MultiTransientHierarchySelectionOperator @operator;
        private IModifiableList operands;

        public virtual IModifiableList getOperands()
        {
            // The list is created lazily, so the field can be null; other methods always read it
            // through getOperands.
            if (operands == null)
            {
                operands = new ModifiableList();
            }

            return operands;
        }

        // Every call rebuilds the provider operator's operand list from all current operands,
        // with nested operators converted recursively. Operands that are neither nested operators
        // nor definitions are skipped.
        public virtual IProviderTransientHierarchySelectionOperator getProviderOperator()
        {
            // Clearing first means repeated calls replace the provider's operands instead of
            // adding duplicates.
            providerOperator.getOperands().clear();
            java.util.Iterator iterator = getOperands().iterator();
            while (iterator.hasNext())
            {
                object operand = iterator.next();
                if (operand is TransientHierarchySelectionOperator)
                {
                    // Recursion makes a nested operator rebuild its own provider operands before
                    // it is added.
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
            this.@operator = providerOperator.getOperator();
        }

        public virtual bool validate()
        {
            // A null operator or an empty list fails at once, before any operand is checked.
            if ((getOperator() == null) || ((java.util.List)getOperands()).isEmpty())
            {
                return false;
            }

            bool valid = true;
            java.util.Iterator iterator = getOperands().iterator();
            while (iterator.hasNext())
            {
                // Unlike getProviderOperator, this cast expects every operand to implement
                // ITransientHierarchySelectionElement; any other type throws InvalidCastException.
                ITransientHierarchySelectionElement operand = (ITransientHierarchySelectionElement)iterator.next();
                valid &= operand.validate();
                // Stops at the first invalid operand, so later operands are not validated.
                if (!valid)
                    return false;
            }

            return valid;
        }

        public virtual void setOperator(MultiTransientHierarchySelectionOperator @operator)
        {
            this.@operator = @operator;
            // Updates both the local field and the provider so the two stay in step.
            providerOperator.setOperator(@operator);
        }
    }
}
