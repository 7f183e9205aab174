/*
 * Builds the hierarchy of one characteristic from an RFC metadata structure and a state structure.
 * The constructor creates the node types and levels once. Root nodes are fetched on first use and
 * cached. Two things clear that cache and increase childRelationModCount: a STATE_CHANGED event
 * from the child relation source, or a local state setter. The setters also mark the state as
 * changed and raise STATE_CHANGED themselves. synchronizeServerState sends the whole state
 * structure to the server, and only when something changed since the last send.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
	/// <summary>
	/// The hierarchy set on a characteristic of the BW provider. Its node types and levels come
	/// from the hierarchy metadata; its nodes are read from the server level by level through the
	/// open hierarchy service and cached until the child relations change.
	/// </summary>
	[Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.IProviderHierarchyInternal",
		"dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy",
		"dramevel.ip.bi.base.event.IEventListener" })]
	public class ProviderHierarchy : EventSource, IProviderHierarchyInternal, IProviderHierarchy, IProviderMdHierarchy, IObject, IProviderCapability, IEventListener
	{
		// Handed to every node type this hierarchy creates.
		protected internal ISystemService service;

		// Supplies the RFC proxy, the characteristic name and the member presentations. Nodes read
		// from the server become members of this characteristic through addMembers, and getNode
		// looks them up there by id.
		protected internal ProviderCharacteristic characteristic;

		// May be null. The descriptive getters then fall back to the NAME field of metaData, to
		// null, or to a default drill level of 1.
		protected internal IProviderMdHierarchy mdHierarchy;

		// Source of the NODE_TYPES and LEVELS tables, and of the name when mdHierarchy is null.
		protected internal IRfcStructure metaData;

		// The whole hierarchy state that synchronizeServerState sends. The state getters and
		// setters read it without a null check, so they need a non-null state, even though the
		// constructor accepts null.
		protected internal IRfcStructure state;

		protected internal int abapVersion;

		// Sent with each request only when it is positive.
		private readonly int handle;

		// A copy of the metadata's capability list when the metadata is a capability, otherwise an
		// empty list. getSupportedCapabilities hands out this list itself.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
		protected internal java.util.List capabilities;

		private java.util.List nodeTypes;

		private java.util.List levels;

		// Null means the roots are either not loaded yet or have been invalidated.
		private java.util.List rootNodes;

		// Increases with every invalidation. A caller that kept an earlier value can compare it to
		// see that child relations changed since then.
		private int childRelationModCount;

		// Set by a local state change and cleared only after a successful send to the server.
		private bool serverStateChanged;

		public ProviderHierarchy(ISystemService service, IEventSource childRelationModificationSource, ProviderCharacteristic characteristic, IProviderMdHierarchy mdHierarchy, int handle, int abapVersion, IRfcStructure metaData, IRfcStructure state)
		{
			this.service = service;
			this.characteristic = characteristic;
			this.mdHierarchy = mdHierarchy;
			this.handle = handle;
			this.abapVersion = abapVersion;
			this.metaData = metaData;
			this.state = state;
			// The copy keeps this hierarchy's list separate from the metadata's own list.
			this.capabilities = mdHierarchy is IProviderCapability ? new java.util.ArrayList(((IProviderCapability)mdHierarchy).getSupportedCapabilities()) : new java.util.ArrayList();
			// A change of the selection changes which nodes have children, so every cached child
			// list becomes stale.
			if (childRelationModificationSource != null)
			{
				childRelationModificationSource.registerEventListener(EventTypes.STATE_CHANGED, this);
			}
			this.nodeTypes = new java.util.ArrayList();
			if (metaData != null && metaData.hasField("NODE_TYPES"))
			{
				IRfcTable nodeTypeTable = metaData.getTable("NODE_TYPES");
				// A state table of node types is used only when the state structure has one.
				IRfcTable nodeTypeStates = state != null && state.hasField("NODE_TYPES") ? state.getTable("NODE_TYPES") : null;
				nodeTypeTable.beforeFirstRow();
				while (nodeTypeTable.nextRow())
				{
					IRfcStructure nodeTypeState = state;
					if (nodeTypeStates != null)
					{
						// The state row is matched to the metadata row by ID. Example: for
						// metadata ID 5 and state rows with IDs 3 and 5, the row with ID 5 is
						// selected. For metadata ID 7, no row matches and the whole hierarchy
						// state is passed instead.
						IRfcTableRow row = nodeTypeStates.getTableRowByFieldValue("ID", ((IRfcStructure)nodeTypeTable).getInt("ID"));
						if (row != null)
						{
							// The match is made by moving the table's current row. The table
							// object itself is then passed as the state, and it is the same object
							// for every node type.
							nodeTypeStates.setRow(row.getRow());
							nodeTypeState = nodeTypeStates;
						}
					}
					this.nodeTypes.add(createNodeType(nodeTypeTable.getTableRow(), nodeTypeState));
				}
			}
			this.levels = new java.util.ArrayList();
			if (metaData != null && metaData.hasField("LEVELS"))
			{
				IRfcTable levelTable = metaData.getTable("LEVELS");
				levelTable.beforeFirstRow();
				while (levelTable.nextRow())
				{
					// Levels are kept in the order of the LEVELS rows, and each one is given this
					// hierarchy as its owner.
					this.levels.add(new ProviderLevel(((IRfcStructure)levelTable).getInt("LEVEL"), ((IRfcStructure)levelTable).getString("TEXT"), this));
				}
			}
		}

		// Overridable hook for the node type class. It is called from the constructor, so an
		// override runs before the subclass constructor's body.
		protected internal virtual IProviderNodeType createNodeType(IRfcStructure metaData, IRfcStructure state)
		{
			return new ProviderNodeType(this.service, metaData, state, this, this.abapVersion);
		}

		public virtual int getHierarchyHandle()
		{
			return this.handle;
		}

		public virtual int getChildRelationModCount()
		{
			return this.childRelationModCount;
		}

		// The event type is not checked, because the listener is registered only for
		// STATE_CHANGED. This does not mark the server state as changed and raises no event of its
		// own.
		public virtual void onEvent(IEvent @event)
		{
			this.childRelationModCount++;
			this.rootNodes = null;
		}

		public virtual ISessionAnchor getApplication()
		{
			return this.characteristic.getApplication();
		}

		public override ISessionAnchor getSessionAnchor()
		{
			return this.characteristic.getSessionAnchor();
		}

		// Every node request names the characteristic and, when one was created, the hierarchy
		// handle; the presentations are those of the characteristic's member access.
		private IRfcFunction createNodesFunction(string name)
		{
			IRfcFunction function = this.characteristic.getRfcProxy().createFunctionWithoutGracefulFailure(name);
			IRfcStructure importing = function.getImportingParameters();
			importing.set("I_CHARACTERISTIC_NAME", this.characteristic.getName());
			// The handle is sent only when it is positive and the function declares that
			// parameter.
			if (this.handle > 0 && importing.hasField("I_MD_HIERARCHY_HANDLE"))
			{
				importing.set("I_MD_HIERARCHY_HANDLE", this.handle);
			}
			this.characteristic.configureGetMemberPresentations(function);
			return function;
		}

		private java.util.List readNodes(IRfcFunction function)
		{
			function.execute();
			// The member and presentation tables go to the characteristic, which adds the members
			// using the member access presentation; its returned list is the result.
			return this.characteristic.addMembers(this, function.getTablesParameters().getTable("E_T_MEMBER"), function.getExportTableParameter("E_T_MEMBER_PRESENTATION"), PresentationType.MEMBER_ACCESS);
		}

		public virtual java.util.List getRootNodes()
		{
			// An inactive hierarchy yields null rather than an empty list, and the cached roots
			// are kept.
			if (!isActive())
			{
				return null;
			}
			if (this.rootNodes == null)
			{
				IRfcFunction function = createNodesFunction(Rsbol.BicsProvFunction.GET_HIERARCHY_ROOTS);
				this.rootNodes = readNodes(function);
			}
			return this.rootNodes;
		}

		/// <summary>
		/// Reads the children of the node down to the given number of levels and hands each node
		/// its direct children.
		/// </summary>
		public virtual void getChildren(ProviderNode node, int drillLevel)
		{
			// One request reads drillLevel levels below the node, and the results are then sorted
			// to their parents. Example: for node 10 with levels 11 and 12 under 10 and 13 under
			// 11, node 10 gets [11, 12] and node 11 gets [13]. Node 12 is left unchanged.
			IRfcFunction function = createNodesFunction(Rsbol.BicsProvFunction.GET_HIERARCHY_NODE_CHILDREN);
			IRfcStructure importing = function.getImportingParameters();
			importing.set("I_NODE_ID", node.getId());
			if (importing.hasField("I_DRILL_LEVEL"))
			{
				// Values below 1 are sent as 1, and the level is sent only if the function
				// declares the parameter.
				importing.set("I_DRILL_LEVEL", drillLevel < 1 ? 1 : drillLevel);
			}
			java.util.List nodes = readNodes(function);
			java.util.HashMap childrenByParent = new java.util.HashMap();
			// The requested node always gets a list, so it is updated even when the server returns
			// no children.
			childrenByParent.put(java.lang.Integer.valueOf(node.getId()), new java.util.ArrayList());
			java.util.Iterator iterator = nodes.iterator();
			while (iterator.hasNext())
			{
				object member = iterator.next();
				// Members that are not ProviderNode are counted as children of the requested node.
				int parentId = member is ProviderNode ? ((ProviderNode)member).getParentId() : node.getId();
				java.lang.Integer key = java.lang.Integer.valueOf(parentId);
				java.util.List children = (java.util.List)childrenByParent.get(key);
				if (children == null)
				{
					children = new java.util.ArrayList();
					childrenByParent.put(key, children);
				}
				children.add(member);
			}
			iterator = childrenByParent.keySet().iterator();
			while (iterator.hasNext())
			{
				java.lang.Integer key = (java.lang.Integer)iterator.next();
				// Other parents are found through the characteristic by id; a parent that is
				// missing or is not a ProviderNode is skipped.
				object parent = key.intValue() == node.getId() ? node : getNode(key.intValue());
				if (parent is ProviderNode)
				{
					((ProviderNode)parent).setChildren((java.util.List)childrenByParent.get(key));
				}
			}
		}

		/// <summary>
		/// The direct children of the node in the given range, read without filling the node's
		/// cache.
		/// </summary>
		public virtual java.util.List getChildren(ProviderNode node, int fromIndex, int toIndex)
		{
			// Every call reads all children from the server and then cuts out the range. Example:
			// with 5 children, the range (3, 10) becomes (3, 5) and yields items 3 and 4, while
			// (6, 10) yields a new empty list. fromIndex must not be negative, because subList
			// rejects it.
			java.util.List children = readChildren(node);
			if (toIndex > children.size())
			{
				toIndex = children.size();
			}
			if (fromIndex >= toIndex)
			{
				return new java.util.ArrayList();
			}
			return children.subList(fromIndex, toIndex);
		}

		public virtual int countChildren(ProviderNode node)
		{
			// Costs a full read of the children from the server on every call.
			return readChildren(node).size();
		}

		private java.util.List readChildren(ProviderNode node)
		{
			IRfcFunction function = createNodesFunction(Rsbol.BicsProvFunction.GET_HIERARCHY_NODE_CHILDREN);
			function.getImportingParameters().set("I_NODE_ID", node.getId());
			return readNodes(function);
		}

		// Looks the node up among the characteristic's members; this is also how getChildren
		// resolves parent ids.
		public virtual IProviderInfoObjectMember getNode(int sid)
		{
			return this.characteristic.getMember(sid);
		}

		// Returns null when the hierarchy is inactive. Otherwise it lists nodes depth-first with
		// each parent before its children. Example: with drillLevel 2, root A with children A1 and
		// A2, and root B as a leaf, the result is [A, A1, A2, B]. A drillLevel of 1 or less gives
		// only the roots.
		public virtual java.util.List getNodes(int drillLevel)
		{
			java.util.List roots = getRootNodes();
			if (roots == null)
			{
				return null;
			}
			java.util.List nodes = new java.util.ArrayList();
			addNodes(nodes, roots, drillLevel);
			return nodes;
		}

		private void addNodes(java.util.List nodes, java.util.List members, int drillLevel)
		{
			java.util.Iterator iterator = members.iterator();
			while (iterator.hasNext())
			{
				object member = iterator.next();
				nodes.add(member);
				if (drillLevel > 1 && member is ProviderNode && !((ProviderNode)member).isLeaf())
				{
					addNodes(nodes, ((ProviderNode)member).getChildren(drillLevel - 1), drillLevel - 1);
				}
			}
		}

		// Members that are not nodes have no parent here.
		public virtual IProviderNode getParent(IProviderCharacteristicMember member)
		{
			if (member is IProviderNode)
			{
				return ((IProviderNode)member).getParent();
			}
			return null;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/hierarchy/IProviderNodeType;>;")]
		public virtual java.util.List getNodeTypes()
		{
			return this.nodeTypes;
		}

		// The first node type with an equal name wins; null if none matches.
		public virtual IProviderNodeType getNodeType(string name)
		{
			java.util.Iterator iterator = this.nodeTypes.iterator();
			while (iterator.hasNext())
			{
				IProviderNodeType nodeType = (IProviderNodeType)iterator.next();
				if (java.lang.String.instancehelper_equals(nodeType.getName(), name))
				{
					return nodeType;
				}
			}
			return null;
		}

		// Only node types that are IBIProviderObject can match by id; all others are skipped.
		public virtual IProviderNodeType getNodeType(int id)
		{
			java.util.Iterator iterator = this.nodeTypes.iterator();
			while (iterator.hasNext())
			{
				object nodeType = iterator.next();
				if (nodeType is IBIProviderObject && ((IBIProviderObject)nodeType).getId() == id)
				{
					return (IProviderNodeType)nodeType;
				}
			}
			return null;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/hierarchy/IProviderLevel;>;")]
		public virtual java.util.List getLevels()
		{
			return this.levels;
		}

		// Matches on the level number, not on the position in the list.
		public virtual IProviderLevel getLevel(int number)
		{
			java.util.Iterator iterator = this.levels.iterator();
			while (iterator.hasNext())
			{
				IProviderLevel level = (IProviderLevel)iterator.next();
				if (level.getLevelNumber() == number)
				{
					return level;
				}
			}
			return null;
		}

		// The first and last LEVELS rows count as the lowest and highest level, which holds only
		// if those rows are sorted by level number.
		public virtual IProviderLevel getMinimumLevel()
		{
			return this.levels.isEmpty() ? null : (IProviderLevel)this.levels.get(0);
		}

		public virtual IProviderLevel getMaximumLevel()
		{
			return this.levels.isEmpty() ? null : (IProviderLevel)this.levels.get(this.levels.size() - 1);
		}

		public virtual bool isActive()
		{
			// A state without the HIERARCHY_ACTIVE field counts as active.
			return !this.state.hasField("HIERARCHY_ACTIVE") || this.state.getBoolean("HIERARCHY_ACTIVE");
		}

		public virtual void setActive(bool active)
		{
			// Setting the current value does nothing, so no event is raised and nothing is sent to
			// the server.
			if (active != isActive())
			{
				this.state.set("HIERARCHY_ACTIVE", active);
				stateChanged();
			}
		}

		public virtual int getInitialDrillLevel()
		{
			// Without a stored value, this falls back to the metadata default drill level, or to 1
			// when there is no metadata. Setting the level to that fallback while the field is
			// missing is therefore a no-op.
			return this.state.hasField("INITIAL_DRILL_LEVEL") ? this.state.getInt("INITIAL_DRILL_LEVEL") : getDefaultDrillLevel();
		}

		public virtual void setInitialDrillLevel(int level)
		{
			if (level != getInitialDrillLevel())
			{
				this.state.set("INITIAL_DRILL_LEVEL", level);
				stateChanged();
			}
		}

		public virtual Alignment getNodeAlignment()
		{
			// A missing value, or one that does not convert, counts as TOP.
			Alignment alignment = this.state.hasField("NODE_ALIGNMENT") ? Rsbol.Alignment.convertToBics(this.state.getString("NODE_ALIGNMENT")) : null;
			return alignment == null ? Alignment.TOP : alignment;
		}

		public virtual void setNodeAlignment(Alignment alignment)
		{
			// Compares by reference, so setting TOP while no alignment is stored does nothing.
			if ((object)alignment != (object)getNodeAlignment())
			{
				this.state.set("NODE_ALIGNMENT", Rsbol.Alignment.convertToRsbol(alignment));
				stateChanged();
			}
		}

		private void stateChanged()
		{
			// The flag, the cleared cache and the new count are all in place before listeners hear
			// the event.
			this.serverStateChanged = true;
			this.rootNodes = null;
			this.childRelationModCount++;
			raiseEvent(EventTypes.STATE_CHANGED);
		}

		/// <summary>
		/// Sends the changed hierarchy state (activity, drill level, node alignment) to the
		/// server.
		/// </summary>
		public virtual void synchronizeServerState()
		{
			if (!this.serverStateChanged)
			{
				return;
			}
			IRfcFunction function = this.characteristic.getRfcProxy().createFunctionWithoutGracefulFailure(Rsbol.BicsProvFunction.SET_HIERARCHY_STATE);
			IRfcStructure importing = function.getImportingParameters();
			importing.set("I_CHARACTERISTIC_NAME", this.characteristic.getName());
			if (this.handle > 0 && importing.hasField("I_MD_HIERARCHY_HANDLE"))
			{
				importing.set("I_MD_HIERARCHY_HANDLE", this.handle);
			}
			importing.set("I_SX_HIERARCHY_STATE", this.state);
			function.execute();
			// The flag is cleared only after execute returns, so if the call fails the change
			// stays pending for the next call.
			this.serverStateChanged = false;
		}

		public virtual string getHierarchyName()
		{
			// Without metadata, the name comes from the NAME field of metaData, which must then be
			// present.
			return this.mdHierarchy != null ? this.mdHierarchy.getHierarchyName() : this.metaData.getString("NAME");
		}

		public virtual string getVersion()
		{
			return this.mdHierarchy != null ? this.mdHierarchy.getVersion() : null;
		}

		public virtual java.util.Date getDueDate()
		{
			// Returns the same date as getValidTo.
			return this.mdHierarchy != null ? this.mdHierarchy.getValidTo() : null;
		}

		public virtual java.util.Date getValidFrom()
		{
			return this.mdHierarchy != null ? this.mdHierarchy.getValidFrom() : null;
		}

		public virtual java.util.Date getValidTo()
		{
			return this.mdHierarchy != null ? this.mdHierarchy.getValidTo() : null;
		}

		public virtual int getDefaultDrillLevel()
		{
			return this.mdHierarchy != null ? this.mdHierarchy.getDefaultDrillLevel() : 1;
		}

		public virtual string getName()
		{
			// Without metadata, both the name and the text fall back to the hierarchy name.
			return this.mdHierarchy != null ? this.mdHierarchy.getName() : getHierarchyName();
		}

		public virtual string getText()
		{
			return this.mdHierarchy != null ? this.mdHierarchy.getText() : getHierarchyName();
		}

		public virtual bool hasAlternativeName()
		{
			return this.mdHierarchy != null && this.mdHierarchy.hasAlternativeName();
		}

		public virtual string getAlternativeName()
		{
			return this.mdHierarchy != null ? this.mdHierarchy.getAlternativeName() : null;
		}

		public virtual bool supports(CapabilityBase capability)
		{
			// The check uses equals on the copied capability list.
			return this.capabilities.contains(capability);
		}

		public virtual java.util.List getSupportedCapabilities()
		{
			return this.capabilities;
		}
	}
}
