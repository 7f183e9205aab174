/*
 * Holds one hierarchy of a query-view characteristic and serves its nodes, levels and node types,
 * reading them from the back end on demand and caching them. Each method that builds a request
 * hands the response JSON to createNodesFromJSON, which creates or reuses INAQvNode objects in
 * nodeCache and then walks the first tuple to set each node's parent, level, leaf flag and root
 * membership. Name and text lookups try the lazily built node types, then the leaf node type, then
 * nodeCache, and go to the back end only for names still missing. resetCache empties these caches
 * so the next calls reload them. The setters for active state, initial drill level, alignment and
 * break hierarchy raise STATE_CHANGED only when the value really changes.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchyAncestorsPathSupport", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchyAncestorsPathListModeSupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvBreakHierarchySupport", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHasCachedLevelsSupport", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchyOffsetDrillLevelSupport" })]
    public partial class INAQvHierarchy : dramevel.ip.bi.@base.@event.EventSource, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchy, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchyAncestorsPathSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchyAncestorsPathListModeSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvBreakHierarchySupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHasCachedLevelsSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchyOffsetDrillLevelSupport {
        // Backing field of the characteristic property. The constructor sets it before building
        // hierarchyUniqueName, which reads the characteristic through that property.
        internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.INAQvHierarchyCharacteristic etv;

        // Node type for members of the deepest level. Only the level-based branch of getNodeTypes
        // sets it, and it is kept out of nodeTypes, so every lookup checks it on its own after the
        // map.
        internal dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvNodeType leafNodeType;

        // Root nodes keyed by unique key in the hierarchy. The constructor makes this a
        // LinkedHashMap, so getNodes returns the roots in the order addNodeInformation added them.
        [IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderCharacteristicMember;>;")]
        protected internal java.util.Map roots;
        // Deepest drill level already loaded for the whole hierarchy. -1 means nothing has been
        // read, so the first getNodes call always sends a request. Only master-data access mode
        // moves it forward.
        private int drillLevelRead;
        // Node types by name, built on first use by getNodeTypes. Null means not built yet;
        // resetCache sets it back to null to force a rebuild.
        [IKVM.Attributes.Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNodeType;>;")]
        protected internal java.util.HashMap nodeTypes;
        // Metadata hierarchy this object wraps. Name, text, alternative name, the level-based flag
        // and the capabilities all come from it.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy mdHierarchy;
        // Seeded in the constructor from the metadata default drill level; only
        // setInitialDrillLevel changes it afterwards.
        private int initialDrillLevel;
        private dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment alignment;
        // Every node built from a response, keyed by unique key. Code reads and writes it through
        // the nodeCache property.
        internal java.util.Map nodeCacheMap;
        // Bracketed dimension and hierarchy name, built once in the constructor. It is the key of
        // this hierarchy's levels in the query view.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string hierarchyUniqueName;
        private bool active;
        // Changed only by setLevelOffset and clearLevelOffset. It starts at 0 and raises no event.
        private int offsetDrillLevel;
        // Created on the first call of getResultSetSorting and reused after that.
        internal INAQvSorting hierarchySorting;
        // Read by the static hasBreakHierarchy through hasBreakHierarchyForResultSetAccess.
        private bool breakHierarchy;
        // Looks only in nodeCache, not in the node types, and returns null for an unknown key.
        // completeNodeInfoFromTuples depends on it to find the nodes that
        // createNodesFromDimensionJSON has just cached.
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 65, 113, 146 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual INAQvNode getCachedMemberByUniqueKey(string uniqueKey) {
            if (nodeCache.containsKey(uniqueKey)) {
                return (INAQvNode)nodeCache.get(uniqueKey);
            }
            return null;
        }

        // Looks the level up by number in the query view's sorted level map. The map is keyed by
        // Integer, so any number without a level gives null.
        [IKVM.Attributes.LineNumberTable(264)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel getLevel(int number) {
            return (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel)((java.util.Map)getLevelsMap()).get(java.lang.Integer.valueOf(number));
        }

        // The level map is sorted by level number, so its last key is the deepest level. With
        // levels 0 to 3 this returns level 3. On an empty map SortedMap.lastKey throws
        // NoSuchElementException.
        [IKVM.Attributes.LineNumberTable(259)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel getMaximumLevel() {
            return (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel)((java.util.Map)getLevelsMap()).get(getLevelsMap().lastKey());
        }

        // Decides in getNodeTypes whether node types come from the levels or only from the
        // characteristic.
        [IKVM.Attributes.LineNumberTable(136)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isLevelBased() {
            return mdHierarchy.isLevelBased();
        }

        // Calls getNodeTypes only to make sure the map exists and ignores the list it returns. The
        // leaf node type never enters the map, so looking up its name here finds it only if some
        // other type has the same name.
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 164, 103, 113, 146 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual INAQvNodeType getNodeType(string name) {
            getNodeTypes();
            if (nodeTypes.containsKey(name)) {
                return (INAQvNodeType)nodeTypes.get(name);
            }
            return null;
        }

        // Builds the node types on demand only for level-based hierarchies. For other hierarchies
        // this stays null, because only the level-based branch of getNodeTypes assigns
        // leafNodeType.
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 208, 118, 135 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual INAQvNodeType getLeafNodeType() {
            if (leafNodeType == null && isLevelBased()) {
                getNodeTypes();
            }
            return leafNodeType;
        }

        public virtual INAQvCharacteristic getCharacteristic() {
            return characteristic;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy getMdHierarchy() {
            return mdHierarchy;
        }

        // Reads the subtree under startNode. The request's selection is a single-member range
        // holding startNode, with -1 as member limit and the given drill level. The nodes it
        // returns are also cached, and their parents, levels and leaf flags are set through
        // createNodesFromJSON.
        [IKVM.Attributes.LineNumberTable(new byte[] { 162, 28, 113, 103, 123, 109 })]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getChildren(INAQvNode startNode, int drillLevel) {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange startRange = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange((INAInfoObject)characteristic, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
            startRange.set(startNode);
            dramevel.ip.bi.bics.service.model.impl.request.HierarchyMembersRequest.dfk();
            dramevel.ip.bi.bics.service.model.impl.request.HierarchyMembersRequest request = new dramevel.ip.bi.bics.service.model.impl.request.HierarchyMembersRequest(this, -1, startRange, characteristic.getDefaultMemberAccessMode(), drillLevel, true);
            dramevel.ip.bi.@base.application.@base.IModifiableList children = createNodesFromJSON(request.getResponseJson());
            return children;
        }

        // Wraps the member in a one-entry map keyed by its name and reuses the map-based overload.
        // Returns null when no path was found, because that overload leaves such entries out.
        [IKVM.Attributes.LineNumberTable(new byte[] { 163, 149, 109, 104 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getAncestorsPathNodes(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember member) {
            java.util.Map singleMemberMap = java.util.Collections.singletonMap(member.getName(), member);
            java.util.Map pathsByName = getAncestorsPathNodes(singleMemberMap);
            return (java.util.List)pathsByName.get(member.getName());
        }

        // Replaces any node already stored under the same key.
        [IKVM.Attributes.LineNumberTable(new byte[] { 162, 110, 110 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void putInCache(string key, INAQvNode node) {
            nodeCache.put(key, node);
        }

        public virtual string getHierarchyUniqueName() {
            return hierarchyUniqueName;
        }

        // Gives false for an info object without hierarchy support, for one with no hierarchy, and
        // for one whose hierarchy is inactive.
        [IKVM.Attributes.LineNumberTable(new byte[] { 163, 45, 107, 130, 103 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool hasActiveHierarchy(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject) {
            if (!(infoObject is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport)) {
                return false;
            }
            dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport hierarchySupport = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport)infoObject;
            if (hierarchySupport.getHierarchy() != null && hierarchySupport.getHierarchy().isActive()) {
                return true;
            }
            return false;
        }

        // Key and display-key lookups first try nodeCache, where the name is taken as a unique
        // key, and then search the node types by display key. Every other presentation searches by
        // text only, so for example a TEXT lookup never reads nodeCache.
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 227, 150, 113, 178, 138 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getCachedMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
            if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY || presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY) {
                if (nodeCache.containsKey(name)) {
                    return (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)nodeCache.get(name);
                }
                return getCachedMemberByName(name);
            }
            return getCachedMemberByText(name);
        }

        // Records where a node sits, from one tuple. A non-empty parent key sets the parent. With
        // no parent key, a node on hierarchy level 0 becomes a root. A parentless node deeper down
        // becomes a root only when its display level is 0, the query view has variables and the
        // selection holds an including EQUAL single-member range on its name. Example: level 2,
        // display level 0, selection "X" for node "X" makes it a root. Drill state 1 marks a leaf;
        // any other value marks a non-leaf.
        [IKVM.Attributes.LineNumberTable(new byte[] { 162, 166, 104, 113, 103, 101, 103, 243, 69, 115, 117, 127, 12, 102, 103, 120, 112, 104, 127, 3, 124, 243, 59, 232, 78, 117 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void addNodeInformation(INAQvNode node, string parentUniqueKey, int displayLevel, int hierarchyLevel, int drillState) {
            node.setHierarchyLevel(hierarchyLevel);
            // An empty parent key counts as no parent, so the node falls through to the root
            // checks.
            if (parentUniqueKey != null && !java.lang.String.instancehelper_isEmpty(parentUniqueKey)) {
                node.setParent(parentUniqueKey);
            } else if (hierarchyLevel == 0) {
                roots.put(node.getUniqueKeyInHierarchy(), node);
            } else if (displayLevel != hierarchyLevel && displayLevel == 0 && ((INAQvAbstractCharacteristic)characteristic).getQueryView().hasVariables()) {
                INAQueryView queryView = ((INAQvAbstractCharacteristic)characteristic).getQueryView();
                dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList componentList = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)queryView.getSelectionSpace().getCartesianProduct().get(((INAQvAbstractCharacteristic)characteristic).getName());
                if (componentList != null) {
                    java.util.List components = componentList.getComponents();
                    java.util.Iterator iterator = components.iterator();
                    while (iterator.hasNext()) {
                        dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent component = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponent)iterator.next();
                        // Skips components that are not single members, so intervals and similar
                        // components never make a node a root.
                        if (component.getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER) {
                            continue;
                        }
                        dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange range = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)component;
                        if (range.getSign() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING && range.getOperator() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL && java.lang.String.instancehelper_equals(range.getLow().getName(), node.getName())) {
                            roots.put(node.getUniqueKeyInHierarchy(), node);
                        }
                    }
                }
            }
            node.setLeaf(drillState == 1);
        }

        // Turns one dimension entry into nodes, one for each non-empty unique key, in response
        // order. Key, display-key and text values are read at the same index from the attributes
        // the characteristic names as hierarchy key, display key and text. Without a text
        // attribute the display key serves as the text. Nodes already in nodeCache are reused, so
        // repeated responses update them instead of duplicating them. New nodes are created and
        // cached. A null entry gives an empty list.
        [IKVM.Attributes.LineNumberTable(new byte[] { 162, 64, 108, 103, 103, 103, 102, 109, 121, 121, 111, 99, 103, 142, 104, 139, 115, 165, 107, 100, 103, 139, 98, 114, 116, 108, 122, 169, 101, 111, 138, 140, 233, 38, 244, 93 })]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvHierarchyCharacteristic;Lcom/sap/ip/bi/bics/json/api/IJsonObject;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/INAQvAttribute;>;)Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.@base.application.@base.IModifiableList createNodesFromDimensionJSON(INAQvHierarchyCharacteristic characteristic, dramevel.ip.bi.bics.json.api.IJsonObject dimensionEntry, java.util.List resultSetAttributes) {
            dramevel.ip.bi.@base.application.@base.IModifiableListBase nodes = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor());
            string keyAttributeName = characteristic.getHierarchyKey();
            string displayKeyAttributeName = characteristic.getHierarchyDisplayKey();
            string textAttributeName = characteristic.getHierarchyText();
            if (dimensionEntry == null) {
                return nodes;
            }
            dramevel.ip.bi.bics.json.api.IJsonArray attributes = dimensionEntry.getJSONArray("Attributes");
            dramevel.ip.bi.bics.json.api.IJsonArray keyValues = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.JSONUtil.getExistingJSONObjectWithEntry(attributes, "Name", keyAttributeName).getJSONArray("Values");
            dramevel.ip.bi.bics.json.api.IJsonArray displayKeyValues = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.JSONUtil.getExistingJSONObjectWithEntry(attributes, "Name", displayKeyAttributeName).getJSONArray("Values");
            dramevel.ip.bi.bics.json.api.IJsonObject textAttribute = attributes.getJSONObjectWithEntry("Name", textAttributeName);
            dramevel.ip.bi.bics.json.api.IJsonArray textValues = textAttribute != null ? textAttribute.getJSONArray("Values") : null;
            for (int index = 0; index < keyValues.length(); index++) {
                string uniqueKey = keyValues.getString(index);
                // Null or empty keys are skipped, so the result can be shorter than the value
                // array. Indexes still line up with the other attribute arrays.
                if (uniqueKey == null || java.lang.String.instancehelper_isEmpty(uniqueKey)) {
                    continue;
                }
                string displayKey = displayKeyValues.getString(index);
                string nodeText = textValues != null ? textValues.getString(index) : displayKey;
                INAQvNode node;
                if (nodeCache.containsKey(uniqueKey)) {
                    node = (INAQvNode)nodeCache.get(uniqueKey);
                    // Refreshes the text of cached literal nodes only, and only when the new text
                    // is null or differs. Other cached nodes keep the text they already have.
                    if (node is INAQvLiteralNode && (nodeText == null || !java.lang.String.instancehelper_equals(nodeText, node.getText()))) {
                        node.setText(nodeText);
                    }
                } else {
                    node = createNode(characteristic, uniqueKey, displayKey, nodeText);
                    putInCache(uniqueKey, node);
                }
                // Runs for reused and new nodes alike, so a cached node also receives this
                // response's attribute values at this index.
                node.addAttributes(resultSetAttributes, attributes, index);
                nodes.add(node);
            }
            return nodes;
        }

        // Unlike hasActiveHierarchy, this only asks whether a hierarchy is assigned, not whether
        // it is active.
        [IKVM.Attributes.LineNumberTable(943)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool hasHierarchy(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject) {
            if (infoObject is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport)infoObject).isHierarchyAssigned()) {
                return true;
            }
            return false;
        }

        // Drops all cached nodes, roots and node types and marks no drill level as read. The next
        // getNodes call sends a request again, and the next lookup rebuilds the node types. The
        // level data in the query view and hierarchySorting are not touched here.
        [IKVM.Attributes.LineNumberTable(new byte[] { 162, 254, 107, 107, 135, 103, 103 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void resetCache() {
            nodeCache.clear();
            roots.clear();
            drillLevelRead = -1;
            nodeTypes = null;
            leafNodeType = null;
        }

        public virtual bool isActive() {
            return active;
        }

        // The sorting is created on the first call, and the characteristic is registered for its
        // STATE_CHANGED events so sorting changes reach it. Later calls return the same object
        // without registering again.
        [IKVM.Attributes.LineNumberTable(new byte[] { 163, 156, 107, 127, 1, 150 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchySorting getResultSetSorting() {
            if (hierarchySorting == null) {
                INAQvSorting.isw();
                hierarchySorting = new INAQvSorting(characteristic, dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET);
                hierarchySorting.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, getCharacteristic());
            }
            return hierarchySorting;
        }

        public virtual bool hasBreakHierarchyForResultSetAccess() {
            return breakHierarchy;
        }

        // Also used by ToString and getHierarchyName.
        [IKVM.Attributes.LineNumberTable(193)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getName() {
            return mdHierarchy.getName();
        }

        // Copies the level map's values in ascending level number. Changing the list does not
        // change the map.
        [IKVM.Attributes.LineNumberTable(269)]
        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/hierarchy/INALevel;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getLevels() {
            return new java.util.ArrayList(((java.util.Map)getLevelsMap()).values());
        }

        // Reads the default drill level from the metadata and builds the unique name. etv is
        // assigned before the name is built, because getUniqueNameRoot reads the characteristic
        // through it.
        [IKVM.Attributes.LineNumberTable(new byte[] { 72, 232, 41, 235, 73, 231, 69, 231, 74, 103, 103, 108, 107, 107, 127, 37 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public INAQvHierarchy(INAQvHierarchyCharacteristic characteristic, dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAMdHierarchy mdHierarchy) {
            roots = new java.util.LinkedHashMap();
            drillLevelRead = -1;
            nodeTypes = null;
            etv = characteristic;
            this.mdHierarchy = mdHierarchy;
            initialDrillLevel = mdHierarchy.getDefaultDrillLevel();
            alignment = dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP;
            nodeCacheMap = new java.util.HashMap();
            // Example: dimension "D" and hierarchy "H" give "[D].[H]".
            hierarchyUniqueName = new java.lang.StringBuilder("[").append(getUniqueNameRoot()).append("].[").append(this.mdHierarchy.getName()).append("]").ToString();
        }

        // Raises STATE_CHANGED only on a real change; setting the same value twice raises nothing.
        [IKVM.Attributes.LineNumberTable(new byte[] { 159, 85, 99, 108, 103, 171 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setActive(bool active) {
            if (active != this.active) {
                this.active = active;
                raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
            }
        }

        // Resolves the names from the caches first and asks the back end only for the missing
        // ones. Example: for names [A, B] with only A cached, one request is sent for B, and the
        // result is A followed by what came back for B. Cached nodes always come first, and names
        // the back end does not return are absent, so the result can be shorter than the input and
        // out of input order.
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 172, 102, 102, 98, 121, 106, 103, 105, 101, 98, 233, 58, 232, 73, 102, 130, 105, 105 })]
        [IKVM.Attributes.Signature("(Ljava/util/List;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getMembers(java.util.List names) {
            java.util.ArrayList foundNodes = new java.util.ArrayList();
            java.util.ArrayList missingNames = new java.util.ArrayList();
            bool allCached = true;
            java.util.Iterator iterator = names.iterator();
            while (iterator.hasNext()) {
                string name = (string)iterator.next();
                INAQvNode node = getCachedMemberByName(name);
                if (node != null) {
                    foundNodes.add(node);
                } else {
                    allCached = false;
                    missingNames.add(name);
                }
            }
            // When every name was cached no request is sent at all.
            if (allCached) {
                return foundNodes;
            }
            java.util.List backEndNodes = getMembersFromBackEnd(missingNames);
            foundNodes.addAll(backEndNodes);
            return foundNodes;
        }

        // Tries the cache, then a one-name back-end request, and the first node returned wins. If
        // nothing comes back for "##", the lookup is tried once more with the empty name, which
        // getCachedMemberByName maps to a node type's empty member. Otherwise it returns null.
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 134, 104, 102, 226, 70, 232, 69, 200, 108, 237, 69, 112, 142 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode getMember(string name) {
            INAQvNode cachedNode = getCachedMemberByName(name);
            if (cachedNode != null) {
                return cachedNode;
            }
            // One-element list holding the name, handed to getMembers(List).
            AnonymousClassArrayListT392String names = new AnonymousClassArrayListT392String(this, name);
            java.util.List nodes = getMembers((java.util.List)names);
            if (nodes.size() > 0) {
                return (INAQvNode)nodes.get(0);
            }
            if (java.lang.String.instancehelper_equals("##", name)) {
                return getMember("");
            }
            return null;
        }

        // Every selection-based member read ends here. It builds a request with the given member
        // limit, the default member access mode, drill level -1 and the query view's
        // selection-space validation flag. The response is parsed into cached nodes.
        [IKVM.Attributes.LineNumberTable(new byte[] { 162, 16, 127, 11, 109 })]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, int maxMembers) {
            dramevel.ip.bi.bics.service.model.impl.request.HierarchyMembersRequest.dfk();
            dramevel.ip.bi.bics.service.model.impl.request.HierarchyMembersRequest request = new dramevel.ip.bi.bics.service.model.impl.request.HierarchyMembersRequest(this, maxMembers, selection, characteristic.getDefaultMemberAccessMode(), -1, ((INAQvAbstractCharacteristic)characteristic).getQueryView().isInSelectionSpaceValidation());
            dramevel.ip.bi.@base.application.@base.IModifiableList nodes = createNodesFromJSON(request.getResponseJson());
            return nodes;
        }

        // Built once and then served from nodeTypes as a new list on each call. A hierarchy that
        // is not level-based has one node type, from its characteristic. A level-based one gets
        // one type per level: the deepest level becomes leafNodeType, kept outside the map; an ALL
        // level becomes a text node type; any other level takes the type of the dimension
        // characteristic with the level's name, or else of the attribute with that name.
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 173, 107, 107, 107, 135, 120, 150, 114, 197, 112, 119, 101, 127, 8, 102, 109, 165, 115, 238, 46, 235, 86, 101, 178 })]
        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNodeType;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getNodeTypes() {
            if (nodeTypes != null) {
                return new java.util.ArrayList(nodeTypes.values());
            }
            nodeTypes = new java.util.HashMap();
            if (!isLevelBased()) {
                addNodeType(createNodeType(characteristic));
                return new java.util.ArrayList(nodeTypes.values());
            }
            java.util.Iterator iterator = getLevels().iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevel level = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevel)iterator.next();
                // Compares with getMaximumLevel on each pass. With levels 0 to 3, only level 3
                // yields the leaf type.
                if (level.getLevelNumber() == getMaximumLevel().getLevelNumber()) {
                    leafNodeType = createNodeType(characteristic);
                } else if (level.getLevelType() == dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevelType.ALL) {
                    INAQvTextNodeType.eto();
                    addNodeType(new INAQvTextNodeType(this, characteristic));
                } else {
                    INAQvCharacteristic levelCharacteristic = (INAQvCharacteristic)characteristic.getMdDimension(mdHierarchy).getMdCharacteristics().get(level.getName());
                    if (levelCharacteristic != null) {
                        addNodeType(createNodeType(levelCharacteristic));
                    } else {
                        INAQvAttribute levelAttribute = characteristic.getAttribute(level.getName());
                        addNodeType(createNodeType(levelAttribute));
                    }
                }
            }
            return new java.util.ArrayList(nodeTypes.values());
        }

        // Builds a single selection of single-member ranges for all names and reads them in one
        // request, with -1 as member limit.
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 201, 104 })]
        [IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getMembersFromBackEnd(java.util.List missingNames) {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList selection = createHierarchySelectionForMembers(missingNames);
            return getMembers(selection, -1);
        }

        // Wraps the etv field; the rest of the class reads the characteristic through this
        // property.
        protected internal INAQvHierarchyCharacteristic characteristic {
            [IKVM.Attributes.HideFromJava]
            get {
                return etv;
            }
            internal set {
                etv = value;
            }
        }

        // Wraps nodeCacheMap, whose keys are unique keys in the hierarchy.
        protected internal java.util.Map nodeCache {
            [IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;>;")]
            [IKVM.Attributes.HideFromJava]
            get {
                return nodeCacheMap;
            }
            internal set {
                nodeCacheMap = value;
            }
        }

        // Uses the dimension name unless it is "_OTHERS", in which case the hierarchy name takes
        // its place. Example: dimension "_OTHERS" with hierarchy "H" gives the unique name
        // "[H].[H]".
        [IKVM.Attributes.LineNumberTable(151)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string getUniqueNameRoot() {
            return !java.lang.String.instancehelper_equals("_OTHERS", getDimensionName()) ? getDimensionName() : mdHierarchy.getName();
        }

        [IKVM.Attributes.LineNumberTable(147)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string getDimensionName() {
            return characteristic.getMdDimension(mdHierarchy).getName();
        }

        // Returns the root nodes after making sure the hierarchy is loaded down to drillLevel. A
        // negative level throws, and a level past the deepest is clamped, so 5 with maximum level
        // 3 becomes 3. A request is sent only when drillLevelRead is below the level. Only
        // master-data access mode moves drillLevelRead forward and tells each root how deep its
        // children were read, so in other modes every call sends a new request.
        [IKVM.Attributes.LineNumberTable(new byte[] { 163, 17, 103, 159, 11, 147, 108, 123, 107, 109, 127, 5, 103, 127, 3, 49, 232, 69 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getNodes(int drillLevel) {
            if (drillLevel < 0) {
                throw new java.lang.IllegalArgumentException("Drill level must not be less than 0 (" + drillLevel + ")");
            }
            drillLevel = java.lang.Math.min(drillLevel, getMaximumLevel().getLevelNumber());
            if (drillLevelRead < drillLevel) {
                dramevel.ip.bi.bics.service.model.impl.request.HierarchyMembersRequest.dfk();
                dramevel.ip.bi.bics.service.model.impl.request.HierarchyMembersRequest request = new dramevel.ip.bi.bics.service.model.impl.request.HierarchyMembersRequest(this, -1, null, characteristic.getMemberAccessMode(), drillLevel, true);
                // Roots are cleared before parsing because addNodeInformation adds them again from
                // the new tuples.
                roots.clear();
                createNodesFromJSON(request.getResponseJson());
                if (java.lang.String.instancehelper_equals(characteristic.getMemberAccessMode().getName(), dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_MASTER_DATA.ToString())) {
                    drillLevelRead = drillLevel;
                    java.util.Iterator rootIterator = roots.values().iterator();
                    while (rootIterator.hasNext()) {
                        INAQvNode root = (INAQvNode)rootIterator.next();
                        root.setChildrenLevelRead(drillLevelRead);
                    }
                }
            }
            // A copy in insertion order, so callers cannot change roots through it.
            return new java.util.ArrayList(roots.values());
        }

        [IKVM.Attributes.LineNumberTable(155)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private INAQueryView getQueryView() {
            return ((INAQvAbstractCharacteristic)characteristic).getQueryView();
        }

        // Fetched from the query view under hierarchyUniqueName on every call and not kept here.
        [IKVM.Attributes.LineNumberTable(273)]
        [IKVM.Attributes.Signature("()Ljava/util/SortedMap<Ljava/lang/Integer;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/hierarchy/INALevel;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private java.util.SortedMap getLevelsMap() {
            return ((INAQvAbstractCharacteristic)getCharacteristic()).getQueryView().getHierarchyLevels().get(hierarchyUniqueName);
        }

        // getNodeTypes gets its node types from this method, except the text types for ALL levels,
        // so a subclass can swap the node type class.
        [IKVM.Attributes.LineNumberTable(345)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual INAQvNodeType createNodeType(INAInfoObject characteristic) {
            INAQvNodeType.etm();
            return new INAQvNodeType(this, characteristic);
        }

        // Keeps the first type registered under a name; a later type with the same name is
        // dropped.
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 215, 118, 147 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void addNodeType(INAQvNodeType nodeType) {
            if (!nodeTypes.containsKey(nodeType.getName())) {
                nodeTypes.put(nodeType.getName(), nodeType);
            }
        }

        // Search order: each node type by display key in map order, then leafNodeType, then
        // nodeCache by unique key; the first hit wins. For the empty name, the first node type
        // with an empty member returns it before any display-key lookup of that type. Calling
        // getNodeTypes here also builds the types if they are missing.
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 79, 125, 123, 137, 109, 102, 231, 58, 232, 73, 107, 127, 1, 142, 114, 102, 167 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual INAQvNode getCachedMemberByName(string name) {
            bool isEmptyName = java.lang.String.instancehelper_equals("", name);
            java.util.Iterator iterator = getNodeTypes().iterator();
            while (iterator.hasNext()) {
                INAQvNodeType nodeType = (INAQvNodeType)iterator.next();
                if (isEmptyName && nodeType.getEmptyMember() != null) {
                    return nodeType.getEmptyMember();
                }
                dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member = nodeType.getCachedMember(name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                if (member != null) {
                    return (INAQvNode)member;
                }
            }
            if (leafNodeType != null) {
                if (isEmptyName && leafNodeType.getEmptyMember() != null) {
                    return leafNodeType.getEmptyMember();
                }
                dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember leafMember = leafNodeType.getCachedMember(name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                if (leafMember != null) {
                    return (INAQvNode)leafMember;
                }
            }
            // Last resort: the name is taken as a unique key, and null comes back if it is absent.
            return (INAQvNode)nodeCache.get(name);
        }

        // Each name becomes a single-member range around a temporary node whose unique key and
        // name are both the name. These nodes are never cached. The name "#" gets the text
        // "NOT_ASSIGNED"; every other name keeps itself as text.
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 206, 113, 120, 113, 127, 26, 104, 232, 60, 232, 70 })]
        [IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/selection/INAComponentList;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList createHierarchySelectionForMembers(java.util.List names) {
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList selection = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION);
            java.util.Iterator iterator = names.iterator();
            while (iterator.hasNext()) {
                string name = (string)iterator.next();
                dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange range = new dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange((INAInfoObject)characteristic, dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
                string nodeText = java.lang.String.instancehelper_equals(name, "#") ? "NOT_ASSIGNED" : name;
                range.set(new INAQvNode(characteristic, this, name, name, nodeText));
                selection.add(range);
            }
            return selection;
        }

        [IKVM.Attributes.LineNumberTable(421)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType) {
            return characteristic.createSelectionComponent(componentType);
        }

        // Follows the same order as getCachedMemberByName but matches on text. It has no
        // empty-name case and no nodeCache fallback, since nodeCache is keyed by unique key, not
        // text.
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 108, 125, 109, 102, 231, 61, 232, 70, 107, 114, 102, 167 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual INAQvNode getCachedMemberByText(string name) {
            java.util.Iterator iterator = getNodeTypes().iterator();
            while (iterator.hasNext()) {
                INAQvNodeType nodeType = (INAQvNodeType)iterator.next();
                dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member = nodeType.getCachedMember(name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
                if (member != null) {
                    return (INAQvNode)member;
                }
            }
            if (leafNodeType != null) {
                dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember leafMember = leafNodeType.getCachedMember(name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
                if (leafMember != null) {
                    return (INAQvNode)leafMember;
                }
            }
            return null;
        }

        // No selection; only the member limit is passed on.
        [IKVM.Attributes.LineNumberTable(618)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getMembers(int maxMembers) {
            return getMembers(null, maxMembers);
        }

        // No member limit; -1 is passed on as the limit.
        [IKVM.Attributes.LineNumberTable(624)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection) {
            return getMembers(selection, -1);
        }

        // Parses a hierarchy response. It finds the dimension entry named as the characteristic is
        // named in the query, builds or reuses that entry's nodes, then reads the first tuple to
        // set parents, levels and leaf flags. A null response, or no entry found, returns an empty
        // list and leaves the caches as they were.
        [IKVM.Attributes.LineNumberTable(new byte[] { 162, 199, 108, 102, 140, 127, 3, 102, 108, 120, 109, 112, 115, 109, 182 })]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/json/api/IJsonObject;)Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private dramevel.ip.bi.@base.application.@base.IModifiableList createNodesFromJSON(dramevel.ip.bi.bics.json.api.IJsonObject response) {
            object nodes = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor());
            if (response == null) {
                return (dramevel.ip.bi.@base.application.@base.IModifiableList)nodes;
            }
            INAQueryView queryView = ((INAQvAbstractCharacteristic)characteristic).getQueryView();
            dramevel.ip.bi.bics.json.api.IJsonArray dimensions = response.getJSONArray("Dimensions");
            dramevel.ip.bi.bics.json.api.IJsonObject dimensionEntry = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.JSONUtil.getExistingJSONObjectWithEntry(dimensions, "Name", characteristic.getNameInQuery(queryView));
            if (dimensionEntry != null) {
                dramevel.ip.bi.bics.json.api.IJsonArray attributes = dimensionEntry.getJSONArray("Attributes");
                dramevel.ip.bi.bics.json.api.IJsonObject keyAttribute = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.util.JSONUtil.getExistingJSONObjectWithEntry(attributes, "Name", characteristic.getHierarchyKey());
                java.util.List resultSetAttributes = characteristic.getResultSetAttributes();
                nodes = createNodesFromDimensionJSON(characteristic, dimensionEntry, resultSetAttributes);
                // Only tuple 0 is read. completeNodeInfoFromTuples takes TupleCount values from
                // each of its encoded arrays.
                dramevel.ip.bi.bics.json.api.IJsonObject tuple = response.getJSONArray("Tuples").getJSONObject(0);
                int tupleCount = response.getInt("TupleCount");
                completeNodeInfoFromTuples(tuple, keyAttribute.getJSONArray("Values"), tupleCount);
            }
            return (dramevel.ip.bi.@base.application.@base.IModifiableList)nodes;
        }

        // Node lists built in this class are created against the characteristic's session anchor.
        [IKVM.Attributes.LineNumberTable(386)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {
            return ((INAInfoObject)characteristic).getSessionAnchor();
        }

        // An empty member name gives an INAQvEmptyNode that keeps the unique key and text; any
        // other name gives a plain INAQvNode. Caching is left to the caller.
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 36, 112, 105, 104, 130 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual INAQvNode createNode(INAQvCharacteristic inaCharacteristic, string memberUniqueKey, string memberName, string memberText) {
            if (java.lang.String.instancehelper_equals("", memberName)) {
                INAQvEmptyNode emptyNode = new INAQvEmptyNode(inaCharacteristic, this, memberUniqueKey);
                emptyNode.setText(memberText);
                return emptyNode;
            }
            return new INAQvNode(inaCharacteristic, this, memberUniqueKey, memberName, memberText);
        }

        // Walks five encoded value streams in step, one step per tuple: member index, parent
        // index, display level, level and drill state. Member and parent indexes point into the
        // key attribute's values. Example: member index 4 with parent index 1 sets the node for
        // keyValues[4] under keyValues[1], and parent index -1 means no parent. Each member must
        // already be in nodeCache, otherwise BicsBaseRuntimeException is thrown, so this must run
        // after createNodesFromDimensionJSON.
        [IKVM.Attributes.LineNumberTable(new byte[] { 162, 120, 102, 108, 108, 108, 108, 141, 104, 104, 104, 104, 137, 136, 115, 106, 106, 103, 255, 17, 69, 115, 99, 104, 138, 115, 115, 115, 240, 45, 238, 86 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void completeNodeInfoFromTuples(dramevel.ip.bi.bics.json.api.IJsonObject tuple, dramevel.ip.bi.bics.json.api.IJsonArray keyValues, int tupleCount) {
            // A missing tuple leaves all nodes as they are.
            if (tuple == null) {
                return;
            }
            java.util.Iterator parentIterator = dramevel.ip.bi.bics.service.model.impl.response.encoding.INAResultEncodingHelper.getEncodedValuesIterator(tuple.getJSONObject("ParentIndexes"));
            java.util.Iterator displayLevelIterator = dramevel.ip.bi.bics.service.model.impl.response.encoding.INAResultEncodingHelper.getEncodedValuesIterator(tuple.getJSONObject("DisplayLevel"));
            java.util.Iterator levelIterator = dramevel.ip.bi.bics.service.model.impl.response.encoding.INAResultEncodingHelper.getEncodedValuesIterator(tuple.getJSONObject("Level"));
            java.util.Iterator drillStateIterator = dramevel.ip.bi.bics.service.model.impl.response.encoding.INAResultEncodingHelper.getEncodedValuesIterator(tuple.getJSONObject("DrillState"));
            java.util.Iterator memberIterator = dramevel.ip.bi.bics.service.model.impl.response.encoding.INAResultEncodingHelper.getEncodedValuesIterator(tuple.getJSONObject("MemberIndexes"));
            for (int index = 0; index < tupleCount; index++) {
                string uniqueKey = keyValues.getString(((java.lang.Integer)memberIterator.next()).intValue());
                INAQvNode node = getCachedMemberByUniqueKey(uniqueKey);
                if (node == null) {
                    dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
                    throw new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("Unknown hierarchy node: <" + uniqueKey + ">");
                }
                int parentIndex = ((java.lang.Integer)parentIterator.next()).intValue();
                string parentUniqueKey = parentIndex > -1 ? keyValues.getString(parentIndex) : null;
                int displayLevel = ((java.lang.Integer)displayLevelIterator.next()).intValue();
                int hierarchyLevel = ((java.lang.Integer)levelIterator.next()).intValue();
                int drillState = ((java.lang.Integer)drillStateIterator.next()).intValue();
                addNodeInformation(node, parentUniqueKey, displayLevel, hierarchyLevel, drillState);
            }
        }

        // Depends on the server connection's capability for hierarchy selection as flat selection,
        // not on the metadata hierarchy.
        [IKVM.Attributes.LineNumberTable(948)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool supportsAncestorsPathAccess() {
            return ((INAQvAbstractCharacteristic)characteristic).getQueryView().getConnection().supportsServerCapability(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants.INAServerCapability.CAPABILITY_SUPPORTS_HIERARCHY_SELECTION_AS_FLAT_SELECTION);
        }

        // Returns the cached ancestor path from the parent up to a root, or null when the cache
        // cannot answer. A node without a level gives null, and a node on level 0 gives an empty
        // list. The walk climbs while the current node needs no parent check; a null parent, or a
        // node needing a check before a root is reached, gives null. Example: C under B under root
        // A gives [B, A].
        [IKVM.Attributes.LineNumberTable(new byte[] { 163, 81, 98, 107, 112, 136, 102, 101, 108, 102, 133, 104, 118, 226, 57, 232, 75 })]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private java.util.List getAncestorsPathNodesFromCache(INAQvNode node) {
            if (node.getLevel() == null) {
                return null;
            }
            if (node.getLevel().getLevelNumber() == 0) {
                return java.util.Collections.emptyList();
            }
            INAQvNode current = node;
            java.util.ArrayList path = new java.util.ArrayList();
            while (!current.isCheckForParentNeeded()) {
                current = (INAQvNode)current.getParent();
                if (current == null) {
                    break;
                }
                path.add(current);
                if (roots.containsKey(current.getUniqueKeyInHierarchy())) {
                    return path;
                }
            }
            return null;
        }

        // Sends an ancestors request for the selection in master-data access mode. Parsing links
        // the parents in the cache, and getAncestorsPathNodes then walks those links.
        [IKVM.Attributes.LineNumberTable(new byte[] { 163, 75, 127, 3 })]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private java.util.List getAncestorsNodes(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection) {
            dramevel.ip.bi.bics.service.model.impl.request.HierarchyAncestoreNodesRequest.dox();
            dramevel.ip.bi.bics.service.model.impl.request.HierarchyAncestoreNodesRequest request = new dramevel.ip.bi.bics.service.model.impl.request.HierarchyAncestoreNodesRequest(this, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_MASTER_DATA, selection, ((INAQvAbstractCharacteristic)characteristic).getQueryView().isInSelectionSpaceValidation());
            return createNodesFromJSON(request.getResponseJson());
        }

        // Answers each entry from the cache when it can and gathers the rest into one request.
        // Result keys are the input keys. Each path runs from the direct parent up to and
        // including the first root met, or to the topmost parent. Entries whose member name does
        // not come back from the server are left out, and when every entry is cached no request is
        // sent.
        [IKVM.Attributes.LineNumberTable(new byte[] { 163, 103, 102, 118, 125, 109, 108, 111, 103, 116, 165, 119, 104, 105, 238, 52, 235, 78, 107, 105, 103, 124, 49, 201, 127, 1, 110, 117, 103, 133, 103, 105, 101, 106, 124, 133, 233, 59, 228, 71, 245, 49, 236, 82 })]
        [IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderCharacteristicMember;>;)Ljava/util/Map<Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/hierarchy/IProviderNode;>;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.Map getAncestorsPathNodes(java.util.Map inputMembersMap) {
            java.util.HashMap pathsByKey = new java.util.HashMap();
            dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList selection = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList)characteristic.createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION);
            java.util.Iterator entryIterator = inputMembersMap.entrySet().iterator();
            while (entryIterator.hasNext()) {
                java.util.MapEntry entry = (java.util.MapEntry)entryIterator.next();
                dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember member = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember)entry.getValue();
                if (member is INAQvNode) {
                    java.util.List cachedPath = getAncestorsPathNodesFromCache((INAQvNode)member);
                    if (cachedPath != null) {
                        pathsByKey.put((string)entry.getKey(), cachedPath);
                        continue;
                    }
                }
                // Non-node members and nodes the cache cannot answer each become a single-member
                // range in the shared selection.
                dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange range = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INARange)characteristic.createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
                range.setUseConvertToFlatSelection(true);
                range.set(member);
                selection.getComponents().add(range);
            }
            if (selection.isEmpty()) {
                return pathsByKey;
            }
            // Returned nodes are matched back by member name; when two share a name, the later one
            // wins.
            java.util.HashMap nodesByName = new java.util.HashMap();
            java.util.Iterator nodeIterator = getAncestorsNodes(selection).iterator();
            while (nodeIterator.hasNext()) {
                INAQvNode node = (INAQvNode)nodeIterator.next();
                nodesByName.put(node.getName(), node);
            }
            // The second pass visits every entry again. Any entry whose member name is among the
            // returned nodes gets the path built from the server's parent links.
            entryIterator = inputMembersMap.entrySet().iterator();
            while (entryIterator.hasNext()) {
                java.util.MapEntry entry = (java.util.MapEntry)entryIterator.next();
                dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember member = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember)entry.getValue();
                dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode node = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode)nodesByName.get(member.getName());
                if (node == null) {
                    continue;
                }
                java.util.ArrayList path = new java.util.ArrayList();
                for (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode parent = node.getParent(); parent != null; parent = parent.getParent()) {
                    path.add(parent);
                    // The root is added before the check, so it ends the path as its last element.
                    if (roots.containsKey(((INAQvNode)parent).getUniqueKeyInHierarchy())) {
                        break;
                    }
                }
                pathsByKey.put((string)entry.getKey(), path);
            }
            return pathsByKey;
        }

        // Same as getName.
        [IKVM.Attributes.LineNumberTable(168)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getHierarchyName() {
            return getName();
        }

        // No version, validity period or due date is kept for this hierarchy, so these methods
        // return null.
        public virtual string getVersion() {
            return null;
        }

        public virtual java.util.Date getValidFrom() {
            return null;
        }

        public virtual java.util.Date getValidTo() {
            return null;
        }

        // Always 0, whatever initialDrillLevel holds.
        public virtual int getDefaultDrillLevel() {
            return 0;
        }

        // Alternative name, text and capabilities below come straight from mdHierarchy.
        [IKVM.Attributes.LineNumberTable(198)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool hasAlternativeName() {
            return mdHierarchy.hasAlternativeName();
        }

        [IKVM.Attributes.LineNumberTable(203)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getAlternativeName() {
            return mdHierarchy.getAlternativeName();
        }

        [IKVM.Attributes.LineNumberTable(208)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getText() {
            return mdHierarchy.getText();
        }

        [IKVM.Attributes.LineNumberTable(213)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability) {
            return mdHierarchy.supports(capability);
        }

        [IKVM.Attributes.LineNumberTable(219)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getSupportedCapabilities() {
            return mdHierarchy.getSupportedCapabilities();
        }

        public virtual java.util.Date getDueDate() {
            return null;
        }

        // Loads to drill level 0, so only roots are requested unless a deeper level has already
        // been read.
        [IKVM.Attributes.LineNumberTable(244)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getRootNodes() {
            return getNodes(0);
        }

        // Asks the query view whether levels are cached under hierarchyUniqueName.
        [IKVM.Attributes.LineNumberTable(249)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool hasCachedLevels() {
            return getQueryView().getHierarchyLevels().hasCached(hierarchyUniqueName);
        }

        // The lowest level number is the first key of the sorted map; an empty map makes firstKey
        // throw NoSuchElementException.
        [IKVM.Attributes.LineNumberTable(254)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel getMinimumLevel() {
            return (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel)((java.util.Map)getLevelsMap()).get(getLevelsMap().firstKey());
        }

        public virtual int getInitialDrillLevel() {
            return initialDrillLevel;
        }

        // Raises STATE_CHANGED only when the level really changes.
        [IKVM.Attributes.LineNumberTable(new byte[] { 160, 236, 108, 103, 139 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setInitialDrillLevel(int level) {
            if (level != initialDrillLevel) {
                initialDrillLevel = level;
                raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
            }
        }

        // Unlike the other setters here, the level offset methods raise no event.
        public virtual int getLevelOffset() {
            return offsetDrillLevel;
        }

        public virtual void setLevelOffset(int offsetLevel) {
            offsetDrillLevel = offsetLevel;
        }

        public virtual void clearLevelOffset() {
            offsetDrillLevel = 0;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment getNodeAlignment() {
            return alignment;
        }

        // Raises STATE_CHANGED only when the alignment really changes.
        [IKVM.Attributes.LineNumberTable(new byte[] { 161, 8, 108, 103, 139 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setNodeAlignment(dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment alignment) {
            if (alignment != this.alignment) {
                this.alignment = alignment;
                raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
            }
        }

        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.LineNumberTable(391)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString() {
            return getName();
        }

        [IKVM.Attributes.LineNumberTable(416)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember createPresentationLiteralMember() {
            return characteristic.createPresentationLiteralMember();
        }

        [IKVM.Attributes.LineNumberTable(426)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList createSelectionComponentList() {
            return characteristic.createSelectionComponentList();
        }

        // Returns one shared capabilities instance for member access on hierarchies.
        [IKVM.Attributes.LineNumberTable(588)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities() {
            return dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INAHierarchyMemberAccessSelectionCapabilities.getInstance();
        }

        // This hierarchy offers no member-access sorting; every call throws
        // UnsupportedOperationException.
        [IKVM.Attributes.LineNumberTable(593)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting getMemberAccessSorting() {
            throw new java.lang.UnsupportedOperationException();
        }

        // No selection and -1 as member limit.
        [IKVM.Attributes.LineNumberTable(612)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getMembers() {
            return getMembers(-1);
        }

        [IKVM.Attributes.LineNumberTable(631)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection) {
            return getMembers(searchSelection);
        }

        [IKVM.Attributes.LineNumberTable(637)]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelection;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/ina/queryview/hierarchy/INAQvNode;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual java.util.List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection, int maxMembers) {
            return getMembers(searchSelection, maxMembers);
        }

        [IKVM.Attributes.LineNumberTable(845)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isCompatible(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject other) {
            return characteristic.isCompatible(other);
        }

        [IKVM.Attributes.LineNumberTable(850)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType getDefaultSelectorPresentation() {
            return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType.SELECTOR;
        }

        // Linear search by exact name over a new copy of the levels; gives null when no level
        // matches.
        [IKVM.Attributes.LineNumberTable(new byte[] { 162, 241, 103, 120, 113, 2, 232, 69 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevel getLevel(string name) {
            java.util.Iterator iterator = getLevels().iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevel level = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.hierarchy.INALevel)iterator.next();
                if (java.lang.String.instancehelper_equals(name, level.getName())) {
                    return level;
                }
            }
            return null;
        }

        public virtual void onEvent(dramevel.ip.bi.@base.@event.IEvent @event) {
        }

        // Gives null for a null member or for one that is not an INAQvNode.
        [IKVM.Attributes.LineNumberTable(new byte[] { 163, 38, 113, 142 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode getParent(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember member) {
            if (member != null && member is INAQvNode) {
                return ((INAQvNode)member).getParent();
            }
            return null;
        }

        // Only an INAQvHierarchyCharacteristic can report a break hierarchy, and its hierarchy is
        // cast to INAQvHierarchy for the flag.
        [IKVM.Attributes.LineNumberTable(new byte[] { 163, 53, 107, 130, 103 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool hasBreakHierarchy(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject) {
            if (!(infoObject is INAQvHierarchyCharacteristic)) {
                return false;
            }
            INAQvHierarchyCharacteristic hierarchyCharacteristic = (INAQvHierarchyCharacteristic)infoObject;
            if (hierarchyCharacteristic.getHierarchy() != null && ((INAQvHierarchy)hierarchyCharacteristic.getHierarchy()).hasBreakHierarchyForResultSetAccess()) {
                return true;
            }
            return false;
        }

        // List mode is available exactly when ancestor path access is.
        [IKVM.Attributes.LineNumberTable(953)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool supportsAncestorsPathAccessListMode() {
            return supportsAncestorsPathAccess();
        }

        // Raises STATE_CHANGED only when the flag really changes.
        [IKVM.Attributes.LineNumberTable(new byte[] { 158, 137, 163, 108, 103, 139 })]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setBreakHierarchyForResultSetAccess(bool breakHierarchy) {
            if (breakHierarchy != this.breakHierarchy) {
                this.breakHierarchy = breakHierarchy;
                raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
            }
        }

        // Returns getMember under the wider member type. The explicit
        // IProviderMemberAccessSupport.getMember below forwards here, so interface callers get the
        // same lookup.
        [IKVM.Attributes.LineNumberTable(1)]
        [IKVM.Attributes.NameSig("getMember", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getMemberAsInfoObjectMember(string name) {
            return getMember(name);
        }

        // Returns getNodeType under the provider node type. The explicit
        // IProviderHierarchy.getNodeType forwards here.
        [IKVM.Attributes.LineNumberTable(1)]
        [IKVM.Attributes.NameSig("getNodeType", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType getNodeTypeAsProviderNodeType(string name) {
            return getNodeType(name);
        }

        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy.getNodeType(string name) {
            return getNodeTypeAsProviderNodeType(name);
        }

        [IKVM.Attributes.HideFromJava]
        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.getMember(string name) {
            return getMemberAsInfoObjectMember(name);
        }
    
        // ArrayList holding exactly the one name given to its constructor.
        internal sealed class AnonymousClassArrayListT392String : java.util.ArrayList
        {
            internal AnonymousClassArrayListT392String(INAQvHierarchy enclosingInstance, string element)
            {
                this.enclosingInstance = enclosingInstance;
                add(element);
            }
            internal INAQvHierarchy enclosingInstance;
        }
    }
}
