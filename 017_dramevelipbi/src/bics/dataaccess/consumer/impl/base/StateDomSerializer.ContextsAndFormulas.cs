/*
 * Writes parts of a query view state into a DOM through an IDomWriter: data-cell references,
 * condition and exception contexts, thresholds, hierarchy nodes, attribute members and formulas.
 * The code treats the writer as a stack of open nodes, so each addNode must be matched by a
 * nodeCompleted, and an attribute call applies to whatever node is open at that moment. Several
 * public methods add attributes before opening any node of their own, so the caller must already
 * have opened the element those attributes belong to. Formulas are written by a recursive walk:
 * serializeQvFormula opens the MEMBER, serializeQvFormulaElement dispatches on element type, and
 * operator elements recurse into their operands. Result-set output for nodes and attribute members
 * goes through writeResultSetInformationIntoDom, which can call back into
 * serializeAttributeMember.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{

	using QvException = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException;
	using QvFormula = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula;
	using IQvFormulaCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaCharacteristic;
	using IQvFormulaCharacteristicMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaCharacteristicMember;
	using IQvFormulaConstant = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaConstant;
	using IQvFormulaElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaElement;
	using IQvFormulaObject = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaObject;
	using IQvFormulaOperator = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaOperator;
	using IQvFormulaTransientHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormulaTransientHierarchy;
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using MemberKeyType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType;
	using NumberOperator = dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using PresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType;
	using IQvAttributeContainer = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IQvInfoObject = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject;
	using IQvStructureMember = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember;
	using IQvAttribute = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute;
	using IQvCharacteristicContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvCharacteristicContext;
	using IQvDataCellCondition = dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition;
	using IQvStructureContext = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvStructureContext;
	using IQvThreshold = dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvThreshold;
	using IQvDataCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell;
	using IQvNodeType = dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvNodeType;
	using IQvCondition = dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvCondition;
	using INode = dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode;
	using ITransientHierarchy = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy;
	using IInfoObjectMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;
	using IInfoObject = dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject;
	using IAttributeMember = dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember;
	using IQvFormulaInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvFormulaInternal;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;
	using IRestrictedModifiableList = dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using IDomWriter = dramevel.ip.bi.@base.service.xml.IDomWriter;
	using BicsProgrammErrorException = dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException;
	using Iterator = java.util.Iterator;
	using Date = java.util.Date;
	using Integer = java.lang.Integer;
	using Long = java.lang.Long;
	using Double = java.lang.Double;
	using Boolean = java.lang.Boolean;
	using Object = java.lang.Object;
    using System.Runtime.CompilerServices;

    public partial class StateDomSerializer : Object, IStateDomSerializer
    {
        /// <summary>
        /// Writes one MEMBER child for each structure of the cell's query view, naming the
        /// structure member the cell sits on and that member's characteristic. The caller opens and
        /// closes the surrounding MEMBERS node. A query view with two structures yields two MEMBER
        /// nodes, for j = 0 and j = 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeCellReference(IQvDataCell cell, IDomWriter domWriter)
        {
            // The structure count is read once into i in the initializer, and the loop expects
            // getStructureMember to accept every index from 0 to count - 1.
            for (int i = cell.getQueryView().countStructures(), j = 0; j < i; j++)
            {
                IQvStructureMember str = cell.getStructureMember(j);
                domWriter.addNode("MEMBER", str.getName());
                domWriter.addNodeAttribute("characteristic", str.getCharacteristic().getName());
                domWriter.nodeCompleted();
            }
        }

        /// <summary>
        /// For each characteristic from the iterator, writes a CHARACTERISTIC element with its
        /// name, plus how the condition restricts that characteristic's hierarchy. A level
        /// restriction wins over the leaf restriction: a characteristic restricted to level 3 gets
        /// level="3" and no leafs attribute, even if it is also restricted to leafs. Null entries
        /// are skipped, and the elements go into whatever node the caller has open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void writeConditionCharacteristicContextIntoDom(IQvCondition condition, IDomWriter domWriter, Iterator characteristics)
        {
            while (characteristics.hasNext())
            {
                IQvCharacteristic characteristic = (IQvCharacteristic)characteristics.next();

                if (characteristic != null)
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.ILevel level = condition.getHierarchyLevelRestriction(characteristic);
                    if (level != null)
                    {
                        domWriter.addNode("CHARACTERISTIC");
                        domWriter.setNodeValue(characteristic.getName());
                        domWriter.addNodeAttribute("level", (long)level.getLevelNumber());
                        domWriter.nodeCompleted();
                    }
                    else if (condition.isHierarchyRestrictedToLeafs(characteristic))
                    {
                        domWriter.addNode("CHARACTERISTIC");
                        domWriter.setNodeValue(characteristic.getName());
                        domWriter.addNodeAttribute("leafs", true);
                        domWriter.nodeCompleted();
                    }
                    else
                    {
                        // With neither restriction, a plain element carrying only the name is
                        // written.
                        domWriter.addElement("CHARACTERISTIC", characteristic.getName());
                    }
                }
            }
        }

        /// <summary>
        /// Adds the operator name as the type attribute to the node the caller already has open,
        /// then writes DATA_CELL and the operator's values. DATA_CELL is always written, but it
        /// holds a MEMBERS list only when the condition has a data cell. The operator's parameter
        /// count sets the value elements: two gives LOW_VALUE and HIGH_VALUE, one gives VALUE, and
        /// any other count writes no value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void serializeQvDataCellCondition(IQvDataCellCondition dataCellCondition, IDomWriter domWriter, long mode)
        {
            NumberOperator @operator = dataCellCondition.getBaseOperator();
            domWriter.addNodeAttribute("type", @operator.getName());

            domWriter.addNode("DATA_CELL");
            if (dataCellCondition.getDataCell() != null)
            {
                domWriter.addNode("MEMBERS");
                serializeCellReference(dataCellCondition.getDataCell(), domWriter);
                domWriter.nodeCompleted();
            }
            // Closes DATA_CELL, so the value elements that follow are siblings of DATA_CELL, not
            // its children.
            domWriter.nodeCompleted();

            if (@operator.getNumberOfParameters() == 2)
            {
                domWriter.addElement("LOW_VALUE", dataCellCondition.getBaseLowValue());
                domWriter.addElement("HIGH_VALUE", dataCellCondition.getBaseHighValue());
            }
            else if (@operator.getNumberOfParameters() == 1)
            {
                domWriter.addElement("VALUE", dataCellCondition.getBaseValue());
            }
        }

        /// <summary>
        /// Writes a CHARACTERISTIC node named after the structure. It holds a SOURCE and, only when
        /// the context has a target, a TARGET. Each of these is typed either ALL_MEMBERS, or MEMBER
        /// with the member written inside it through serializeCharacteristicMember.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void serializeQvStructureContext(IQvStructureContext structureContext, IDomWriter domWriter, long mode)
        {
            domWriter.addNode("CHARACTERISTIC", structureContext.getStructure().getName());
            domWriter.addNode("SOURCE");
            if (structureContext.isAllMembers())
            {
                domWriter.addNodeAttribute("type", "ALL_MEMBERS");
            }
            else
            {
                domWriter.addNodeAttribute("type", "MEMBER");
                serializeCharacteristicMember(structureContext.getMember(), domWriter, mode);
            }
            domWriter.nodeCompleted();

            if (structureContext.hasTarget())
            {
                domWriter.addNode("TARGET");
                if (structureContext.isTargetAllMembers())
                {
                    domWriter.addNodeAttribute("type", "ALL_MEMBERS");
                }
                else
                {
                    domWriter.addNodeAttribute("type", "MEMBER");
                    serializeCharacteristicMember(structureContext.getTargetMember(), domWriter, mode);
                }
                domWriter.nodeCompleted();
            }
            // Closes the CHARACTERISTIC node opened at the start; SOURCE and TARGET were each
            // closed before this point.
            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Adds the operator attribute to the caller's open node, then always writes a LEVEL
        /// element and, when the conditions below hold, a SELECTION.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void serializeQvCharacteristicContext(IQvCharacteristicContext characteristicContext, IDomWriter domWriter, long mode)
        {
            domWriter.addNodeAttribute("operator", characteristicContext.getOperator().getName());

            // try to read out level as well
            if (QvException.CharacteristicContextOperator.LEVEL == characteristicContext.getOperator() && characteristicContext.getCharacteristic().isHierarchyAssigned() && characteristicContext.getLevel() != null)
            {
                // The real level number is written only when the operator is LEVEL, the
                // characteristic has a hierarchy assigned and a level is set. The number becomes
                // text through string concatenation, so level 2 is written as "2".
                domWriter.addElement("LEVEL", "" + characteristicContext.getLevel().getLevelNumber());
            }
            else
            {
                // In every other case LEVEL holds the fixed text "9999", so the element is never
                // left out.
                domWriter.addElement("LEVEL", "9999");
            }

            // SELECTION needs both a selection and an operator that supports one. A selection held
            // under an operator without selection support is not written.
            if (characteristicContext.getSelection() != null && characteristicContext.getOperator().supportsSelection())
            {
                domWriter.addNode("SELECTION");
                serializeComponent(characteristicContext.getSelection(), domWriter, mode);
                domWriter.nodeCompleted();
            }
        }

        /// <summary>
        /// Follows the same layout as serializeQvDataCellCondition, with an ALERT_LEVEL element in
        /// place of DATA_CELL. The type attribute goes on the caller's open node. An operator
        /// parameter count of two writes LOW_VALUE and HIGH_VALUE, one writes VALUE, and any other
        /// count writes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void serializeQvThreshold(IQvThreshold threshold, IDomWriter domWriter, long mode)
        {
            NumberOperator @operator = threshold.getBaseOperator();
            domWriter.addNodeAttribute("type", @operator.getName());

            domWriter.addElement("ALERT_LEVEL", threshold.getAlertLevel().getName());

            if (@operator.getNumberOfParameters() == 2)
            {
                domWriter.addElement("LOW_VALUE", threshold.getBaseLowValue());
                domWriter.addElement("HIGH_VALUE", threshold.getBaseHighValue());
            }
            else if (@operator.getNumberOfParameters() == 1)
            {
                domWriter.addElement("VALUE", threshold.getBaseValue());
            }
        }

        /// <summary>
        /// Writes a hierarchy node as a MEMBER with its member type, a keyType only when the key is
        /// not REGULAR_KEY, and a NODE_TYPE element. The mode mask 4 adds the text attribute. The
        /// mask 16777216 adds result-set output, but only when the node type is an IQvNodeType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void serializeNode(INode node, IDomWriter domWriter, long mode)
        {
            domWriter.addNode("MEMBER", node.getName());
            domWriter.addNodeAttribute("type", node.getType().ToString());
            if (node.getKeyType() != MemberKeyType.REGULAR_KEY)
            {
                domWriter.addNodeAttribute("keyType", node.getKeyType().name());
            }
            // The bit test keeps only the masked bit: with mode 5, 5 & 4 = 4 passes; with mode 3,
            // 3 & 4 = 0 and no text is written.
            if ((mode & 4L) > 0L)
            {
                domWriter.addNodeAttribute("text", node.getText());
            }
            domWriter.addElement("NODE_TYPE", node.getNodeType().getName());
            if ((mode & 16777216L) > 0L)
            {
                if (node.getNodeType() is IQvNodeType)
                {
                    MemberType type = node.getType();
                    // Node-like member types get a second NODE_TYPE element, followed by the
                    // node's presentations and attributes, with the node type used as the info
                    // object.
                    if (type.isNode())
                    {
                        domWriter.addElement("NODE_TYPE", node.getNodeType().getName());
                        writeResultSetInformationIntoDom(node, domWriter, mode, node.getNodeType());
                    }
                    else
                    {
                        // Plain members and server-based formulas are rejected here with
                        // BicsProgrammErrorException, after fly() is called. Any other type gets a
                        // PRESENTATIONS list holding only its text, under the TEXT presentation
                        // name.
                        if (MemberType.MEMBER == type || MemberType.SERVER_BASED_FORMULA == type)
                        {
                            BicsProgrammErrorException.fly();
                            throw new BicsProgrammErrorException();
                        }
                        domWriter.addNode("PRESENTATIONS");
                        domWriter.addElement(Presentation.TEXT.getName(), node.getText());
                        domWriter.nodeCompleted();
                    }
                }
            }
            // Closes the MEMBER node; on the throw path above it is left open.
            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Writes the result-set presentations and attributes of a member. This happens only when
        /// the mask 16777216 is set and the given info object is an IQvInfoObject; otherwise
        /// nothing is written. The presentation list comes from the passed info object, while the
        /// attributes come from the member's own info object, and the two need not be the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeResultSetInformationIntoDom(IInfoObjectMember member, IDomWriter domWriter, long mode, IInfoObject @object)
        {
            if ((mode & 16777216L) > 0L)
            {
                if (@object is IQvInfoObject)
                {
                    IRestrictedModifiableList resultSetPresentations = ((IQvInfoObject)@object).getResultSetPresentations();
                    // PRESENTATIONS is written even when no presentation yields a value, so it can
                    // be empty.
                    domWriter.addNode("PRESENTATIONS");
                    Iterator rspIter = resultSetPresentations.iterator();
                    while (rspIter.hasNext())
                    {
                        Presentation presentation = (Presentation)rspIter.next();
                        string value = member.getValue(presentation, PresentationType.RESULT_SET);
                        // Presentations with no result-set value for this member are skipped.
                        // Element names come from the presentation's ToString.
                        if (value != null)
                        {
                            domWriter.addElement(presentation.ToString(), value);
                        }
                    }
                    domWriter.nodeCompleted();

                    if (member.getInfoObject() is IQvAttributeContainer)
                    {
                        IModifiableList attributes = ((IQvAttributeContainer)member.getInfoObject()).getResultSetAttributes();
                        // ATTRIBUTES is opened only for a non-empty attribute list, but it can
                        // still end up empty when the member has no attribute member for any of
                        // those attributes.
                        if (attributes.size() > 0)
                        {
                            domWriter.addNode("ATTRIBUTES");
                            Iterator iter = attributes.iterator();
                            while (iter.hasNext())
                            {
                                IQvAttribute attribute = (IQvAttribute)iter.next();
                                IAttributeMember am = member.getAttributeMember(attribute);
                                if (am != null)
                                {
                                    domWriter.addNode("ATTRIBUTE", attribute.getName());
                                    // Each attribute member is written through
                                    // serializeAttributeMember, which calls back into this method,
                                    // so attributes of attributes nest as deep as the data goes.
                                    serializeAttributeMember(am, domWriter, mode);
                                    domWriter.nodeCompleted();
                                }
                            }
                            domWriter.nodeCompleted();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes an attribute member as a MEMBER node carrying its type and attribute name, the
        /// text when the mode mask 4 is set, an optional PATH, and then its result-set information
        /// before the node is closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void serializeAttributeMember(IAttributeMember member, IDomWriter domWriter, long mode)
        {
            domWriter.addNode("MEMBER", member.getName());
            domWriter.addNodeAttribute("type", member.getType().getName());
            domWriter.addNodeAttribute("attribute", member.getAttribute().getName());

            if ((mode & 4L) > 0L)
            {
                domWriter.addNodeAttribute("text", member.getText());
            }

            IUnmodifiableList attributePath = member.getAttribute().getAttributePath();
            // PATH appears only when the attribute has a path; its entries are written as
            // ATTRIBUTE references through writeListObjectReferences.
            if (attributePath != null)
            {
                domWriter.addNode("PATH");
                writeListObjectReferences(domWriter, "ATTRIBUTE", attributePath.unmodifiableList());
                domWriter.nodeCompleted();
            }

            writeResultSetInformationIntoDom(member, domWriter, mode, member.getInfoObject());

            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Writes an operator as ELEMENT, then OPERATOR, then OPERANDS, each nested in the one
        /// before. Each operand is written through serializeQvFormulaElement, which may recurse
        /// back here. An operator with two operands gets two ELEMENT children in OPERANDS, in list
        /// order; a null operand adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeQvFormulaOperator(IQvFormulaOperator formulaElement, IDomWriter domWriter, long mode)
        {
            domWriter.addNode("ELEMENT");
            domWriter.addNodeAttribute("type", QvFormula.FormulaElementType.OPERATOR.getName());

            domWriter.addNode("OPERATOR", formulaElement.getOperator().getName());

            domWriter.addNode("OPERANDS");
            IModifiableList operands = formulaElement.getOperands();
            Iterator iter = operands.iterator();
            while (iter.hasNext())
            {
                IQvFormulaElement element = (IQvFormulaElement)iter.next();
                serializeQvFormulaElement(element, domWriter, mode);
            }
            // Three closes follow, in reverse order of opening: OPERANDS, then OPERATOR, then
            // ELEMENT. OPERANDS therefore sits inside OPERATOR, not beside it.
            domWriter.nodeCompleted();

            domWriter.nodeCompleted();

            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Writes a constant as an ELEMENT with its type and, when a value type is set, valueType
        /// and value attributes. The value object is cast to the type that valueType names, so an
        /// INTEGER value is widened to long (7 becomes 7L). CALENDAR_DAY and TIMESPAN go through
        /// the writer's dedicated attribute methods. A value whose runtime type differs from
        /// valueType makes the cast throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeQvFormulaConstant(IQvFormulaConstant formulaElement, IDomWriter domWriter, long mode)
        {
            domWriter.addNode("ELEMENT");
            domWriter.addNodeAttribute("type", formulaElement.getType().getName());

            ValueType valueType = formulaElement.getValueType();
            // With no value type, only the type attribute is written. A value type outside the
            // seven handled ones gets a valueType attribute but no value.
            if (valueType != null)
            {
                domWriter.addNodeAttribute("valueType", valueType.getName());
                if (ValueType.INTEGER == valueType)
                {
                    domWriter.addNodeAttribute("value", ((Integer)formulaElement.getValue()).longValue());
                }
                else if (ValueType.LONG == valueType)
                {
                    domWriter.addNodeAttribute("value", ((Long)formulaElement.getValue()).longValue());
                }
                else if (ValueType.DOUBLE == valueType)
                {
                    domWriter.addNodeAttribute("value", ((Double)formulaElement.getValue()).doubleValue());
                }
                else if (ValueType.STRING == valueType)
                {
                    domWriter.addNodeAttribute("value", (string)formulaElement.getValue());
                }
                else if (ValueType.BOOLEAN == valueType)
                {
                    domWriter.addNodeAttribute("value", ((Boolean)formulaElement.getValue()).booleanValue());
                }
                else if (ValueType.CALENDAR_DAY == valueType)
                {
                    domWriter.addNodeAttributeCalendarDay("value", (Date)formulaElement.getValue());
                }
                else if (ValueType.TIMESPAN == valueType)
                {
                    domWriter.addNodeAttributeTimeSpan("value", ((Long)formulaElement.getValue()).longValue());
                }
            }

            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Writes a characteristic-member element; the member itself is written inside ELEMENT
        /// through serializeCharacteristicMember. A null member leaves an ELEMENT that carries only
        /// its type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeQvFormulaCharacteristicMember(IQvFormulaCharacteristicMember formulaElement, IDomWriter domWriter, long mode)
        {
            domWriter.addNode("ELEMENT");
            domWriter.addNodeAttribute("type", formulaElement.getType().getName());

            if (formulaElement.getMember() != null)
            {
                serializeCharacteristicMember(formulaElement.getMember(), domWriter, mode);
            }
            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Writes an object element as ELEMENT with a nested OBJECT carrying the object type and
        /// name. valueType is added only for the HIERARCHY_LEVEL and NUMBER signature elements; for
        /// other object types getValueType is not called at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeQvFormulaObject(IQvFormulaObject formulaElement, IDomWriter domWriter, long mode)
        {
            domWriter.addNode("ELEMENT");
            domWriter.addNodeAttribute("type", formulaElement.getType().getName());

            domWriter.addNode("OBJECT");
            domWriter.addNodeAttribute("type", formulaElement.getObjectType().getName());
            domWriter.addNodeAttribute("value", formulaElement.getName());
            if (QvFormula.FormulaDefinition.FormulaSignatureElement.HIERARCHY_LEVEL == formulaElement.getObjectType() || QvFormula.FormulaDefinition.FormulaSignatureElement.NUMBER == formulaElement.getObjectType())
            {
                domWriter.addNodeAttribute("valueType", formulaElement.getValueType().getName());
            }
            domWriter.nodeCompleted();

            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Writes a transient hierarchy as ELEMENT with a nested TRANSIENT_HIERARCHY, whose
        /// attributes come from serializeTransientHierarchyName. The element's hierarchy is cast to
        /// ITransientHierarchy first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeQvFormulaTransientHierarchy(IQvFormulaTransientHierarchy formulaElement, IDomWriter domWriter, long mode)
        {
            ITransientHierarchy transientHierarchy = (ITransientHierarchy)formulaElement.getTransientHierarchy();
            domWriter.addNode("ELEMENT");
            domWriter.addNodeAttribute("type", formulaElement.getType().getName());

            domWriter.addNode("TRANSIENT_HIERARCHY");
            serializeTransientHierarchyName(transientHierarchy, domWriter, mode);
            domWriter.nodeCompleted();

            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Writes a characteristic element. The characteristic attribute receives null when the
        /// element has no characteristic, and the writer's handling of a null value decides the
        /// output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeQvFormulaCharacteristic(IQvFormulaCharacteristic formulaElement, IDomWriter domWriter, long mode)
        {
            domWriter.addNode("ELEMENT");
            domWriter.addNodeAttribute("type", formulaElement.getType().getName());

            string characteristicName = formulaElement.getCharacteristic() != null ? formulaElement.getCharacteristic().getName() : null;
            domWriter.addNodeAttribute("characteristic", characteristicName);

            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Adds name, optional text and characteristic attributes to the node the caller has open;
        /// it opens no node itself. The text attribute is left out when the text is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeTransientHierarchyName(ITransientHierarchy element, IDomWriter domWriter, long mode)
        {
            domWriter.addNodeAttribute("name", element.getName());
            if (element.getText() != null)
            {
                domWriter.addNodeAttribute("text", element.getText());
            }

            //add characteristic name
            domWriter.addNodeAttribute("characteristic", element.getMdCharacteristic().getName());
        }

        /// <summary>
        /// Dispatches a formula element to the writer for its type. A null element, or one whose
        /// type matches none of the six branches, writes nothing, so an operand can drop out
        /// silently. Each branch casts to the interface for its type, so an element must implement
        /// the interface that matches what getType returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void serializeQvFormulaElement(IQvFormulaElement formulaElement, IDomWriter domWriter, long mode)
        {
            if (formulaElement == null)
            {
                return;
            }

            if (QvFormula.FormulaElementType.OPERATOR == formulaElement.getType())
            {
                serializeQvFormulaOperator((IQvFormulaOperator)formulaElement, domWriter, mode);
            }
            else if (QvFormula.FormulaElementType.NUMBER == formulaElement.getType())
            {
                serializeQvFormulaConstant((IQvFormulaConstant)formulaElement, domWriter, mode);
            }
            else if (QvFormula.FormulaElementType.CHARACTERISTIC_MEMBER == formulaElement.getType())
            {
                serializeQvFormulaCharacteristicMember((IQvFormulaCharacteristicMember)formulaElement, domWriter, mode);
            }
            else if (QvFormula.FormulaElementType.OBJECT == formulaElement.getType())
            {
                serializeQvFormulaObject((IQvFormulaObject)formulaElement, domWriter, mode);
            }
            else if (QvFormula.FormulaElementType.TRANSIENT_HIERARCHY == formulaElement.getType())
            {
                serializeQvFormulaTransientHierarchy((IQvFormulaTransientHierarchy)formulaElement, domWriter, mode);
            }
            else if (QvFormula.FormulaElementType.CHARACTERISTIC == formulaElement.getType())
            {
                serializeQvFormulaCharacteristic((IQvFormulaCharacteristic)formulaElement, domWriter, mode);
            }
        }

        /// <summary>
        /// Writes a formula as a MEMBER node with its name, text and FORMULA type, then its
        /// formatting, optional hierarchy and member links, its value type and its element tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void serializeQvFormula(IQvFormulaInternal formula, IDomWriter domWriter, long mode)
        {
            domWriter.addNode("MEMBER", formula.getName());
            domWriter.addNodeAttribute("text", formula.getText());
            domWriter.addNodeAttribute("type", MemberType.FORMULA.getName());
            string currencyPrefix = formula.getCurrencyUnit(true);
            string currencySuffix = formula.getCurrencyUnit(false);
            // Only one CURRENCY_AWARE child is written, chosen in the order percent, prefix,
            // suffix. A percent-formatted formula with prefix "$" gets type PERCENT with empty
            // text, and the prefix is not written.
            int percentFormatting = formula.isPercentFormatting() ? 1 : 0;
            if (percentFormatting != 0)
            {
                domWriter.addNode("CURRENCY_AWARE", "");
                domWriter.addNodeAttribute("type", "PERCENT");
                domWriter.nodeCompleted();
            }
            else if (currencyPrefix != null)
            {
                domWriter.addNode("CURRENCY_AWARE", currencyPrefix);
                domWriter.addNodeAttribute("type", "PREFIX");
                domWriter.nodeCompleted();
            }
            else if (currencySuffix != null)
            {
                domWriter.addNode("CURRENCY_AWARE", currencySuffix);
                domWriter.addNodeAttribute("type", "SUFFIX");
                domWriter.nodeCompleted();
            }

            // These attributes are added after any CURRENCY_AWARE child has been closed, so they
            // land on the MEMBER node. Parent and previous members each need both support and a
            // non-null member.
            if (formula.isBoundToHierarchy())
            {
                domWriter.addNodeAttribute("HIERARCHY", formula.getHierarchy());
            }

            if (formula.supportsParentMember() && formula.getParentMember() != null)
            {
                domWriter.addNodeAttribute("PARENT_MEMBER", formula.getParentMember().getName());
            }

            if (formula.supportsPreviousMember() && formula.getPreviousMember() != null)
            {
                domWriter.addNodeAttribute("PREVIOUS_MEMBER", formula.getPreviousMember().getName());
            }

            if (formula.hasAlternativeName())
            {
                domWriter.addNodeAttribute("alternativeName", formula.getAlternativeName());
            }

            // VALUE_TYPE is always written, as an empty string when the formula has no value type.
            domWriter.addElement("VALUE_TYPE", formula.getValueType() == null ? "" : formula.getValueType().getName());
            IQvFormulaElement root = formula.getRootElement();
            // The root element's subtree is written inside MEMBER before it is closed. A null root
            // leaves MEMBER with no ELEMENT child.
            serializeQvFormulaElement(root, domWriter, mode);
            domWriter.nodeCompleted();
        }
    }
}
