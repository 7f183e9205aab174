/*
 * Models nodes of a query-view hierarchy that load their children and ancestors on demand through
 * the hierarchy object they belong to. getChildren asks the hierarchy to load children when the
 * requested drill depth is deeper than what has been read, and setChildrenLevelRead then pushes
 * the read depth down the tree. setParent finds the parent in the hierarchy's member cache and
 * adds this node to the parent's children, while getParent asks the hierarchy for the ancestor
 * path when no parent is known. setHierarchyLevel picks the node type from the level and registers
 * the node with that type and level. Literal nodes build their own unique key from node type and
 * name, and put themselves in the hierarchy cache when they are constructed.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy;
using java;
using java.lang;
using java.util;


namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy
{
    public partial class INAQvNode : INAQvCharacteristicMember, IProviderNode
    {
        /// <summary>
        /// Set once getParent has requested the ancestor path, so isCheckForParentNeeded stops
        /// asking again even if no parent was found.
        /// </summary>
        internal bool ancestorNodesRead;

        /// <summary>
        /// Child nodes, kept free of duplicates by addChild; cleared before a deeper reload in
        /// getChildren(int).
        /// </summary>
        internal java.util.List children;

        /// <summary>
        /// Number of levels below this node already loaded; 0 for a new node, -1 for a new literal
        /// node.
        /// </summary>
        internal int childrenLevelRead;

        internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy ks;

        internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevel level;

        /// <summary>
        /// Levels between this node's level and the hierarchy's deepest level, set by
        /// setHierarchyLevel; once childrenLevelRead reaches it, getChildren stops loading.
        /// </summary>
        internal int maxDrillDepth;

        internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType nodeType;

        internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNode parent;

        /// <summary>
        /// Compared by reference in setParent, so a repeat call with the same string object does
        /// nothing.
        /// </summary>
        internal string parentKey;

        /// <summary>
        /// Key given at construction; getName falls back to it when no member name is set.
        /// </summary>
        internal string uniqueKeyInHierarchy;

        protected internal INAQvHierarchy hierarchy
        {
            [HideFromJava]
            get
            {
                return ks;
            }
            internal set
            {
                ks = value;
            }
        }

        [LineNumberTable(new byte[] { 160, 137, 113, 141 })]
        public virtual void addChild(INAQvNode element)
        {
            if (!children.contains(element))
            {
                children.add(element);
            }
        }

        /// <summary>
        /// Returns the children loaded at least drillLevel levels deep. Leaves get the shared empty
        /// list, and a node read down to maxDrillDepth returns its list as is. Otherwise, if fewer
        /// levels were read than requested, the list is emptied, the hierarchy is asked to load it,
        /// and the new depth is recorded. Example: read 1, maxDrillDepth 3, drillLevel 2 gives a
        /// reload and read depth 2; a second call with 2 returns the list unchanged.
        /// </summary>
        [LineNumberTable(new byte[]
	{
		124, 107, 134, 209, 135, 140, 112, 139,
		110, 167
	})]
        public virtual List getChildren(int drillLevel)
        {
            INAQvNode iNAQvNode = this;
            if (isLeaf())
            {
                return Collections.EMPTY_LIST;
            }
            if (childrenLevelRead >= maxDrillDepth)
            {
                return children;
            }
            if (childrenLevelRead < drillLevel)
            {
                if (!children.isEmpty())
                {
                    children.clear();
                }
                iNAQvNode.hierarchy.getChildren(this, drillLevel);
                // Must follow the hierarchy call so the recursion also reaches the children just
                // loaded.
                setChildrenLevelRead(drillLevel);
            }
            return children;
        }

        [LineNumberTable(162)]
        public virtual bool isLeaf()
        {
            if (type == MemberType.MEMBER)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Records the read depth recursively, each child getting one level less: 2 on a node gives
        /// its children 1 and their children 0. Leaves and nodes already read as deep are skipped,
        /// so the depth never decreases.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 86, 119, 129, 125, 41, 168, 103 })]
        public virtual void setChildrenLevelRead(int newChildrenlevelRead)
        {
            if (isLeaf() || childrenLevelRead >= newChildrenlevelRead)
            {
                return;
            }
            Iterator iterator = children.iterator();
            while (iterator.hasNext())
            {
                INAQvNode iNAQvNode = (INAQvNode)iterator.next();
                iNAQvNode.setChildrenLevelRead(newChildrenlevelRead - 1);
            }
            childrenLevelRead = newChildrenlevelRead;
        }

        /// <summary>
        /// Returns the known parent. If none is known and a check is needed, the flag is set before
        /// asking the hierarchy for the ancestor path, so a nested getParent on this node during
        /// that request does not ask again; the result may still be null.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 102, 150, 103, 141 })]
        public virtual IProviderNode getParent()
        {
            INAQvNode iNAQvNode = this;
            if (parent == null && isCheckForParentNeeded())
            {
                ancestorNodesRead = true;
                iNAQvNode.hierarchy.getAncestorsPathNodes((IProviderCharacteristicMember)this);
            }
            return parent;
        }

        /// <summary>
        /// True only when there is no parent, the ancestors were not yet requested, and the level
        /// is unknown or above level 0; a node on level 0 is treated as having no parent.
        /// </summary>
        [LineNumberTable(new byte[]
	{
		160, 155, 107, 130, 107, 124, 162
	})]
        public virtual bool isCheckForParentNeeded()
        {
            if (parent != null)
            {
                return false;
            }
            if (!ancestorNodesRead)
            {
                if (level == null || level.getLevelNumber() > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public virtual IProviderNodeType getNodeType()
        {
            return nodeType;
        }

        /// <summary>
        /// Uses the hierarchy's characteristic, not the one passed to the constructor.
        /// </summary>
        [LineNumberTable(226)]
        public override INAQvCharacteristic getInfoObject()
        {
            INAQvNode iNAQvNode = this;
            return iNAQvNode.hierarchy.getCharacteristic();
        }

        /// <summary>
        /// With childrenLevelRead and maxDrillDepth both 0, getChildren on a new node returns the
        /// empty list without loading until setHierarchyLevel sets a larger maxDrillDepth.
        /// </summary>
        [LineNumberTable(new byte[]
	{
		18, 237, 43, 231, 69, 135, 231, 79,
		103, 103, 107, 107
	})]
        public INAQvNode(INAQvCharacteristic infoObject, INAQvHierarchy hierarchy, string memberUniqueKey, string memberName, string text)
            : base(infoObject, memberName, text)
        {
            INAQvNode iNAQvNode = this;
            parentKey = null;
            childrenLevelRead = 0;
            maxDrillDepth = 0;
            uniqueKeyInHierarchy = memberUniqueKey;
            ks = hierarchy;
            children = new ArrayList();
            type = MemberType.HIERARCHY_NODE;
        }

        /// <summary>
        /// Equal strings that are different objects repeat the cache lookup and addChild, whose
        /// contains check keeps the child from being listed twice. A null key clears parentKey but
        /// leaves parent and the old parent's children as they were.
        /// </summary>
        [LineNumberTable(new byte[]
	{
		30, 108, 103, 107, 114, 172
	})]
        public virtual void setParent(string parentKey)
        {
            INAQvNode iNAQvNode = this;
            if ((object)this.parentKey != (object)parentKey)
            {
                this.parentKey = parentKey;
                if (this.parentKey != null)
                {
                    parent = iNAQvNode.hierarchy.getCachedMemberByUniqueKey(parentKey);
                    parent.addChild(this);
                }
            }
        }

        /// <summary>
        /// Runs only when the level changes. maxDrillDepth is the deepest level number minus
        /// hierarchyLevel, e.g. deepest 4 and level 1 give 3. In level-based hierarchies, level 0
        /// with a unique name ending in "[All]" gets the "0HIER_NODE" type, the deepest level gets
        /// the leaf type, and other levels a type named after a matching characteristic or the
        /// level itself; otherwise the info object's characteristic name picks the type. The node
        /// is then registered with its type and level.
        /// </summary>
        [LineNumberTable(new byte[]
	{
		45, 247, 69, 119, 113, 233, 69, 144,
		127, 1, 118, 123, 113, 101, 127, 23,
		102, 156, 101, 183, 101, 156, 112, 108,
		117, 108, 101, 140, 140
	})]
        public virtual void setHierarchyLevel(int hierarchyLevel)
        {
            INAQvNode iNAQvNode = this;
            if (level != iNAQvNode.hierarchy.getLevel(hierarchyLevel))
            {
                level = (INALevel)iNAQvNode.hierarchy.getLevel(hierarchyLevel);
                int levelNumber = iNAQvNode.hierarchy.getMaximumLevel().getLevelNumber();
                maxDrillDepth = levelNumber - hierarchyLevel;
                if (iNAQvNode.hierarchy.isLevelBased())
                {
                    if (hierarchyLevel == 0 && String.instancehelper_endsWith(level.getLevelUniqueName(), "[All]"))
                    {
                        nodeType = iNAQvNode.hierarchy.getNodeType("0HIER_NODE");
                    }
                    else
                    {
                        if (hierarchyLevel == iNAQvNode.hierarchy.getMaximumLevel().getLevelNumber())
                        {
                            nodeType = iNAQvNode.hierarchy.getLeafNodeType();
                        }
                        else
                        {
                            // Looks up a characteristic whose key is the level name; if present
                            // its name chooses the node type, otherwise the level name does.
                            INAQvCharacteristic iNAQvCharacteristic = (INAQvCharacteristic)iNAQvNode.hierarchy.
								getCharacteristic().getMdDimension(iNAQvNode.hierarchy.getMdHierarchy()).
								getMdCharacteristics().get(level.getName());
                            if (iNAQvCharacteristic == null)
                            {
                                nodeType = iNAQvNode.hierarchy.getNodeType(level.getName());
                            }
                            else
                            {
                                nodeType = iNAQvNode.hierarchy.getNodeType(((INAQvAbstractCharacteristic)iNAQvCharacteristic).getName());
                            }
                        }
                    }
                }
                else
                {
                    nodeType = iNAQvNode.hierarchy.getNodeType(((INAQvAbstractCharacteristic)base.getInfoObject()).getName());
                }
                // The key type decides where the node type keeps this node: as null member, as
                // empty member, or in the regular member cache.
                if (getKeyType() == MemberKeyType.NULL_KEY)
                {
                    nodeType.setNullMember(this);
                }
                else
                {
                    if (getKeyType() == MemberKeyType.EMPTY_KEY)
                    {
                        nodeType.setEmptyMember(this);
                    }
                    else
                    {
                        nodeType.addMemberToCache(this);
                    }
                }
                level.addNode(this);
            }
        }

        public virtual void setNodeType(INAQvNodeType nodeType)
        {
            this.nodeType = nodeType;
        }

        /// <summary>
        /// A leaf becomes MEMBER, which isLeaf tests, so leaves return no children and skip
        /// read-depth propagation.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 106, 99, 214, 103 })]
        public virtual void setLeaf(bool isLeaf)
        {
            int leaf = (isLeaf ? 1 : 0);
            MemberType memberType = ((leaf == 0) ? MemberType.HIERARCHY_NODE : MemberType.MEMBER);
            type = memberType;
        }

        [LineNumberTable(new byte[] { 104, 107, 137 })]
        public override string getName()
        {
            if (base.getName() != null)
            {
                return base.getName();
            }
            return uniqueKeyInHierarchy;
        }

        [LineNumberTable(168)]
        public virtual List getChildren()
        {
            return getChildren(1);
        }

        [LineNumberTable(211)]
        public virtual bool hasParent()
        {
            if (getParent() != null)
            {
                return true;
            }
            return false;
        }

        public virtual IProviderLevel getLevel()
        {
            return level;
        }

        public virtual INAQvHierarchy getHierarchy()
        {
            INAQvNode iNAQvNode = this;
            return iNAQvNode.hierarchy;
        }

        public virtual string getUniqueKeyInHierarchy()
        {
            return uniqueKeyInHierarchy;
        }

        [LineNumberTable(282)]
        protected internal override dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType()
        {
            return getNodeType().getMemberValueType();
        }

        /// <summary>
        /// In level-based hierarchies any node whose type is not the leaf type reports
        /// HIERARCHY_NODE, whatever setLeaf set; isLeaf reads the stored type, not this result.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 173, 127, 23, 134 })]
        public override MemberType getType()
        {
            INAQvNode iNAQvNode = this;
            if (iNAQvNode.hierarchy.isLevelBased() && getNodeType() != null && !((java.lang.Object)getNodeType()).Equals((object)iNAQvNode.hierarchy.getLeafNodeType()))
            {
				return MemberType.HIERARCHY_NODE;
            }
            return base.getType();
        }
        
        [HideFromJava]
        IProviderInfoObject IProviderInfoObjectMemberBase.getInfoObject()
        {
            return getInfoObject();
        }
    }

    public partial class INAQvLiteralNode : INAQvNode
    {
        /// <summary>
        /// Blocks re-entry into getLevel while the hierarchy resolves this node's ancestors.
        /// </summary>
        internal bool readLevelInProgress;


        /// <summary>
        /// Builds the key from the hierarchy unique name plus ".". Non-level-based: "##" gives
        /// "H.[]", any other name N gives "H.&amp;[N]". Level-based: the node type name is the
        /// level part, with "0HIER_NODE" replaced by "All", giving "H.[T].[N]"; a null type name
        /// gives a null key.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 166, 103, 127, 1, 107, 144, 189, 159, 14, 102, 162, 144, 198 })]
        private static string newUniqueKey(INAQvNodeType nodeType, INAQvHierarchy hierarchy, string name)
        {
            string key = nodeType.getName();
            string value = String.valueOf((object)hierarchy.getHierarchyUniqueName()) + ".";
            if (!hierarchy.isLevelBased())
            {
                if (String.instancehelper_equals("##", (object)name))
                {
                    return value + "[]";
                }
                return value + "&[" + name + "]";
            }
            if (key == null)
            {
                return null;
            }
            if (String.instancehelper_equals("0HIER_NODE", key))
            {
                key = "All";
            }
            return value + "[" + key + "].[" + name + "]";
        }

        /// <summary>
        /// The key is built statically before the base constructor runs. childrenLevelRead -1 makes
        /// the first getChildren(1) load even while maxDrillDepth is still 0, since -1 is below
        /// both. The node is cached under its key last, once fully set up.
        /// </summary>
        [LineNumberTable(new byte[]
	{
		159, 154, 122, 103, 103, 103, 109
	})]
        public INAQvLiteralNode(INAQvNodeType nodeType, INAQvHierarchy hierarchy, string name, string text)
            : base(hierarchy.getCharacteristic(), hierarchy, INAQvLiteralNode.newUniqueKey(nodeType, hierarchy, name), name, text)
        {
            INAQvLiteralNode iNAQvLiteralNode = this;
            setNodeType(nodeType);
            childrenLevelRead = -1;
            readLevelInProgress = false;
            hierarchy.putInCache(getUniqueKeyInHierarchy(), this);
        }

        /// <summary>
        /// Uses the name as display text too.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 162, 106 })]
        public INAQvLiteralNode(INAQvNodeType nodeType, INAQvHierarchy hierarchy, string name)
            : this(nodeType, hierarchy, name, name)
        {
        }

        /// <summary>
        /// When the level is unknown, asks the hierarchy for the ancestor path and returns whatever
        /// level is set afterwards, possibly null. A nested call during that request gets null
        /// instead of recursing, and the flag is reset so later calls can retry.
        /// </summary>
        [LineNumberTable(new byte[]
	{
		159, 191, 107, 107, 130, 103, 109, 135
	})]
        public override IProviderLevel getLevel()
        {
            INAQvLiteralNode iNAQvLiteralNode = this;
            if (level == null)
            {
                if (readLevelInProgress)
                {
                    return null;
                }
                readLevelInProgress = true;
                iNAQvLiteralNode.hierarchy.getAncestorsPathNodes((IProviderCharacteristicMember)this);
                readLevelInProgress = false;
            }
            return level;
        }

        /// <summary>
        /// getName falls back to the unique key when no name is set, so the special names "##"
        /// (empty key) and "#" (null key) are matched against whichever applies.
        /// </summary>
        [LineNumberTable(new byte[]
	{
		12, 117, 102, 117, 134
	})]
        public override MemberKeyType getKeyType()
        {
            if (String.instancehelper_equals("##", getName()))
            {
                return MemberKeyType.EMPTY_KEY;
            }
            if (String.instancehelper_equals("#", getName()))
            {
                return MemberKeyType.NULL_KEY;
            }
            return MemberKeyType.REGULAR_KEY;
        }
    }

    public class INAQvLiteralEmptyNode : INAQvLiteralNode
    {

        /// <summary>
        /// Named "##" with empty text; the key type is fixed at EMPTY_KEY without checking the
        /// name.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 151, 114 })]
        public INAQvLiteralEmptyNode(INAQvNodeType nodeType, INAQvHierarchy hierarchy)
            : base(nodeType, hierarchy, "##", "")
        {
        }

        [LineNumberTable(14)]
        public override MemberKeyType getKeyType()
        {
            return MemberKeyType.EMPTY_KEY;
        }
    }
}
