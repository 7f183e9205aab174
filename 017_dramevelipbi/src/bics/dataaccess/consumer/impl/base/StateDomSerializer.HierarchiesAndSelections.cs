/*
 * Writes the stored state of hierarchies, node types, levels, attributes, sortings and selections
 * into a DOM through an IDomWriter. Each addNode is paired with a later nodeCompleted. Attributes
 * added with addNodeAttribute go onto the node that is open at that point, often one the caller
 * opened. The mode bit mask is passed down the calls: bit 4 adds text attributes, and member
 * values inside ranges and intervals get bit 2048. Selections are dispatched by component type,
 * from cartesian products down through component lists to ranges, intervals and single members,
 * and finally to member serialization by member type.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using java.lang;
using java.util;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base 
{
    public partial class StateDomSerializer : java.lang.Object, IStateDomSerializer 
    {
        /// <summary>
        /// Writes a hierarchy into the node the caller has opened, with the "text" attribute only
        /// when mode bit 4 is set. It then writes child elements and nodes in a fixed order.
        /// NODE_TYPES, LEVELS, MEMBER_ACCESS and CUSTOM_PARAMETERS are always emitted, even when
        /// empty, so the output shape stays the same. Their content depends on
        /// shouldHierarchyLevelsBeSerialized, capability checks and null checks.
        /// </summary>
        private void serializeHierarchy(IHierarchy hierarchy, IDomWriter domWriter, long mode) {
            if ((mode & 4L) > 0) {
                domWriter.addNodeAttribute("text", hierarchy.getText());
            }

            domWriter.addElement("ACTIVE", hierarchy.isActive());
            domWriter.addElement("DRILL_LEVEL", (long)hierarchy.getInitialDrillLevel());
            domWriter.addElement("NODE_ALIGNMENT", hierarchy.getNodeAlignment().getName());
            domWriter.addElement("NODE_CONDENSATION", hierarchy.getNodeCondensation());
            // MEMBERS is opened only to carry the leaf visibility attribute and is closed straight
            // away, so it has no children.
            domWriter.addNode("MEMBERS");

            domWriter.addNodeAttribute("visible", hierarchy.areLeavesVisible());
            domWriter.nodeCompleted();

            // The posted-node visibility getter is only called when both capability checks pass;
            // otherwise no element is written.
            if (hierarchy.supportsPostedNodes() && hierarchy.supportsMemberOfPostedNodeVisibilityChange()) {
                domWriter.addElement("POSTED_NODES_MEMBER_VISIBILITY", hierarchy.getMemberOfPostedNodeVisibility().getName());
            }

            domWriter.addNode("NODE_TYPES");

            // This uses the same guard as LEVELS. When it fails or the list is null, NODE_TYPES
            // stays empty but is still closed by the nodeCompleted below.
            if (shouldHierarchyLevelsBeSerialized(hierarchy) && hierarchy.getNodeTypesExt() != null)
            {
                for (Iterator iter = hierarchy.getNodeTypesExt().iterator(); iter.hasNext(); )
                {
                    INodeType nodeType = (INodeType)iter.next();
                    // Technical node types are skipped entirely. IQvNodeType instances get the
                    // extra RESULT_SET content, and other node types get only visibility and their
                    // attribute container.
                    if (!nodeType.isTechnicalNodeType()) {
                        domWriter.addNode("NODE_TYPE", nodeType.getName());
                        if (nodeType is IQvNodeType) {
                            serializeQvNodeType((IQvNodeType)nodeType, domWriter, mode);
                        } else {
                            serializeNodeType(nodeType, domWriter, mode);
                        }
                        domWriter.nodeCompleted();
                    }
                }
            }

            domWriter.nodeCompleted();

            // MEMBER_ACCESS holds an optional mode attribute and an ATTRIBUTES child that is
            // always empty; the two nodeCompleted calls close ATTRIBUTES and then MEMBER_ACCESS.
            domWriter.addNode("MEMBER_ACCESS");
            if (hierarchy.supportsMemberAccessModes() && hierarchy.getMemberAccessMode() != null) {
                domWriter.addNodeAttribute("mode", hierarchy.getMemberAccessMode().getName());
            }
            domWriter.addNode("ATTRIBUTES");
            domWriter.nodeCompleted();
            domWriter.nodeCompleted();

            domWriter.addNode("LEVELS");
            if (shouldHierarchyLevelsBeSerialized(hierarchy) && hierarchy.getLevels() != null) {
                for (Iterator iter = hierarchy.getLevels().iterator(); iter.hasNext(); ) {
                    ILevel level = (ILevel) iter.next();
                    // serializeLevel writes only attributes onto this LEVEL node and adds no
                    // children, so the node is closed right after.
                    domWriter.addNode("LEVEL");
                    serializeLevel(level, domWriter, mode);
                    domWriter.nodeCompleted();
                }
            }

            domWriter.nodeCompleted();

            domWriter.addNode("CUSTOM_PARAMETERS");
            // Custom parameters are written only when the hierarchy implements the container
            // interface and actually holds a container; otherwise CUSTOM_PARAMETERS is left empty.
            if (hierarchy is ICustomParameterContainerBase) {
                ICustomParameterContainerBase customParametersContainer = (ICustomParameterContainerBase)hierarchy;
                if (customParametersContainer.getCustomParameterContainer() != null) {
                    serializeCustomParameterContainer(customParametersContainer, domWriter, mode);
                }
            }
            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Returns false only for a QvHierarchy that supports the cached-levels query and reports
        /// no cached levels. Every other hierarchy gets true, for example a hierarchy that is not a
        /// QvHierarchy, or a QvHierarchy without that support.
        /// </summary>
        private bool shouldHierarchyLevelsBeSerialized(IHierarchy hierarchy) {
            if (!(hierarchy is QvHierarchy)) {
                return true;
            }
            QvHierarchy qvHierarchy = (QvHierarchy)hierarchy;
            if (!qvHierarchy.supportsHasCachedLevels()) {
                return true;
            }
            return qvHierarchy.hasCachedLevels();
        }

        /// <summary>
        /// Writes the base node-type data first, so its attributes land on the open NODE_TYPE node.
        /// It then writes RESULT_SET with a PRESENTATIONS child and, when the node type has any
        /// attributes, an ATTRIBUTES child.
        /// </summary>
        public virtual void serializeQvNodeType(IQvNodeType nodeType, IDomWriter domWriter, long mode) {
            serializeNodeType(nodeType, domWriter, mode);
            domWriter.addNode("RESULT_SET");
            domWriter.addNode("PRESENTATIONS");
            PresentationType binding = nodeType.getPresentationTypeBinding(PresentationType.RESULT_SET);
            // Without a binding, the presentation list is always written as references. With a
            // binding, the binding name is written as an attribute, and the list is added only
            // when it is not empty.
            if (binding == null) { //no binding
                writeListObjectReferences(domWriter, "PRESENTATION", nodeType.getResultSetPresentations());
            } else {
                domWriter.addNodeAttribute("binding", binding.getName());
                if (!((List)nodeType.getResultSetPresentations()).isEmpty()) {
                    writeListObjectReferences(domWriter, "PRESENTATION", nodeType.getResultSetPresentations());
                }
            }
            domWriter.nodeCompleted();

            // ATTRIBUTES appears only when the node type has at least one attribute. When a
            // binding exists, only its name is written and the individual result-set attributes
            // are not listed.
            if (nodeType.getAttributes().size() > 0) {
                domWriter.addNode("ATTRIBUTES");
                binding = nodeType.getAttributePresentationTypeBinding(PresentationType.RESULT_SET);
                if (binding == null) { //no binding
                    writeListObjectReferences(domWriter, "ATTRIBUTE", nodeType.getResultSetAttributes());
                } else {
                    domWriter.addNodeAttribute("binding", binding.getName());
                }
                domWriter.nodeCompleted();
            }
            domWriter.nodeCompleted();
        }

        /// <summary>
        /// The visible attribute must come before the attribute container content, because it goes
        /// on the node the caller opened for this node type.
        /// </summary>
        public virtual void serializeNodeType(INodeType nodeType, IDomWriter domWriter, long mode) {
            domWriter.addNodeAttribute("visible", nodeType.isVisible());
            serializeInfoObjectAttributeContainer(nodeType, domWriter, mode);
        }

        /// <summary>
        /// Writes the level number as "index", the visibility, and the text when mode bit 4 is set.
        /// All of these go as attributes on the caller's LEVEL node.
        /// </summary>
        private void serializeLevel(ILevel level, IDomWriter domWriter, long mode) {
            domWriter.addNodeAttribute("index", (long)level.getLevelNumber());
            domWriter.addNodeAttribute("visible", level.isVisible());
            if ((mode & 4L) > 0) {
                domWriter.addNodeAttribute("text", level.getLevelText());
            }
        }

        /// <summary>
        /// customText is written only when the attribute reports custom text. Unlike node types,
        /// RESULT_SET here always holds both PRESENTATIONS and ATTRIBUTES.
        /// </summary>
        public virtual void serializeQvAttribute(IQvAttribute attribute, IDomWriter domWriter, long mode) {
            serializeInfoObjectAttributeContainer(attribute, domWriter, mode);
            if (attribute.hasCustomText()) {
                domWriter.addNodeAttribute("customText", attribute.getText());
            }

            domWriter.addNode("RESULT_SET");
            domWriter.addNode("PRESENTATIONS");
            writeListObjectReferences(domWriter, "PRESENTATION", attribute.getResultSetPresentations());
            domWriter.nodeCompleted();
            domWriter.addNode("ATTRIBUTES");
            writeListObjectReferences(domWriter, "ATTRIBUTE", attribute.getResultSetAttributes());
            domWriter.nodeCompleted();
            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Writes the sort type as an attribute, then a PREDEFINED_MEMBERS_ORDER node that is
        /// always present and may be empty, then elements that depend on the type. MEMBERS adds the
        /// attribute name and path (when sorting on an attribute), the presentation and the
        /// direction. DEFAULT and HIERARCHY add only the direction, and any other type adds nothing
        /// further.
        /// </summary>
        private void serializeSorting(ISorting sorting, IDomWriter domWriter, long mode) {
            Sorting.Type sortingType = sorting.getType();

            domWriter.addNodeAttribute("type", sortingType.getName());

            domWriter.addNode("PREDEFINED_MEMBERS_ORDER");
            if(sorting.hasPredefinedMembersOrder())
            {
                for (Iterator iter = ((List)sorting.getPredefinedMembersOrder()).iterator(); iter.hasNext(); ) 
                {
                    // Null entries are skipped. Each member is written with mode 0, so bits from
                    // the caller, such as text bit 4, do not reach predefined-order members.
                    IInfoObjectMember predefinedMemberOrder = (IInfoObjectMember)iter.next();
                    IInfoObjectMember memberOrder = (IInfoObjectMember)predefinedMemberOrder;
                    if(memberOrder != null)
                        serializeInfoObjectMember(memberOrder, domWriter, 0);
                }
            }        
            domWriter.nodeCompleted();

            if (sortingType == Sorting.Type.MEMBERS)
            {
                IInfoObject infoObject = sorting.getInfoObject();
                if (infoObject is IAttribute)
                {
                    domWriter.addNodeAttribute("attribute", sorting.getInfoObject().getName());

                    // PATH is written only when the attribute path is not null; the attribute name
                    // above is written either way.
                    IUnmodifiableList attributePath = ((IAttribute)infoObject).getAttributePath();
                    if (attributePath != null)
                    {
                        domWriter.addNode("PATH");
                        writeListObjectReferences(domWriter, "ATTRIBUTE", attributePath.unmodifiableList());
                        domWriter.nodeCompleted();
                    }
                }

                domWriter.addElement("PRESENTATION", sorting.getPresentation().getName());
                domWriter.addElement("DIRECTION", sorting.getDirection().getName());
            }
            else if (sortingType == Sorting.Type.DEFAULT || sortingType == Sorting.Type.HIERARCHY)
            {
                domWriter.addElement("DIRECTION", sorting.getDirection().getName());
            }
        }
        /// <summary>
        /// Writes an empty SELECTION node; neither the selection argument nor the mode is looked
        /// at.
        /// </summary>
        public virtual void serializeEmptySelection(ISelection emptySelection, IDomWriter domWriter, long mode) {
            domWriter.addNode("SELECTION");
            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Chooses the writer by component type, and a type not listed here writes nothing. The
        /// restrictions map is passed on only to cartesian products.
        /// </summary>
        private void serializeSelectionComponent(ISelectionComponent component, IDomWriter domWriter, long mode, Map/*<IQvCharacteristic, IQvCharacteristicMember>*/ restrictions) {
            Selection.ComponentType selectionType = component.getType();
            if(selectionType == Selection.ComponentType.CARTESIAN_PRODUCT) {
                serializeCartesianProduct((ICartesianProduct)component, domWriter, mode, restrictions);
            } else if(selectionType == Selection.ComponentType.RANGE) {
                serializeRange((IRange)component, domWriter, mode);
            } else if(selectionType == Selection.ComponentType.INTERVAL) {
                serializeInterval((IInterval)component, domWriter, mode);
            } else if(selectionType == Selection.ComponentType.SINGLE_MEMBER) {
                serializeSingleMember((ISingleMember)component, domWriter, mode);
            } else if(selectionType == Selection.ComponentType.CHARACTERISTIC_SELECTION) {
                serializeComponentList((IComponentList)component, domWriter, mode);
            }
        }

        /// <summary>
        /// A cartesian product that is also an ISelection is written as an empty SELECTION node,
        /// and its components are ignored. Otherwise the output is SELECTION, then CHARACTERISTICS,
        /// then one CHARACTERISTIC node per component list, named after its info object.
        /// </summary>
        public virtual void serializeCartesianProduct(ICartesianProduct cartesianProduct, IDomWriter domWriter, long mode, Map/*<IQvCharacteristic, IQvCharacteristicMember>*/ restrictions) {
            if (cartesianProduct is ISelection) {
                serializeEmptySelection((ISelection)cartesianProduct, domWriter, mode);
                return;
            }
            
            domWriter.addNode("SELECTION");
            domWriter.addNodeAttribute("type", cartesianProduct.getType().getName());
            
            domWriter.addNode("CHARACTERISTICS");

            IModifiableList components = cartesianProduct.getComponents();

            // restrCopy holds the restriction keys not yet matched by a component. Matched keys
            // are removed from it, so any keys left after the loop can be written as extra
            // characteristics.
            ArrayList restrCopy = null;
            if (restrictions != null)
            {
                restrCopy = new ArrayList((Collection)restrictions.keySet());
            }
            for (Iterator iter = ((List)components).iterator(); iter.hasNext(); ) 
            {
                IComponentList component = (IComponentList)iter.next();
                IComponentList componentList = (IComponentList)component;
                
                // Non-empty component lists get full serialization. An empty list gets only an
                // empty SELECTIONS node, so the characteristic still appears in the output.
                if (((List)componentList.getComponents()).size() > 0)
                {
                    domWriter.addNode("CHARACTERISTIC", ((IComponent)componentList).getInfoObject().getName());

                    // A matched key is removed from restrCopy even when its member is null. With a
                    // non-null member, the existing selections are replaced by a new list holding
                    // only that member's selection. For example, selections A and B with
                    // restriction member M are written as M's selection alone; with a null member,
                    // A and B are written as they are.
                    if (restrictions != null && restrCopy != null && restrictions.containsKey(((IComponent)componentList).getInfoObject()))
                    {
                        ((Collection)restrCopy).remove(((IComponent)componentList).getInfoObject());

                        IInfoObjectMember member = (IInfoObjectMember) restrictions.get(((IComponent)componentList).getInfoObject());
                        if (member != null)
                        {
                            // query filter is an intersection with existing selection
                            componentList = ((IComponent)componentList).getInfoObject().createSelectionComponentList();
                            componentList.getComponents().add(member.createSelection());
                        }
                    }

                    serializeComponentList(componentList, domWriter, mode);
                    domWriter.nodeCompleted();
                } 
                else 
                {
                    // This branch does not check restrictions or remove the key from restrCopy, so
                    // a restricted characteristic here is handled again by the loop below.
                    domWriter.addNode("CHARACTERISTIC", ((IComponent)componentList).getInfoObject().getName());
                    domWriter.addNode("SELECTIONS");
                    domWriter.nodeCompleted();
                    domWriter.nodeCompleted();
                }
            }

            // there may be components in query filter which are not there
            // in selection
            if (restrCopy != null && restrCopy.size() > 0)
            {
                // Each leftover key with a non-null member becomes a new CHARACTERISTIC node whose
                // SELECTIONS hold only that member's selection. Keys mapped to null produce no
                // output.
                for (Iterator iter = restrCopy.iterator(); iter.hasNext(); ) 
                {
                    IInfoObject infoObject = (IInfoObject) iter.next();
                    {
                        IInfoObject characteristic = (IInfoObject) infoObject;
                        IQvCharacteristicMember member = restrictions != null ? (IQvCharacteristicMember) restrictions.get(characteristic) : null;
                        if (member != null)
                        {
                            // query filter is an intersection with existing selection
                            IComponentList componentList = characteristic.createSelectionComponentList();
                            componentList.getComponents().add(member.createSelection());
                            domWriter.addNode("CHARACTERISTIC", characteristic.getName());
                            serializeComponentList(componentList, domWriter, mode);
                            domWriter.nodeCompleted();
                        }
                    }
                }
            }

            // Closes CHARACTERISTICS first and then SELECTION, matching the two nodes opened at
            // the start.
            domWriter.nodeCompleted();
            domWriter.nodeCompleted();
        }

        /// <summary>
        /// Writes onto the SELECTION node the caller opened. The operator attribute is added only
        /// when the operator is not null, and SIGN is always added. BETWEEN and NOT_BETWEEN write
        /// LOW_VALUE and HIGH_VALUE, each only if present. Any other operator, including null,
        /// writes the low bound as VALUE and ignores the high bound.
        /// </summary>
        public virtual void serializeRange(IRange range, IDomWriter domWriter, long mode) {
            domWriter.addNodeAttribute("type", range.getType().ToString());
            Selection.RangeOperator @operator = range.getOperator();
            if (@operator != null) {
                domWriter.addNodeAttribute("operator", @operator.ToString());
            }

            domWriter.addElement("SIGN", range.getSign().ToString());
            if (@operator == Selection.RangeOperator.BETWEEN || @operator == Selection.RangeOperator.NOT_BETWEEN) {
                if (range.getLow() != null) {
                    domWriter.addNode("LOW_VALUE");
                    // Bit 2048 is ORed into the mode for bound members; for example, mode 4
                    // becomes 2052, so the text bit is kept.
                    serializeInfoObjectMember(range.getLow(), domWriter, mode | 2048L);
                    domWriter.nodeCompleted();
                }

                if (range.getHigh() != null) {
                    domWriter.addNode("HIGH_VALUE");
                    serializeInfoObjectMember(range.getHigh(), domWriter, mode | 2048L);
                    domWriter.nodeCompleted();
                }
            } else {
                if (range.getLow() != null) {
                    domWriter.addNode("VALUE");
                    serializeInfoObjectMember(range.getLow(), domWriter, mode | 2048L);
                    domWriter.nodeCompleted();
                }
            }
        }

        /// <summary>
        /// An interval has no operator or sign: after the type attribute, each bound present is
        /// written under its own node with bit 2048 added.
        /// </summary>
        public virtual void serializeInterval(IInterval interval, IDomWriter domWriter, long mode) {
            serializeComponentBase(interval, domWriter, mode);

            if (interval.getLow() != null) {
                domWriter.addNode("LOW_VALUE");
                serializeInfoObjectMember(interval.getLow(), domWriter, mode | 2048L);
                domWriter.nodeCompleted();
            }

            if (interval.getHigh() != null) {
                domWriter.addNode("HIGH_VALUE");
                serializeInfoObjectMember(interval.getHigh(), domWriter, mode | 2048L);
                domWriter.nodeCompleted();
            }
        }

        /// <summary>
        /// descendantsLevel is written only when it is greater than zero. The member is written
        /// straight into the SELECTION node without bit 2048, unlike range and interval bounds.
        /// </summary>
        public virtual void serializeSingleMember(ISingleMember singleMember, IDomWriter domWriter, long mode)
        {
            serializeComponentBase(singleMember, domWriter, mode);

            if (singleMember.getDescendantsLevel() > 0)
            {
                domWriter.addNodeAttribute("descendantsLevel", (long)singleMember.getDescendantsLevel());
            }

            if (singleMember.get() != null)
            {
                serializeInfoObjectMember(singleMember.get(), domWriter, mode);
            }
        }

        /// <summary>
        /// Writes one SELECTION node per component, named when the component is an IObject. A
        /// nested component list comes back here through serializeComponent, producing nested
        /// SELECTIONS nodes.
        /// </summary>
        public virtual void serializeComponentList(IComponentList componentList, IDomWriter domWriter, long mode) {
            domWriter.addNode("SELECTIONS");

            for (Iterator iter = ((List)componentList.getComponents()).iterator(); iter.hasNext(); ) {
                IComponent component = (IComponent) iter.next();
                if (component is IObject) {
                    domWriter.addNode("SELECTION", ((IObject)component).getName());
                } else {
                    domWriter.addNode("SELECTION");
                }
                serializeComponent(component, domWriter, mode);
                domWriter.nodeCompleted();
            }

            domWriter.nodeCompleted();
        }

        /// <summary>
        /// The member type is checked before the runtime interface checks, so the literal and exit
        /// types win over the formula, characteristic and attribute interfaces. A member that
        /// matches none of these writes nothing.
        /// </summary>
        private void serializeInfoObjectMember(IInfoObjectMember member, IDomWriter domWriter, long mode) {
            MemberType mType = member.getType();
            if (mType == MemberType.LITERAL_MEMBER) {
                serializeLiteralMember((ILiteralMember) member, domWriter, mode);
            } else if (mType == MemberType.MEMBER_EXITS) {
                serializeMembersExit((IMembersExit) member, domWriter, mode);
            } else if (member is IQvFormulaInternal) {
                serializeQvFormula((IQvFormulaInternal) member, domWriter, mode);
            } else  if (member is ICharacteristicMember) {
                serializeCharacteristicMember((ICharacteristicMember)member, domWriter, mode);
            } else if (member is IAttributeMember) {
                serializeAttributeMember((IAttributeMember)member, domWriter, mode);
            }
        }

        /// <summary>
        /// Writes only the type attribute on the open SELECTION node.
        /// </summary>
        private void serializeComponentBase(IComponent component, IDomWriter domWriter, long mode) {
            domWriter.addNodeAttribute("type", component.getType().ToString());
        }

        /// <summary>
        /// Uses the same dispatch as serializeSelectionComponent but without CARTESIAN_PRODUCT, so
        /// a cartesian product inside a component list gets only its surrounding SELECTION node.
        /// </summary>
        private void serializeComponent(IComponent component, IDomWriter domWriter, long mode) {
            Selection.ComponentType type = component.getType();
            if(type == Selection.ComponentType.RANGE) {
                serializeRange((IRange)component, domWriter, mode);
            } else if(type == Selection.ComponentType.INTERVAL) {
                serializeInterval((IInterval)component, domWriter, mode);
            } else if(type == Selection.ComponentType.SINGLE_MEMBER) {
                serializeSingleMember((ISingleMember)component, domWriter, mode);
            } else if(type == Selection.ComponentType.CHARACTERISTIC_SELECTION) {
                serializeComponentList((IComponentList)component, domWriter, mode);
            }
        }
    }
}
