/*
 * Represents one operator node of a formula tree: an operator value plus an ordered list of
 * operand elements, serialized recursively to a JSON Function object with a Name and a Parameters
 * array. PERCENT and PERCENT_A are not written directly; they are first rebuilt as a tree of ABS,
 * SUBTRACTION, DIVISION and MULTIPLICATION nodes with a constant 100, and that tree is serialized
 * instead. The operand list is created lazily with this node registered as its listener. Any list
 * or operand change, and any real change of operator, is raised as STATE_CHANGED on this node.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.formula {
    using java;
    using java.lang;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
    using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula;
    using dramevel.ip.bi.bics.json.api;
    using dramevel.ip.bi.bics.service.connection.ina.impl;
    using dramevel.ip.bi.@base.application.@base;
    using dramevel.ip.bi.@base.application.@base.impl;
    using dramevel.ip.bi.@base.@event;
    using dramevel.ip.bi.@base.service.session;
    using IKVM.Attributes;
    using FormulaOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaOperator;
    using FormulaElementType = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula.FormulaElementType;

    [Implements(new[] {
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula.IProviderQvFormulaOperator",
        "dramevel.ip.bi.base.event.IEventListener"
    })]
    public class INAQvFormulaOperator : INAQvFormulaElement, IProviderQvFormulaOperator, IEventListener {
        // Fixed at construction; every node built during percentage conversion and the lazily
        // created operand list use this same anchor.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ISessionAnchor m_sessionAnchor;

        // Created only by getOperands; getJSONObject reads this field directly rather than through
        // getOperands.
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/formula/INAQvFormulaElement;>;")]
        private IModifiableListBase operands;

        // Unset until setOperator is called; getJSONObject branches on it.
        private FormulaOperator @operator;

        public override ISessionAnchor getSessionAnchor()
        {
            return m_sessionAnchor;
        }

        [LineNumberTable(new byte[] 
		{ 98, 103, 109, 141, 108, 107, 141, 109, 108, 110, 142, 109, 108, 111, 142, 109,
		142, 109, 108, 111, 143 })]
        private INAQvFormulaOperator convertToPercentageVariance(INAQvFormulaOperator qfo)
        {
            // Reads only the first two operands, a and b, and ignores any further ones.
            IModifiableList operands = qfo.getOperands();
            INAQvFormulaElement element1 = (INAQvFormulaElement)operands.get(0);
            INAQvFormulaElement element2 = (INAQvFormulaElement)operands.get(1);
            INAQvFormulaOperator operator1 = new INAQvFormulaOperator(this.getSessionAnchor());
            operator1.setOperator(FormulaOperator.ABS);
            // Element b is placed in both the ABS list and the SUBTRACTION list, so the same
            // object appears twice in the resulting tree.
            operator1.getOperands().add(element2);
            INAQvFormulaOperator operator2 = new INAQvFormulaOperator(this.getSessionAnchor());
            operator2.setOperator(FormulaOperator.SUBTRACTION);
            operator2.getOperands().add(element1);
            operator2.getOperands().add(element2);
            INAQvFormulaOperator operator3 = new INAQvFormulaOperator(this.getSessionAnchor());
            operator3.setOperator(FormulaOperator.DIVISION);
            operator3.getOperands().add(operator2);
            operator3.getOperands().add(operator1);
            INAQvFormulaConstant operator4 = new INAQvFormulaConstant(this.getSessionAnchor());
            operator4.setValue(Integer.valueOf(100));
            // The result is 100 * ((a - b) / ABS(b)), with the constant as the first
            // multiplication operand; e.g. a = 120 and b = 80 give 100 * (40 / 80) = 50.
            INAQvFormulaOperator operator5 = new INAQvFormulaOperator(this.getSessionAnchor());
            operator5.setOperator(FormulaOperator.MULTIPLICATION);
            operator5.getOperands().add(operator4);
            operator5.getOperands().add(operator3);
            return operator5;
        }

        [LineNumberTable(new byte[] 
		{ 159, 121, 131, 112, 104, 138, 112, 104, 138, 102, 134, 152, 103, 104, 116, 18,
		245, 69, 110, 109 })]
        public override IJsonObject getJSONObject([Modifiers(Modifiers.Final)] bool useQualifiedNames)
        {
            // The flag is turned into an int and back to bool for each recursive call, so every
            // operand is serialized with the same setting as its parent.
            int isUseQualifiedNames = useQualifiedNames ? 1 : 0;
            if (@operator == FormulaOperator.PERCENT)
            {
                // Convert to logical JSON: (a-b)/ABS(b)*100
                INAQvFormulaOperator convertedOp = this.convertToPercentageVariance(this);
                IJsonObject iJsonObject9 = convertedOp.getJSONObject(isUseQualifiedNames != 0);
                return iJsonObject9;
            }
            else if (@operator == FormulaOperator.PERCENT_A)
            {
                // Convert to logical JSON: a/ABS(b)*100
                INAQvFormulaOperator convertedOp = this.convertToPercentageShare(this);
                IJsonObject iJsonObject9 = convertedOp.getJSONObject(isUseQualifiedNames != 0);
                return iJsonObject9;
            } else
            {
                IJsonObject iJsonObject = JsonService.newJsonObject();
                IJsonObject iJsonObject2 = JsonService.newJsonObject();
                // Produces {"Function": {"Name": op, "Parameters": [operand JSON, ...]}}, with the
                // parameters in operand-list order.
                iJsonObject2.put("Name", this.getINAOperator(@operator));
                IJsonArray iJsonArray = JsonService.newJsonArray();
                for (int index = 0; index < operands.size(); ++index)
                {
                    INAQvFormulaElement formulaElement = (INAQvFormulaElement)operands.get(index);
                    // Each operand writes its own JSON, so nested operators and constants are
                    // serialized recursively.
                    iJsonArray.put(index, formulaElement.getJSONObject(isUseQualifiedNames != 0));
                }
                iJsonObject2.put("Parameters", iJsonArray);
                iJsonObject.put("Function", iJsonObject2);
                return iJsonObject;
            }
        }

        [LineNumberTable(new byte[] 
		{ 67, 103, 109, 141, 108, 107, 141, 109, 108, 110, 142, 109, 142, 109, 108, 111,
		143 })]
        private INAQvFormulaOperator convertToPercentageShare(INAQvFormulaOperator qfo)
        {
            // As in the variance conversion, only operands a and b are read.
            IModifiableList operands = qfo.getOperands();
            INAQvFormulaElement element1 = (INAQvFormulaElement)operands.get(0);
            INAQvFormulaElement element2 = (INAQvFormulaElement)operands.get(1);
            INAQvFormulaOperator operator1 = new INAQvFormulaOperator(this.getSessionAnchor());
            operator1.setOperator(FormulaOperator.ABS);
            operator1.getOperands().add(element2);
            INAQvFormulaOperator operator2 = new INAQvFormulaOperator(this.getSessionAnchor());
            operator2.setOperator(FormulaOperator.DIVISION);
            operator2.getOperands().add(element1);
            operator2.getOperands().add(operator1);
            INAQvFormulaConstant operator3 = new INAQvFormulaConstant(this.getSessionAnchor());
            operator3.setValue(Integer.valueOf(100));
            INAQvFormulaOperator operator4 = new INAQvFormulaOperator(this.getSessionAnchor());
            operator4.setOperator(FormulaOperator.MULTIPLICATION);
            operator4.getOperands().add(operator3);
            operator4.getOperands().add(operator2);
            // The result is 100 * (a / ABS(b)); e.g. a = 30 and b = -120 give 100 * (30 / 120) =
            // 25.
            return operator4;
        }

        [LineNumberTable(new byte[] 
		{ 160, 64, 107, 134, 107, 134 })]
        private string getINAOperator(FormulaOperator aOperator)
        {
            // MOD and IF_THEN_ELSE get fixed names, "%" and "IF".
            if (aOperator == FormulaOperator.MOD)
            {
                return "%";
            }
            if (aOperator == FormulaOperator.IF_THEN_ELSE)
            {
                return "IF";
            }
            // Every other operator takes its name from the shortcut of the @operator field, which
            // is also the value getJSONObject passes in.
            return this.@operator.getShortCut();
        }

        [LineNumberTable(new byte[] { 159, 182, 107, 113, 113, 140 }), Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/da" + "taaccess/resource/impl/ina/queryview/formula/INAQvFormulaElement;>;")]
        public virtual IModifiableList getOperands()
        {
            // The list is built once, with both listeners registered once. List changes and state
            // changes of contained operands then reach onEvent.
            if (this.operands == null)
            {
                this.operands = ModifiableList.createModifiableList(this.getSessionAnchor());
                this.operands.registerEventListener(EventTypes.LIST_CHANGED, this);
                this.operands.registerListObjectStateChangedListener(this);
            }
            return (IModifiableList)this.operands;
        }

        // Leaves the operator unset and the operand list uncreated.
        [LineNumberTable(new byte[] { 159, 171, 104, 103 })]
        internal INAQvFormulaOperator([Modifiers(Modifiers.Final)] ISessionAnchor sessionAnchor)
        {
            this.m_sessionAnchor = sessionAnchor;
        }

        [LineNumberTable(new byte[] { 11, 108, 103, 139 })]
        public virtual void setOperator([Modifiers(Modifiers.Final)] FormulaOperator @operator)
        {
            // Comparison is by reference on the operator instance, so setting the current value
            // again raises no event.
            if (this.@operator != @operator)
            {
                this.@operator = @operator;
                this.raiseEvent(EventTypes.STATE_CHANGED);
            }
        }

        public virtual FormulaOperator getOperator()
        {
            return @operator;
        }

        [LineNumberTable(72)]
        public override FormulaElementType getType()
        {
            return FormulaElementType.OPERATOR;
        }

        [LineNumberTable(new byte[] { 30, 107 })]
        public virtual void onEvent([Modifiers(Modifiers.Final)] IEvent @event)
        {
            // Whatever the event, it is re-raised as STATE_CHANGED, so listeners on this node see
            // operand edits as a change of the operator itself.
            this.raiseEvent(EventTypes.STATE_CHANGED);
        }
    }
}
