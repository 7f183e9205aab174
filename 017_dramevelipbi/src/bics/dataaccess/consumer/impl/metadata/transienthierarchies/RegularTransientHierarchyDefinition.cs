/*
 * Keeps a user-built hierarchy as one flat list of nodes in depth-first order, where each node is
 * followed by all of its descendants. On that list it adds grouping (text) nodes and leaves, and
 * it moves, removes, looks up and validates nodes. Creating and moving follow one path: resolve a
 * predecessor (by node reference or by member), work out a level, check it against the
 * predecessor's place in the tree, find the parent at level minus one, then compute a flat-list
 * index that keeps the depth-first order. Nodes carry their own parent and child links, reached
 * through getParent, getChildren, move and remove, so each change touches both those links and the
 * flat list held here. A definition can also be filled from an existing hierarchy's root members
 * or copied from a characteristic's ad hoc definition.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition" })]
    public class RegularTransientHierarchyDefinition : TransientHierarchyDefinition, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchyDefinition, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchySelectionElement {
        // Set to 0 in the static constructor. It is the level of parentless nodes and the fallback
        // level whenever none is given or can be derived.
        internal static java.lang.Integer hierarchyBaseLevel;
        [IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/AdHocHierarchyType;>;")]
        [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)26)]
        private static java.util.List VALID_HIERARCHY_TYPES;
        // Compared in equals and hashCode. extractDefinitionFromHierarchy starts it at true and
        // clears it when a root of the node type it tests for is met. The constructors that take a
        // list copy it from the caller.
        private bool noRestNodes;
        // Starts at T in every constructor and can only be changed to an entry of
        // VALID_HIERARCHY_TYPES. equals and hashCode do not look at it.
        private dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType hierarchyType;
        [IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;")]
        private java.util.List nodes;
        private string text;
        // Has no public setter; only the constructors and the extract methods set it. Together
        // with text it takes part in equals and hashCode.
        private string name;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void initialize() {
        }
        // Calling it runs the static initialization of the class first.
        public static void oe()
        {
        }
        // Returned boxed, so getParentForLevel compares it with Equals, which tests the value 0
        // and not the object identity.
        public static java.lang.Integer HIERARCHY_BASE_LEVEL {
            [IKVM.Attributes.HideFromJavaAttribute]
            get {
                return RegularTransientHierarchyDefinition.hierarchyBaseLevel;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)162, (byte)14, (byte)134, (byte)123, (byte)162, (byte)125, (byte)107, (byte)194, (byte)156, (byte)130, (byte)237, (byte)54, (byte)232, (byte)77 })]
        public virtual bool consumerValidate() {
            java.util.ArrayList texts = new java.util.ArrayList();
            if ((object)this.nodes == null || this.nodes.isEmpty()) {
                return false;
            }
            java.util.Iterator iterator = this.nodes.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)iterator.next();
                if (!node.checkConsistency()) {
                    return false;
                }
                // The texts of all nodes, member nodes included, are collected as the loop goes,
                // so a text node is compared only with nodes before it. Example: texts ["X" member
                // node, "X" text node] fail at the second node. The reverse order passes, because
                // a member node is never checked.
                if (node.isTextNodeType() && ((java.util.List)texts).contains((object)node.getText())) {
                    return false;
                }
                ((java.util.List)texts).@add((object)node.getText());
            }
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)92, (byte)102, (byte)162, (byte)103, (byte)113, (byte)130, (byte)158 })]
        private bool nodeIsLastChild(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node) {
            if (node == null) {
                return false;
            }
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode parent = node.getParent();
            if (parent == null || !parent.hasChildren()) {
                return false;
            }
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode lastChild = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)parent.getChildren().@get(parent.getChildren().size() - 1);
            return ((java.lang.Object)node).Equals((object)lastChild);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;)Ljava/lang/IllegalArgumentException;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)20, (byte)98, (byte)98, (byte)98, (byte)130, (byte)120, (byte)136, (byte)102, (byte)165, (byte)121, (byte)116, (byte)165, (byte)106, (byte)103, (byte)165, (byte)104, (byte)137, (byte)110, (byte)191, (byte)54, (byte)109, (byte)255, (byte)55, (byte)46, (byte)235, (byte)57, (byte)235, (byte)94 })]
        private java.lang.IllegalArgumentException validateChildren(java.util.List members) {
            java.util.Iterator outer = members.iterator();
            while (outer.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(object)outer.next();
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node = this.getNodeByMember(member);
                if (node == null) {
                } else {
                    java.util.Iterator inner = members.iterator();
                    while (inner.hasNext()) {
                        dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember otherMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(object)inner.next();
                        // Only members later in the list are paired with the current one, so each
                        // pair is checked once. indexOf returns the first occurrence, so when a
                        // member is listed twice both copies share one index and are never paired
                        // with each other.
                        if (members.indexOf((object)otherMember) <= members.indexOf((object)member)) {
                        } else {
                            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode otherNode = this.getNodeByMember(otherMember);
                            if (otherNode == null) {
                                continue;
                            }
                            java.util.List nodeElements = node.getElementsRecursively();
                            java.util.List otherElements = otherNode.getElementsRecursively();
                            // Both directions are tested because either member of the pair may be
                            // the ancestor. The message names the descendant first, then the
                            // ancestor, and then the ancestor's own string form.
                            if (nodeElements.contains((object)otherNode)) {
                                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder("The list of children of the new node contains children that have a parent/child relationship with each other.\nThis is not allowed.\n(").append(otherNode.getTextualPresentation()).append(" is child or grandchild of ").append(node.getTextualPresentation()).append(":\n").append((object)node).append(")").ToString()));
                            }
                            if (otherElements.contains((object)node)) {
                                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder("The list of children of the new node contains children that have a parent/child relationship with each other.\nThis is not allowed.\n(").append(node.getTextualPresentation()).append(" is child or grandchild of ").append(otherNode.getTextualPresentation()).append(":\n").append((object)otherNode).append(")").ToString()));
                            }
                        }
                    }
                }
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)174, (byte)125, (byte)124, (byte)2, (byte)232, (byte)69 })]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode getNodeByMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember child) {
            java.util.Iterator iterator = this.nodes.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)iterator.next();
                if (node.getMember() != null && ((java.lang.Object)node.getMember()).Equals((object)child)) {
                    return node;
                }
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)134)]
        private bool nodeHasChildren(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node) {
            if (node != null && node.hasChildren()) {
                return true;
            }
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)103, (byte)70, (byte)107, (byte)102, (byte)167, (byte)98, (byte)102, (byte)100, (byte)134, (byte)104, (byte)101, (byte)109, (byte)133, (byte)100, (byte)233, (byte)59, (byte)250, (byte)74, (byte)99, (byte)102, (byte)165 })]
        private bool validateLevel(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode predecessor, int level, bool hasChildren, bool isLastChild) {
            int lastChildFlag = isLastChild ? 1 : 0;
            int childrenFlag = hasChildren ? 1 : 0;
            int predecessorLevel = RegularTransientHierarchyDefinition.HIERARCHY_BASE_LEVEL.intValue();
            if (predecessor != null) {
                predecessorLevel = predecessor.getLevel();
            }
            int minLevel = predecessorLevel;
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode ancestor;
            // When the predecessor is a last child, the new node may close its subtree and sit one
            // level higher. Each ancestor above the base level that is itself a last child lowers
            // the minimum by one more.
            if (lastChildFlag != 0) {
                minLevel += -1;
                if (predecessor != null) {
                    // Example: the predecessor is at level 3 and is the last child of P (level 2).
                    // P is the last child of Q (level 1), and Q is not the last child of its
                    // parent. The minimum starts at 3, drops to 2 for the predecessor and to 1 for
                    // P, and the loop stops at Q, giving 1. With no children the maximum is 3, so
                    // levels 1 to 3 pass.
                    for (ancestor = predecessor.getParent(); ancestor != null && ancestor.getLevel() > RegularTransientHierarchyDefinition.HIERARCHY_BASE_LEVEL.intValue(); ancestor = ancestor.getParent()) {
                        if (!this.nodeIsLastChild(ancestor)) {
                            break;
                        }
                        minLevel += -1;
                    }
                }
            }
            int maxLevel = predecessorLevel;
            if (childrenFlag != 0) {
                maxLevel = predecessorLevel + 1;
            }
            if (minLevel <= level && level <= maxLevel) {
                return true;
            }
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)160, (byte)83, (byte)118, (byte)194, (byte)115, (byte)176, (byte)105, (byte)98, (byte)101, (byte)108, (byte)130, (byte)231, (byte)60, (byte)227, (byte)71 })]
        private dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode getParentForLevel(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode predecessor, java.lang.Integer level) {
            // A base-level node needs no parent, and without a predecessor there is no chain to
            // search.
            if (predecessor == null || level.Equals((object)RegularTransientHierarchyDefinition.HIERARCHY_BASE_LEVEL)) {
                return null;
            }
            // A level more than one deeper than the predecessor would need a parent that is not in
            // the chain. Example: predecessor level 1 and level 3 throws here.
            if (predecessor.getLevel() + 1 < level.intValue()) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Grouping: wrong object level, check level validation"));
            }
            int parentLevel = level.intValue() - 1;
            for (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode candidate = predecessor; candidate != null; candidate = candidate.getParent()) {
                if (candidate.getLevel() == parentLevel) {
                    return candidate;
                }
            }
            // Reached when no node in the predecessor's chain, the predecessor included, has level
            // minus one.
            throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Grouping: no parent found on the desired level"));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)148, (byte)102, (byte)98, (byte)120, (byte)104, (byte)102, (byte)133, (byte)104, (byte)127, (byte)1, (byte)47, (byte)233, (byte)58, (byte)232, (byte)74 })]
        private java.util.List getNodesByMembersRecursively(java.util.List members) {
            java.util.ArrayList result = new java.util.ArrayList();
            java.util.Iterator iterator = members.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(object)iterator.next();
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node = this.getNodeByMember(member);
                if (node == null) {
                } else {
                    ((java.util.List)result).@add((object)node);
                    java.util.Iterator childIterator = node.getChildren().iterator();
                    while (childIterator.hasNext()) {
                        dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode child = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)childIterator.next();
                        ((java.util.List)result).addAll((java.util.Collection)this.getNodesRecursively(child));
                    }
                }
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)163, (byte)74, (byte)98, (byte)168, (byte)183, (byte)98, (byte)133, (byte)110, (byte)242, (byte)61, (byte)232, (byte)71, (byte)141, (byte)100, (byte)101, (byte)99, (byte)102, (byte)142, (byte)163, (byte)164 })]
        private int identifyAbsolutePositionForInsertion(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode predecessor, java.lang.Integer level) {
            int hasChildren = this.nodeHasChildren(predecessor) ? 1 : 0;
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode lastDescendant;
            int index, position;
            // When the new node is at the predecessor's level or shallower, and the predecessor has
            // children, it must go after the predecessor's whole subtree, not directly after the
            // predecessor. Otherwise it would land between the predecessor and its descendants.
            if (hasChildren != 0 && predecessor.getLevel() >= level.intValue()) {
                lastDescendant = predecessor;
                // Follows only the last child at each step. That is enough because, in depth-first
                // order, the deepest last descendant is the final entry of the subtree.
                while (lastDescendant.hasChildren()) {
                    index = lastDescendant.getChildren().size() - 1;
                    lastDescendant = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)lastDescendant.getChildren().@get(index);
                }
                // A node that is not in the flat list gives -1 here and so position 0.
                // createNewNode checks for a predecessor that has left the list on its own.
                index = this.nodes.indexOf((object)lastDescendant);
                position = index + 1;
            } else {
                int predecessorIndex = -1;
                if (predecessor != null) {
                    predecessorIndex = this.nodes.indexOf((object)predecessor);
                }
                index = predecessorIndex;
                position = index + 1;
            }
            return position;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)164, (byte)102, (byte)104, (byte)125, (byte)46, (byte)168 })]
        private java.util.List getNodesRecursively(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node) {
            java.util.ArrayList result = new java.util.ArrayList();
            ((java.util.List)result).@add((object)node);
            java.util.Iterator iterator = node.getChildren().iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode child = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)iterator.next();
                ((java.util.List)result).addAll((java.util.Collection)this.getNodesRecursively(child));
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)748)]
        public virtual int getNodePosition(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node) {
            return this.nodes.indexOf((object)node);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)88, (byte)163, (byte)108, (byte)195, (byte)102, (byte)166, (byte)108, (byte)104, (byte)102, (byte)199, (byte)168, (byte)140, (byte)208, (byte)244, (byte)69, (byte)99, (byte)103, (byte)114, (byte)144, (byte)100, (byte)101, (byte)135, (byte)138, (byte)103, (byte)240, (byte)69, (byte)100, (byte)135, (byte)134, (byte)103, (byte)142, (byte)133, (byte)145, (byte)119, (byte)126, (byte)101, (byte)240, (byte)69, (byte)103, (byte)231, (byte)71, (byte)103, (byte)106, (byte)106, (byte)117, (byte)103, (byte)255, (byte)2, (byte)71, (byte)236, (byte)69, (byte)103, (byte)238, (byte)69, (byte)98, (byte)134, (byte)119, (byte)133, (byte)250, (byte)70, (byte)105, (byte)238, (byte)70, (byte)236, (byte)73, (byte)114, (byte)99, (byte)164, (byte)107, (byte)165, (byte)214, (byte)114, (byte)99, (byte)229, (byte)55, (byte)229, (byte)78, (byte)103, (byte)113, (byte)133, (byte)227, (byte)72, (byte)143, (byte)102, (byte)106, (byte)138, (byte)178 })]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;Ljava/lang/Integer;Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;Z)Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;")]
        private dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode createNewNode(string nodeText, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member, java.util.List children, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember predecessorMember, java.lang.Integer level, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode predecessorNode, bool isLeaf) {
            int leafFlag = isLeaf ? 1 : 0;
            // ROOT_NODE means "insert at the very top". It is turned into a missing predecessor,
            // which later gives position 0 and, when no other level is derived, the base level.
            if ((object)predecessorNode == (object)RegularTransientHierarchyNode.ROOT_NODE) {
                predecessorNode = null;
            }
            // A fresh list, so the node is not handed the caller's children list object.
            java.util.ArrayList childList = new java.util.ArrayList();
            java.lang.IllegalArgumentException validationError;
            if ((object)children != null) {
                // One child cannot clash with itself, so the pairwise ancestor check runs only for
                // two or more children.
                if (children.size() > 1) {
                    validationError = this.validateChildren(children);
                    if ((object)validationError != null) {
                        throw java.lang.Throwable.__unmap(validationError);
                    }
                }
                ((java.util.List)childList).addAll((java.util.Collection)children);
            }
            // Requires a text or a member.
            if (nodeText == null && member == null) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Grouping: object type has to be provided for object creation"));
            }
            // memberNode is 1 only when no text is given and a member is. When both are given, the
            // text wins, a text node is built, and member is not used.
            int memberNode = nodeText != null || member == null ? 0 : 1;
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode predecessor = null;
            // A node reference takes precedence over a predecessor member. Either one must already
            // be in this definition, or IllegalArgumentException is thrown. With neither,
            // predecessor stays null.
            if (predecessorNode != null) {
                if (!this.nodes.contains((object)predecessorNode)) {
                    throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Grouping: preceding node not part of the current hierarchy or definition"));
                }
                predecessor = predecessorNode;
            } else if (predecessorMember != null) {
                predecessor = this.getNodeByMember(predecessorMember);
                if (predecessor == null) {
                    throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Grouping: preceding member not part of the current hierarchy or definition"));
                }
            }
            java.lang.Integer effectiveLevel = level;
            // Without an explicit level, a leaf takes its predecessor's level. A text node with
            // children takes the level of its first child's node, and throws if that child has no
            // node yet. In the remaining cases, including a leaf without predecessor, the base
            // level is used. Example: grouping members whose first node sits at level 2 gives the
            // new group level 2.
            if ((object)effectiveLevel == null) {
                if (leafFlag != 0) {
                    if (predecessor != null) {
                        effectiveLevel = java.lang.Integer.valueOf(predecessor.getLevel());
                    }
                } else if (memberNode == 0 && (object)children != null && !children.isEmpty()) {
                    if (this.getNodeByMember((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(object)children.@get(0)) != null) {
                        effectiveLevel = java.lang.Integer.valueOf(this.getNodeByMember((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(object)children.@get(0)).getLevel());
                    } else {
                        throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Grouping: First provided child is not yet part of the current hierarchy, therefore it cannot be used for level calculation. Either update the hierarchy before adding this node (sync with backend) or provide an explicit level for the new node."));
                    }
                }
                if ((object)effectiveLevel == null) {
                    effectiveLevel = RegularTransientHierarchyDefinition.HIERARCHY_BASE_LEVEL;
                }
            }
            int hasChildren, isLastChild, levelValid;
            // Runs only for an explicit level, and derived levels skip this check. hasChildren and
            // isLastChild describe the predecessor as it stands before the new node exists.
            if ((object)level != null) {
                hasChildren = this.nodeHasChildren(predecessor) ? 1 : 0;
                isLastChild = this.nodeIsLastChild(predecessor) ? 1 : 0;
                levelValid = this.validateLevel(predecessor, effectiveLevel.intValue(), hasChildren != 0, isLastChild != 0) ? 1 : 0;
                if (levelValid == 0) {
                    throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder("Grouping: illegal hierarchy level according to predecessor: Level ").append((object)effectiveLevel).ToString()));
                }
            }
            // Computed before the flat list is touched, so a throw from getParentForLevel leaves
            // the definition unchanged.
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode parent = this.getParentForLevel(predecessor, effectiveLevel);
            // Snapshot of the flat list before the grouped children are removed. It is used below
            // to find where the predecessor used to be.
            java.util.ArrayList previousNodes = new java.util.ArrayList();
            ((java.util.List)previousNodes).addAll((java.util.Collection)this.nodes);
            RegularTransientHierarchyNode newNode;
            java.util.List replacedNodes;
            if (memberNode != 0) {
                RegularTransientHierarchyNode.fxn();
                newNode = new RegularTransientHierarchyNode(member, parent, this, effectiveLevel.intValue());
            } else {
                RegularTransientHierarchyNode.fxn();
                newNode = new RegularTransientHierarchyNode(nodeText, (java.util.List)childList, parent, predecessor, this, effectiveLevel.intValue());
                // The grouped children and their subtrees leave the flat list here. They come back
                // below as part of the new node's subtree.
                replacedNodes = this.getNodesByMembersRecursively(childList);
                this.nodes.removeAll((java.util.Collection)replacedNodes);
            }
            int position = this.identifyAbsolutePositionForInsertion(predecessor, effectiveLevel);
            // When the predecessor was among the removed nodes, or there is none, its old index no
            // longer applies. The code walks backward through the snapshot to the nearest earlier
            // node still listed and inserts after it. Example: old list [A, B, C] with B grouped
            // and also the predecessor: B is gone, the walk finds A, and the position is 1. With a
            // null predecessor, indexOf gives -1, the loop is skipped and the position is 0.
            if (!this.nodes.contains((object)predecessor)) {
                int found = 0;
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode candidate = predecessor;
                int candidateIndex = ((java.util.List)previousNodes).indexOf((object)candidate);
                while (candidateIndex > 0) {
                    java.util.ArrayList previous = previousNodes;
                    candidateIndex += -1;
                    candidate = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)((java.util.List)previous).@get(candidateIndex);
                    if (this.nodes.contains((object)candidate)) {
                        found = 1;
                        break;
                    }
                }
                if (found != 0) {
                    position = this.nodes.indexOf((object)candidate) + 1;
                } else {
                    position = 0;
                }
            }
            // Inserting first and then the descendants at position plus one keeps the new node
            // directly ahead of its subtree.
            this.nodes.@add(position, (object)newNode);
            if (memberNode == 0) {
                // For a text node, its descendants other than itself follow it, which restores
                // depth-first order. A member node is inserted alone.
                java.util.List descendants = this.getNodesRecursively(newNode);
                descendants.@remove((object)newNode);
                this.nodes.addAll(position + 1, (java.util.Collection)descendants);
            }
            return newNode;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;Ljava/lang/Integer;)Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)99, (byte)113, (byte)144, (byte)102, (byte)144 })]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode createNewNode(string name, java.util.List children, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember predecessor, java.lang.Integer level) {
            if (name == null || java.lang.String.instancehelper_isEmpty(name)) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("<code>name</code> is either <null> or empty! The <code>name</code> parameter is mandatory."));
            }
            if (predecessor == null) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("<code>predecessor</code> is <null>! This method demands the presence of a predecessor. Check method documentation for details."));
            }
            return this.createNewNode(name, (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)null, children, predecessor, level, (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)null, false);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)216, (byte)104, (byte)136, (byte)141, (byte)152, (byte)6, (byte)200 })]
        private void removeNode(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node) {
            java.util.List nodesToRemove = this.getNodesRecursively(node);
            nodesToRemove.@add((object)node);
            this.nodes.removeAll((java.util.Collection)nodesToRemove);
            java.util.Iterator iterator = nodesToRemove.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode current = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)iterator.next();
                current.@remove();
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)64, (byte)112, (byte)149 })]
        private RegularTransientHierarchyNode recreateNodeDefinition(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember member) {
            if (member.getType().isNode()) {
                RegularTransientHierarchyNode.fxn();
                return new RegularTransientHierarchyNode((dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode)(object)member, this, (RegularTransientHierarchyNode)null);
            }
            RegularTransientHierarchyNode.fxn();
            return new RegularTransientHierarchyNode(member, this, (RegularTransientHierarchyNode)null, RegularTransientHierarchyDefinition.HIERARCHY_BASE_LEVEL.intValue() - 1);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)162, (byte)251, (byte)108, (byte)176, (byte)98, (byte)102, (byte)136, (byte)102, (byte)240, (byte)70, (byte)98, (byte)103, (byte)114, (byte)144, (byte)99, (byte)101, (byte)134, (byte)136, (byte)102, (byte)240, (byte)69, (byte)99, (byte)102, (byte)102, (byte)108, (byte)101, (byte)230, (byte)71, (byte)104, (byte)105, (byte)114, (byte)103, (byte)240, (byte)70, (byte)170, (byte)234, (byte)71, (byte)105, (byte)142, (byte)106, (byte)112 })]
        private void moveInternal(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember predecessorMember, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode predecessorNode, java.lang.Integer level) {
            if (member == null && node == null) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Grouping: node or member to be moved has to be provided"));
            }
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode nodeToMove = node;
            if (nodeToMove == null) {
                nodeToMove = this.getNodeByMember(member);
            }
            if (nodeToMove == null) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Grouping: the provided member or node is not part of the current hierarchy or definition"));
            }
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode predecessor = null;
            if (predecessorNode != null) {
                if (!this.nodes.contains((object)predecessorNode)) {
                    throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Grouping: preceding node not part of the current hierarchy or definition"));
                }
                predecessor = predecessorNode;
            } else if (predecessorMember != null) {
                predecessor = this.getNodeByMember(predecessorMember);
                if (predecessor == null) {
                    throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Grouping: preceding member not part of the current hierarchy or definition"));
                }
            }
            // Example: moving after a level-2 predecessor with no level keeps the node at level 2.
            // Passing 3 is accepted only if that predecessor already has children.
            java.lang.Integer targetLevel = level;
            if ((object)targetLevel == null) {
                if (predecessor != null) {
                    targetLevel = java.lang.Integer.valueOf(predecessor.getLevel());
                } else {
                    targetLevel = RegularTransientHierarchyDefinition.HIERARCHY_BASE_LEVEL;
                }
            }
            int hasChildren = this.nodeHasChildren(predecessor) ? 1 : 0;
            int isLastChild = this.nodeIsLastChild(predecessor) ? 1 : 0;
            int levelValid = this.validateLevel(predecessor, targetLevel.intValue(), hasChildren != 0, isLastChild != 0) ? 1 : 0;
            if (levelValid == 0) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("Grouping: illegal hierarchy level according to predecessor"));
            }
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode parent = this.getParentForLevel(predecessor, targetLevel);
            // The node's own links change first. The subtree is then gathered from those updated
            // links, so the block that is reinserted matches the new tree.
            nodeToMove.move(parent, predecessor, targetLevel);
            java.util.List movedNodes = this.getNodesRecursively(nodeToMove);
            // The block is cut out before the insertion index is computed, so that index refers to
            // the list without it.
            this.nodes.removeAll((java.util.Collection)movedNodes);
            int position = this.identifyAbsolutePositionForInsertion(predecessor, targetLevel);
            this.nodes.addAll(position, (java.util.Collection)movedNodes);
        }
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)187, (byte)235, (byte)69 })]
        static RegularTransientHierarchyDefinition() {
            RegularTransientHierarchyDefinition.hierarchyBaseLevel = java.lang.Integer.valueOf(0);
            RegularTransientHierarchyDefinition.VALID_HIERARCHY_TYPES = java.util.Arrays.asList((object[])new dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType[]{dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType.T, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType.E});
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)22, (byte)233, (byte)48, (byte)135, (byte)235, (byte)79, (byte)107 })]
        public RegularTransientHierarchyDefinition(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderRegularTransientHierarchyDefinition definition) : base(definition) {
            this.noRestNodes = false;
            this.hierarchyType = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType.T;
            this.nodes = new java.util.ArrayList();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)122, (byte)131, (byte)233, (byte)38, (byte)135, (byte)235, (byte)89, (byte)103, (byte)103, (byte)103 })]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;Ljava/lang/String;Z)V")]
        public RegularTransientHierarchyDefinition(java.util.List nodes, string text, bool noRestNodes) : base((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition)null) {
            int noRestFlag = noRestNodes ? 1 : 0;
            this.noRestNodes = false;
            this.hierarchyType = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType.T;
            this.nodes = nodes;
            this.text = text;
            this.noRestNodes = noRestFlag != 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)44, (byte)233, (byte)26, (byte)135, (byte)235, (byte)101, (byte)108, (byte)108, (byte)107 })]
        public RegularTransientHierarchyDefinition(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy hierarchy) : base((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition)null) {
            this.noRestNodes = false;
            this.hierarchyType = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType.T;
            this.name = hierarchy.getName();
            this.text = hierarchy.getText();
            this.nodes = new java.util.ArrayList();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)117, (byte)99, (byte)233, (byte)19, (byte)135, (byte)235, (byte)108, (byte)103, (byte)103, (byte)103, (byte)104 })]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/lang/String;ZLjava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;)V")]
        public RegularTransientHierarchyDefinition(string name, string text, bool noRestNodes, java.util.List nodes) : base((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.IProviderTransientHierarchyDefinition)null) {
            int noRestFlag = noRestNodes ? 1 : 0;
            this.noRestNodes = false;
            this.hierarchyType = dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType.T;
            this.name = name;
            this.text = text;
            this.noRestNodes = noRestFlag != 0;
            this.nodes = nodes;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)72, (byte)107, (byte)137 })]
        public override bool validate() {
            if (this.definition == null) {
                return this.consumerValidate();
            }
            return this.definition.validate();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)130)]
        public override dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType getTransientHierarchyDefinitionType() {
            return dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.REGULAR;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)63, (byte)113, (byte)144, (byte)113, (byte)176, (byte)115, (byte)102, (byte)176, (byte)104, (byte)98, (byte)122, (byte)212, (byte)102, (byte)212, (byte)107, (byte)176 })]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;")]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode createNewNode(string name, java.util.List children) {
            if (name == null || java.lang.String.instancehelper_isEmpty(name)) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("<code>name</code> is either <null> or empty! The <code>name</code> parameter is mandatory."));
            }
            if ((object)children == null || children.isEmpty()) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("<code>children</code> is either <null> or empty! At least one child is mandatory."));
            }
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode firstChild = this.getNodeByMember((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(object)children.@get(0));
            if (firstChild == null) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("First element of <code>children</code> is not part of the current hierarchy definition yet!"));
            }
            int position = this.getNodePosition(firstChild);
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode predecessor = null;
            if (position > 0 && this.nodes.size() > position - 1) {
                predecessor = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)this.nodes.@get(position - 1);
            }
            // The first child is at index 0, so ROOT_NODE is passed and the group goes to the
            // front of the list.
            if (predecessor == null) {
                return this.createNewNode(name, (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)null, children, (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)null, (java.lang.Integer)null, (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)RegularTransientHierarchyNode.ROOT_NODE, false);
            }
            if (predecessor.getMember() == null) {
                return this.createNewNode(name, (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)null, children, (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)null, (java.lang.Integer)null, predecessor, false);
            }
            return this.createNewNode(name, children, predecessor.getMember(), (java.lang.Integer)null);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)113, (byte)113, (byte)144, (byte)102, (byte)144 })]
        [IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;Ljava/lang/Integer;)Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;")]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode createNewNodeWithNodeReference(string name, java.util.List children, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode predecessor, java.lang.Integer level) {
            if (name == null || java.lang.String.instancehelper_isEmpty(name)) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("<code>name</code> is either <null> or empty! The <code>name</code> parameter is mandatory."));
            }
            if (predecessor == null) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("<code>predecessor</code> is <null>! This method demands the presence of a predecessor. Check method documentation for details."));
            }
            return this.createNewNode(name, (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)null, children, (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)null, level, predecessor, false);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)127, (byte)102, (byte)144, (byte)102, (byte)144 })]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode createNewLeaf(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember leaf, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember predecessor, java.lang.Integer level) {
            if (leaf == null) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("leaf is <null>! It is not possible to create a leaf out of a <null> reference."));
            }
            if (predecessor == null) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("<code>predecessor</code> is <null>! This method demands the presence of a predecessor. Check method documentation for details."));
            }
            return this.createNewNode((string)null, leaf, (java.util.List)null, predecessor, level, (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)null, true);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)141, (byte)102, (byte)144 })]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode createNewLeafWithNodeReference(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember leaf, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode predecessor, java.lang.Integer level) {
            if (predecessor == null) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException("<code>predecessor</code> is <null>! This method demands the presence of a predecessor. Check method documentation for details."));
            }
            return this.createNewNode((string)null, leaf, (java.util.List)null, (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)null, level, predecessor, true);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)184, (byte)134, (byte)120, (byte)126, (byte)114, (byte)137, (byte)229, (byte)60, (byte)40, (byte)232, (byte)74 })]
        public virtual java.util.List getNodesByMembers(java.util.List members) {
            java.util.ArrayList result = new java.util.ArrayList();
            java.util.Iterator memberIterator = members.iterator();
            while (memberIterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(object)memberIterator.next();
                java.util.Iterator nodeIterator = this.nodes.iterator();
                while (nodeIterator.hasNext()) {
                    dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)nodeIterator.next();
                    if (node.getMember() != null && ((java.lang.Object)node.getMember()).Equals((object)member)) {
                        ((java.util.List)result).@add((object)node);
                        break;
                    }
                }
            }
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)206, (byte)125, (byte)113, (byte)103, (byte)226, (byte)61, (byte)232, (byte)70 })]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode removeNode(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member) {
            java.util.Iterator iterator = this.nodes.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)iterator.next();
                if (node.getMember() != null && ((java.lang.Object)node.getMember()).Equals((object)member)) {
                    // Returning right after the removal means the iterator is not advanced over
                    // the changed ArrayList, which would throw ConcurrentModificationException.
                    this.removeNode(node);
                    return node;
                }
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)234, (byte)125, (byte)124, (byte)103, (byte)226, (byte)61, (byte)232, (byte)70 })]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode removeNode(string nodeText) {
            java.util.Iterator iterator = this.nodes.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)iterator.next();
                if (node.isTextNodeType() && java.lang.String.instancehelper_equals(node.getText(), (object)nodeText)) {
                    this.removeNode(node);
                    return node;
                }
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)161, (byte)245, (byte)125, (byte)124, (byte)2, (byte)232, (byte)69 })]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode getNode(string text) {
            java.util.Iterator iterator = this.nodes.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)iterator.next();
                if (node.isTextNodeType() && java.lang.String.instancehelper_equals(node.getText(), (object)text)) {
                    return node;
                }
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)162, (byte)2, (byte)125, (byte)113, (byte)2, (byte)232, (byte)69 })]
        public virtual bool nodeExists(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member) {
            java.util.Iterator iterator = this.nodes.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)iterator.next();
                if (node.getMember() != null && ((java.lang.Object)node.getMember()).Equals((object)member)) {
                    return true;
                }
            }
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)162, (byte)38, (byte)102, (byte)98, (byte)125, (byte)103, (byte)199, (byte)108, (byte)255, (byte)2, (byte)57, (byte)232, (byte)74, (byte)123 })]
        [IKVM.Attributes.NameSigAttribute("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            string description = "AdHoc-Hierarchy-DESCRIPTION\n";
            // -1 means no level seen yet. A first node whose own level is -1 leaves it at -1, so
            // the next node resets it to that node's level.
            int topLevel = -1;
            java.util.Iterator iterator = this.nodes.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)iterator.next();
                if (topLevel == -1) {
                    topLevel = node.getLevel();
                }
                if (node.getLevel() == topLevel) {
                    description = new java.lang.StringBuilder(java.lang.String.valueOf((object)description)).append((object)node).append("\n").ToString();
                }
            }
            description = new java.lang.StringBuilder(java.lang.String.valueOf((object)description)).append("END DESCRIPTION").ToString();
            return description;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)162, (byte)57, (byte)98, (byte)127, (byte)1, (byte)127, (byte)3, (byte)127, (byte)3, (byte)127, (byte)3 })]
        public override int hashCode() {
            int result = 1;
            result = 31 * result + (!this.noRestNodes ? 1237 : 1231);
            result = 31 * result + (this.name != null ? ((object)this.name).GetHashCode() : 0);
            result = 31 * result + (this.text != null ? ((object)this.text).GetHashCode() : 0);
            result = 31 * result + ((object)this.nodes != null ? ((java.lang.Object)this.nodes).GetHashCode() : 0);
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)162, (byte)67, (byte)103, (byte)130, (byte)102, (byte)130, (byte)113, (byte)162, (byte)135, (byte)113, (byte)162, (byte)107, (byte)107, (byte)130, (byte)118, (byte)162, (byte)107, (byte)107, (byte)130, (byte)118, (byte)162, (byte)107, (byte)107, (byte)130, (byte)118, (byte)162 })]
        public override bool equals(object obj) {
            if ((object)this == obj) {
                return true;
            }
            if (obj == null) {
                return false;
            }
            if ((object)this.getClass() != (object)java.lang.Object.instancehelper_getClass(obj)) {
                return false;
            }
            RegularTransientHierarchyDefinition other = (RegularTransientHierarchyDefinition)obj;
            if (this.noRestNodes != other.noRestNodes) {
                return false;
            }
            if (this.name == null) {
                if (other.name != null) {
                    return false;
                }
            } else if (!java.lang.String.instancehelper_equals(this.name, (object)other.name)) {
                return false;
            }
            if (this.text == null) {
                if (other.text != null) {
                    return false;
                }
            } else if (!java.lang.String.instancehelper_equals(this.text, (object)other.text)) {
                return false;
            }
            if ((object)this.nodes == null) {
                if ((object)other.nodes != null) {
                    return false;
                }
            } else if (!((java.lang.Object)this.nodes).Equals((object)other.nodes)) {
                return false;
            }
            return true;
        }
        public virtual bool isNoRestNodes() {
            return this.noRestNodes;
        }
        public virtual void setNoRestNodes(bool noRestNodes) {
            int noRestFlag = noRestNodes ? 1 : 0;
            this.noRestNodes = noRestFlag != 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)753)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode createEmptyNode() {
            RegularTransientHierarchyNode.fxn();
            return new RegularTransientHierarchyNode(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)162, (byte)134, (byte)108, (byte)108, (byte)171, (byte)167, (byte)103, (byte)98, (byte)248, (byte)85, (byte)159, (byte)6, (byte)103, (byte)133, (byte)104, (byte)243, (byte)37, (byte)232, (byte)94 })]
        public virtual void extractDefinitionFromHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy hierarchy) {
            this.name = hierarchy.getHierarchyName();
            this.text = hierarchy.getText();
            this.nodes = new java.util.ArrayList();
            this.noRestNodes = true;
            dramevel.ip.bi.@base.application.@base.IUnmodifiableList rootNodes = hierarchy.getRootNodes();
            java.util.Iterator iterator = rootNodes.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember rootNode = (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)(object)iterator.next();
                // A root of this node type is not added as a node and sets noRestNodes to false.
                // noRestNodes stays true only when no root has this type.
                if (rootNode.getNode() != null && rootNode.getNode().getNodeType().getId() == 2000000502) {
                    this.noRestNodes = false;
                } else {
                    RegularTransientHierarchyNode node = this.recreateNodeDefinition(rootNode);
                    this.nodes.addAll((java.util.Collection)this.getNodesRecursively(node));
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)162, (byte)178, (byte)136, (byte)108, (byte)108, (byte)108, (byte)108 })]
        public virtual void extractDefinitionFromHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic characteristic, string hierarchyName) {
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition adHocDefinition = characteristic.getAdHocDefinition(hierarchyName);
            this.name = adHocDefinition.getName();
            this.text = adHocDefinition.getText();
            this.nodes = adHocDefinition.getNodes();
            this.noRestNodes = adHocDefinition.isNoRestNodes();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)162, (byte)191, (byte)102, (byte)130, (byte)112, (byte)130, (byte)107, (byte)191, (byte)16, (byte)120, (byte)113, (byte)135 })]
        public static dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy recreateTransientHierarchyFromHierarchy(dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy hierarchy) {
            if (hierarchy == null) {
                return null;
            }
            // The support check comes first, so an unsupported characteristic gives null even for
            // a hierarchy that is not transient.
            if (!hierarchy.getCharacteristic().supportsTransientHierarchies()) {
                return null;
            }
            if (!hierarchy.isTransient()) {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder("Hierarchy ").append(hierarchy.getHierarchyName()).append(" is not of type TransientHierarchy!").ToString()));
            }
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.ITransientHierarchy transientHierarchy = hierarchy.getCharacteristic().createTransientHierarchy(hierarchy.getName(), hierarchy.getText());
            dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition regularDefinition = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyDefinition)(object)transientHierarchy.createTransientHierarchyDefinition(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.TransientHierarchyDefinitionType.REGULAR);
            regularDefinition.extractDefinitionFromHierarchy(hierarchy);
            return transientHierarchy;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)162, (byte)213, (byte)166, (byte)134, (byte)120, (byte)136, (byte)105, (byte)103, (byte)105, (byte)105, (byte)137, (byte)103, (byte)124, (byte)103, (byte)108, (byte)238, (byte)61, (byte)233, (byte)54, (byte)235, (byte)82, (byte)109 })]
        public virtual java.util.List removeElementsFromHierarchy(java.util.List children) {
            java.util.ArrayList removedMembers = new java.util.ArrayList();
            java.util.ArrayList removedNodes = new java.util.ArrayList();
            java.util.Iterator iterator = children.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember child = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)(object)iterator.next();
                ((java.util.List)removedMembers).@add((object)child);
                dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode node = this.getNodeByMember(child);
                if (node != null) {
                    ((java.util.List)removedNodes).@add((object)node);
                    java.util.List descendants = node.getElementsRecursively();
                    ((java.util.List)removedNodes).addAll((java.util.Collection)descendants);
                    // Nodes are detached with remove inside the loop, but they stay in the flat
                    // list until the single removeAll after it.
                    node.@remove();
                    java.util.Iterator descendantIterator = descendants.iterator();
                    while (descendantIterator.hasNext()) {
                        dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode descendant = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)(object)descendantIterator.next();
                        descendant.@remove();
                        if (descendant.getMember() != null) {
                            ((java.util.List)removedMembers).@add((object)descendant.getMember());
                        }
                    }
                }
            }
            this.nodes.removeAll((java.util.Collection)removedNodes);
            return removedMembers;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)162, (byte)242, (byte)107 })]
        public virtual void moveNode(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode nodeToBeMoved, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode precedingNode, java.lang.Integer level) {
            this.moveInternal((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)null, nodeToBeMoved, (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)null, precedingNode, level);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)162, (byte)247, (byte)107 })]
        public virtual void moveElement(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember memberToBeMoved, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember predecessor, java.lang.Integer level) {
            this.moveInternal(memberToBeMoved, (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)null, predecessor, (dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode)null, level);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)163, (byte)108, (byte)107, (byte)139 })]
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;")]
        public virtual java.util.List getNodes() {
            if ((object)this.nodes == null) {
                this.nodes = new java.util.ArrayList();
            }
            return this.nodes;
        }
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/IRegularTransientHierarchyNode;>;)V")]
        public virtual void setNodes(java.util.List nodes) {
            this.nodes = nodes;
        }
        public virtual string getName() {
            return this.name;
        }
        public virtual string getText() {
            return this.text;
        }
        public virtual void setText(string text) {
            this.text = text;
        }
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType getHierarchyType() {
            return this.hierarchyType;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)163, (byte)141, (byte)112, (byte)103, (byte)101, (byte)159, (byte)11 })]
        public virtual void setHierarchyType(dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.AdHocHierarchyType type) {
            if (RegularTransientHierarchyDefinition.VALID_HIERARCHY_TYPES.contains((object)type)) {
                this.hierarchyType = type;
            } else {
                throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException(new java.lang.StringBuilder("AdHocHierarchyType ").append((object)type).append(" is not supported.").ToString()));
            }
        }
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/AdHocHierarchyType;>;")]
        public virtual java.util.List getSupportedHierarchyTypes() {
            return RegularTransientHierarchyDefinition.VALID_HIERARCHY_TYPES;
        }
    }
}
