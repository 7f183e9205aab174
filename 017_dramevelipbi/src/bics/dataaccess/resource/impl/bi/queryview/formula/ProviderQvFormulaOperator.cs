/*
 * Models one operator node of a query-view formula: an operator plus an ordered operand list
 * created on first access. Changing the operator, changing the list, or a state change reported by
 * an object in it raises STATE_CHANGED on this node. addDefinition flattens the node into rows of
 * an RFC table, one row per step with its STEPNR and mapped operator id, lets each operand element
 * add its own part, and links nested steps to the parent row through OPERAND_TYPEn and OPERANDn.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.bundle.impl;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula;
using java;
using java.util;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.formula
{
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaOperator",
        "dramevel.ip.bi.base.event.IEventListener"
    })]
    public class ProviderQvFormulaOperator : ProviderQvFormulaElement, IProviderQvFormulaOperator, IEventListener
    {

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ISessionAnchor m_sessionAnchor;

        private IModifiableListBase operands;

        private FormulaOperator @operator;

        private ProviderQvFormulaOperatorMapping operatorMapper;

        public override ISessionAnchor getSessionAnchor()
        {
            return m_sessionAnchor;
        }

        [LineNumberTable(new byte[] {
            159, 173, 104, 103
        })]
        internal ProviderQvFormulaOperator(ISessionAnchor m_sessionAnchor)
        {
            this.m_sessionAnchor = m_sessionAnchor;
        }

        [LineNumberTable(new byte[] {
            45, 135, 105, 103, 103, 108, 108, 101, 108, 204, 102, 108, 98, 109, 108, 103, 106, 156, 133, 117,
            133, 117, 117, 133, 117, 144, 107, 110, 139, 133, 117, 174, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addDefinition(IRfcTable definition, int operantNumber, int operandPosition)
        {
            // The current row is saved and restored at the end, because operands and nested steps
            // move the table to new rows; restoring lets the caller write its next operand link on
            // its own row.
            var rowBeforeAddingDefinition = definition.getRow();
            // Counts the rows already present: on an empty table this step gets number 1, after
            // two rows it gets 3.
            var stepCount = ((List)definition).size() + 1;
            // StepNr starts with 1
            if (stepCount > 1)
            {
                // When rows already exist, operand slot 1 of the caller's current row (slot 2 for
                // any other operantNumber) is pointed at the step about to be appended, with type
                // 3 and the new step number.
                if (operantNumber == 1)
                {
                    ((IRfcStructure)definition).@set("OPERAND_TYPE1", 3);
                    ((IRfcStructure)definition).@set("OPERAND1", stepCount);
                }
                else
                {
                    ((IRfcStructure)definition).@set("OPERAND_TYPE2", 3);
                    ((IRfcStructure)definition).@set("OPERAND2", stepCount);
                }
            }
            // STEPNR and OPERATOR are set after appendRow, so they go to the new row rather than
            // the caller's row.
            definition.appendRow();
            ((IRfcStructure)definition).@set("STEPNR", stepCount);
            var operatorIdentifier = mapBwFormulaIdentifier(getOperator());
            ((IRfcStructure)definition).@set("OPERATOR", operatorIdentifier);
            var operands = getOperands();
            // Switches on how many operands remain from operandPosition onward; a recursive call
            // with a higher position puts the rest into a nested step.
            switch (((List)operands).size() - operandPosition)
            {
                case 0:
                    break;
                case 1:
                    ((ProviderQvFormulaElement)((List)operands).get(0 + operandPosition)).addDefinition(definition, 1);
                    break;
                case 2:
                    ((ProviderQvFormulaElement)((List)operands).get(0 + operandPosition)).addDefinition(definition, 1);
                    ((ProviderQvFormulaElement)((List)operands).get(1 + operandPosition)).addDefinition(definition, 2);
                    break;
                // With three remaining operands, only IF_THEN_ELSE is expanded. Its last two
                // operands go into a nested IF_THEN_ELSE_ARGS step. For any other operator, the
                // last two operands are chained into a nested step as in the default case.
                case 3:
                    ((ProviderQvFormulaElement)((List)operands).get(0 + operandPosition)).addDefinition(definition, 1);
                    if (FormulaOperator.IF_THEN_ELSE == this.@operator)
                    {
                        // The field is changed directly, not through setOperator, so the nested
                        // row gets the IF_THEN_ELSE_ARGS id without raising STATE_CHANGED, and it
                        // is set back right after. With operands c, x, y: step 1 is IF_THEN_ELSE
                        // with c and step 2; step 2 is IF_THEN_ELSE_ARGS with x and y.
                        this.@operator = FormulaOperator.IF_THEN_ELSE_ARGS;
                        IRfcTable ifThenElseArgsTable = definition;
                        var curNum = 2;

                        operandPosition = operandPosition + 1;
                        this.addDefinition(ifThenElseArgsTable, curNum, operandPosition);
                        this.@operator = FormulaOperator.IF_THEN_ELSE;
                    }
                    else
                    {
                        operandPosition = operandPosition + 1;
                        this.addDefinition(definition, 2, operandPosition);
                    }

                    break;
                // Example, assuming the operands add no rows themselves: PLUS over a, b, c, d on
                // an empty table gives step 1 (a, step 2), step 2 (b, step 3) and step 3 (c, d),
                // as four remaining operands take this branch, three take case 3 and two end the
                // chain.
                default:
                    ((ProviderQvFormulaElement)((List)operands).get(0 + operandPosition)).addDefinition(definition, 1);
                    IRfcTable nextLevelTable = definition;

                    var nextNum = 2;

                    operandPosition = operandPosition + 1;
                    this.addDefinition(nextLevelTable, nextNum, operandPosition);
                    break;
            }
            definition.setRow(rowBeforeAddingDefinition);
        }

        public virtual FormulaOperator getOperator()
        {
            return @operator;
        }

        [LineNumberTable(new byte[] {
            98, 107, 139
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int mapBwFormulaIdentifier(FormulaOperator formulaOperator)
        {
            // The mapper is created on the first call and reused afterwards.
            if (operatorMapper == null)
            {
                operatorMapper = new ProviderQvFormulaOperatorMapping();
            }
            return operatorMapper.getBwAbapFormulaOperatorsId(formulaOperator);
        }

        [LineNumberTable(new byte[] {
            13, 108, 103, 139
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setOperator(FormulaOperator operator0)
        {
            // Setting the operator it already has raises no event.
            if (this.@operator != operator0)
            {
                this.@operator = operator0;
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }

        [Modifiers(Modifiers.Public)]
        [LineNumberTable(new byte[] {
            159, 184, 107, 113, 113, 140
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IModifiableList getOperands()
        {
            // On first access the list is created and this node registers for its LIST_CHANGED
            // events and for state changes of the objects in it, so registration happens once per
            // node.
            if (operands == null)
            {
                operands = ModifiableList.createModifiableList(getSessionAnchor());
                ((IEventSource)operands).registerEventListener(EventTypes.LIST_CHANGED, this);
                operands.registerListObjectStateChangedListener(this);
            }
            return operands;
        }

        [Modifiers(Modifiers.Public)]
        [LineNumberTable(74)]
        public override FormulaElementType getType()
        {
            return FormulaElementType.OPERATOR;
        }

        [Modifiers(Modifiers.Public)]
        [LineNumberTable(new byte[] {
            32, 107
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void onEvent(IEvent event0)
        {
            // Every event received, whatever its type, is passed on as STATE_CHANGED of this node.
            this.raiseEvent(EventTypes.STATE_CHANGED);
        }

        [Modifiers(Modifiers.Protected)]
        [LineNumberTable(new byte[] {
            41, 105
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void addDefinition(IRfcTable definition, int operantNumber)
        {
            // Entry point used by a parent element; it starts with the first operand at position
            // 0.
            this.addDefinition(definition, operantNumber, 0);
        }
    }
}
