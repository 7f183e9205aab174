/*
 * Models one fixed hierarchy of a characteristic at design time, built from a metadata row and a
 * table of node-type rows. The constructor turns metadata flags and validity dates into a
 * capability list, and supports, getName, getValidFrom and getValidTo all read that list. Levels
 * and node types are built lazily from metadata tables and cached. Node reads go through remote
 * function calls whose common parameters come from the characteristic and the current member
 * access mode. Returned rows are handed to characteristic.addMembers, and
 * setupNodesHierarchyStructure links the resulting members to their parents by parent id.
 */
using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy
{
	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/hierarchy/ProviderDtHierarc" +
		"hyBase;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/hierarchy/IProviderDtHiera" +
		"rchy;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderMemberAcce" +
		"ssModeSupport;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoO" +
		"bjectMemberAccessor<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProvid" +
		"erDtCharacteristicMember;>;")]
	[global::IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy",
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessMod" +
		"eSupport",
		"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAcce" +
		"ssor"
	})]
	public partial class ProviderDtHierarchy : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchyBase, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport
	{
		// Capabilities derived once in the constructor; supports, getName, getValidFrom and
		// getValidTo all test membership here.
		internal java.util.List capabilities;

		// Levels built from the metadata LEVELS table on the first getLevels call; null until
		// then.
		internal java.util.List levels;

		// Mode chosen by setMemberAccessMode; null means getMemberAccessMode falls back to the
		// characteristic's default.
		internal dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode memberAccessMode;

		// Cached result of getName, computed on the first call and reused afterwards.
		internal string name;

		// Node types built from the metadata NODE_TYPES table on the first getNodeTypes call; null
		// until then.
		internal java.util.List nodeTypes;

		// Lookup table of node-type rows; getNodeTypes fetches each node type's row from it by ID.
		internal dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable nodeTypesTable;

		// Top-level members from the last getNodes call that returned rows; an empty result leaves
		// the previous value in place.
		internal java.util.List roots;

		// Seeds the capability list from the metadata row. IS_TIME_DEPENDENT and
		// HAS_VALIDITY_TIME_SPAN exclude each other, because the time-dependent branch returns
		// early.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 10, 234, 54, 236, 75, 135, 
		117, 145, 113, 113, 144, 113, 101, 118, 134, 127, 
		7, 166, 120, 177 })]
		public ProviderDtHierarchy(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristic characteristic, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow metaData, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable nodeTypesTable)
			: base(characteristic, metaData)
		{
			// A capacity of 5 is only an initial size; the constructor adds at most two entries.
			this.capabilities = new global::java.util.ArrayList(5);
			this.nodeTypesTable = nodeTypesTable;
			// A true flag adds NONE_UNIQUE_LEAVES, whatever the dates are.
			if (this.metaData.getBoolean("SUPPORTS_NONE_UNIQUE_LEAVES")) {
				this.capabilities.add(global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.NONE_UNIQUE_LEAVES);
			}

			// Both bounds are read raw here; the placeholder checks below normalize them only into
			// locals, not into the metadata.
			string str = this.metaData.getString("DATE_FROM");
			string str2 = this.metaData.getString("DATE_TO");
			// A DATE_TO equal to this literal marks the hierarchy as time dependent and ends the
			// constructor, so the validity span checks never run.
			if (global::java.lang.String.instancehelper_equals("9999-12-30", (object)str2)) {
				this.capabilities.add(global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.IS_TIME_DEPENDENT);
				return;
			}
			// A missing or zero-placeholder start counts as no start bound.
			if (str == null || global::java.lang.String.instancehelper_equals("0000-00-00", (object)str)) {
				str = "";
			}

			// A missing end, the open-end literal or the zero placeholder all count as no end
			// bound.
			if (str2 == null || global::java.lang.String.instancehelper_equals("9999-12-31", (object)str2) || global::java.lang.String.instancehelper_equals("0000-00-00", (object)str2)) {
				str2 = "";
			}

			// One real bound is enough. With a start of zeros and the open-end literal as end,
			// both locals become empty and no capability is added; with a real end date,
			// HAS_VALIDITY_TIME_SPAN is added.
			if (global::java.lang.String.instancehelper_length(str) > 0 || global::java.lang.String.instancehelper_length(str2) > 0) {
				this.capabilities.add(global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN);
				return;
			}
		}
		
		// Builds and caches a serialized name. With a validity span it has three parts: hierarchy
		// name, version, and the valid-to date as an integer from RsbolConverter.dateToInt.
		// Otherwise it has hierarchy name plus version when the version is non-empty, or the
		// hierarchy name alone. Capabilities are fixed at construction, so the cached value stays
		// consistent.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 61, 107, 112, 127, 23, 127, 2, 127, 4, 101, 
		186 })]
		public override string getName()
		{
			if (this.name == null) {
				if (this.supports(global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN)) {
					this.name = global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.ComponentSerializer.serialize(new string[] { this.getHierarchyName(), this.getVersion(), global::java.lang.Integer.ToString(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.dateToInt(this.getValidTo())) });
				} else {
					if (this.getVersion() != null && global::java.lang.String.instancehelper_length(this.getVersion()) > 0) {
						this.name = global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.ComponentSerializer.serialize(new string[] { this.getHierarchyName(), this.getVersion() });
					} else {
						this.name = global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.ComponentSerializer.serialize(new string[] { this.getHierarchyName() });
					}
				}
			}

			return this.name;
		}
		
		// Calls the base getName directly, skipping this class's override, so the result is the
		// plain name without version or date parts; getName uses this to avoid recursion.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)126)]
		public virtual string getHierarchyName()
		{
			return base.getName();
		}
		
		// Calls getNodeTypes first so the nodeTypes field is filled before the linear search;
		// returns null when no node type has this id.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 200, 103, 125, 108, 2, 232, 69 })]
		internal virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType getNodeType(int nodeTypeId)
		{
			this.getNodeTypes();
			global::java.util.Iterator iterator = this.nodeTypes.iterator();
			while (iterator.hasNext()) {
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType providerDtNodeType = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType)iterator.next();
				if (providerDtNodeType.getId() == nodeTypeId) {
					return providerDtNodeType;
				}
			}

			return null;
		}
		
		// Same pattern as getNodeType: getLevels fills the cache, then the first level whose
		// number matches is returned, or null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 125, 103, 125, 108, 2, 232, 69 })]
		internal virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtLevel getLevel(int levelNo)
		{
			this.getLevels();
			global::java.util.Iterator iterator = this.levels.iterator();
			while (iterator.hasNext()) {
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtLevel providerDtLevel = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtLevel)iterator.next();
				if (providerDtLevel.getLevelNumber() == levelNo) {
					return providerDtLevel;
				}
			}

			return null;
		}
		
		// Counts only the direct children of a node: I_LEVEL 1 with I_ONLY_COUNT set, and the
		// count is read from E_COUNT. A null node returns 0 without a remote call. The count is
		// not cached, so every call is one round trip.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 116, 102, 130, 103, 103, 113, 108, 144, 135 })]
		internal virtual int getChildrenCount(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNode node)
		{
			if (node == null) {
				return 0;
			}

			// Only node-specific parameters are added to the common request below; the function
			// runs only on execute.
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = this.createGetNodesFunction();
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			importingParameters.set("I_ID", ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristicMember)node).getId());
			importingParameters.set("I_LEVEL", 1);
			importingParameters.set("I_ONLY_COUNT", "X");
			rfcFunction.execute();
			return rfcFunction.getExportingParameters().getInt("E_COUNT");
		}
		
		// Loads descendants of a node down to the given depth and attaches them. A null node
		// returns an empty list without a remote call.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 91, 102, 136, 103, 103, 113, 140, 135, 103, 
		108, 122, 103, 104, 131 })]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/hierarchy/ProviderDtNode" +
			";I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProvid" +
			"erDtCharacteristicMember;>;")]
		internal virtual global::java.util.List getChildren(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNode node, int level)
		{
			ProviderDtHierarchy _0024this = this;
			if (node == null) {
				return global::java.util.Collections.emptyList();
			}

			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = this.createGetNodesFunction();
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			importingParameters.set("I_ID", ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristicMember)node).getId());
			importingParameters.set("I_LEVEL", level);
			rfcFunction.execute();
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = tablesParameters.getTable("E_T_MEMBERS");
			// The returned rows go through the characteristic, which builds member objects for
			// this hierarchy together with their presentations.
			global::java.util.List list = _0024this.characteristic.addMembers(this, table, rfcFunction.getExportTableParameter("E_T_MEMBER_PRESENTATION"));
			// At depth 1 every returned member is a direct child, so the list is attached as is.
			// Deeper reads return a subtree that has to be sorted under its parents.
			if (level == 1) {
				node.setChildren(list);
				return list;
			}

			// Rebuilds the subtree under the node from the rows' parent ids. This also replaces
			// the node's children and returns only the direct children.
			return this.setupNodesHierarchyStructure((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable)table, (global::java.util.List)list, node);
		}
		
		// Resolves a node by its sid, which must be negative. For example, 0 or 7 throws, while
		// -12 is looked up. The characteristic's member lookup is tried first, and a remote read
		// follows only when that finds nothing.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 242, 103, 159, 6, 114, 102, 103, 103, 108, 150, 135, 
		103, 109, 123, 109, 174 })]
		internal virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNode getNode(int sid)
		{
			ProviderDtHierarchy _0024this = this;
			if (sid >= 0) {
				throw new global::dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException(new global::java.lang.StringBuilder("Node sids are negativ: ").append(sid).ToString());
			}

			// The cast assumes any member found under a negative sid is a node.
			global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNode providerDtNode = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNode)_0024this.characteristic.getMember(sid);
			if (providerDtNode == null) {
				global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = this.createGetNodesFunction();
				global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
				// This read is keyed by the sid and the characteristic id, and sets no I_LEVEL.
				importingParameters.set("I_ID", sid);
				importingParameters.set("I_IOBJ_ID", _0024this.characteristic.getId());
				rfcFunction.execute();
				global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
				global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = tablesParameters.getTable("E_T_MEMBERS");
				global::java.util.List list = _0024this.characteristic.addMembers(this, table, rfcFunction.getExportTableParameter("E_T_MEMBER_PRESENTATION"));
				// Only the first returned member is used. If the remote read also finds nothing,
				// the method returns the null from the lookup above.
				if (list.size() > 0) {
					return (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNode)list.get(0);
				}
			}

			return providerDtNode;
		}
		
		// Builds the node type list once. Each NODE_TYPES row supplies only an ID, and the full
		// row for the ProviderDtNodeType comes from nodeTypesTable by that ID.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 228, 107, 113, 113, 102, 101, 127, 19, 13, 
		232, 69 })]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/hier" +
			"archy/ProviderDtNodeType;>;")]
		public virtual global::java.util.List getNodeTypes()
		{
			ProviderDtHierarchy _0024this = this;
			if (this.nodeTypes == null) {
				global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcTable = this.metaData.getTable("NODE_TYPES");
				this.nodeTypes = new global::java.util.ArrayList(((global::java.util.List)rfcTable).size());
				// Resets the table cursor so the loop sees every row, even if an earlier reader
				// left the cursor elsewhere.
				rfcTable.beforeFirstRow();
				while (rfcTable.nextRow()) {
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType providerDtNodeType = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType(_0024this.characteristic.getCube(), this, this.nodeTypesTable.getTableRowByFieldValue("ID", ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)rfcTable).getInt("ID")));
					this.nodeTypes.add((object)providerDtNodeType);
				}
			}

			return this.nodeTypes;
		}
		
		// Plain membership test on the list filled by the constructor.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)101)]
		public virtual bool supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
		{
			return this.capabilities.contains((object)capability);
		}
		
		// Returns a date only when HAS_VALIDITY_TIME_SPAN was set, so time-dependent hierarchies
		// and those without bounds get null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 97, 149, 118, 130 })]
		public virtual global::java.util.Date getValidTo()
		{
			if (this.capabilities.contains((object)dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN)) {
				// Parses the raw DATE_TO again, not the constructor's normalized local.
				// stringToDateEnd is used because this is the upper bound.
				return global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.stringToDateEnd(this.metaData.getString("DATE_TO"));
			}

			return null;
		}
		
		// Builds one ProviderDtLevel per LEVELS row on the first call and returns the cached list
		// afterwards.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 113, 107, 113, 113, 102, 101, 55, 200 })]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/hier" +
			"archy/ProviderDtLevel;>;")]
		public virtual global::java.util.List getLevels()
		{
			if (this.levels == null) {
				global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcTable = this.metaData.getTable("LEVELS");
				this.levels = new global::java.util.ArrayList(((global::java.util.List)rfcTable).size());
				rfcTable.beforeFirstRow();
				while (rfcTable.nextRow()) {
					this.levels.add((object)new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtLevel(rfcTable.getTableRow()));
				}
			}

			return this.levels;
		}
		
		// Read live from metadata on each call; getRootNodes and the search in getMembers both add
		// 1 to it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 107, 113 })]
		public virtual int getInitialDrillLevel()
		{
			return this.metaData.getInt("START_DRILL_LEVEL");
		}
		
		// Reads top-level nodes down to a depth one past drillLevel. For example, drillLevel 0
		// requests I_LEVEL 1 and drillLevel 2 requests I_LEVEL 3. The parameters match
		// createGetNodesFunction, but this calls the root-node function.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 129, 118, 103, 140, 113, 110, 123, 118, 151, 
		103, 150, 145, 135, 108, 107, 136, 109, 113, 112 })]
		[global::IKVM.Attributes.Signature("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtC" +
			"haracteristicMember;>;")]
		public virtual global::java.util.List getNodes(int drillLevel)
		{
			ProviderDtHierarchy _0024this = this;
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = this.metaData.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_DT_GET_ROOT_NODES");
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			_0024this.characteristic.configureGetMemberPresentations(rfcFunction);
			importingParameters.set("I_HIESID", this.getId());
			importingParameters.set("I_LEVEL", drillLevel + 1);
			importingParameters.set("I_INFOPROVIDER", _0024this.characteristic.getCube().getName());
			importingParameters.set("I_READ_MODE", this.getMemberAccessMode().getName());
			importingParameters.set("I_PRESENTATIONS", _0024this.characteristic.getMemberAccessPresentationsAsBitList(false));
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
			_0024this.characteristic.addRequestedAttributes(tablesParameters.getTable("I_T_ATTRIBUTES"));
			this.addNodeTypePresentattions(importingParameters.getTable("I_T_NODE_TYPE_PRESENTATIONS"));
			rfcFunction.execute();
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = tablesParameters.getTable("E_T_MEMBERS");
			// No rows returns an empty list and leaves roots and the characteristic untouched.
			if (((global::java.util.List)table).size() == 0) {
				return global::java.util.Collections.emptyList();
			}

			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable exportTableParameter = rfcFunction.getExportTableParameter("E_T_MEMBER_PRESENTATION");
			global::java.util.List list = _0024this.characteristic.addMembers(this, table, exportTableParameter);
			// A null parent makes the structure builder collect rows with parent id 0, so only
			// top-level members are stored in roots and returned; deeper rows hang under them as
			// children.
			this.roots = this.setupNodesHierarchyStructure((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable)table, (global::java.util.List)list, null);
			return this.roots;
		}
		
		// Prepares the shared get-nodes request: hierarchy id, info provider, read mode,
		// presentations, requested attributes and node-type presentations. It does not execute it,
		// so callers can add I_ID and level or count parameters first.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 112, 118, 103, 108, 113, 123, 118, 151, 155, 
		145 })]
		private global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction createGetNodesFunction()
		{
			ProviderDtHierarchy _0024this = this;
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = this.metaData.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_DT_GET_NODES");
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			_0024this.characteristic.configureGetMemberPresentations(rfcFunction);
			importingParameters.set("I_HIESID", this.getId());
			importingParameters.set("I_INFOPROVIDER", _0024this.characteristic.getCube().getName());
			// The read mode is taken at request time, so a later setMemberAccessMode affects every
			// request built afterwards.
			importingParameters.set("I_READ_MODE", this.getMemberAccessMode().getName());
			importingParameters.set("I_PRESENTATIONS", _0024this.characteristic.getMemberAccessPresentationsAsBitList(false));
			_0024this.characteristic.addRequestedAttributes(rfcFunction.getTablesParameters().getTable("I_T_ATTRIBUTES"));
			this.addNodeTypePresentattions(importingParameters.getTable("I_T_NODE_TYPE_PRESENTATIONS"));
			return rfcFunction;
		}
		
		// Links flat member rows into a tree by parent id. Row i of the table is paired with
		// element i of nodes, so both must be in the same order and the loop runs nodes.size()
		// times.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 161, 98, 102, 135, 141, 135, 98, 103, 104, 104, 109, 111, 145, 
		144, 102, 134, 233, 53, 235, 78, 102, 102, 103, 101, 167, 102, 162 })]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTable;Ljava/util/List<+Lcom" +
			"/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>" +
			";Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/hierarchy/ProviderDtN" +
			"ode;)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProvi" +
			"derDtCharacteristicMember;>;")]
		private global::java.util.List setupNodesHierarchyStructure(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table, global::java.util.List nodes, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNode parentNode)
		{
			// A null parent stands for the top, which is represented by parent id 0.
			int parentId = 0;
			if (parentNode != null) {
				parentId = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtCharacteristicMember)parentNode).getId();
			}

			// Only the top or a negative-id parent is processed. A parent with a non-negative id
			// gets an empty list back and its children are left unchanged.
			if (parentId < 0 || parentNode == null) {
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor memberAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor(table);
				global::java.util.ArrayList arrayList = null;
				int size = nodes.size();
				// Every call rescans all rows. Example: A(-1, parent 0, node), B(-2, parent -1,
				// node), C(5, parent -1, leaf). The top call collects A and recurses with A, which
				// collects B and C; B finds no child rows and gets null children, then A gets [B,
				// C], and the result is [A].
				for (int i = 0; i < size; i++) {
					// The table cursor is moved to row i before the accessor reads the parent id,
					// and the recursion moves it too. That is why the row is set again on every
					// iteration instead of relying on a cursor advance.
					table.setRow(i);
					int parentMemberId = memberAccessor.getParentMemberId((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)table);
					if (parentMemberId == parentId) {
						global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember providerDtCharacteristicMember = (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember)nodes.get(i);
						if (providerDtCharacteristicMember.getType().isNode()) {
							// Only node-type members are recursed into. The recursion fills that
							// node's children before the node is added to its parent's list.
							this.setupNodesHierarchyStructure((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable)table, (global::java.util.List)nodes, (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNode)providerDtCharacteristicMember);
						}

						if (arrayList == null) {
							arrayList = new global::java.util.ArrayList();
						}

						arrayList.add((object)providerDtCharacteristicMember);
					}
				}

				// A parent whose scan found no children gets null, not an empty list, as its
				// children.
				if (parentNode != null) {
					if (arrayList != null) {
						parentNode.setChildren((global::java.util.List)arrayList);
					} else {
						parentNode.setChildren(null);
					}
				}

				if (arrayList != null) {
					return (global::java.util.List)arrayList;
				}
			}

			// The empty case returns the shared immutable empty list, so callers should not add to
			// the result.
			return global::java.util.Collections.emptyList();
		}
		
		// Returns the explicitly set mode, or the characteristic's default when none is set;
		// setting null restores the default.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 99, 107, 137 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getMemberAccessMode()
		{
			if (this.memberAccessMode == null) {
				return this.getDefaultMemberAccessMode();
			}

			return this.memberAccessMode;
		}
		
		// Delegates filling the request table with node-type presentations to the mapper and
		// passes this hierarchy as its source.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 157, 103 })]
		private void addNodeTypePresentattions(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table)
		{
			dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchyNodeTypeRfcMapper.addNodeTypePresentattions(table, this);
		}
		
		// Searches hierarchy nodes by selection. The server returns a search tree, and the result
		// ids list the matches in that order. The search starts one level below the initial drill
		// level, for example level 3 when START_DRILL_LEVEL is 2. A null selection sends no
		// selection rows.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 33, 118, 103, 103, 118, 108, 113, 115, 123, 118, 156, 102, 107, 103, 104, 
		109, 112, 150, 101, 109, 103, 103, 104, 113, 151, 206, 113, 150, 135, 191, 4, 109, 110, 167, 101, 
		110, 116, 103, 234, 60, 233, 71 })]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponent;I" +
			")Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProvider" +
			"DtCharacteristicMember;>;")]
		public virtual global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent selection, int maxMembers)
		{
			ProviderDtHierarchy _0024this = this;
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfcFunction = this.metaData.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_DT_SEARCH_HRY_NODES");
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = rfcFunction.getImportingParameters();
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
			importingParameters.set("I_IOBJ_NAME", _0024this.characteristic.getName());
			importingParameters.set("I_GET_SEARCH_TREE", true);
			importingParameters.set("I_HIESID", this.getId());
			importingParameters.set("I_LEVEL", this.getInitialDrillLevel() + 1);
			importingParameters.set("I_INFOPROVIDER", _0024this.characteristic.getCube().getName());
			importingParameters.set("I_READ_MODE", this.getMemberAccessMode().getName());
			// Presentations come from the characteristic's full presentation set converted to a
			// bit list, unlike the node reads, which use the member access presentations.
			importingParameters.set("I_PRESENTATIONS", dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationBicsToRsbolBitList((global::java.util.Collection)_0024this.characteristic.getPresentations(), (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderInfoObject)null));
			if (selection != null) {
				// A component list sends its whole prepared selection table; I_NODE_TYPE is set
				// only when its info object is a node type.
				if (selection is global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList) {
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList providerDtComponentList = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList)selection;
					global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcSelectionMemberList = providerDtComponentList.getRfcSelectionMemberList();
					rfcFunction.setImportTableParameter("I_T_SELECTION", rfcSelectionMemberList);
					if (providerDtComponentList.getInfoObject() is global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNodeType) {
						importingParameters.set("I_NODE_TYPE", providerDtComponentList.getInfoObject().getName());
					}
				} else {
					// For a single component, one selection row is appended and the cursor is
					// moved onto it, so that setCorrespondingFields writes the component's state
					// into that new row.
					global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable importTableParameter = rfcFunction.getImportTableParameter("I_T_SELECTION");
					importTableParameter.appendRow();
					importTableParameter.lastRow();
					global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponent providerDtComponent = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponent)selection;
					if (providerDtComponent.getInfoObject() is global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNodeType) {
						importingParameters.set("I_NODE_TYPE", providerDtComponent.getInfoObject().getName());
					}

					((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)importTableParameter).setCorrespondingFields(providerDtComponent.getState());
				}
			}

			this.addNodeTypePresentattions(importingParameters.getTable("I_T_NODE_TYPE_PRESENTATIONS"));
			_0024this.characteristic.addRequestedAttributes(tablesParameters.getTable("I_T_ATTRIBUTES"));
			rfcFunction.execute();
			// The list returned here is not kept. The call runs before the id lookup below, which
			// resolves ids through characteristic.getMember.
			_0024this.characteristic.addMembers(this, tablesParameters.getTable("E_T_MEMBERS"), rfcFunction.getExportTableParameter("E_T_MEMBER_PRESENTATION"));
			// Only the ids in this table form the result, in table order, even though the whole
			// search tree was passed to the characteristic.
			global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = tablesParameters.getTable("E_T_SEARCH_RESULT_IDS");
			global::java.util.ArrayList arrayList = new global::java.util.ArrayList(((global::java.util.List)table).size());
			table.beforeFirstRow();
			while (table.nextRow()) {
				int @int = ((global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)table).getInt("ID");
				global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember providerDtCharacteristicMember = (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember)_0024this.characteristic.getMember(@int);
				// Ids that the characteristic cannot resolve are dropped, so the result can be
				// shorter than the id table.
				if (providerDtCharacteristicMember != null) {
					((global::java.util.List)arrayList).add((object)providerDtCharacteristicMember);
				}
			}

			return (global::java.util.List)arrayList;
		}
		
		// This hierarchy has no default of its own and always uses the characteristic's.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)464)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getDefaultMemberAccessMode()
		{
			ProviderDtHierarchy _0024this = this;
			return _0024this.characteristic.getDefaultMemberAccessMode();
		}
		
		// Name lookup goes straight to the characteristic, so it does not depend on this
		// hierarchy's cached nodes.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)380)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember getMember(string name)
		{
			ProviderDtHierarchy _0024this = this;
			return (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember)_0024this.characteristic.getMember(name);
		}
		
		// Returns the instance from ProviderDtHierarchySelectionCapabilities.getInstance; nothing
		// here depends on this hierarchy's state.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)482)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			return global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.getInstance();
		}
		
		// A fixed hierarchy is its own fixed form.
		public override ProviderDtHierarchy getFixHierarchy()
		{
			return this;
		}
		
		// A fixed hierarchy has no variable form, so this is always null.
		public override ProviderDtVariableHierarchy getVariableHierarchy()
		{
			return null;
		}
		
		public override bool hasAlternativeName()
		{
			return false;
		}
		
		// Returns the internal list itself, not a copy, so anything added to it also changes
		// supports and getName.
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/Provide" +
			"rMdHierarchyCapability;>;")]
		public virtual global::java.util.List getSupportedCapabilities()
		{
			return this.capabilities;
		}
		
		// Returns the lower validity bound only when HAS_VALIDITY_TIME_SPAN is set, and null
		// otherwise.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 81, 213, 113, 118, 134, 103, 130 })]
		public virtual global::java.util.Date getValidFrom()
		{
			if (this.capabilities.contains((object)dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.HAS_VALIDITY_TIME_SPAN)) {
				string @string = this.metaData.getString("DATE_FROM");
				// A missing or zero start is replaced by a fixed early fallback string. A
				// hierarchy that has only an end bound still gets a usable start, parsed with
				// stringToDateBegin.
				if (@string == null || global::java.lang.String.instancehelper_equals("0000-00-00", (object)@string)) {
					@string = "1000-01-01";
				}

				return global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.stringToDateBegin(@string);
			}

			return null;
		}
		
		public override bool isVariableHierarchy()
		{
			return false;
		}
		
		// Root nodes are the top-level nodes read down to one level past START_DRILL_LEVEL; every
		// call is a new remote read and overwrites roots.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtC" +
			"haracteristicMember;>;")]
		[global::IKVM.Attributes.LineNumberTable((ushort)201)]
		public virtual global::java.util.List getRootNodes()
		{
			return this.getNodes(this.getInitialDrillLevel());
		}
		
		// Forces the lazy load, then returns the first node type whose name equals the argument
		// exactly, or null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 216, 103, 125, 113, 2, 232, 69 })]
		public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType getNodeType(string nodeTypeName)
		{
			this.getNodeTypes();
			global::java.util.Iterator iterator = this.nodeTypes.iterator();
			while (iterator.hasNext()) {
				global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType providerDtNodeType = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType)iterator.next();
				if (global::java.lang.String.instancehelper_equals(providerDtNodeType.getName(), (object)nodeTypeName)) {
					return providerDtNodeType;
				}
			}

			return null;
		}
		
		// Delegates name lookup for many members to the characteristic; this hierarchy's nodes are
		// not consulted.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)385)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Ljava/lang/String;>;)Ljava/util/List<+Lcom/sap/ip/bi/bics/data" +
			"access/provider/designtime/IProviderDtCharacteristicMember;>;")]
		public virtual global::java.util.List getMembers(global::java.util.List names)
		{
			ProviderDtHierarchy _0024this = this;
			return _0024this.characteristic.getMembers(names);
		}
		
		// Applies this hierarchy's sorting to the characteristic only for this read, then sets it
		// back to null. The reset is not in a finally block, so an exception from getMembers
		// leaves this sorting on the characteristic.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 20, 113, 109, 108 })]
		[global::IKVM.Attributes.Signature("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDt" +
			"CharacteristicMember;>;")]
		public virtual global::java.util.List getMembers(int maxMembers)
		{
			ProviderDtHierarchy _0024this = this;
			_0024this.characteristic.setMemberAccessSorting(this.getSorting());
			global::java.util.List members = _0024this.characteristic.getMembers(maxMembers);
			_0024this.characteristic.setMemberAccessSorting(null);
			return members;
		}
		
		// Passes 0 as maxMembers to the search overload.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)398)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponent;" +
			")Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProvider" +
			"DtCharacteristicMember;>;")]
		public virtual global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent selection)
		{
			return this.getMembers(selection, 0);
		}
		
		// The available modes belong to the characteristic; this hierarchy only keeps its own
		// choice among them.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)459)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/Provider" +
			"MemberAccessMode;>;")]
		public virtual global::java.util.List getMemberAccessModes()
		{
			ProviderDtHierarchy _0024this = this;
			return _0024this.characteristic.getMemberAccessModes();
		}
		
		// Changes I_READ_MODE for every request built afterwards; null returns to the
		// characteristic's default.
		public virtual void setMemberAccessMode(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode mode)
		{
			this.memberAccessMode = mode;
		}
		
		// Forwarder that returns getMember(string) under the broader interface member type; the
		// explicit interface implementation below routes through it.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable((ushort)1)]
		[global::IKVM.Attributes.NameSig("getMember", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProvide" +
			"rDtInfoObjectMember;")]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember __n839df2e714f61d88f0e438f7(string s)
		{
			return this.getMember(s);
		}
		
		// Forwarder that exposes getMemberAccessSelectionCapabilities under the interface return
		// type.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)1)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.NameSig("getMemberAccessSelectionCapabilities", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCa" +
			"pabilities;")]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities __nabc133dee23973bfe43a6e7b()
		{
			return this.getMemberAccessSelectionCapabilities();
		}
		
		// Forwarder that exposes getFixHierarchy, which is this instance, under the interface
		// return type.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.NameSig("getFixHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHie" +
			"rarchy;")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.LineNumberTable((ushort)1)]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy __n2e5316021545a137a3484d17()
		{
			return this.getFixHierarchy();
		}
		
		// Forwarder that exposes getVariableHierarchy, always null here, under the interface
		// return type.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::IKVM.Attributes.NameSig("getVariableHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtVariableHie" +
			"rarchy;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTable((ushort)1)]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtVariableHierarchy __nae267f90cb37127dba11d3ad()
		{
			return this.getVariableHierarchy();
		}
		
		// Explicit interface implementations route each call through the matching forwarder above,
		// so all paths reach the same public methods.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtVariableHierarchy global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase.getVariableHierarchy()
		{
			return this.__nae267f90cb37127dba11d3ad();
		}
		
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy global::dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase.getFixHierarchy()
		{
			return this.__n2e5316021545a137a3484d17();
		}
		
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor.getMemberAccessSelectionCapabilities()
		{
			return this.__nabc133dee23973bfe43a6e7b();
		}
		
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor.getMember(string a)
		{
			return this.__n839df2e714f61d88f0e438f7(a);
		}
	
		// The hierarchy id from metadata, read on each call and sent as I_HIESID in every node and
		// search request.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable((ushort)96)]
		public virtual int getId()
		{
			return this.metaData.getInt("ID");
		}
	}
}
