/*
 * Reads saved state elements from a DOM reader into member lookups, structure contexts, condition
 * contexts and transient hierarchy definitions. All parsers share one reader cursor: they check
 * hasChildren, call firstChild to move down, loop with next over siblings, and call
 * childrenCompleted to climb back to the element the caller passed in.
 * parseTransientHierarchyDefinition picks one of five parsers by definition type. The multi
 * variant recurses between parseMultiTransientHierarchy and parseOperands. An operand naming a
 * hierarchy the characteristic lacks is built from the repository and registered before its
 * definition is used.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.exceptions;
using Object = java.lang.Object;
using String = java.lang.String;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base {
    public partial class StateDomParser : Object, IStateDomParser {
        /// <summary>
        /// Resolves a MEMBER element to a member of the given info object, using the element's type
        /// attribute to choose how to look it up. A different element name or an unknown type
        /// returns null. Most types look the member up by its name attribute, but literal members
        /// are built from child elements, node members go through a hierarchy node type, and result
        /// members come from the characteristic itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            176, 99, 135, 112, 108, 135, 102, 162, 118, 140,
            159, 8, 212, 107, 176, 98, 139, 116, 139, 116,
            107, 108, 106, 107, 108, 106, 107, 107, 98, 99,
            198, 136, 113, 152, 103, 157, 118, 135, 136, 102,
            104, 106, 163, 98, 139, 107, 136, 140, 114, 217,
            119, 109, 99, 166, 117, 148, 103, 171, 143, 102,
            195, 98, 118, 206
         })]
        private IInfoObjectMember getInfoObjectMember(IInfoObject @object, IDomReader parentReader) {
            string name = parentReader.getName();
            if (String.instancehelper_equals("MEMBER", name)) {
                string type = parentReader.getAttributeString("type");
                MemberType memberType = MemberType.get(type);
                // MemberType.get gives null for a type string it does not recognise, and the
                // element is then skipped by returning null rather than raising an error.
                if (memberType == null) {
                    return null;
                } else {
                    string column;
                    if (MemberType.MEMBER == memberType || MemberType.SERVER_BASED_FORMULA == memberType) {
                        column = parentReader.getAttributeString("attribute");
                        // The member belongs directly to this object when the attribute name is
                        // empty, or when the object is itself an attribute and its own name equals
                        // the attribute name. Example: the object is attribute "COLOR" and the
                        // element has attribute="COLOR", so the member is looked up by name on
                        // that attribute. Any other attribute name means the member lives on one
                        // of the object's attributes.
                        if (String.instancehelper_length(column) == 0 || (@object is IAttribute) && String.instancehelper_equals(@object.getName(), column)) {
                            return ((IInfoObjectMemberAccessor)@object).getMember(parentReader.getAttributeString("name"));
                        } else {
                            // Only an attribute container can pass the lookup on to its named
                            // attribute. Any other object with a foreign attribute name yields
                            // null.
                            if (@object is IAttributeContainer) {
                                return getAttributeMember((IAttributeContainer)@object, parentReader);
                            }
                            return null;
                        }
                    } else if (MemberType.FORMULA == memberType) {
                        // Formula members, like the restriction members below, are looked up by
                        // name directly on the object, and the attribute check is skipped.
                        return ((IInfoObjectMemberAccessor)@object).getMember(parentReader.getAttributeString("name"));
                    } else if (MemberType.RESTRICTION == memberType) {
                        return ((IInfoObjectMemberAccessor)@object).getMember(parentReader.getAttributeString("name"));
                    } else if (MemberType.SINGLE_MEMBER_EXIT == memberType) {
                        // Exit members are fetched by name through their own getters on the info
                        // object instead of the member accessor.
                        column = parentReader.getAttributeString("name");
                        return @object.getSingleMemberExit(column);
                    } else if (MemberType.MEMBER_EXITS == memberType) {
                        column = parentReader.getAttributeString("name");
                        return @object.getMembersExit(column);
                    } else if (MemberType.LITERAL_MEMBER == memberType) {
                        // A literal member is rebuilt from its PRESENTATION and VALUE children. A
                        // child that is absent leaves that part null, and an element with no
                        // children at all yields no member.
                        Presentation presentation2 = null;
                        string text = null;
                        if (parentReader.hasChildren()) {
                            parentReader.firstChild();

                            do {
                                string elementName = parentReader.getName();
                                if (String.instancehelper_equals("PRESENTATION", elementName)) {
                                    string abstractProperty = parentReader.getString();
                                    // The exact presentation name is tried first. If it is not
                                    // found, searchForBestMatch chooses among the object's
                                    // presentations, using the presentation that Presentation.get
                                    // returns for the stored name.
                                    presentation2 = (Presentation)@object.getPresentations().get(abstractProperty);
                                    if (presentation2 == null) {
                                        presentation2 = Presentation.searchForBestMatch(@object.getPresentations().unmodifiableList(), Presentation.get(abstractProperty));
                                    }
                                } else if (String.instancehelper_equals("VALUE", elementName)) {
                                    text = parentReader.getString();
                                }
                            } while (parentReader.next());

                            // Brings the cursor back to the MEMBER element before the new literal
                            // member is created and returned.
                            parentReader.childrenCompleted();
                            ILiteralMember literalMember = @object.createPresentationLiteralMember();
                            literalMember.setValue(presentation2, text);
                            return literalMember;
                        }
                        return null;
                    } else {
                        // Node members can only be resolved through an assigned hierarchy on a
                        // characteristic. Other info objects, or a characteristic without children
                        // in the element, yield null.
                        if (memberType.isNode()) {
                            if (@object is ICharacteristic) {
                                ICharacteristic characteristic = (ICharacteristic)@object;
                                // When no hierarchy is assigned and the characteristic has exactly
                                // one, that hierarchy is assigned here so the node lookup can go
                                // ahead. With zero or several hierarchies nothing is assigned, and
                                // the method returns null.
                                if (!characteristic.isHierarchyAssigned() && characteristic.getMdHierarchies().size() == 1) {
                                    characteristic.setHierarchy((IMdHierarchy)characteristic.getMdHierarchies().get(0));
                                }

                                if (characteristic.isHierarchyAssigned() && parentReader.hasChildren()) {
                                    string memberName = parentReader.getAttributeString("name");
                                    IInfoObjectMember nodeMember = null;
                                    parentReader.firstChild();

                                    // The scan stops at the first NODE_TYPE child whose node type
                                    // knows the member name. Any later children are not visited
                                    // before childrenCompleted.
                                    do {
                                        if (String.instancehelper_equals("NODE_TYPE", parentReader.getName())) {
                                            INodeType nodeType = characteristic.getHierarchy().getNodeType(parentReader.getString());
                                            if (nodeType != null) {
                                                nodeMember = ((IInfoObjectMemberAccessor)nodeType).getMember(memberName);
                                            }
                                        }
                                    } while (parentReader.next() && nodeMember == null);

                                    parentReader.childrenCompleted();
                                    // Null when no NODE_TYPE child gave a member.
                                    return nodeMember;
                                }
                            }
                            return null;
                        } else {
                            // For every remaining type, a result member is returned only when the
                            // type is a result type and the object is a query-view characteristic.
                            // Otherwise the result is null.
                            return memberType.isResult() && @object is IQvCharacteristicInternal ? ((IQvCharacteristic)(IQvCharacteristicInternal)@object).getResultMember() : null;
                        }
                    }
                }
            } else {
                return null;
            }
        }


        /// <summary>
        /// Fills a structure context's source and target from its SOURCE and TARGET children.
        /// Returns true when the element had children and false when it was empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            170, 14, 118, 135, 107, 166, 103, 112, 159, 6,
            102, 133, 134, 103, 112, 124, 133, 104, 134, 117,
            159, 6, 102, 133, 134, 103, 112, 124, 133, 104,
            166, 107, 102, 130
         })]
        private bool parseQvStructureContext(IQvStructureContext context, IDomReader parentReader, bool dumpValues) {
            // A stored target member is cleared first, so a state without a TARGET element does
            // not keep the earlier target.
            if (context.hasTarget() && context.getTargetMember() != null) {
                context.setTargetMember(null);
            }

            if (parentReader.hasChildren()) {
                parentReader.firstChild();

                do {
                    string name = parentReader.getName();
                    if (String.instancehelper_equals("SOURCE", name)) {
                        // A SOURCE element that has no children, or whose type is ALL_MEMBERS,
                        // selects all members. Otherwise the first MEMBER child's name is looked
                        // up in the context's structure.
                        if (parentReader.hasChildren() && !String.instancehelper_equals("ALL_MEMBERS", parentReader.getAttributeString("type"))) {
                            parentReader.firstChild();

                            do {
                                name = parentReader.getName();
                                if (String.instancehelper_equals("MEMBER", name)) {
                                    context.setMember(context.getStructure().getMember(parentReader.getAttributeString("name")));
                                    // The break leaves the inner loop after the first MEMBER
                                    // child. childrenCompleted still runs afterwards, so the
                                    // cursor returns to the SOURCE element before the outer next.
                                    break;
                                }
                            } while (parentReader.next());

                            parentReader.childrenCompleted();
                        } else {
                            context.setAllMembers();
                        }
                    } else if (String.instancehelper_equals("TARGET", name)) {
                        // TARGET is handled the same way as SOURCE, but it writes the target
                        // member or the target all-members setting.
                        if (parentReader.hasChildren() && !String.instancehelper_equals("ALL_MEMBERS", parentReader.getAttributeString("type"))) {
                            parentReader.firstChild();

                            do {
                                name = parentReader.getName();
                                if (String.instancehelper_equals("MEMBER", name)) {
                                    context.setTargetMember(context.getStructure().getMember(parentReader.getAttributeString("name")));
                                    break;
                                }
                            } while (parentReader.next());

                            parentReader.childrenCompleted();
                        } else {
                            context.setTargetAllMembers();
                        }
                    }
                } while (parentReader.next());

                parentReader.childrenCompleted();
                return true;
            } else {
                // With an empty element, the only change left on the context is the cleared target
                // member.
                return false;
            }
        }

        /// <summary>
        /// Rebuilds a condition's characteristic context from its CHARACTERISTIC children:
        /// drill-context characteristics, level restrictions and leaf restrictions. It returns true
        /// in every case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            170, 132, 107, 171, 107, 171, 107, 203, 107, 134,
            172, 130, 117, 146, 134, 112, 173, 144, 140, 108,
            148, 149, 112, 108, 232, 70, 139, 166
         })]
        private bool parseCharacteristicContextOfCondition(IQvConditionInternal context, IDomReader parentReader) {
            // All three collections are emptied before reading, so the restored state replaces the
            // earlier entries instead of adding to them. A null collection is skipped.
            if (context.getDrillContextCharacteristics() != null) {
                context.getDrillContextCharacteristics().clear();
            }

            if (context.getCharacteristicLevelRestriction() != null) {
                context.getCharacteristicLevelRestriction().clear();
            }

            if (context.getCharacteristicLeafRestriction() != null) {
                context.getCharacteristicLeafRestriction().clear();
            }

            if (parentReader.hasChildren()) {
                parentReader.firstChild();
                // Characteristics are looked up by the element's text in the query view's extended
                // characteristic list. Names the list does not know are skipped.
                IUnmodifiableList characteristicsExt = context.getQueryView().getCharacteristicsExt();

                do {
                    if (String.instancehelper_equals("CHARACTERISTIC", parentReader.getName())) {
                        IQvCharacteristic qvCharacteristic = (IQvCharacteristic)characteristicsExt.get(parentReader.getString());
                        if (qvCharacteristic != null) {
                            // A characteristic goes into the drill-context list only when the
                            // condition's drill context is CHARACTERISTICS. Restrictions are read
                            // whatever the drill context is.
                            if (context.getDrillContext() == Condition.DrillContext.CHARACTERISTICS) {
                                context.getDrillContextCharacteristics().add((object)qvCharacteristic);
                            }

                            // A level attribute takes priority over leafs. Both are ignored when
                            // the condition does not support hierarchy level restriction for this
                            // characteristic. Example: level="2" sets the level restriction to
                            // getLevel(2) of the characteristic's hierarchy.
                            if (parentReader.hasAttribute("level")) {
                                // The level is read as a long and narrowed to int for getLevel.
                                long level = parentReader.getAttributeInt("level");
                                if (context.supportsHierarchyLevelRestriction(qvCharacteristic)) {
                                    context.setHierarchyLevelRestriction(qvCharacteristic, qvCharacteristic.getHierarchy().getLevel((int)level));
                                }
                            } else if (parentReader.hasAttribute("leafs") && parentReader.getAttributeBoolean("leafs") && context.supportsHierarchyLevelRestriction(qvCharacteristic)) {
                                context.setHierarchyLeafRestriction(qvCharacteristic, true);
                            }
                        }
                    }
                } while (parentReader.next());

                parentReader.childrenCompleted();
            }
            return true;
        }

        /// <summary>
        /// Passes the definition to the parser for its type, casting it to the matching interface.
        /// A type outside the five listed leaves the definition unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            156, 154, 163, 103, 107, 111, 112, 111, 112, 112,
            112, 112, 112, 144
         })]
        private void parseTransientHierarchyDefinition(ITransientHierarchy hierarchy, ICharacteristic characteristic, ITransientHierarchyDefinition definition, IDomReader parentReader, bool dumpValues) {
            TransientHierarchyDefinitionType definitionType = definition.getTransientHierarchyDefinitionType();
            if (TransientHierarchyDefinitionType.CONDITIONAL == definitionType) {
                parseConditionalTransientHierarchyDefinition((IConditionalTransientHierarchyDefinition)definition, parentReader, dumpValues);
            } else if (TransientHierarchyDefinitionType.LEVEL_GROUP == definitionType) {
                parseLevelGroupHierarchyDefinition((ILevelBasedTransientHierarchyDefinition)definition, parentReader, dumpValues);
            } else if (TransientHierarchyDefinitionType.SELECTION == definitionType) {
                parseSelectionTransientHierarchyDefinition(characteristic, (ISelectionTransientHierarchyDefinition)definition, parentReader, dumpValues);
            } else if (TransientHierarchyDefinitionType.MULTI == definitionType) {
                parseMultiTransientHierarchyDefinition(characteristic, (IMultiTransientHierarchyDefinition)definition, parentReader, dumpValues);
            } else if (TransientHierarchyDefinitionType.REGULAR == definitionType) {
                parseRegularTransientHierarchyDefinition(characteristic, (IRegularTransientHierarchyDefinition)definition, parentReader, dumpValues);
            }
        }

        /// <summary>
        /// Fills a conditional definition from SOURCE_HIERARCHY_NAME and from the
        /// TRANSIENT_HIERARCHY_CONDITION entries under CONDITIONS.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            172, 32, 107, 134, 103, 112, 140, 107, 117, 107,
            134, 103, 112, 103, 104, 135, 136, 166, 139
         })]
        private void parseConditionalTransientHierarchyDefinition(IConditionalTransientHierarchyDefinition cthd, IDomReader parentReader, bool dumpValues) {
            if (parentReader.hasChildren()) {
                parentReader.firstChild();

                do {
                    string name = parentReader.getName();
                    if (String.instancehelper_equals("SOURCE_HIERARCHY_NAME", name)) {
                        cthd.setSourceHierarchyName(parentReader.getString());
                    }

                    // The element name is read again here, and only a CONDITIONS element with
                    // children is opened and closed by the block below.
                    if (parentReader.hasChildren() && String.instancehelper_equals("CONDITIONS", parentReader.getName())) {
                        if (parentReader.hasChildren()) {
                            parentReader.firstChild();

                            do {
                                string childName = parentReader.getName();
                                if (String.instancehelper_equals("TRANSIENT_HIERARCHY_CONDITION", childName)) {
                                    // Each condition is created by the definition, filled by
                                    // parseTransientHierarchyCondition, and only then added, so
                                    // the definition receives finished conditions in document
                                    // order.
                                    ITransientHierarchyCondition condition = cthd.createCondition();
                                    parseTransientHierarchyCondition(condition, parentReader);
                                    cthd.addCondition(condition);
                                }
                            } while (parentReader.next());
                        }

                        parentReader.childrenCompleted();
                    }
                } while (parentReader.next());
            }
        }

        /// <summary>
        /// Fills a level-group definition. Only the first child is examined, and it must be LEVELS.
        /// Each child of LEVELS gives one transient level at its index attribute with its text,
        /// whatever the child's name is. Example: index="1" text="Region" adds a level with text
        /// "Region" at index 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            172, 15, 107, 102, 127, 1, 134, 109, 103, 113,
            105, 104, 134, 134
         })]
        private void parseLevelGroupHierarchyDefinition(ILevelBasedTransientHierarchyDefinition lthd, IDomReader parentReader, bool dumpValues) {
            if (parentReader.hasChildren()) {
                parentReader.firstChild();
                if (String.instancehelper_equals(parentReader.getName(), "LEVELS")) {
                    if (parentReader.hasChildren()) {
                        parentReader.firstChild();

                        do {
                            // The index is read as a long and narrowed to int for
                            // addTransientLevel.
                            int index = (int)parentReader.getAttributeInt("index");
                            ITransientLevel level = lthd.createTransientLevel();
                            level.setLevelText(parentReader.getAttributeString("text"));
                            lthd.addTransientLevel(index, level);
                        } while (parentReader.next());

                        parentReader.childrenCompleted();
                    }
                }

                // Closes the descent made at the start, whether or not the first child was LEVELS.
                parentReader.childrenCompleted();
            }
        }

        /// <summary>
        /// Fills a selection definition from SOURCE_HIERARCHY_NAME and SELECTION children. The
        /// selection is built by createSelectionComponent on the base characteristic with no
        /// component list. A repeated element overwrites the earlier value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            171, 253, 107, 166, 103, 112, 108, 154, 175, 104,
            134
         })]
        private void parseSelectionTransientHierarchyDefinition(ICharacteristic baseCharacteristic, ISelectionTransientHierarchyDefinition definition, IDomReader parentReader, bool dumpValues) {
            if (parentReader.hasChildren()) {
                parentReader.firstChild();

                do {
                    string name = parentReader.getName();
                    if (String.instancehelper_equals("SOURCE_HIERARCHY_NAME", name)) {
                        definition.setSourceHierarchyName(parentReader.getString());
                    } else if (String.instancehelper_equals("SELECTION", parentReader.getName())) {
                        definition.setSelection(createSelectionComponent((IInfoObject)baseCharacteristic, parentReader, (IComponentList)null));
                    }
                } while (parentReader.next());

                parentReader.childrenCompleted();
            }
        }

        /// <summary>
        /// Fills a multi definition from each MULTI_TRANSIENT_HIERARCHY_ROOT child. When there are
        /// several roots, the last one parsed stays set as the root element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            156, 136, 67, 107, 134, 103, 112, 107, 167, 104,
            166
         })]
        private void parseMultiTransientHierarchyDefinition(ICharacteristic characteristic, IMultiTransientHierarchyDefinition mthd, IDomReader parentReader, bool dumpValues) {
            if (parentReader.hasChildren()) {
                parentReader.firstChild();

                do {
                    string name = parentReader.getName();
                    if (String.instancehelper_equals("MULTI_TRANSIENT_HIERARCHY_ROOT", name)) {
                        ITransientHierarchySelectionElement root = parseMultiTransientHierarchy(characteristic, mthd, parentReader, dumpValues);
                        mthd.setRootElement(root);
                    }
                } while (parentReader.next());

                parentReader.childrenCompleted();
            }
        }

        /// <summary>
        /// Fills a regular definition from the NO_REST_NODES flag and the NODE entries under NODES.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            171, 112, 107, 134, 103, 112, 172, 107, 117, 107,
            134, 103, 112, 103, 104, 107, 108, 139, 141, 136,
            166, 139
         })]
        private void parseRegularTransientHierarchyDefinition(ICharacteristic characteristic, IRegularTransientHierarchyDefinition rthd, IDomReader parentReader, bool dumpValues) {
            if (parentReader.hasChildren()) {
                parentReader.firstChild();

                do {
                    string name = parentReader.getName();
                    if (String.instancehelper_equals("NO_REST_NODES", name)) {
                        rthd.setNoRestNodes(parentReader.getBoolean());
                    }

                    if (parentReader.hasChildren() && String.instancehelper_equals("NODES", parentReader.getName())) {
                        if (parentReader.hasChildren()) {
                            parentReader.firstChild();

                            do {
                                string childName = parentReader.getName();
                                if (String.instancehelper_equals("NODE", childName)) {
                                    IRegularTransientHierarchyNode node = rthd.createEmptyNode();
                                    parseRegularTransientHierarchyNode(node, parentReader);
                                    // For node types that are not text nodes, the parsed text is
                                    // moved into the member key and the text is emptied. Example:
                                    // NODE_TEXT "4711" on a member node gives member key "4711"
                                    // and text "".
                                    if (!node.isTextNodeType()) {
                                        node.setMemberKey(node.getText());
                                        node.setText("");
                                    }

                                    // Nodes are appended to the definition's list in document
                                    // order.
                                    rthd.getNodes().add((object)node);
                                }
                            } while (parentReader.next());
                        }

                        parentReader.childrenCompleted();
                    }
                } while (parentReader.next());
            }
        }

        /// <summary>
        /// Copies the NODE_TEXT, NODE_LEVEL, NODE_TYPE_ID and NODE_PARENT child values onto the
        /// node. Other children are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            171, 145, 107, 134, 135, 112, 108, 117, 109, 117,
            108, 117, 141, 171, 102
         })]
        private void parseRegularTransientHierarchyNode(IRegularTransientHierarchyNode node, IDomReader parentReader) {
            if (parentReader.hasChildren()) {
                parentReader.firstChild();

                do {
                    string name = parentReader.getName();
                    if (String.instancehelper_equals("NODE_TEXT", name)) {
                        node.setText(parentReader.getString());
                    } else if (String.instancehelper_equals("NODE_LEVEL", name)) {
                        // Level and parent values are read as longs and narrowed to int.
                        node.setLevel((int)parentReader.getInt());
                    } else if (String.instancehelper_equals("NODE_TYPE_ID", name)) {
                        node.setNodeTypeId(parentReader.getString());
                    } else if (String.instancehelper_equals("NODE_PARENT", name)) {
                        node.setParentId((int)parentReader.getInt());
                    }
                } while (parentReader.next());
            }

            parentReader.childrenCompleted();
        }

        /// <summary>
        /// Moves into the current element without checking hasChildren and looks only at its first
        /// child. When that child is a MULTI_TRANSIENT_HIERARCHY_OPERATOR, it creates the operator
        /// and lets parseOperands fill it. Otherwise it returns null. Together with parseOperands
        /// it walks nested operators to any depth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            156, 132, 67, 130, 134, 103, 112, 108, 109, 171,
            134
         })]
        private ITransientHierarchySelectionElement parseMultiTransientHierarchy(ICharacteristic baseChar, IMultiTransientHierarchyDefinition mthd, IDomReader parentReader, bool dumpValues) {
            ITransientHierarchySelectionOperator root = null;
            parentReader.firstChild();
            string name = parentReader.getName();
            if (String.instancehelper_equals("MULTI_TRANSIENT_HIERARCHY_OPERATOR", name)) {
                string opName = parentReader.getAttributeString("name");
                // The operator kind comes from the name attribute through
                // MultiTransientHierarchySelectionOperator.get.
                root = mthd.createTransientHierarchySelectionOperator(MultiTransientHierarchySelectionOperator.get(opName));
                parseOperands(baseChar, root, mthd, parentReader, dumpValues);
            }

            // Brings the cursor back to the root or operand element, so the caller's next moves on
            // to its sibling.
            parentReader.childrenCompleted();
            return root;
        }

        /// <summary>
        /// Adds the operator's operands in document order. A nested operand recurses into
        /// parseMultiTransientHierarchy. A hierarchy operand adds the definition of the named
        /// transient hierarchy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            156, 128, 99, 108, 135, 104, 112, 108, 109, 117,
            103, 103, 110, 110, 118, 103, 105, 110, 133, 108,
            103, 105, 238, 69, 108, 167
         })]
        private void parseOperands(ICharacteristic characteristic, ITransientHierarchySelectionOperator op, IMultiTransientHierarchyDefinition mth, IDomReader parentReader, bool dumpValues) {
            if (parentReader.hasChildren()) {
                parentReader.firstChild();

                do {
                    string name = parentReader.getName();
                    if (String.instancehelper_equals("MULTI_TRANSIENT_HIERARCHY_OPERAND", name)) {
                        ITransientHierarchySelectionElement element = parseMultiTransientHierarchy(characteristic, mth, parentReader, dumpValues);
                        op.getOperands().add((object)element);
                    } else if (String.instancehelper_equals("TRANSIENT_HIERARCHY_OPRAND", name)) {
                        ISelector selector = characteristic.getSelector();
                        // This firstChild is matched by the childrenCompleted at the end of this
                        // branch, so the reader returns to the operand level for the next call.
                        parentReader.firstChild();
                        string transHierName = parentReader.getAttributeString("name");
                        string characteristicName = parentReader.getAttributeString("characteristic");
                        // The characteristic named in the operand is fetched through the base
                        // characteristic's selector. Its hierarchy of the given name is then cast
                        // to a transient hierarchy.
                        ITransientHierarchy transientHierarchy = (ITransientHierarchy)((IMdCharacteristic)selector.getCharacteristic(characteristicName)).getMdHierarchy(transHierName);
                        // A hierarchy already on the characteristic contributes its existing
                        // definition. Otherwise the hierarchy is built from the repository, which
                        // throws when there is no repository or no entry.
                        if (transientHierarchy != null) {
                            ITransientHierarchyDefinition definition2 = transientHierarchy.getTransientHierarchyDefinition();
                            op.getOperands().add((object)definition2);
                        } else {
                            ITransientHierarchy trHierarchy = getHierarchyFromRepository(selector, parentReader, dumpValues);
                            if (trHierarchy != null) {
                                ITransientHierarchyDefinition definition = trHierarchy.getTransientHierarchyDefinition();
                                op.getOperands().add((object)definition);
                            }
                        }

                        parentReader.childrenCompleted();
                    }
                } while (parentReader.next());

                parentReader.childrenCompleted();
            }
        }


        /// <summary>
        /// Builds the named transient hierarchy from its repository definition, registers it with
        /// its characteristic, and returns it. It reads the name and characteristic attributes from
        /// the current operand element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            156, 120, 163, 113, 108, 140, 102, 106, 103, 110,
            105, 108, 107, 107, 131, 149
         })]
        private ITransientHierarchy getHierarchyFromRepository(ISelector selector, IDomReader parentReader, bool dumpValues) {
            // The repository comes from the selector's service description, cast to the generic
            // description interface.
            ITransientHierarchyRepository repo = ((ISelectorServiceDescriptionGeneric)selector.getServiceDescription()).getTransientHierarchyRepository();
            string name = parentReader.getAttributeString("name");
            string characteristicName = parentReader.getAttributeString("characteristic");
            if (repo != null) {
                // The repository is queried by characteristic name and hierarchy name, and it
                // hands back a reader positioned on that hierarchy's definition.
                IDomReader reader = repo.getTransientHierarchy(characteristicName, name);
                if (reader != null) {
                    // The display text and the definition come from the repository reader.
                    string text = reader.getAttributeString("text");
                    ICharacteristic baseCharacteristic = selector.getCharacteristic(characteristicName);
                    ITransientHierarchy hierarchy = baseCharacteristic.createTransientHierarchy(name, text);
                    // The hierarchy is fully parsed before addTransientHierarchy registers it with
                    // false, so the characteristic only ever holds a filled hierarchy.
                    parseTransientHierarchy(hierarchy, reader, dumpValues);
                    ((ITransientHierarchyManager)baseCharacteristic).addTransientHierarchy(hierarchy, false);
                    return hierarchy;
                } else {
                    // A missing repository entry ends the operand parse with an exception instead
                    // of skipping the operand.
                    BicsProgrammErrorException.fly();
                    throw new BicsProgrammErrorException("There is no definition for transient hierarchy in repository");
                }
            } else {
                // Without a repository, no unknown hierarchy can be resolved, so parsing stops
                // with an exception.
                BicsProgrammErrorException.fly();
                throw new BicsProgrammErrorException("There is no repository for transient hierarchies!");
            }
        }
    }
}
