/*
 * Wraps a provider-side formula operator as a consumer formula element. The operator value is read
 * from and written straight to the provider object. The operands are exposed as a list that is
 * built over the provider's operand list and typed to QvFormulaElement. The constructor registers
 * this object on that list for two kinds of notification, and onEvent turns both into a
 * STATE_CHANGED event on the operator. Walking used characteristic members recurses through every
 * operand, so nested operators cover their whole subtree.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula
{

    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaOperator", "dramevel.ip.bi.base.event.IEventListener" })]
    [Modifiers(Modifiers.Super)]
    internal sealed class QvFormulaOperator : QvFormulaElement, dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaOperator, dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement, dramevel.ip.bi.@base.@event.IEventListener
    {
        // Operand list mirrored from the provider operator's operands; it is created once in the
        // constructor and never replaced.
        [IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/formula/IQvFormulaElement;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.@base.application.@base.IModifiableList operands;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private IQvFormulaInternal formula;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaOperator providerOperator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 179, 136, 127, 7, 108, 113, 103, 103 })]
        internal QvFormulaOperator(IQvFormulaInternal formula, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaOperator providerOperator) : base()
        {
            // The session anchor comes from the formula's characteristic, and the class argument
            // sets QvFormulaElement as the consumer type of the list's elements.
            operands = new ObjectListWithProviderObjects(formula.getCharacteristic().getSessionAnchor(), providerOperator.getOperands(), ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.QvFormulaElement).TypeHandle));
            ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)operands).registerListObjectStateChangedListener(this);
            ((dramevel.ip.bi.@base.@event.IEventSource)operands).registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.LIST_CHANGED, this);
            this.formula = formula;
            this.providerOperator = providerOperator;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)72)]
        public dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator getOperator()
        {
            return providerOperator.getOperator();
        }

        [IKVM.Attributes.Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/formula/IQvFormulaElement;>;")]
        public dramevel.ip.bi.@base.application.@base.IModifiableList getOperands()
        {
            return operands;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)48)]
        public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
        {
            return this.formula.getSessionAnchor();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)64)]
        public override dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType getType()
        {
            return dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType.OPERATOR;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 30, 108, 108, 139 })]
        public void setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator formulaOperator)
        {
            // The casts make this a reference comparison. Setting the operator that is already in
            // place does nothing and raises no event.
            if((object)formulaOperator != (object)getOperator())
            {
                providerOperator.setOperator(formulaOperator);
                raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            [LineNumberTable(new byte[] { 41, 135, 110, 109, 7, 200 })]
        internal override void addUsedCharacteristicMembers(dramevel.ip.bi.@base.application.@base.IModifiableListBase axisMemberConfigs)
        {
            dramevel.ip.bi.@base.application.@base.IModifiableList modifiableList = getOperands();
            // Indexed walk over the live operand list. Each entry is cast to QvFormulaElement, so
            // an entry of another type would throw InvalidCastException.
            for(int i = 0; i < ((java.util.List)modifiableList).size(); i++)
            {
                QvFormulaElement qvFormulaElement = (QvFormulaElement)(((java.util.List)modifiableList).get(Convert.ToInt32(i)));
                // An operand that is itself an operator repeats this loop over its own operands,
                // so the result covers every leaf under this node.
                qvFormulaElement.addUsedCharacteristicMembers(axisMemberConfigs);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 55, 107 })]
        public void onEvent(dramevel.ip.bi.@base.@event.IEvent eventObj)
        {
            // The event object is ignored. Any operand or list change is reported as a
            // STATE_CHANGED of this operator, which lets listeners further up see changes made
            // deep in the formula.
            raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
        }

        public override object getProviderObject()
        {
            // The same provider object whose operand list backs the operands field.
            return providerOperator;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)121)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            // Text form is the operator's alternative name as given by the provider.
            return getOperator().getAlternativeName();
        }
    }
}
