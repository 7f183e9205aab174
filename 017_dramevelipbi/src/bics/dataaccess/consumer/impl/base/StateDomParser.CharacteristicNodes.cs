/*
 * Parses a saved query-view state, read through an IDomReader, into query-view objects: node
 * types, attribute containers, attributes, structures and characteristics. Each parse method reads
 * the reader's current node name, handles the names it knows and returns true when it has consumed
 * the node, or false so the caller can try something else. The handlers are layered. Structure
 * parsing tries the characteristic handler first, characteristic parsing tries the generic
 * characteristic handler, and that, like the node-type and attribute handlers, starts with the
 * shared attribute-container handler. Nodes with children use one reader protocol: firstChild to
 * descend, a do/while over next to visit siblings, then childrenCompleted to return to the parent
 * level.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
    using java;
    using java.lang;
    using java.util;
    using dramevel.ip.bi.@base.application.@base;
    using dramevel.ip.bi.@base.service.xml;
    using dramevel.ip.bi.bics.dataaccess.@base;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.dataaccess.consumer;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.drillpath;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula;
    using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
    using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;
    using QvFormula = dramevel.ip.bi.bics.dataaccess.@base.constants.QvFormula;
    public partial class StateDomParser : java.lang.Object, IStateDomParser
    {
        /// <summary>
        /// Handles a node for a query-view node type. Shared container nodes are tried first, so
        /// only RESULT_SET is handled here. Returns false for any other name so the caller can
        /// treat the node differently.
        /// </summary>
        private bool parseQvNodeTypeNode(IQvNodeType nodeType, IDomReader reader, bool parseFlag)
        {
            if (this.parseAttributeContainerNode(nodeType, reader, parseFlag))
            {
                return true;
            }
            var name = reader.getName();
            if (String.instancehelper_equals(name, "RESULT_SET"))
            {
                // The do/while runs its body once on the first child before next() is consulted,
                // and it moves on only while next() reports another sibling.
                reader.firstChild();
                do
                {
                    name = reader.getName();
                    if (String.instancehelper_equals(name, "PRESENTATIONS"))
                    {
                        this.parsePresentations(nodeType, reader, PresentationType.RESULT_SET);
                    }
                    else if (String.instancehelper_equals(name, "ATTRIBUTES"))
                    {
                        // A binding attribute makes the result-set attributes follow another
                        // presentation type, and then no explicit list is read.
                        // bindAttributePresentationType is called even when binding is null. Only
                        // then are the ATTRIBUTE child references read into the result-set
                        // attributes, matched against the container's full attribute set.
                        var binding = PresentationType.get(reader.getAttributeString("binding"));
                        nodeType.bindAttributePresentationType(PresentationType.RESULT_SET, binding);
                        if (binding == null)
                        {
                            this.readListObjectReferences(reader, "ATTRIBUTE", nodeType.getResultSetAttributes(), nodeType.getAttributes());
                        }
                    }
                }
                while (reader.next());
                // Every firstChild above is paired with childrenCompleted so the reader returns to
                // the parent level. The caller's own next() can then continue among the RESULT_SET
                // node's siblings.
                reader.childrenCompleted();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Handles nodes shared by every attribute container. It returns true for MEMBER_ACCESS,
        /// SELECTION, ATTRIBUTES with children, CUSTOM_PARAMETERS and FORMULAS_NAME_COUNTER, so
        /// those names never reach the more specific handlers. Other names return false.
        /// </summary>
        private bool parseAttributeContainerNode(IInfoObjectAttributeContainer container, IDomReader reader, bool parseFlag)
        {
            var name = reader.getName();
            if (String.instancehelper_equals(name, "MEMBER_ACCESS"))
            {
                // A mode is applied only when three things hold: the node has a mode attribute,
                // the container supports access modes, and the name is found among its modes. An
                // unknown name keeps the current mode.
                if (reader.hasAttribute("mode") && container.supportsMemberAccessModes())
                {
                    var accessMode = (IMemberAccessMode) container.getMemberAccessModes().get(reader.getAttributeString("mode"));
                    if (accessMode != null)
                    {
                        container.setMemberAccessMode(accessMode);
                    }
                }

                // The children of MEMBER_ACCESS can be SORTING, PRESENTATIONS and ATTRIBUTES;
                // children with any other name are passed over by the loop.
                reader.firstChild();
                do
                {
                    name = reader.getName();
                    if (String.instancehelper_equals(name, "SORTING"))
                    {
                        // Sorting is parsed only when the container supports member sorting and
                        // its sorting object is an ISortingInternal. Otherwise the SORTING child
                        // is skipped without error.
                        if (container.supportsMemberSorting() && container.getMemberAccessSorting() is ISortingInternal)
                        {
                            this.parseSorting((ISortingInternal) container.getMemberAccessSorting(), reader, parseFlag);
                        }
                    }
                    else if (String.instancehelper_equals(name, "PRESENTATIONS"))
                    {
                        this.parsePresentations(container, reader, PresentationType.MEMBER_ACCESS);
                    }
                    else if (String.instancehelper_equals(name, "ATTRIBUTES"))
                    {
                        // This works like the result-set case, with the MEMBER_ACCESS presentation
                        // type and the member-access attribute list.
                        var binding = PresentationType.get(reader.getAttributeString("binding"));
                        container.bindAttributePresentationType(PresentationType.MEMBER_ACCESS, binding);
                        if (binding == null)
                        {
                            this.readListObjectReferences(reader, "ATTRIBUTE", container.getMemberAccessAttributes(), container.getAttributes());
                        }
                    }
                }
                while (reader.next());
                reader.childrenCompleted();
                return true;
            }

            if (String.instancehelper_equals(name, "SELECTION"))
            {
                reader.firstChild();
                do
                {
                    name = reader.getName();
                    if (String.instancehelper_equals(name, "PRESENTATIONS") && container != null)
                    {
                        this.parsePresentations(container, reader, PresentationType.SELECTION);
                    }
                    else if (String.instancehelper_equals(name, "ATTRIBUTES"))
                    {
                        // Unlike the MEMBER_ACCESS and RESULT_SET branches, the SELECTION binding
                        // is set only when it is non-null. A null binding instead reads the
                        // explicit ATTRIBUTE reference list into the selection attributes.
                        var binding = PresentationType.get(reader.getAttributeString("binding"));
                        if (binding != null)
                        {
                            container.bindAttributePresentationType(PresentationType.SELECTION, binding);
                        }
                        else
                        {
                            this.readListObjectReferences(reader, "ATTRIBUTE", container.getSelectionAttributes(), container.getAttributes());
                        }
                    }
                }
                while (reader.next());
                reader.childrenCompleted();
                return true;
            }

            // At this level each child of ATTRIBUTES describes one attribute, identified by its
            // name attribute. The hasChildren check keeps an empty ATTRIBUTES node from being
            // descended into; such a node falls through and ends with false.
            if (String.instancehelper_equals(name, "ATTRIBUTES") && reader.hasChildren())
            {
                reader.firstChild();
                do
                {
                    var attributeName = reader.getAttributeString("name");
                    // A child with no name, or whose name does not match one of the container's
                    // attributes, is skipped. Its siblings are still processed.
                    if (attributeName != null)
                    {
                        var attribute = (IAttribute) container.getAttributes().get(attributeName);
                        if (attribute != null)
                        {
                            this.parseAttribute(attribute, reader, parseFlag);
                        }
                    }
                }
                while (reader.next());
                reader.childrenCompleted();
                return true;
            }

            if (String.instancehelper_equals(name, "CUSTOM_PARAMETERS"))
            {
                // The node counts as consumed even when the container holds no custom parameters,
                // so it is never handed on to another handler.
                if (container is ICustomParameterContainerBase)
                {
                    var customParameterContainer = (ICustomParameterContainerBase) container;
                    // Parsing happens when a parameter container already exists or the node has
                    // children. An empty node on an object without a parameter container is
                    // skipped.
                    if (customParameterContainer.getCustomParameterContainer() != null || reader.hasChildren())
                    {
                        this.parseCustomParameterContainer(customParameterContainer, reader, parseFlag);
                    }
                }

                return true;
            }

            // The name is compared without regard to case, and the counter is read from the node's
            // own content rather than from an attribute.
            if (String.instancehelper_equalsIgnoreCase(name, "FORMULAS_NAME_COUNTER"))
            {
                ((IQvCharacteristicInternal) container).setNameCount((int) reader.getInt());
                return true;
            }

            if (String.instancehelper_equals(name, "VISUALIZATION_LEVEL") && container != null)
            {
                container.setVisualizationLevel(VisualizationLevel.get(reader.getString()));
            }

            return false;
        }
        /// <summary>
        /// Handles an attribute's own node. Shared container nodes come first, and then a
        /// RESULT_SET node is read the same way as for node types.
        /// </summary>
        private bool parseQvAttributeNode(IQvAttribute attribute, IDomReader reader, bool parseFlag)
        {
            if (this.parseAttributeContainerNode(attribute, reader, parseFlag))
            {
                return true;
            }
            var name = reader.getName();
            if (String.instancehelper_equals(name, "RESULT_SET"))
            {
                reader.firstChild();
                do
                {
                    name = reader.getName();
                    if (String.instancehelper_equals(name, "PRESENTATIONS"))
                    {
                        this.parsePresentations(attribute, reader, PresentationType.RESULT_SET);
                    }
                    else if (String.instancehelper_equals(name, "ATTRIBUTES"))
                    {
                        // A null binding means the explicit ATTRIBUTE references are read into the
                        // attribute's result-set attribute list.
                        var binding = PresentationType.get(reader.getAttributeString("binding"));
                        attribute.bindAttributePresentationType(PresentationType.RESULT_SET, binding);
                        if (binding == null)
                        {
                            this.readListObjectReferences(reader, "ATTRIBUTE", attribute.getResultSetAttributes(), attribute.getAttributes());
                        }
                    }
                }
                while (reader.next());
                reader.childrenCompleted();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Handles structure nodes. Characteristic-level nodes, including formulas and
        /// restrictions, are tried first; then the two structure-only nodes are handled.
        /// </summary>
        private bool parseQvStructureNode(IQvStructureInternal structure, IDomReader reader, bool parseFlag)
        {
            if (this.parseQvCharacteristicNode(structure, reader, parseFlag))
            {
                return true;
            }
            var name = reader.getName();
            if (String.instancehelper_equals("ZERO_SUPPRESSION_GROUPING", name))
            {
                // The setter runs only when the stored value differs from the one in the node, so
                // a matching value causes no update call.
                if (reader.getBoolean() != structure.hasGroupsTuplesForZeroSuppression())
                {
                    structure.setGroupsTuplesForZeroSuppression(reader.getBoolean());
                }

                return true;
            }

            // CUSTOM_MEMBER_TEXTS replaces custom texts as a whole. For example, with members A, B
            // and C and a node listing only B, B receives its customText. A and C have their
            // custom text set to null if they support custom text.
            if (String.instancehelper_equals("CUSTOM_MEMBER_TEXTS", name))
            {
                ArrayList membersWithText = new ArrayList();
                if (reader.hasChildren())
                {
                    reader.firstChild();
                    do
                    {
                        // Children are matched by the member's name attribute; a name with no
                        // matching member is skipped.
                        var member = structure.getMember(reader.getAttributeString("name"));
                        if (member != null)
                        {
                            ((List) membersWithText).add(member);
                            member.setCustomText(reader.getAttributeString("customText"));
                        }
                    }
                    while (reader.next());
                    reader.childrenCompleted();
                }

                // The members written to above are removed from the list returned by getMembers,
                // so the loop below visits only the members the node did not mention.
                var otherMembers = ((IInfoObjectMemberAccessor) structure).getMembers();
                ((List) otherMembers).removeAll((Collection) membersWithText);
                var iterator = ((List) otherMembers).iterator();
                while (((Iterator) iterator).hasNext())
                {
                    var otherMember = (IInfoObjectMember) ((Iterator) iterator).next();
                    // Each remaining member is cast to IQvStructureMember, and only those that
                    // report custom-text support are cleared.
                    if (((IQvStructureMember) otherMember).supportsCustomText())
                    {
                        ((IQvStructureMember) otherMember).setCustomText(null);
                    }
                }

                return true;
            }

            return false;
        }
        /// <summary>
        /// Resolves literal references inside the characteristic's formula members against the
        /// given member list. For each formula with a root, an OPERATOR root hands each direct
        /// operand to resolveLiteralFormulaElement. A CHARACTERISTIC_MEMBER root is handed on
        /// itself. Roots of other types and formulas without a root are skipped.
        /// </summary>
        private void resolveLiteralFormulaElements(IQvCharacteristicInternal characteristic, IModifiableList members, bool parseFlag)
        {
            // Without support for new formulas, or without a formula member list, there is nothing
            // to resolve and the method returns at once.
            if (!characteristic.getFormulaCapabilities().supportsNewFormulas())
            {
                return;
            }

            var formulaMembers = characteristic.getFormulaCapabilities().getFormulaMembers();
            if (formulaMembers == null)
            {
                return;
            }

            var memberIterator = ((List) formulaMembers).iterator();
            while (((Iterator) memberIterator).hasNext())
            {
                var formulaMember = (IQvCharacteristicMember) ((Iterator) memberIterator).next();
                var rootElement = ((IQvFormula) formulaMember).getRootElement();
                if (rootElement == null)
                {
                    continue;
                }

                if (rootElement.getType() == QvFormula.FormulaElementType.OPERATOR)
                {
                    // Only the root operator's direct operands are passed on from here.
                    var operands = ((IQvFormulaOperator) rootElement).getOperands();
                    var operandIterator = ((List) operands).iterator();
                    while (((Iterator) operandIterator).hasNext())
                    {
                        var operand = (IQvFormulaElement) ((Iterator) operandIterator).next();
                        this.resolveLiteralFormulaElement(operand, members, parseFlag);
                    }

                    continue;
                }

                if (rootElement.getType() == QvFormula.FormulaElementType.CHARACTERISTIC_MEMBER)
                {
                    this.resolveLiteralFormulaElement(rootElement, members, parseFlag);
                }
            }
        }
        /// <summary>
        /// Deserialization mode is switched on at entry. It is switched off on the formula,
        /// restriction and added-member paths and at the final fall-through. It is also switched off
        /// before the characteristic, DRILL_PATH-then-RESULT_SET and RESULT_SET paths return.
        /// </summary>
        private bool parseQvCharacteristicNode(IQvCharacteristicInternal characteristic, IDomReader reader, bool parseFlag)
        {
            // Deserialization mode is turned on before any delegation, so every setter called
            // while this node is parsed sees the characteristic in that mode.
            characteristic.setInDeserializationMode(true);
            if (this.parseCharacteristicNode(characteristic, reader, parseFlag))
            {
                characteristic.setInDeserializationMode(false);
                return true;
            }
            var name = reader.getName();
            string drillPathName;
            if (String.instancehelper_equals(name, "DRILL_PATH"))
            {
                // The node's text is a drill-path name. The selector's drill paths are searched in
                // order and the first with an equal name is used. If none matches, null is passed
                // to setDrillPathForNavigation.
                drillPathName = reader.getString();
                var queryView = characteristic.getSelector();
                var drillPaths = queryView.getDrillPaths();
                IQvDrillPath selectedDrillPath = null;
                var iterator = ((List) drillPaths).iterator();
                while (((Iterator) iterator).hasNext())
                {
                    var drillPath = (IQvDrillPath) ((Iterator) iterator).next();
                    if (String.instancehelper_equals(drillPath.getName(), drillPathName))
                    {
                        selectedDrillPath = drillPath;
                        break;
                    }
                }

                characteristic.setDrillPathForNavigation(selectedDrillPath);
            }

            if (String.instancehelper_equals(name, "RESULT_SET"))
            {
                // The result-set access mode is chosen like the member-access mode: it is applied
                // only if the attribute exists, modes are supported and the name resolves.
                if (reader.hasAttribute("mode") && characteristic.supportsResultSetAccessModes())
                {
                    var resultSetAccessMode = (IQvResultSetAccessMode) characteristic.getResultSetAccessModes().get(reader.getAttributeString("mode"));
                    if (resultSetAccessMode != null)
                    {
                        characteristic.setResultSetAccessMode(resultSetAccessMode);
                    }
                }

                // newLineMode applies only to planning characteristics that support new-line
                // access modes and expose a non-null mode map. An unknown mode name leaves the
                // current setting.
                if (reader.hasAttribute("newLineMode") && characteristic is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicMemberPlanning)
                {
                    var planning = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvCharacteristicMemberPlanning) characteristic;
                    if (planning.isNewLineAccessModeSupported() && planning.getNewLineAccessModes() != null)
                    {
                        var newLineMode = (IMemberAccessMode) planning.getNewLineAccessModes().get(reader.getAttributeString("newLineMode"));
                        if (newLineMode != null)
                        {
                            planning.setNewLineAccessMode(newLineMode);
                        }
                    }
                }

                reader.firstChild();
                do
                {
                    name = reader.getName();
                    if (String.instancehelper_equals(name, "SORTING"))
                    {
                        // Result-set sorting is parsed only if the characteristic supports it and
                        // sortingDeserialization(characteristic) also allows it. Otherwise the
                        // SORTING child is skipped.
                        if (characteristic.supportsResultSetSorting() && this.sortingDeserialization(characteristic))
                        {
                            this.parseQvSorting((IQvSortingInternal) characteristic.getResultSetSorting(), reader, parseFlag);
                        }
                    }
                    else if (String.instancehelper_equals(name, "RESULT_VISIBILITY"))
                    {
                        characteristic.setResultVisibility(Visibility.get(reader.getString()));
                    }
                    else if (String.instancehelper_equals(name, "RESULT_AGGREGATIONS"))
                    {
                        // Aggregation entries are resolved against the supported aggregation modes
                        // and stored in the same result-aggregation list.
                        this.readListObjectReferences(reader, "RESULT_AGGREGATION", characteristic.getResultAggregationModes(), characteristic.getResultAggregationModes().getSupportedObjects());
                    }
                    else if (String.instancehelper_equals(name, "PRESENTATIONS"))
                    {
                        this.parsePresentations(characteristic, reader, PresentationType.RESULT_SET);
                    }
                    else if (String.instancehelper_equals(name, "ATTRIBUTES"))
                    {
                        var binding = PresentationType.get(reader.getAttributeString("binding"));
                        characteristic.bindAttributePresentationType(PresentationType.RESULT_SET, binding);
                        if (binding == null)
                        {
                            this.readListObjectReferences(reader, "ATTRIBUTE", characteristic.getResultSetAttributes(), characteristic.getAttributes());
                        }
                    }
                }
                while (reader.next());
                reader.childrenCompleted();
                characteristic.setInDeserializationMode(false);
                return true;
            }

            IQvStructureInternal structure;
            // RESTRICTION_MEMBERS is consumed only by structures whose restriction capabilities
            // support new restrictions. Otherwise the branch is left and the method falls through
            // to return false.
            if (String.instancehelper_equals("RESTRICTION_MEMBERS", name))
            {
                if (characteristic is IQvStructureInternal && ((IQvStructureInternal) characteristic).getRestrictionCapabilities().supportsNewRestrictions())
                {
                    structure = (IQvStructureInternal) characteristic;
                    // The restriction members are read first, because both resolution calls below
                    // take the freshly filled restriction list as the members to resolve against.
                    // Formula resolution here passes false as its flag.
                    this.readOrderedListObjectDetails(reader, parseFlag, "MEMBER", structure.getRestrictionCapabilities().getRestrictions());
                    this.resolveLiteralInResultSetSorting(structure, structure.getRestrictionCapabilities().getRestrictions());
                    this.resolveLiteralFormulaElements(structure, structure.getRestrictionCapabilities().getRestrictions(), false);
                    structure.setInDeserializationMode(false);
                    return true;
                }
            }
            else if (String.instancehelper_equals("INACTIVE_FORMULA_MEMBERS", name))
            {
                if (characteristic.getFormulaCapabilities().supportsNewFormulas())
                {
                    // The disabled-formula map is cleared only when the node has children. It is
                    // then rebuilt from each child, keyed by its MEMBER attribute with its STATE
                    // attribute as the value. An empty node leaves the existing map as it is.
                    if (reader.hasChildren())
                    {
                        characteristic.getFormulaCapabilities().getDisabledFormulas().clear();
                        reader.firstChild();
                        do
                        {
                            characteristic.getFormulaCapabilities().getDisabledFormulas().put(reader.getAttributeString("MEMBER"), reader.getAttributeString("STATE"));
                        }
                        while (reader.hasMoreElements() && reader.next());
                        reader.childrenCompleted();
                    }

                    characteristic.setInDeserializationMode(false);
                    return true;
                }
            }
            else if (String.instancehelper_equals("FORMULA_MEMBERS", name))
            {
                if (characteristic.getFormulaCapabilities().supportsNewFormulas())
                {
                    // Formula members are read in order before resolution. Here formula elements
                    // are resolved first, with flag true, and result-set sorting second, which is
                    // the reverse of the restriction path.
                    this.readOrderedListObjectDetails(reader, parseFlag, "MEMBER", characteristic.getFormulaCapabilities().getFormulaMembers());
                    this.resolveLiteralFormulaElements(characteristic, characteristic.getFormulaCapabilities().getFormulaMembers(), true);
                    this.resolveLiteralInResultSetSorting(characteristic, characteristic.getFormulaCapabilities().getFormulaMembers());
                    characteristic.setInDeserializationMode(false);
                    return true;
                }
            }
            else if (String.instancehelper_equalsIgnoreCase(name, "FORMULAS_NAME_COUNTER"))
            {
                // Unlike the container handler, this branch reads the counter from an attribute of
                // the same name and does not return, so control reaches the final false return.
                var nameCount = (int) reader.getAttributeInt("FORMULAS_NAME_COUNTER");
                characteristic.setNameCount(nameCount);
            }
            else if (String.instancehelper_equals("ADDED_MEMBERS", name))
            {
                // ADDED_MEMBERS is read only for structures whose add-keyfigure capability
                // supports adding structure members. Other characteristics fall through to false.
                if (characteristic is dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal && ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal) characteristic).getAddKeyfigureCapability().supportsAddStructureMember())
                {
                    structure = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal) characteristic;
                    this.readOrderedListObjectDetails(reader, parseFlag, "MEMBER", structure.getAddKeyfigureCapability().getAddedStructureMembers());
                    structure.setInDeserializationMode(false);
                    return true;
                }
            }

            characteristic.setInDeserializationMode(false);
            return false;
        }
        /// <summary>
        /// Handles HIERARCHY and TRANSIENT_HIERARCHIES nodes for any characteristic, after the
        /// shared container nodes. Both names always return true once matched.
        /// </summary>
        private bool parseCharacteristicNode(ICharacteristic characteristic, IDomReader reader, bool parseFlag)
        {
            if (this.parseAttributeContainerNode(characteristic, reader, parseFlag))
            {
                return true;
            }

            var name = reader.getName();
            string hierarchyName;
            if (String.instancehelper_equals(name, "HIERARCHY"))
            {
                if (reader.hasAttribute("dueDate"))
                {
                    // The due date is set before the hierarchy is looked up.
                    characteristic.setHierarchyDueDate(reader.getAttributeCalendarDay("dueDate"));
                }

                hierarchyName = reader.getAttributeString("name");
                if (hierarchyName != null && String.instancehelper_length(hierarchyName) > 0)
                {
                    IMdHierarchy hierarchy;
                    // The adhoc flag selects the last argument of getHierarchy, and a missing
                    // attribute counts as false. A null result ends the node as consumed: no
                    // hierarchy is set and its children are not parsed.
                    if (!reader.hasAttribute("adhoc") || !reader.getAttributeBoolean("adhoc"))
                    {
                        hierarchy = this.getHierarchy(characteristic, reader, parseFlag, hierarchyName, false);
                        if (hierarchy == null)
                        {
                            return true;
                        }

                        characteristic.setHierarchy(hierarchy);
                    }
                    else
                    {
                        hierarchy = this.getHierarchy(characteristic, reader, parseFlag, hierarchyName, true);
                        if (hierarchy == null)
                        {
                            return true;
                        }

                        characteristic.setHierarchy(hierarchy);
                    }
                }
                else if (!reader.hasChildren() && characteristic.getHierarchy() != null && characteristic.supportsFlatMode())
                {
                    characteristic.setHierarchy((IMdHierarchy) null);
                }

                // Children are parsed into whatever hierarchy is now set. With an empty name, that
                // is the hierarchy that was already set before this node.
                if (characteristic.getHierarchy() != null && reader.hasChildren())
                {
                    this.parseHierarchy(characteristic.getHierarchy(), reader, parseFlag);
                }

                return true;
            }

            if (String.instancehelper_equals(name, "TRANSIENT_HIERARCHIES"))
            {
                // If the characteristic does not support transient hierarchies, the node is still
                // consumed and ignored. If the characteristic is an
                // IProviderTransientHierarchySupport, the method returns true without reading any
                // children.
                if (characteristic.supportsTransientHierarchies())
                {
                    if (characteristic is IProviderTransientHierarchySupport)
                    {
                        return true;
                    }

                    if (reader.hasChildren())
                    {
                        reader.firstChild();
                        do
                        {
                            name = reader.getName();
                            // Only TRANSIENT_HIERARCHY children are read; each creates a transient
                            // hierarchy from its name and text attributes.
                            if (String.instancehelper_equals(name, "TRANSIENT_HIERARCHY"))
                            {
                                hierarchyName = reader.getAttributeString("name");
                                var hierarchyText = reader.getAttributeString("text");
                                var transientHierarchy = characteristic.createTransientHierarchy(hierarchyName, hierarchyText);
                                var parsed = this.parseTransientHierarchy(transientHierarchy, reader, parseFlag);
                                // The transient hierarchy is added to the characteristic, with
                                // false as the second argument, only when parseTransientHierarchy
                                // reports success. Otherwise the created object is not added.
                                if (parsed)
                                {
                                    ((ITransientHierarchyManager) characteristic).addTransientHierarchy(transientHierarchy, false);
                                }
                            }
                        }
                        while (reader.next());
                        reader.childrenCompleted();
                    }
                }

                return true;
            }

            return false;
        }
    }
}
