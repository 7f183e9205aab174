/*
 * Represents one node of a transient hierarchy tree and builds, edits and walks such trees. A node
 * is a text node when its type id is "1HIER_NODE_SIMPLE"; otherwise it usually wraps a member and
 * carries the type id "7777777". Nodes come from several sources: a recursive copy of a selector
 * hierarchy node, a single member, a text node that adopts members (reusing nodes its definition
 * already knows), or flat row data. Parent and child links are updated together by remove, move
 * and the text-node constructor, and the levels of moved subtrees are recomputed. Traversals
 * return leaves or all descendants, either as nodes or mapped to their members.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies {
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
    using IKVM.Attributes;


    /// <summary>
    /// Tree node whose identity for equals and hashCode rests on its content (level, type id, text,
    /// member, parent and the labels of its direct children) rather than on the reference.
    /// </summary>
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode"})]
    public class RegularTransientHierarchyNode : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode {
        // Calling it runs the static initialization of the class first.
        public static void fxn()
        {
        }

        // Shared instance created once by the static initializer through the private constructor
        // and exposed by ROOT_NODE. It has no definition, no parent, no type id, empty children
        // and the default level 0.
        internal static RegularTransientHierarchyNode rootNode;
        // Every constructor starts this at -1. Only the flat-data constructor and setParentId
        // change it, and nothing in this class keeps it in step with the parent reference.
        private int parentId;
        
        // Ordered list of direct children, created fresh by every constructor. The order matters:
        // getChildPosition and the positional addChild insert relative to it, and equals compares
        // children index by index.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthierarchies/I" +
"RegularTransientHierarchyNode;>;")]
private java.util.List children;
        
        // Definition that owns the node. Only the text-node constructor reads it, to find an
        // existing node for a member. It is null for flat-data nodes and for the root node.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
private RegularTransientHierarchyDefinition myDefinition;
        private string text;
        private dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode parent;
        // Decides what kind the node is. isTextNodeType tests for "1HIER_NODE_SIMPLE" and
        // isCharacteristicNodeType tests for "7777777". A node with null or any other id counts as
        // neither kind.
        private string nodeTypeId;
        // Depth of the node. Children are normally one more than their parent, and
        // adjustGrandChildrenLevels, move and moveOwnChildren restore that rule after a subtree is
        // relocated.
        private int level;
        private dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member;
        // Set only by the flat-data constructor (for non-text types) and by setMemberKey. Such
        // nodes keep a null member, so member-based helpers skip them.
        private string memberKey;
        
        [LineNumberTable(new byte[] {
            82, 232, 159, 146, 231, 81, 235, 160, 94, 103, 
            113, 103, 122, 107, 101, 139, 145, 127, 3, 107, 
            121, 101, 250, 60, 232, 72, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal  RegularTransientHierarchyNode(dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode node, RegularTransientHierarchyDefinition definition, dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.RegularTransientHierarchyNode parentNode) {
            this.parentId = -1;
            this.children = ((java.util.List)new java.util.ArrayList());
            // Here the hierarchy node itself is stored as the member, while the display text comes
            // from the wrapped node returned by getNode.
            this.member = node;
            this.text = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)node.
                getNode()).getDisplayString();
            this.myDefinition = definition;
            // Only an exact match on the selector node type name makes this a text node. Any other
            // type name gets the member type id.
            if (java.lang.String.instancehelper_equals(node.getNodeType().getName(), (object)"1HIER_NODE_SIMPLE")) {
                this.nodeTypeId = "1HIER_NODE_SIMPLE";
            }
            else {
                this.nodeTypeId = "7777777";
            }
            // The level is read from the selector node, not derived from parentNode. The copy
            // therefore mirrors the source depths even if they skip numbers.
            this.level = node.getLevel().getLevelNumber();
            
            java.util.Iterator iterator = node.getChildren().unmodifiableList().iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember memberChild = (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)iterator.next();
                // Children that are hierarchy nodes recurse, building their own subtrees depth
                // first. Other members become leaves at this.level + 1, so under a node at level 2
                // a plain member lands at level 3.
                if (memberChild is dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode) {
                    this.children.@add(
                        (java.lang.Object)new RegularTransientHierarchyNode(memberChild as dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode, definition, 
                        this));
                }
                else {
                    this.children.@add(
                        (java.lang.Object)new RegularTransientHierarchyNode(memberChild, definition, 
                        this, this.level));
                }
            }
            // The parent is set only after the children exist. The children already point to this
            // object, so this order does not affect them.
            this.parent = parentNode;
        }
        
        [LineNumberTable(new byte[] {
            110, 232, 159, 118, 231, 81, 235, 160, 122, 103, 
            103, 107, 138, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal  RegularTransientHierarchyNode(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember member, RegularTransientHierarchyDefinition definition, dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies.RegularTransientHierarchyNode parentNode, int parentLevel) {
            this.parentId = -1;
            this.children = ((java.util.List)new java.util.ArrayList());
            this.member = member;
            this.myDefinition = definition;
            this.nodeTypeId = "7777777";
            this.level = parentLevel + 1;
            this.parent = parentNode;
        }
        
        public static RegularTransientHierarchyNode ROOT_NODE {
            [HideFromJava]
            get {
                return rootNode;
            }
        }
        
        [LineNumberTable(new byte[] {
            69, 232, 159, 159, 231, 81, 235, 160, 81, 103, 
            103, 103, 107, 104})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal  RegularTransientHierarchyNode(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member, dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies.IRegularTransientHierarchyNode parentNode, RegularTransientHierarchyDefinition definition, int level) {
            this.parentId = -1;
            this.children = ((java.util.List)new java.util.ArrayList());
            this.member = member;
            this.myDefinition = definition;
            this.parent = (IRegularTransientHierarchyNode)parentNode;
            this.nodeTypeId = "7777777";
            this.level = level;
        }
        
        [LineNumberTable(new byte[] {
            14, 232, 22, 231, 81, 235, 90, 103, 104, 103, 
            107, 104, 107, 176, 120, 109, 107, 114, 101, 112, 
            156, 115, 108, 112, 172, 237, 50, 235, 82, 134, 
            129, 99, 103, 138, 107})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/lang/String;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector" +
"/IInfoObjectMember;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transient" +
"hierarchies/IRegularTransientHierarchyNode;Lcom/sap/ip/bi/bics/dataaccess/consu" +
"mer/metadata/transienthierarchies/IRegularTransientHierarchyNode;Lcom/sap/ip/bi/" +
"bics/dataaccess/consumer/impl/metadata/transienthierarchies/RegularTransientHier" +
"archyDefinition;I)V")]
        internal  RegularTransientHierarchyNode(string text, java.util.List members, IRegularTransientHierarchyNode parentNode, IRegularTransientHierarchyNode precedingNode, RegularTransientHierarchyDefinition definition, int level) {
            this.parentId = -1;
            this.children = ((java.util.List)new java.util.ArrayList());
            this.text = text;
            this.myDefinition = definition;
            this.parent = (IRegularTransientHierarchyNode)parentNode;
            this.nodeTypeId = "1HIER_NODE_SIMPLE";
            this.level = level;
            if (this.parent == null) {
                this.level = RegularTransientHierarchyDefinition.HIERARCHY_BASE_LEVEL.intValue();
            }
            java.util.Iterator iterator = members.iterator();
            while (iterator.hasNext()) {
                       dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember memberChild = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)iterator.next();
                    // A member that already has a node in the definition is moved under this one
                    // instead of being duplicated, so each member stays at a single place in the
                    // tree.
                    object o = 
                    (object)this.myDefinition.getNodeByMember(memberChild);
                    if ((IRegularTransientHierarchyNode)o == null) {
                        o = new RegularTransientHierarchyNode(memberChild, (IRegularTransientHierarchyNode)this, definition, this.level + 1);
                    }
                    else {
                        // The node is first detached from its former parent's live list, so it is
                        // never listed under two parents.
                        if (((IRegularTransientHierarchyNode)o).getParent() != null) {
                            ((IRegularTransientHierarchyNode)o).getParent().getChildren()
                                .@remove(o);
                        }
                        ((IRegularTransientHierarchyNode)o).setLevel(
                            this.level + 1);
                        ((IRegularTransientHierarchyNode)o).setParent(
                            (IRegularTransientHierarchyNode)this);
                        if (((IRegularTransientHierarchyNode)o).hasChildren()) {
                            this.adjustGrandChildrenLevels((IRegularTransientHierarchyNode)o);
                        }
                    }
                    this.children.@add(o);
                }
            // Insert position: the index of precedingNode plus one. With parent children [A, B, C]
            // and precedingNode B the index is 1, so the new node goes to 2, giving [A, B, new,
            // C]. A null or unknown precedingNode yields -1, and the node goes to the front.
            bool isRoot = parentNode == null;
            if (!isRoot) {
                int position = -1;
                if (precedingNode != null) {
                    position = parentNode.getChildPosition(precedingNode);
                }
                parentNode.addChild((IRegularTransientHierarchyNode)this, position + 1);
            }
        }
        
        [LineNumberTable(new byte[] {
            122, 232, 159, 106, 231, 81, 235, 160, 134, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal  RegularTransientHierarchyNode(RegularTransientHierarchyDefinition definition) {
            this.parentId = -1;
            this.children = ((java.util.List)new java.util.ArrayList());
            this.myDefinition = definition;
        }
        
        [LineNumberTable(new byte[] {
            160, 71, 232, 159, 93, 231, 81, 235, 160, 148, 
            103, 103, 108, 103, 101, 167, 103, 104})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  RegularTransientHierarchyNode(int level, string chavl, int parent_id, string node_type_id) {
            this.parentId = -1;
            this.children = ((java.util.List)new java.util.ArrayList());
            this.myDefinition = null;
            this.level = level;
            if (node_type_id == "1HIER_NODE_SIMPLE") {
                this.text = chavl;
            }
            else {
                this.memberKey = chavl;
            }
            this.parentId = parent_id;
            this.nodeTypeId = node_type_id;
        }
        
        [LineNumberTable(new byte[] {
            1, 232, 35, 231, 81, 235, 77, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private  RegularTransientHierarchyNode() {
            this.parentId = -1;
            this.children = ((java.util.List)new java.util.ArrayList());
            this.myDefinition = null;
        }
        
        [LineNumberTable(new byte[] {
            54, 103, 120, 110, 107, 231, 61, 232, 70})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void adjustGrandChildrenLevels(IRegularTransientHierarchyNode node) {
            java.util.List childrenRelativeToA = node.getChildren();
            java.util.Iterator iterator = childrenRelativeToA.iterator();
            while (iterator.hasNext()) {
                IRegularTransientHierarchyNode childItem = (IRegularTransientHierarchyNode)iterator.next();
                childItem.setLevel(node.getLevel() + 1);
                if (childItem.hasChildren()) {
                    this.adjustGrandChildrenLevels(childItem);
                }
            }
        }
        
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthiera" +
"rchies/IRegularTransientHierarchyNode;>;")]
public virtual java.util.List getChildren() {
            return (java.util.List)this.children;
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthiera" +
"rchies/IRegularTransientHierarchyNode;>;")]
[LineNumberTable(new byte[] {
            160, 127, 102, 125, 107, 104, 101, 237, 60, 232, 
            71})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.List getLeavesRecursively() {
            java.util.List leaves = (java.util.List)new java.util.ArrayList();
            java.util.Iterator iterator = this.getChildren().iterator();
            while (iterator.hasNext()) {
                IRegularTransientHierarchyNode childItem = (IRegularTransientHierarchyNode)iterator.next();
                if (!childItem.isTextNodeType()) {
                    leaves.@add((java.lang.Object)childItem);
                }
                else {
                    leaves.addAll((java.util.Collection)
                        childItem.getLeavesRecursively());
                }
            }
            return leaves;
        }
        
        [LineNumberTable(new byte[] {
            160, 162, 102, 120, 107, 13, 232, 69})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transient" +
"hierarchies/IRegularTransientHierarchyNode;>;)Ljava/util/List<Lcom/sap/ip/bi/bic" +
"s/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        private java.util.List asMembers(java.util.List list) {
            java.util.List members = (java.util.List)new java.util.ArrayList();
            java.util.Iterator iterator = list.iterator();
            while (iterator.hasNext()) {
                IRegularTransientHierarchyNode childItem = (IRegularTransientHierarchyNode)iterator.next();
                if (childItem.getMember() != null) {
                    members.@add(
                        (java.lang.Object)childItem.getMember());
                }
            }
            return members;
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/transienthiera" +
"rchies/IRegularTransientHierarchyNode;>;")]
[LineNumberTable(new byte[] {
            160, 145, 102, 125, 104, 107, 133, 237, 59, 232, 
            71})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.List getElementsRecursively() {
            java.util.List elements = (java.util.List)new java.util.ArrayList();
            java.util.Iterator iterator = this.getChildren().iterator();
            while (iterator.hasNext()) {
                IRegularTransientHierarchyNode childItem = (IRegularTransientHierarchyNode)iterator.next();
                elements.@add(
                    (java.lang.Object)childItem);
                bool isLeaf = !childItem.hasChildren();
                if (!isLeaf) {
                    elements.addAll((java.util.Collection)
                        childItem.getElementsRecursively());
                }
            }
            return elements;
        }
        
        [LineNumberTable((ushort)287)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool hasChildren() {
            bool isEmpty = true;
            if (this.children != null) {
                if (!this.children.isEmpty()) {
                    isEmpty = false;
                }
            }
            return !isEmpty;
        }
        
        [LineNumberTable((ushort)375)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isTextNodeType() {
            return java.lang.String.instancehelper_equals(this.nodeTypeId, (object)
"1HIER_NODE_SIMPLE");
        }
        
        [LineNumberTable(new byte[] {
            161, 40, 107, 114, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void remove() {
            if (this.parent != null) {
                this.parent.getChildren().@remove(
                    (java.lang.Object)this);
                this.parent = null;
            }
        }
        
        [LineNumberTable(46)]
        static RegularTransientHierarchyNode() {
            RegularTransientHierarchyNode.rootNode = new RegularTransientHierarchyNode();
        }
        
        public virtual string getText() {
            return this.text;
        }
        
        public virtual void setText(string text) {
            this.text = text;
        }
        
        [LineNumberTable(new byte[] {
            160, 97, 125, 124, 2, 232, 69})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IRegularTransientHierarchyNode getNodeChild(string text) {
            java.util.Iterator iterator = this.children.iterator();
            IRegularTransientHierarchyNode node;
            do {
                bool exhausted = !iterator.hasNext();
                if (!exhausted) {
                    node = (IRegularTransientHierarchyNode)iterator.next();
                    continue;
                }
                return null;
            }
            while (!node.isTextNodeType() || !java.lang.String.instancehelper_equals(node.getText(), (object)text));
            return node;
        }
        
        [LineNumberTable(new byte[] {
            160, 107, 109})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addChild(IRegularTransientHierarchyNode node) {
            this.children.@add((java.lang.Object)node);
        }
        
        public virtual IRegularTransientHierarchyNode getParent() {
            return this.parent;
        }
        
        public virtual void setParent(IRegularTransientHierarchyNode parent) {
            this.parent = parent;
        }
        
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectM" +
"ember;>;")]
[LineNumberTable((ushort)254)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.List getLeavesRecursivelyAsInfoObjects() {
            return this.asMembers(this.getLeavesRecursively());
        }
        
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectM" +
"ember;>;")]
[LineNumberTable((ushort)272)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.List getElementsRecursivelyAsInfoObjects() {
            return this.asMembers(this.getElementsRecursively());
        }
        
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember() {
            return this.member;
        }
        
        [LineNumberTable(new byte[] {
            160, 183, 127, 7, 226, 69, 127, 2, 130, 125, 
            107, 2, 232, 69})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool checkConsistency() {
            if (this.hasChildren()) {
                if (this.text == null || java.lang.String.instancehelper_isEmpty(this.text)) {
                    return false;
                }
            }
            if (this.hasChildren()) {
                if (this.children.contains((java.lang.Object)this.parent)) {
                    return false;
                }
            }
            java.util.Iterator iterator = this.getChildren().iterator();
            while (iterator.hasNext()) {
                IRegularTransientHierarchyNode childNode = (IRegularTransientHierarchyNode)iterator.next();
                if (!childNode.checkConsistency()) {
                    return false;
                }
            }
            return true;
        }
        
        [LineNumberTable(new byte[] {
            160, 202, 102, 103, 124, 2, 242, 70})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getChildPosition(IRegularTransientHierarchyNode precedingNode) {
            if (precedingNode != null) {
                for (int i = 0; i < this.children.size(); i++) {
                    bool matches = ((IRegularTransientHierarchyNode)this.children.@get(i))
                        .Equals((java.lang.Object)precedingNode);
                    if (matches) {
                        return i;
                    }
                }
            }
            return -1;
        }
        
        [LineNumberTable(new byte[] {
            160, 214, 109})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addChild(IRegularTransientHierarchyNode regularTransientHierarchyNode, int positionInParentsChildrensList) {
            this.children.@add(positionInParentsChildrensList, (java.lang.Object)regularTransientHierarchyNode);
        }
        
        [LineNumberTable(new byte[] {
            160, 219, 102, 112, 59, 205, 98, 107, 103, 101, 
            107, 177, 127, 2, 159, 50, 112, 127, 14, 127, 
            1, 63, 5, 201})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString() {
            string space = " ";
            int levelCounter;
            for (levelCounter = RegularTransientHierarchyDefinition.HIERARCHY_BASE_LEVEL.intValue(); levelCounter < this.level; levelCounter++) {
                space = java.lang.String.valueOf((object)space) + "  ";
            }

            string memberText = null;
            // The label is the text for text nodes and the member's KEY presentation otherwise. A
            // node with neither prints as "null" through valueOf.
            if (this.isTextNodeType()) {
                memberText = this.text;
            }
            else {
                if (this.member != null) {
                    memberText = this.member.getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY);
                }
            }

            // The parent is shown by its text, and an empty string is shown when there is no
            // parent.
            string parentText = this.parent == null ? "" : this.parent.getText();

            string toString = java.lang.String.valueOf((object)space) + "Node: " + java.lang.String.valueOf((object)memberText) + " (parent: " + java.lang.String.valueOf((object)parentText) + ", level: " + this.level + ")";
            // Each child is appended on its own line using its own string form, so the whole
            // subtree prints recursively with growing indentation.
            if (!this.children.isEmpty()) {
                toString = java.lang.String.valueOf((object)toString) + "\n" + space + "Children:";
                java.util.Iterator iterator = this.children.iterator();
                while (iterator.hasNext()) {
                    IRegularTransientHierarchyNode currentNode = (IRegularTransientHierarchyNode)iterator.next();
                    toString = java.lang.String.valueOf((object)toString) + "\n" + (java.lang.Object)currentNode;
                }
            }
            return toString;
        }
        
        public virtual string getNodeTypeId() {
            return this.nodeTypeId;
        }
        
        public virtual void setNodeTypeId(string nodeTypeId) {
            this.nodeTypeId = nodeTypeId;
        }
        
        [LineNumberTable((ushort)370)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isCharacteristicNodeType() {
            // True only for the exact id "7777777". A text node and a node with a null type id
            // both give false.
            return java.lang.String.instancehelper_equals(this.nodeTypeId, (object)"7777777");
        }
        
        public virtual int getLevel() {
            return this.level;
        }
        
        public virtual void setLevel(int level) {
            this.level = level;
        }
        
        public virtual int getParentId() {
            return this.parentId;
        }
        
        public virtual void setParentId(int id) {
            this.parentId = id;
        }
        
        public virtual string getMemberKey() {
            return this.memberKey;
        }
        
        public virtual void setMemberKey(string key) {
            this.memberKey = key;
        }
        
        [LineNumberTable(new byte[] {
            161, 49, 102, 108, 167, 134, 109, 207, 157, 19, 
            200})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void move(IRegularTransientHierarchyNode parentNode, IRegularTransientHierarchyNode precedingNode, java.lang.Integer level) {
            this.remove();
            this.level = level.intValue();
            this.parent = parentNode;
            bool isChild = parentNode != null;
            if (isChild) {
                int position = this.parent.getChildPosition(precedingNode);
                this.parent.addChild((IRegularTransientHierarchyNode)this, position + 1);
            }
            java.util.Iterator iterator = this.children.iterator();
            while (iterator.hasNext()) {
                IRegularTransientHierarchyNode childItem = (IRegularTransientHierarchyNode)iterator.next();
                // The children list is kept, so the subtree moves whole; only the levels below
                // need updating.
                childItem.moveOwnChildren(java.lang.Integer.valueOf(level.intValue()+1));
            }
        }
        
        [LineNumberTable(new byte[] {
            161, 69, 140, 157, 19, 200})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void moveOwnChildren(java.lang.Integer level) {
            this.level = level.intValue();
            java.util.Iterator iterator = this.children.iterator();
            while (iterator.hasNext()) {
                IRegularTransientHierarchyNode childItem = (IRegularTransientHierarchyNode)iterator.next();
                childItem.moveOwnChildren(java.lang.Integer.valueOf(this.level+1));
            }
        }
        
        [LineNumberTable(new byte[] {
            161, 80, 98, 125, 63, 18, 168, 108, 127, 3, 
            113, 127, 3, 127, 3})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode() {
            int prime = 1;
            java.util.Iterator iterator = this.children.iterator();
            while (iterator.hasNext()) {
                IRegularTransientHierarchyNode childItem = (IRegularTransientHierarchyNode)iterator.next();
                prime = 31 * prime + (childItem.isTextNodeType() ? childItem.getText().GetHashCode() : childItem.getMember().getDisplayString().GetHashCode());
            }
            prime = 31 * prime + this.level;
            prime = 31 * prime + ((this.member != null) ? ((java.lang.Object)this.member).GetHashCode() : 0);
            prime = 31 * prime + this.nodeTypeId.GetHashCode();
            prime = 31 * prime + (this.parent != null ? ((java.lang.Object)this.parent).GetHashCode() : 0);
            prime = 31 * prime + (this.text != null ? this.text.GetHashCode() : 0);
            return prime;
        }

        [LineNumberTable(new byte[] {
            161, 94, 103, 130, 102, 130, 113, 162, 135, 113, 
            162, 113, 162, 107, 107, 130, 118, 162, 107, 107, 
            130, 118, 162, 107, 107, 130, 118, 162, 107, 107, 
            130, 118, 162, 123, 162, 103, 127, 18, 162, 123, 
            127, 23, 162, 127, 33, 226, 53, 245, 80})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj) {
            bool result;
            if ((object)this == obj) {
                result = true;
                return result;
            }
            if (obj == null) {
                result = false;
                return result;
            }
            if (this.getClass() != java.lang.Object.instancehelper_getClass(obj)) {
                result = false;
                return result;
            }
            RegularTransientHierarchyNode other = (RegularTransientHierarchyNode)obj;
            if (this.level != other.level) {
                result = false;
                return result;
            }
            // In C# this != compares the string values, not the references.
            if (this.nodeTypeId != other.nodeTypeId) {
                result = false;
                return result;
            }
            if (this.text == null) {
                if (other.text != null) {
                    result = false;
                    return result;
                }
            }
            else {
                if (!java.lang.String.instancehelper_equals(this.text, (object)other.text)) {
                    result = false;
                    return result;
                }
            }
            if (this.member == null) {
                if (other.member != null) {
                    result = false;
                    return result;
                }
            }
            else {
                if (!((java.lang.Object)this.member).Equals((java.lang.Object)other.member)) {
                    result = false;
                    return result;
                }
            }
            if (this.memberKey == null) {
                if (other.memberKey != null) {
                    result = false;
                    return result;
                }
            }
            else {
                if (!java.lang.String.instancehelper_equals(this.memberKey, (object)other.memberKey)) {
                    result = false;
                    return result;
                }
            }
            if (this.parent == null) {
                if (other.parent != null) {
                    result = false;
                    return result;
                }
            }
            else {
                if (!((java.lang.Object)this.parent).Equals((java.lang.Object)other.parent)) {
                    result = false;
                    return result;
                }
            }
            if (this.children.size() != other.children.size()) {
                result = false;
                return result;
            }
            // The child comparison is shallow. Each pair must agree on whether it has children and
            // on its label (the text for text children, the member display string otherwise), but
            // deeper descendants are not compared.
            for (int i = 0; i < this.children.size(); i++) {
                if (((IRegularTransientHierarchyNode)this.children.@get(i)).hasChildren() != ((IRegularTransientHierarchyNode)other.children.@get(i)).hasChildren()) {
                    result = false;
                    return result;
                }
                // Which label is compared depends only on this side's child type.
                if (((IRegularTransientHierarchyNode)this.children.@get(i)).isTextNodeType()) {
                    if (!java.lang.String.instancehelper_equals(((IRegularTransientHierarchyNode)this.children.@get(i)).getText(), (object)((IRegularTransientHierarchyNode)other.children.@get(i)).getText())) {
                        result = false;
                        return result;
                    }
                }
                else {
                    if (!java.lang.String.instancehelper_equals(((IRegularTransientHierarchyNode)this.children.@get(i)).getMember().getDisplayString(), (object)((IRegularTransientHierarchyNode)other.children.@get(i)).getMember().getDisplayString())) {
                        result = false;
                        return result;
                    }
                }
            }
            result = true;
            return result;
        }
        
        [LineNumberTable(new byte[] {
            161, 171, 107, 135})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getTextualPresentation() {
            if (this.isTextNodeType()) {
                return this.text;
            }
            return this.member.getDisplayString();
        }
    }
}
