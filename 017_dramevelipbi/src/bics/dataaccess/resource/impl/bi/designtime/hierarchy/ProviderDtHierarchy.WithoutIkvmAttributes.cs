/*
 * Wraps one design-time hierarchy that is described by a metadata row, and reads its nodes on
 * demand through remote function calls. The constructor works out the capability list once from
 * the metadata flags and dates. The name, levels and node types are built lazily from the same
 * metadata and then cached. Each node fetch sends the hierarchy id, the cube name, the read mode
 * and the node-type presentations, and registers the returned members with the owning
 * characteristic. The flat member table is then turned into a parent/child tree by matching each
 * row's parent-member id.
 */
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy
{
    public partial class ProviderDtHierarchy : ProviderDtHierarchyBase, IProviderDtHierarchy, IProviderDtHierarchyBase, dramevel.ip.bi.@base.application.@base.IObject, IProviderDtInfoObjectMemberAccessor, IProviderCapability, IProviderMemberAccessModeSupport
    {
        /// <summary>
        /// The characteristic owns the member cache that every fetch fills; nodeTypesTable supplies
        /// the full node-type rows that getNodeTypes looks up by ID.
        /// </summary>
        public ProviderDtHierarchy(ProviderDtCharacteristic characteristic, IRfcTableRow metaData, IRfcTable nodeTypesTable)
            : base(characteristic, metaData)
        {
            // Holds at most three capabilities, and only the constructor adds to it. The later
            // checks in supports, getValidFrom and getValidTo read this list, not the metadata.
            capabilities = new java.util.ArrayList(5);
            this.nodeTypesTable = nodeTypesTable;
            if (this.metaData.getBoolean("SUPPORTS_NONE_UNIQUE_LEAVES"))
            {
                capabilities.add(ProviderMdHierarchyCapability.NONE_UNIQUE_LEAVES);
            }
            string dateFrom = this.metaData.getString("DATE_FROM");
            string dateTo = this.metaData.getString("DATE_TO");
            // The year-9999 DATE_TO compared here takes priority, so a time-dependent hierarchy
            // never also gets HAS_VALIDITY_TIME_SPAN, even when its DATE_FROM is set.
            if ("9999-12-30".Equals(dateTo))
            {
                capabilities.add(ProviderMdHierarchyCapability.IS_TIME_DEPENDENT);
            }
            else
            {
                // A missing or all-zero start date counts as no start, so it cannot trigger a
                // validity span by itself.
                if (dateFrom == null || "0000-00-00".Equals(dateFrom))
                {
                    dateFrom = "";
                }
                // A missing value, the 9999-12-31 end value or an all-zero end date counts as no
                // end. For example, a real start with a 9999-12-31 end still yields a validity
                // span, because dateFrom is non-empty.
                if (dateTo == null || "9999-12-31".Equals(dateTo) || "0000-00-00".Equals(dateTo))
                {
                    dateTo = "";
                }
                if (dateFrom.Length > 0 || dateTo.Length > 0)
                {
                    capabilities.add(ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN);
                }
            }
        }

        public virtual int getId()
        {
            return metaData.getInt("ID");
        }

        /// <summary>
        /// The name is built once and cached in the name field. It has one, two or three parts:
        /// hierarchy name, then version, then the integer form of getValidTo when a validity span
        /// exists. For example, version "A" without a span serializes {hierarchyName, "A"}.
        /// </summary>
        public override string getName()
        {
            if (name == null)
            {
                if (supports(ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN))
                {
                    name = ComponentSerializer.serialize(new string[] { getHierarchyName(), getVersion(), java.lang.Integer.ToString(RsbolConverter.dateToInt(getValidTo())) });
                }
                else if (getVersion() != null && getVersion().Length > 0)
                {
                    name = ComponentSerializer.serialize(new string[] { getHierarchyName(), getVersion() });
                }
                else
                {
                    name = ComponentSerializer.serialize(new string[] { getHierarchyName() });
                }
            }
            return name;
        }

        public virtual string getHierarchyName()
        {
            return base.getName();
        }

        /// <summary>
        /// Calls getNodeTypes first so the cached list exists, then searches it linearly. Returns
        /// null when no type has that id.
        /// </summary>
        internal virtual ProviderDtNodeType getNodeType(int nodeTypeId)
        {
            getNodeTypes();
            java.util.Iterator iterator = nodeTypes.iterator();
            while (iterator.hasNext())
            {
                ProviderDtNodeType nodeType = (ProviderDtNodeType)iterator.next();
                if (nodeType.getId() == nodeTypeId)
                {
                    return nodeType;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches the name exactly (case-sensitive) against the lazily built node-type list.
        /// Returns null if nothing matches.
        /// </summary>
        public virtual ProviderDtNodeType getNodeType(string nodeTypeName)
        {
            getNodeTypes();
            java.util.Iterator iterator = nodeTypes.iterator();
            while (iterator.hasNext())
            {
                ProviderDtNodeType nodeType = (ProviderDtNodeType)iterator.next();
                if (nodeType.getName().Equals(nodeTypeName))
                {
                    return nodeType;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the level cache if needed and returns the first level whose number matches, or
        /// null.
        /// </summary>
        internal virtual ProviderDtLevel getLevel(int levelNumber)
        {
            getLevels();
            java.util.Iterator iterator = levels.iterator();
            while (iterator.hasNext())
            {
                ProviderDtLevel level = (ProviderDtLevel)iterator.next();
                if (level.getLevelNumber() == levelNumber)
                {
                    return level;
                }
            }
            return null;
        }

        /// <summary>
        /// Only a count is requested, one level below the node. A null node returns 0 without any
        /// remote call.
        /// </summary>
        internal virtual int getChildrenCount(ProviderDtNode node)
        {
            if (node == null)
            {
                return 0;
            }
            IRfcFunction function = createGetNodesFunction();
            IRfcStructure importing = function.getImportingParameters();
            importing.set("I_ID", ((ProviderDtCharacteristicMember)node).getId());
            // Level 1 together with the I_ONLY_COUNT flag makes the call fill only E_COUNT. No
            // member rows are read here.
            importing.set("I_LEVEL", 1);
            importing.set("I_ONLY_COUNT", "X");
            function.execute();
            return function.getExportingParameters().getInt("E_COUNT");
        }

        /// <summary>
        /// A null node gives an empty list without a call. Otherwise the members down to the given
        /// depth are fetched and added to the characteristic's cache.
        /// </summary>
        internal virtual java.util.List getChildren(ProviderDtNode node, int level)
        {
            if (node == null)
            {
                return java.util.Collections.emptyList();
            }
            IRfcFunction function = createGetNodesFunction();
            IRfcStructure importing = function.getImportingParameters();
            importing.set("I_ID", ((ProviderDtCharacteristicMember)node).getId());
            importing.set("I_LEVEL", level);
            function.execute();
            IRfcStructure tables = function.getTablesParameters();
            IRfcTable memberTable = tables.getTable("E_T_MEMBERS");
            java.util.List members = characteristic.addMembers(this, memberTable, function.getExportTableParameter("E_T_MEMBER_PRESENTATION"));
            // At level 1 every returned row is a direct child, so the list becomes the node's
            // children as is. Deeper fetches have to be linked by their parent ids.
            if (level == 1)
            {
                node.setChildren(members);
                return members;
            }
            return setupNodesHierarchyStructure(memberTable, members, node);
        }

        /// <summary>
        /// Node ids must be negative, and zero or any positive id is rejected. A node already in
        /// the characteristic's cache is returned without a call. Otherwise the node is fetched by
        /// id, and the first added member is returned, or null if the call found none.
        /// </summary>
        internal virtual ProviderDtNode getNode(int nodeId)
        {
            if (nodeId >= 0)
            {
                throw new ApplicationProgramErrorException("Node sids are negativ: " + nodeId);
            }
            ProviderDtNode node = (ProviderDtNode)characteristic.getMember(nodeId);
            if (node == null)
            {
                IRfcFunction function = createGetNodesFunction();
                IRfcStructure importing = function.getImportingParameters();
                importing.set("I_ID", nodeId);
                importing.set("I_IOBJ_ID", characteristic.getId());
                function.execute();
                IRfcStructure tables = function.getTablesParameters();
                IRfcTable memberTable = tables.getTable("E_T_MEMBERS");
                java.util.List members = characteristic.addMembers(this, memberTable, function.getExportTableParameter("E_T_MEMBER_PRESENTATION"));
                if (members.size() > 0)
                {
                    return (ProviderDtNode)members.get(0);
                }
            }
            return node;
        }

        public virtual bool supports(CapabilityBase capability)
        {
            return capabilities.contains(capability);
        }

        /// <summary>
        /// Returns null unless the constructor found a validity span. A missing or all-zero start
        /// is replaced by a fixed early date, so conversion always has a value.
        /// </summary>
        public virtual java.util.Date getValidFrom()
        {
            if (capabilities.contains(ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN))
            {
                string dateFrom = metaData.getString("DATE_FROM");
                if (dateFrom == null || "0000-00-00".Equals(dateFrom))
                {
                    dateFrom = "1000-01-01";
                }
                java.util.Date validFrom = RsbolConverter.stringToDateBegin(dateFrom);
                return validFrom;
            }
            return null;
        }

        /// <summary>
        /// Unlike getValidFrom, DATE_TO is passed to the converter unchanged, including any value
        /// the constructor treated as "no end".
        /// </summary>
        public virtual java.util.Date getValidTo()
        {
            if (capabilities.contains(ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN))
            {
                java.util.Date validTo = RsbolConverter.stringToDateEnd(metaData.getString("DATE_TO"));
                return validTo;
            }
            return null;
        }

        /// <summary>
        /// Reads the LEVELS table of the metadata once, in row order. Later calls return the same
        /// list.
        /// </summary>
        public virtual java.util.List getLevels()
        {
            if (levels == null)
            {
                IRfcTable levelTable = metaData.getTable("LEVELS");
                levels = new java.util.ArrayList(((java.util.List)levelTable).size());
                levelTable.beforeFirstRow();
                while (levelTable.nextRow())
                {
                    levels.add(new ProviderDtLevel(levelTable.getTableRow()));
                }
            }
            return levels;
        }

        public virtual int getInitialDrillLevel()
        {
            int drillLevel = metaData.getInt("START_DRILL_LEVEL");
            return drillLevel;
        }

        public virtual java.util.List getRootNodes()
        {
            return getNodes(getInitialDrillLevel());
        }

        /// <summary>
        /// Fetches the hierarchy from its top down to the given drill level and replaces the cached
        /// roots.
        /// </summary>
        public virtual java.util.List getNodes(int drillLevel)
        {
            IRfcFunction function = metaData.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_DT_GET_ROOT_NODES");
            IRfcStructure importing = function.getImportingParameters();
            characteristic.configureGetMemberPresentations(function);
            importing.set("I_HIESID", getId());
            // The server level is one more than the drill level, so a START_DRILL_LEVEL of 0
            // requests level 1.
            importing.set("I_LEVEL", drillLevel + 1);
            importing.set("I_INFOPROVIDER", characteristic.getCube().getName());
            importing.set("I_READ_MODE", getMemberAccessMode().getName());
            importing.set("I_PRESENTATIONS", characteristic.getMemberAccessPresentationsAsBitList(false));
            IRfcStructure tables = function.getTablesParameters();
            characteristic.addRequestedAttributes(tables.getTable("I_T_ATTRIBUTES"));
            addNodeTypePresentattions(importing.getTable("I_T_NODE_TYPE_PRESENTATIONS"));
            function.execute();
            IRfcTable memberTable = tables.getTable("E_T_MEMBERS");
            // An empty result returns early and leaves the previous roots field unchanged.
            if (((java.util.List)memberTable).size() == 0)
            {
                return java.util.Collections.emptyList();
            }
            IRfcTable presentationTable = function.getExportTableParameter("E_T_MEMBER_PRESENTATION");
            java.util.List members = characteristic.addMembers(this, memberTable, presentationTable);
            // A null parent means the parent id 0, so rows whose parent-member id is 0 become the
            // roots.
            roots = setupNodesHierarchyStructure(memberTable, members, null);
            return roots;
        }

        /// <summary>
        /// Fills the import parameters shared by getChildrenCount, getChildren and getNode. Each
        /// caller then adds its own I_ID, and either I_LEVEL or I_IOBJ_ID, before executing.
        /// </summary>
        private IRfcFunction createGetNodesFunction()
        {
            IRfcFunction function = metaData.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_DT_GET_NODES");
            IRfcStructure importing = function.getImportingParameters();
            characteristic.configureGetMemberPresentations(function);
            importing.set("I_HIESID", getId());
            importing.set("I_INFOPROVIDER", characteristic.getCube().getName());
            importing.set("I_READ_MODE", getMemberAccessMode().getName());
            importing.set("I_PRESENTATIONS", characteristic.getMemberAccessPresentationsAsBitList(false));
            characteristic.addRequestedAttributes(function.getTablesParameters().getTable("I_T_ATTRIBUTES"));
            addNodeTypePresentattions(importing.getTable("I_T_NODE_TYPE_PRESENTATIONS"));
            return function;
        }

        /// <summary>
        /// Links members to their parents by recursion over the whole table. Row i of memberTable
        /// must describe members.get(i), since rows and list entries are paired by index. Only a
        /// null parent or a negative parent id is expanded. Any other parent returns an empty list
        /// and its children are left untouched.
        /// </summary>
        private java.util.List setupNodesHierarchyStructure(IRfcTable memberTable, java.util.List members, ProviderDtNode parent)
        {
            int parentId = 0;
            if (parent != null)
            {
                parentId = ((ProviderDtCharacteristicMember)parent).getId();
            }
            if (parentId < 0 || parent == null)
            {
                MemberAccessor accessor = new MemberAccessor(memberTable);
                java.util.ArrayList children = null;
                int count = members.size();
                // Every level of recursion scans all rows again. Cost grows with the number of
                // rows times the number of node-type members.
                for (int row = 0; row < count; row++)
                {
                    memberTable.setRow(row);
                    if (accessor.getParentMemberId((IRfcStructure)memberTable) == parentId)
                    {
                        IProviderDtCharacteristicMember member = (IProviderDtCharacteristicMember)members.get(row);
                        // Only members whose type is a node are recursed into, so leaves are added
                        // without children.
                        if (member.getType().isNode())
                        {
                            setupNodesHierarchyStructure(memberTable, members, (ProviderDtNode)member);
                        }
                        if (children == null)
                        {
                            children = new java.util.ArrayList();
                        }
                        children.add(member);
                    }
                }
                // A parent with no matching rows gets null children rather than an empty list. The
                // caller still receives an empty list.
                if (parent != null)
                {
                    if (children != null)
                    {
                        parent.setChildren(children);
                    }
                    else
                    {
                        parent.setChildren(null);
                    }
                }
                if (children != null)
                {
                    return children;
                }
            }
            return java.util.Collections.emptyList();
        }

        /// <summary>
        /// Appends one presentation row per node type, each with a nested ATTRIBUTES table holding
        /// one row per member-access attribute. Every fetch call uses this, so changes to node-type
        /// presentations apply to the next request.
        /// </summary>
        private void addNodeTypePresentattions(IRfcTable presentationTable)
        {
            java.util.Iterator nodeTypeIterator = getNodeTypes().iterator();
            while (nodeTypeIterator.hasNext())
            {
                ProviderDtNodeType nodeType = (ProviderDtNodeType)nodeTypeIterator.next();
                presentationTable.appendRow();
                ((IRfcStructure)presentationTable).set("ID", nodeType.getId());
                ((IRfcStructure)presentationTable).set("PRESENTATIONS", nodeType.getMemberAccessPresentationsAsBitList(false));
                IRfcTable attributeTable = ((IRfcStructure)presentationTable).getTable("ATTRIBUTES");
                java.util.Iterator attributeIterator = nodeType.getMemberAccessAttributes().iterator();
                while (attributeIterator.hasNext())
                {
                    IProviderDtAttribute attribute = (IProviderDtAttribute)attributeIterator.next();
                    attributeTable.appendRow();
                    ((IRfcStructure)attributeTable).set("NAME", attribute.getName());
                    ((IRfcStructure)attributeTable).set("PRESENTATIONS", ((ProviderDtInfoObject)attribute).getMemberAccessPresentationsAsBitList(false));
                }
            }
        }

        /// <summary>
        /// Only the ids come from the NODE_TYPES table of the metadata. The full row for each id is
        /// looked up in nodeTypesTable, and the list is built once, in metadata order.
        /// </summary>
        public virtual java.util.List getNodeTypes()
        {
            if (nodeTypes == null)
            {
                IRfcTable nodeTypeTable = metaData.getTable("NODE_TYPES");
                nodeTypes = new java.util.ArrayList(((java.util.List)nodeTypeTable).size());
                nodeTypeTable.beforeFirstRow();
                while (nodeTypeTable.nextRow())
                {
                    ProviderDtNodeType nodeType = new ProviderDtNodeType(characteristic.getCube(), this, nodeTypesTable.getTableRowByFieldValue("ID", ((IRfcStructure)nodeTypeTable).getInt("ID")));
                    nodeTypes.add(nodeType);
                }
            }
            return nodeTypes;
        }

        /// <summary>
        /// An unset mode falls back to the characteristic's default, so passing null to
        /// setMemberAccessMode restores the default. The mode's name is sent as I_READ_MODE on
        /// every later fetch.
        /// </summary>
        public virtual IMemberAccessMode getMemberAccessMode()
        {
            if (memberAccessMode == null)
            {
                return getDefaultMemberAccessMode();
            }
            return memberAccessMode;
        }

        public virtual void setMemberAccessMode(IMemberAccessMode mode)
        {
            memberAccessMode = mode;
        }

        public virtual IMemberAccessMode getDefaultMemberAccessMode()
        {
            return characteristic.getDefaultMemberAccessMode();
        }

        public virtual java.util.List getMemberAccessModes()
        {
            return characteristic.getMemberAccessModes();
        }

        /// <summary>
        /// Runs a server-side search of the hierarchy starting from the initial drill level. A
        /// component list sends its ready-made selection table. A single component is copied into
        /// one new selection row through its state. In both cases a node-type info object also sets
        /// I_NODE_TYPE.
        /// </summary>
        public virtual java.util.List getMembers(IProviderDtComponent selection, int maxMembers)
        {
            IRfcFunction function = metaData.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_DT_SEARCH_HRY_NODES");
            IRfcStructure importing = function.getImportingParameters();
            IRfcStructure tables = function.getTablesParameters();
            importing.set("I_IOBJ_NAME", characteristic.getName());
            importing.set("I_GET_SEARCH_TREE", true);
            importing.set("I_HIESID", getId());
            importing.set("I_LEVEL", getInitialDrillLevel() + 1);
            importing.set("I_INFOPROVIDER", characteristic.getCube().getName());
            importing.set("I_READ_MODE", getMemberAccessMode().getName());
            importing.set("I_PRESENTATIONS", RsbolConverter.PresentationBicsToRsbolBitList((java.util.Collection)characteristic.getPresentations(), (ProviderInfoObject)null));
            if (selection != null)
            {
                if (selection is ProviderDtComponentList)
                {
                    ProviderDtComponentList componentList = (ProviderDtComponentList)selection;
                    IRfcTable selectionMembers = componentList.getRfcSelectionMemberList();
                    function.setImportTableParameter("I_T_SELECTION", selectionMembers);
                    if (componentList.getInfoObject() is IProviderDtNodeType)
                    {
                        importing.set("I_NODE_TYPE", componentList.getInfoObject().getName());
                    }
                }
                else
                {
                    IRfcTable selectionTable = function.getImportTableParameter("I_T_SELECTION");
                    selectionTable.appendRow();
                    selectionTable.lastRow();
                    ProviderDtComponent component = (ProviderDtComponent)selection;
                    if (component.getInfoObject() is IProviderDtNodeType)
                    {
                        importing.set("I_NODE_TYPE", component.getInfoObject().getName());
                    }
                    ((IRfcStructure)selectionTable).setCorrespondingFields(component.getState());
                }
            }
            addNodeTypePresentattions(importing.getTable("I_T_NODE_TYPE_PRESENTATIONS"));
            characteristic.addRequestedAttributes(tables.getTable("I_T_ATTRIBUTES"));
            function.execute();
            // The returned search tree is cached in the characteristic first, so the result ids
            // below can be resolved from that cache.
            characteristic.addMembers(this, tables.getTable("E_T_MEMBERS"), function.getExportTableParameter("E_T_MEMBER_PRESENTATION"));
            IRfcTable resultIds = tables.getTable("E_T_SEARCH_RESULT_IDS");
            java.util.ArrayList result = new java.util.ArrayList(((java.util.List)resultIds).size());
            resultIds.beforeFirstRow();
            // The result keeps the order of E_T_SEARCH_RESULT_IDS. Ids with no cached member are
            // dropped.
            while (resultIds.nextRow())
            {
                int memberId = ((IRfcStructure)resultIds).getInt("ID");
                IProviderDtCharacteristicMember member = (IProviderDtCharacteristicMember)characteristic.getMember(memberId);
                if (member != null)
                {
                    result.add(member);
                }
            }
            return result;
        }

        /// <summary>
        /// Delegates with maxMembers 0 to the search overload above.
        /// </summary>
        public virtual java.util.List getMembers(IProviderDtComponent selection)
        {
            return getMembers(selection, 0);
        }

        public virtual java.util.List getMembers(java.util.List names)
        {
            return characteristic.getMembers(names);
        }

        /// <summary>
        /// Applies this hierarchy's sorting to the characteristic only for this one read, then sets
        /// it back to null.
        /// </summary>
        public virtual java.util.List getMembers(int maxMembers)
        {
            characteristic.setMemberAccessSorting(getSorting());
            java.util.List members = characteristic.getMembers(maxMembers);
            characteristic.setMemberAccessSorting(null);
            return members;
        }

        public virtual IProviderDtCharacteristicMember getMember(string name)
        {
            return (IProviderDtCharacteristicMember)characteristic.getMember(name);
        }

        public virtual ProviderDtHierarchySelectionCapabilities getMemberAccessSelectionCapabilities()
        {
            return ProviderDtHierarchySelectionCapabilities.getInstance();
        }

        /// <summary>
        /// A fixed hierarchy returns itself here, and getVariableHierarchy returns null.
        /// </summary>
        public override ProviderDtHierarchy getFixHierarchy()
        {
            return this;
        }

        public override ProviderDtVariableHierarchy getVariableHierarchy()
        {
            return null;
        }

        public override bool hasAlternativeName()
        {
            return false;
        }

        public override bool isVariableHierarchy()
        {
            return false;
        }

        /// <summary>
        /// Returns the live capability list that the constructor built, not a copy.
        /// </summary>
        public virtual java.util.List getSupportedCapabilities()
        {
            return capabilities;
        }

        /// <summary>
        /// Explicit interface members forward to the public methods, so callers get the same result
        /// through either type.
        /// </summary>
        IProviderDtVariableHierarchy IProviderDtHierarchyBase.getVariableHierarchy()
        {
            return getVariableHierarchy();
        }

        IProviderDtHierarchy IProviderDtHierarchyBase.getFixHierarchy()
        {
            return getFixHierarchy();
        }

        IProviderDtSelectionCapabilities IProviderDtInfoObjectMemberAccessor.getMemberAccessSelectionCapabilities()
        {
            return getMemberAccessSelectionCapabilities();
        }

        IProviderDtInfoObjectMember IProviderDtInfoObjectMemberAccessor.getMember(string name)
        {
            return getMember(name);
        }
    }
}
