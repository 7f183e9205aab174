/*
 * Keeps one node of a drill-down tree over hierarchy members and exposes that node's visible
 * subtree as a flat java.util list. The constructor and drillToLevel build child nodes recursively
 * down to a level count. Each node keeps a count of the visible entries below it. Drill changes
 * push the size difference up through the parent nodes to the owning DrillManager through
 * notifyChildCountChange, which also resets cached display levels and presentation child lists on
 * the way. get finds an entry by walking the children by subtree size, and nodes hidden by the
 * visibility settings take no entry and are replaced by their own children in getChildrenList.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
    /// <summary>
    /// Each instance is both a tree node and a list: as a list it holds itself plus every visible
    /// entry below it, so the root node's list is the whole visible drill-down.
    /// </summary>
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy.IDrillManagerNodeInternal" })]
    [Modifiers(Modifiers.Super)]
    [Signature("Ljava/util/AbstractList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/selector/hierarchy/IDrillManagerNodeInternal;")]
    sealed class DrillManagerNode : java.util.AbstractList
    , IDrillManagerNodeInternal
    {
        // Calling it runs the static initialization of the class first.
        public static void hij()
        {
        }

        // Shared empty list that getChildrenList returns for every LEAF node; it is set once in
        // the static constructor.
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static dramevel.ip.bi.@base.application.@base.IModifiableListBase EMPTY_UNMODIFIABLE_LIST;

        // Child count last computed by getChildrenList; it is -1 until then, and countChildren
        // returns it as is for nodes that are not expanded.
        private int numberOfChildren;

        // Decimal text of id, filled lazily by getName.
        private string name;

        // Cached result of getDisplayLevel; -1 means not yet computed, and notifyChildCountChange
        // sets it back to -1.
        private int displayLevel;

        // Number of flat-list entries below this node, not counting the node itself: the sum of
        // getSubtreeSize over the children, so hidden descendants add nothing for themselves. size
        // and get rely on it staying current.
        private int descendantCount;

        // When true, get maps an index straight to a child position instead of walking subtree
        // sizes; notifyChildDrill keeps it equal to expandedChildrenCount being zero.
        private bool allChildrenLeavesOrCollapsed = true;

        // Running count kept by notifyChildDrill and the constructor; it is reset to zero whenever
        // the children are dropped.
        private int expandedChildrenCount;

        // Cached result of hideThisNode; null means not yet decided. The constructor sets it up
        // front for leaf members.
        private java.lang.Boolean hidden;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private DrillManager manager;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember member;

        // Cleared by setInvalid when this node is dropped from the tree; isValid reports it.
        private bool valid;

        // Null only for the root node, whose count changes go straight to the manager.
        internal DrillManagerNode parentNode;

        // Taken from the manager's node counter in the constructor; hashCode and getName both use
        // it.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int id;

        private dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState;

        // Child nodes in hierarchy order, locked once built. It is null while the node is
        // collapsed or a leaf, and after setInvalid.
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableListBase children;

        // Cached child list in which hidden children are replaced by their own presentation
        // children. Null makes getChildrenList rebuild it, and it is the same object as children
        // when no child is hidden.
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableListBase presentationChildren;

        // Most recent operation created for this node by drillToLevel or setDrillState.
        private DrillManagerOperation lastDrillOperation;

        // Locked list built from this node on the first call to getSubtreeList and reused
        // afterwards.
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableListBase subtreeList;

        // A child calls this when its drill state changes: EXPANDED adds one to
        // expandedChildrenCount, COLLAPSED takes one away, and any other state leaves the count
        // alone. The shortcut flag used by get is then recomputed, so it holds exactly while the
        // count is zero.
        [LineNumberTable(new byte[]
        {
            74, 112, 110, 117, 174, 107,
            103, 101, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void notifyChildDrill(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState childDrillState)
        {
            if (dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED.Equals(childDrillState))
            {
                expandedChildrenCount++;
            }
            else if (dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED.Equals(childDrillState))
            {
                expandedChildrenCount--;
            }
            int expanded = expandedChildrenCount;
            allChildrenLeavesOrCollapsed = expanded == 0;
        }

        // Builds this node and, for node members, its subtree down to levels further levels. A
        // levels value of 0, or a technical node type, gives COLLAPSED with no children. A node
        // with no hierarchy children becomes LEAF. Otherwise each child is built with levels - 1
        // and this node becomes EXPANDED. Example: levels 2 expands this node and its node
        // children, and grandchildren that are nodes are left collapsed.
        [LineNumberTable(new byte[]
        {
            19, 232, 34, 231, 70, 135, 135, 135,
            135, 231, 70, 231, 75, 103, 103, 103,
            103, 140, 117, 127, 3, 108, 103, 135,
            103, 107, 107, 139, 114, 134, 135, 104,
            120, 118, 110, 135, 116, 238, 57, 235,
            74, 140, 112, 107, 101, 139, 101, 139,
            101, 171, 101, 107, 191, 3
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DrillManagerNode(DrillManager drillManager, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember characteristicMember, DrillManagerNode parent, int levels)
        {
            numberOfChildren = -1;
            name = null;
            displayLevel = -1;
            descendantCount = 0;
            allChildrenLeavesOrCollapsed = true;
            expandedChildrenCount = 0;
            hidden = null;
            manager = drillManager;
            member = characteristicMember;
            valid = true;
            parentNode = parent;
            id = drillManager.getNewNodeCounter();
            // Only node members can get children; any other member becomes a leaf below.
            if (member.getType().isNode())
            {
                if (levels > 0 && !member.getNode().getNodeType().isTechnicalNodeType())
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode node = member.getNode();
                    dramevel.ip.bi.@base.application.@base.IUnmodifiableList childrenList = node.getChildren();
                    int childCount = childrenList.size();
                    if (childCount > 0)
                    {
                        // This node is reported as expanded to its parent straight away, while the
                        // parent is still inside its own constructor loop.
                        drillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED;
                        if (parentNode != null)
                        {
                            parentNode.notifyChildDrill(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED);
                        }
                        // The capacity is the hierarchy child count; the list is filled below and
                        // then locked.
                        children = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(drillManager.getSessionAnchor(), childCount);
                        int childLevels = levels - 1;
                        descendantCount = 0;
                        for (int i = 0; i < childCount; i++)
                        {
                            DrillManagerNode drillManagerNode = new DrillManagerNode(drillManager, (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)childrenList.get(i), this, childLevels);
                            if (dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED.Equals(drillManagerNode.getDrillState()))
                            {
                                expandedChildrenCount++;
                                allChildrenLeavesOrCollapsed = false;
                            }
                            // Child subtree sizes already leave out hidden children, so only
                            // visible entries are summed. Example: three visible leaf children
                            // give 3, and a hidden child holding two visible leaves gives 2.
                            descendantCount += drillManagerNode.getSubtreeSize();
                            ((dramevel.ip.bi.@base.application.@base.IModifiableList)children).add(drillManagerNode);
                        }
                        // Locking comes after every add; later drills replace or drop this list
                        // instead of editing it.
                        children.setLocked(true);
                        if (children.size() == 0)
                        {
                            drillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.LEAF;
                        }
                        else
                        {
                            drillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED;
                        }
                    }
                    else
                    {
                        drillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.LEAF;
                    }
                }
                else
                {
                    // Reached for levels 0 or technical node types. No children are built, so
                    // nothing is reported to the parent.
                    drillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED;
                }
            }
            else
            {
                drillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.LEAF;
                bool hideLeaf;
                if (drillManager.hierarchy.areLeavesVisible())
                {
                    hideLeaf = false;
                }
                else
                {
                    hideLeaf = true;
                }
                // Leaf visibility is fixed here, so hideThisNode returns this cached value for
                // leaves without checking again.
                hidden = java.lang.Boolean.valueOf(hideLeaf);
            }
        }

        public dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState getDrillState()
        {
            return drillState;
        }

        // Number of entries this node takes in its parent's flat list: its visible descendants,
        // plus one for itself unless it is hidden. Example: descendantCount 4 gives 5, or 4 when
        // the node is hidden.
        [LineNumberTable(new byte[]
        {
            160, 109, 107, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getSubtreeSize()
        {
            if (!hideThisNode())
            {
                return descendantCount + 1;
            }
            return descendantCount;
        }

        // Adds delta to this node's count and then to every ancestor's count, ending at the
        // manager once the root is passed. Each ancestor also drops its cached display level and
        // presentation child list, so these are recomputed on next use. Example: a delta of -3
        // lowers the parent and root counts by 3 each, and the manager then gets -3.
        [LineNumberTable(new byte[]
        {
            88, 174, 103, 135, 107, 108, 101, 140
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void notifyChildCountChange(int delta)
        {
            descendantCount += delta;
            displayLevel = -1;
            presentationChildren = null;
            if (parentNode == null)
            {
                manager.notifyChildCountChange(delta);
                return;
            }
            parentNode.notifyChildCountChange(delta);
        }

        // Returns the same count as getSubtreeSize; AbstractList relies on it for bounds checks
        // and iteration.
        [LineNumberTable(new byte[]
        {
            161, 134, 107, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int size()
        {
            if (!hideThisNode())
            {
                return descendantCount + 1;
            }
            return descendantCount;
        }

        // Decides whether this node takes no entry of its own in the flat list. If the manager's
        // visibility settings are off, the node is never hidden and nothing is cached. Otherwise
        // the answer is computed once and kept in hidden. A node member is hidden when node
        // condensation is on and it has exactly one child, or when its level or its node type is
        // not visible. A leaf member is hidden when the hierarchy hides leaves.
        [LineNumberTable(new byte[]
        {
            102, 112, 130, 107, 130, 117, 127, 26,
            134, 159, 29, 101, 157, 172
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool hideThisNode()
        {
            int hide;
            if (!manager.useNodeVisibilitySettings)
            {
                return false;
            }
            if (hidden == null)
            {
                if (member.getType().isNode())
                {
                    if (children == null || !manager.hierarchy.getNodeCondensation() || children.size() != 1)
                    {
                        int nodeHidden;
                        if (member.getNode().getLevel().isVisible() && member.getNode().getNodeType().isVisible())
                        {
                            nodeHidden = 0;
                        }
                        else
                        {
                            nodeHidden = 1;
                        }
                        hide = nodeHidden;
                    }
                    else
                    {
                        hide = 1;
                    }
                }
                else
                {
                    int leafHidden;
                    if (manager.hierarchy.areLeavesVisible())
                    {
                        leafHidden = 0;
                    }
                    else
                    {
                        leafHidden = 1;
                    }
                    hide = leafHidden;
                }
                hidden = java.lang.Boolean.valueOf(hide != 0);
            }
            return hidden.booleanValue();
        }

        // Returns the entry at index in this node's flat list. With TOP alignment this node comes
        // first and its descendants follow; otherwise the descendants come first and this node
        // sits at index descendantCount. A hidden node takes no slot, so the index goes straight
        // to the children. Example: TOP alignment, visible node, index 3: the index becomes 2, and
        // with children of subtree sizes 2 and 4 the walk skips the first child (2 - 2 = 0) and
        // asks the second for index 0.
        [LineNumberTable(new byte[]
        {
            125, 115, 223, 22, 135, 117, 108, 194,
            102, 133, 133, 114, 194, 107, 242, 70,
            115, 146, 104, 136, 102, 133, 234, 55,
            232, 76
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object get(int index)
        {
            if (index < 0 || index >= size())
            {
                throw new java.lang.IndexOutOfBoundsException("Requested index: " + index + "; size of the list: " + size());
            }
            int selfHidden = hideThisNode() ? 1 : 0;
            if (manager.getNodeAlignment() == Alignment.TOP)
            {
                if (index == 0 && selfHidden == 0)
                {
                    return this;
                }
                if (selfHidden == 0)
                {
                    index += -1;
                }
            }
            else if (index == descendantCount && selfHidden == 0)
            {
                return this;
            }
            // This shortcut reads the adjusted index directly as a child position, without summing
            // subtree sizes.
            if (allChildrenLeavesOrCollapsed)
            {
                return (dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode)children.get(index);
            }
            // Otherwise each child's subtree size is subtracted until the index falls inside one
            // child, and that child resolves it recursively.
            int i = 0;
            int childCount = children.size();
            while (i < childCount)
            {
                DrillManagerNode drillManagerNode = (DrillManagerNode)children.get(i);
                int subtreeSize = drillManagerNode.getSubtreeSize();
                if (subtreeSize <= index)
                {
                    index -= subtreeSize;
                    i++;
                }
                else
                {
                    return drillManagerNode.get(index);
                }
            }
            return null;
        }

        // Marks this node and every node below it invalid and drops their child lists, depth
        // first, so that nodes still held elsewhere report false from isValid. descendantCount and
        // drillState are left unchanged.
        [LineNumberTable(new byte[]
        {
            161, 77, 135, 139, 115, 54, 200, 103,
            103, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void setInvalid()
        {
            valid = false;
            if (children != null)
            {
                int i = 0;
                int count = children.size();
                while (i < count)
                {
                    ((DrillManagerNode)children.get(i)).setInvalid();
                    i++;
                }
                children = null;
                allChildrenLeavesOrCollapsed = true;
                expandedChildrenCount = 0;
            }
        }

        // Rebuilds this node's subtree to levels further levels, replacing any existing children;
        // it does nothing for non-node members. The old subtree is invalidated and its count
        // removed, new children are built through the constructor, and the net change is passed up
        // so every ancestor and the manager stay in step. Example: descendantCount 5 drilled to
        // one level with three visible children gives a change of -5 + 3 = -2.
        [LineNumberTable(new byte[]
        {
            160, 160, 149, 130, 139, 113, 196, 115,
            54, 200, 103, 107, 105, 103, 103, 199,
            103, 114, 135, 102, 107, 101, 146, 103,
            133, 112, 125, 116, 238, 61, 236, 70,
            140, 112, 107, 101, 171, 233, 69, 107,
            108, 113, 101, 204, 103, 104, 108, 104,
            104, 141
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void drillToLevel(int levels)
        {
            if (member.getType().isNode())
            {
                int countChange = 0;
                if (children != null)
                {
                    // When a hidden node is taken down to zero levels, one entry is added back to
                    // the change. Example: hidden, descendantCount 4, levels 0 gives a change of 1
                    // - 4 = -3.
                    if (hideThisNode() && levels == 0)
                    {
                        countChange += 1;
                    }
                    int i = 0;
                    int count = children.size();
                    while (i < count)
                    {
                        ((DrillManagerNode)children.get(i)).setInvalid();
                        i++;
                    }
                    children = null;
                    drillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED;
                    countChange -= descendantCount;
                    descendantCount = 0;
                    allChildrenLeavesOrCollapsed = true;
                    expandedChildrenCount = 0;
                }
                if (levels > 0)
                {
                    // The level count is passed to the hierarchy node when its children are
                    // fetched; the child nodes themselves are then built with one level less.
                    dramevel.ip.bi.@base.application.@base.IUnmodifiableList childMembers = member.getNode().getChildren(levels);
                    int childCount = childMembers.size();
                    // No children means LEAF: children stays null and nothing is added to the
                    // count.
                    if (childCount == 0)
                    {
                        drillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.LEAF;
                    }
                    else
                    {
                        children = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor(), childCount);
                        descendantCount = 0;
                        int childLevels = levels - 1;
                        int j = 0;
                        int size = childMembers.size();
                        while (j < size)
                        {
                            DrillManagerNode drillManagerNode = new DrillManagerNode(manager, (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)childMembers.get(j), this, childLevels);
                            descendantCount += drillManagerNode.getSubtreeSize();
                            ((dramevel.ip.bi.@base.application.@base.IModifiableList)this.children).add(drillManagerNode);
                            j++;
                        }
                        this.children.setLocked(true);
                        if (this.children.size() == 0)
                        {
                            drillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.LEAF;
                        }
                        else
                        {
                            drillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED;
                        }
                        countChange += descendantCount;
                    }
                }
                // The parent also learns the new drill state, so its expanded-child count and
                // shortcut flag follow it; the root only reports the count.
                if (parentNode != null)
                {
                    parentNode.notifyChildCountChange(countChange);
                    parentNode.notifyChildDrill(drillState);
                }
                else
                {
                    manager.notifyChildCountChange(countChange);
                }
                // The recorded operation always carries EXPANDED and the requested levels,
                // whatever state the node ends in.
                DrillManagerOperation drillManagerOperation = new DrillManagerOperation();
                drillManagerOperation.node = this;
                drillManagerOperation.drillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED;
                drillManagerOperation.levels = levels;
                lastDrillOperation = drillManagerOperation;
                manager.addDrillOperation(drillManagerOperation);
            }
        }

        // Every list this node creates uses the manager's session anchor.
        [LineNumberTable(630)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor()
        {
            return manager.getSessionAnchor();
        }

        // Returns the child list as it should be shown. COLLAPSED throws, LEAF gives the shared
        // empty list, and any other state except EXPANDED is unsupported. The list is built once
        // and cached until notifyChildCountChange clears it. Until a hidden child is met, the
        // children are only scanned. At the first hidden child a new list is started with the
        // earlier children, and from then on visible children are added while hidden expanded
        // children contribute their own presentation children. Example: [A, B hidden and expanded
        // to [C, D], E] gives [A, C, D, E].
        [LineNumberTable(new byte[]
        {
            160, 252, 144, 112, 144, 134, 112, 223,
            21, 171, 115, 146, 118, 156, 185, 112,
            151, 144, 107, 112, 151, 101, 237, 45,
            235, 89, 107, 204, 113
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        public dramevel.ip.bi.@base.application.@base.IUnmodifiableList getChildrenList()
        {
            if (drillState == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED)
            {
                throw new java.lang.IllegalStateException("No child list available for collapsed node");
            }
            if (drillState == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.LEAF)
            {
                return EMPTY_UNMODIFIABLE_LIST;
            }
            if (drillState != dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED)
            {
                throw new java.lang.UnsupportedOperationException("Drillstate " + drillState.getName() + " is not supported");
            }
            if (presentationChildren == null)
            {
                int i = 0;
                int count = children.size();
                while (i < count)
                {
                    DrillManagerNode drillManagerNode = (DrillManagerNode)children.get(i);
                    if (presentationChildren == null && drillManagerNode.hideThisNode())
                    {
                        presentationChildren = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor(), children.size());
                        presentationChildren.addAll(children.subList(0, i));
                        // A hidden child that is collapsed or a leaf contributes no entries.
                        if (drillManagerNode.getDrillState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED)
                        {
                            presentationChildren.addAll(drillManagerNode.getChildrenList().unmodifiableList());
                        }
                    }
                    else if (presentationChildren != null)
                    {
                        if (drillManagerNode.hideThisNode())
                        {
                            if (drillManagerNode.getDrillState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED)
                            {
                                presentationChildren.addAll(drillManagerNode.getChildrenList().unmodifiableList());
                            }
                        }
                        else
                        {
                            ((dramevel.ip.bi.@base.application.@base.IModifiableList)presentationChildren).add(drillManagerNode);
                        }
                    }
                    i++;
                }
                // When no child is hidden, the raw children list is reused instead of being
                // copied.
                if (presentationChildren == null)
                {
                    presentationChildren = children;
                }
            }
            // Stored for countChildren.
            numberOfChildren = presentationChildren.size();
            return presentationChildren;
        }

        // The root has no parent and returns null.
        public dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode getParent()
        {
            return parentNode;
        }

        // The name comes from the node id, not from the member; example: id 42 gives "42".
        [LineNumberTable(new byte[]
        {
            161, 93, 107, 145
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getName()
        {
            if (name == null)
            {
                name = java.lang.Integer.ToString(id);
            }
            return name;
        }

        // Depth on screen: the root is 0, a visible node is one deeper than its parent, and a
        // hidden node shares its parent's level. The value is computed recursively through
        // getParent and cached in displayLevel. Example: root 0, its hidden child 0, and that
        // child's visible child 1.
        [LineNumberTable(new byte[]
        {
            161, 47, 107, 162, 108, 107, 113, 101,
            179
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getDisplayLevel()
        {
            if (parentNode == null)
            {
                return 0;
            }
            if (displayLevel < 0)
            {
                if (hideThisNode())
                {
                    displayLevel = getParent().getDisplayLevel();
                }
                else
                {
                    displayLevel = getParent().getDisplayLevel() + 1;
                }
            }
            return displayLevel;
        }

        public DrillManagerOperation getLastDrillOperation()
        {
            return lastDrillOperation;
        }

        // Changes the drill state; asking for the current state does nothing. COLLAPSED drops and
        // invalidates the children, removes their count from every ancestor, and records an
        // operation with zero levels. Any other requested state is handled as drillToLevel(1),
        // which expands one level and records its own operation.
        [LineNumberTable(new byte[]
        {
            160, 117, 140, 129, 139, 139, 115, 54,
            200, 103, 107, 103, 167, 107, 114, 108,
            101, 178, 199, 102, 103, 103, 103, 103,
            108, 133, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setDrillState(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState state)
        {
            if (getDrillState() == state)
            {
                return;
            }
            if (state == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED)
            {
                if (children != null)
                {
                    int i = 0;
                    int count = children.size();
                    while (i < count)
                    {
                        ((DrillManagerNode)children.get(i)).setInvalid();
                        i++;
                    }
                    children = null;
                    drillState = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED;
                    allChildrenLeavesOrCollapsed = true;
                    expandedChildrenCount = 0;
                    if (parentNode != null)
                    {
                        // The negative count is sent before descendantCount is zeroed; zeroing it
                        // first would report no change.
                        parentNode.notifyChildCountChange(-descendantCount);
                        parentNode.notifyChildDrill(state);
                    }
                    else
                    {
                        manager.notifyChildCountChange(-descendantCount);
                    }
                    descendantCount = 0;
                }
                // An operation is recorded even when there were no children to drop.
                DrillManagerOperation drillManagerOperation = new DrillManagerOperation();
                drillManagerOperation.node = this;
                drillManagerOperation.drillState = state;
                drillManagerOperation.levels = 0;
                lastDrillOperation = drillManagerOperation;
                manager.addDrillOperation(drillManagerOperation);
                return;
            }
            drillToLevel(1);
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember getCharacteristicMember()
        {
            return member;
        }

        // Iterates the presentation children, so hidden children are replaced by theirs. It throws
        // UnsupportedOperationException unless the node is EXPANDED.
        [LineNumberTable(new byte[]
        {
            160, 239, 112, 171, 107, 174
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        public java.util.Iterator getChildren()
        {
            if (drillState != dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED)
            {
                throw new java.lang.UnsupportedOperationException();
            }
            if (children != null)
            {
                return getChildrenList().unmodifiableIterator();
            }
            return null;
        }

        public dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManager getDrillManager()
        {
            return manager;
        }

        public bool isValid()
        {
            return valid;
        }

        // Only node members have an alternative name, which is taken from the hierarchy node name;
        // leaves give null, in line with hasAlternativeName.
        [LineNumberTable(new byte[]
        {
            161, 106, 117, 179
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getAlternativeName()
        {
            if (member.getType().isNode())
            {
                return member.getNode().getNodeName();
            }
            return null;
        }

        [LineNumberTable(485)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getText()
        {
            return member.getText();
        }

        [LineNumberTable(new byte[]
        {
            161, 120, 117, 162
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool hasAlternativeName()
        {
            if (member.getType().isNode())
            {
                return true;
            }
            return false;
        }

        // Built once from this node's own list view, locked and cached; later calls return the
        // same instance.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            161, 142, 107, 114, 172
        })]
        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        public dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSubtreeList()
        {
            if (subtreeList == null)
            {
                subtreeList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor(), this);
                subtreeList.setLocked(true);
            }
            return subtreeList;
        }

        // Finds the node in this subtree whose member is the given object, compared by reference.
        // Only expanded nodes search below themselves. For a node member the search stops early
        // when the target's level number is not greater than this node's, or when the target is
        // not a hierarchy descendant; leaf members are looked for in every child. The first match
        // in depth-first order is returned, otherwise null.
        [LineNumberTable(new byte[]
        {
            161, 152, 102, 162, 108, 162, 112, 194,
            130, 144, 108, 135, 155, 194, 108, 194,
            116, 152, 102, 226, 60, 233, 71, 133,
            117, 153, 102, 226, 60, 236, 72
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode getSubTreeNode(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember characteristicMember)
        {
            if (characteristicMember == null)
            {
                return null;
            }
            if (member == characteristicMember)
            {
                return this;
            }
            if (drillState != dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED)
            {
                return null;
            }
            dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode result = null;
            if (characteristicMember.getType().isNode())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode node = member.getNode();
                dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode node2 = characteristicMember.getNode();
                int levelNumber = node.getLevel().getLevelNumber();
                if (levelNumber >= node2.getLevel().getLevelNumber())
                {
                    return null;
                }
                if (!node.isDescendantNode(node2))
                {
                    return null;
                }
                int i = 0;
                int size = children.size();
                while (i < size)
                {
                    result = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode)children.get(i)).getSubTreeNode(characteristicMember);
                    if (result != null)
                    {
                        return result;
                    }
                    i++;
                }
            }
            else
            {
                int j = 0;
                int size2 = children.size();
                while (j < size2)
                {
                    result = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode)children.get(j)).getSubTreeNode(characteristicMember);
                    if (result != null)
                    {
                        return result;
                    }
                    j++;
                }
            }
            return result;
        }

        // Finds the node whose getName equals nodeName, that is the node whose id in decimal
        // matches. It searches depth first through children wherever they exist, whatever the
        // drill state, and returns the first match or null.
        [LineNumberTable(new byte[]
        {
            161, 215, 102, 162, 113, 194, 107, 162,
            130, 115, 152, 102, 226, 60, 232, 72
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode getSubTreeNode(string nodeName)
        {
            if (nodeName == null)
            {
                return null;
            }
            if (nodeName.Equals(getName()))
            {
                return this;
            }
            if (children == null)
            {
                return null;
            }
            dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode result = null;
            int i = 0;
            int size = children.size();
            while (i < size)
            {
                result = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManagerNode)children.get(i)).getSubTreeNode(nodeName);
                if (result != null)
                {
                    return result;
                }
                i++;
            }
            return result;
        }

        // Identity-based: the hash is the id and equals holds only for the same instance,
        // replacing AbstractList's element-wise versions.
        public override int hashCode()
        {
            return id;
        }

        public override bool equals(object @object)
        {
            if (@object == this)
            {
                return true;
            }
            return false;
        }

        // The index range applies to the presentation child list; collapsed nodes throw through
        // getChildrenList.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(II)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/hierarchy/IDrillManagerNode;>;")]
        [LineNumberTable(613)]
        public java.util.List getChildrenList(int fromIndex, int toIndex)
        {
            return getChildrenList().unmodifiableList().subList(fromIndex, toIndex);
        }

        // For expanded nodes the count is recomputed from the presentation list. Otherwise the
        // value last stored by getChildrenList is returned, or -1 if it has never stored one.
        [LineNumberTable(new byte[]
        {
            161, 249, 144, 108, 172
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int countChildren()
        {
            if (drillState == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED)
            {
                dramevel.ip.bi.@base.application.@base.IModifiableListBase childrenList = (dramevel.ip.bi.@base.application.@base.IModifiableListBase)getChildrenList();
                numberOfChildren = childrenList.size();
            }
            return numberOfChildren;
        }

        // Debug text: one underscore per display level, then "- " for expanded or "+ " for
        // collapsed (nothing for a leaf), then the member's display string. Example: display level
        // 2 and collapsed gives "__+ " followed by the member text.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            162, 9, 146, 110, 44, 200, 112, 108,
            117, 172, 120
        })]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            dramevel.ip.bi.util.builder.bi.BiStringBuilder builder = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(DrillManagerNode).TypeHandle), 80);
            int i = 0;
            int displayLevel = getDisplayLevel();
            while (i < displayLevel)
            {
                builder.append("_");
                i++;
            }
            if (drillState == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED)
            {
                builder.append("- ");
            }
            else if (drillState == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED)
            {
                builder.append("+ ");
            }
            builder.append(member.getDisplayString(PresentationType.MEMBER_ACCESS, true));
            return builder.resolveAndRelease();
        }

        // Interface form of getLastDrillOperation; it returns the same operation, typed as
        // IDrillManagerOperationInternal.
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        [LineNumberTable(1)]
        IDrillManagerOperationInternal IDrillManagerNodeInternal.getLastDrillOperation()
        {
            return getLastDrillOperation();
        }

        // Creates the single empty list shared by every leaf node.
        [LineNumberTable(25)]
        static DrillManagerNode()
        {
            EMPTY_UNMODIFIABLE_LIST = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createEmptyUnmodifiableList();
        }
    }
}
