using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.cube;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy;
using dramevel.ip.bi.bics.exceptions;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime {

	public partial class ProviderDtCharacteristic : ProviderDtCharacteristicBase, IProviderMemberAccessModeSupport,
			IProviderDtSortingSupport, IProviderDtAttributeContainerInternal {
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchyBase hierarchy;
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtAttributeContainer attributeContainer;

		internal java.util.List hierarchies;

		internal bool hierarchiesRead;

		internal dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable hierarchiesTable;

		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtMemberAccessModeSupport memberAccessModeSupport;

		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSorting memberAccessSortingToApply;

		internal dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable nodeTypes;

		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSorting runtimeSorting;

		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSorting sorting;

		private ProviderDtAttributeContainer getAttributeContainer() {
			if (attributeContainer == null) {
				attributeContainer = new ProviderDtAttributeContainer(this);
			}
			return attributeContainer;
		}

		private string getAssignedHierarchyName() {
			return metaData.getString("HIENM");
		}

		/**
		 * Returns whether a hierarchy is assigned to this characteristic.
		 *
		 * @return <code>true</code> if hierarchy is assigned, <code>false</code> otherwise.
		 */
		public override bool isHierarchyAssigned() {
			if (getAssignedHierarchyName() != null
			    && getAssignedHierarchyName().Length > 0) {
				return true;
			}
			return false;
		}

		/**
		 * Check if assigned hierarchy is a variable hierarchy.
		 */
		private bool isHierarchyVariable() {
			// HIE name is substitute with variable ?
			if (metaData.getInt("HIENMFLAG") > 1) {
				return true;
			}
			// Version substitute with variable ?
			if (metaData.getInt("VERSIONFLAG") > 1) {
				return true;
			}
			// Date substitute with variable ?
			if (metaData.getInt("DATETOFLAG") > 1) {
				return true;
			}
			return false;
		}

		private ProviderDtHierarchy getHierarchyFromTable(
		        string hName,
		        string version,
		        java.util.Date dateTo) {
			// Returns null on an empty table, because firstRow followed by the do-while would
			// otherwise read a row that does not exist.
			if (hierarchiesTable.isEmpty()) {
				return null;
			}
			hierarchiesTable.firstRow();
			do {
				// A row must match name, version and the base info object name; rows of other
				// characteristics in the shared table are skipped.
				if (hierarchiesTable.getString("NAME").Equals(hName)
				    && hierarchiesTable.getString("INFO_OBJECT_NAME").Equals(getBaseInfoObjectName())
				    && stringEquals(version, hierarchiesTable.getString("VERSION"))) {
					string validFrom = hierarchiesTable.getString("DATE_FROM");
					string validTo = hierarchiesTable.getString("DATE_TO");

					// An empty or "0000-00-00" start date means no lower bound, so the start check
					// below is skipped.
					if (validFrom == null || validFrom.Equals("0000-00-00")) {
						validFrom = "";
					}
					// "9999-12-31" and "0000-00-00" as end dates mean no upper bound. Both bounds
					// are inclusive: the start is taken from the beginning of its day and the end
					// from the end of its day.
					if (validTo == null || validTo.Equals("9999-12-31") || validTo.Equals("0000-00-00")) {
						validTo = "";
					}

					if (dateTo != null) {
						if (((validFrom.Length == 0) || dateTo.getTime() >= RsbolConverter
						        .stringToDateBegin(validFrom)
						        .getTime())
						    && ((validTo.Length == 0) || dateTo.getTime() <= RsbolConverter
						      .stringToDateEnd(validTo)
						      .getTime())) {
							return new ProviderDtHierarchy(
							   this,
							   hierarchiesTable.getTableRow(),
							   nodeTypes);
						}
					} else {
						return new ProviderDtHierarchy(
						   this,
						   hierarchiesTable.getTableRow(),
						   nodeTypes);
					}
				}
			} while (hierarchiesTable.nextRow());
			// Null means no row matched name, version and key date; getHierarchy then returns null
			// as well.
			return null;
		}

		/**
		 * Returns the hierarchy assigned to this characteristic. Returns {@code null} if no hierarchy is
		 * assigned.
		 */
		public new virtual ProviderDtHierarchyBase getHierarchy() {
			// Only the first call resolves the hierarchy; later calls reuse the cached object but
			// still re-apply the active flag and runtime sorting from the metadata.
			if (hierarchy == null) {
				if (!isHierarchyAssigned()) {
					return null;
				}
				if (isHierarchyVariable()) {
					hierarchy = new ProviderDtVariableHierarchy(this, metaData);
				} else {
					// The fixed hierarchy is looked up in the table only while the hierarchy list
					// has not been built; once getHierarchies has filled it, a fresh lookup here
					// throws instead.
					if (hierarchies == null) {
						string hName = getAssignedHierarchyName();
						string version = metaData.getString("VERSION");
						// The key date comes from the integer field DATETO; when it converts to
						// null, getHierarchyFromTable accepts the first matching row whatever its
						// validity range.
						java.util.Date dateTo = RsbolConverter.intToDate(metaData.getInt("DATETO"));
						hierarchy = getHierarchyFromTable(hName, version, dateTo);
					} else
						throw new BIBaseRuntimeException("No hierarchy information available!");
				}
			}
			if (hierarchy != null) {
				hierarchy.setActive(metaData.getBoolean("HRY_ACTIVE"));

				if (metaData.hasField("HIERARCHY_SORTING")) {
					hierarchy.setRuntimeSorting(new ProviderDtSorting(this, metaData
					        .getStructure("HIERARCHY_SORTING")));
				}
			}
			return hierarchy;
		}

		public override dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase getHierarchyBase() {
			return getHierarchy();
		}

		protected internal ProviderDtCharacteristic(
		        ProviderDtQuery query,
		        IRfcStructure metaData) : base(query, metaData, query.getDefinitionAccessor()) {
			memberAccessSortingToApply = null;

			// Hierarchies count as read only when the characteristic is used for navigation and
			// the query has loaded them; otherwise getHierarchies fetches them on demand.
			hierarchiesRead = metaData.getBoolean("USED_FOR_NAVIGATION")
			                  && query.areHierarchiesRead();
			hierarchiesTable = queryDefinitionAccessor.getHierchiesTable();
			nodeTypes = queryDefinitionAccessor.getNodeTypesTable();
		}

		/// <summary>
		/// This constructor does not set hierarchiesTable, hierarchiesRead or nodeTypes, so
		/// getHierarchies always takes the remote-call path.
		/// </summary>
		public ProviderDtCharacteristic(ProviderDtCube cube, IRfcStructure metaData) : base(cube, metaData) {
			memberAccessSortingToApply = null;
		}

		/// <summary>
		/// A null string equals an empty string, e.g. stringEquals(null, "") is true and
		/// stringEquals(null, "A") is false.
		/// </summary>
		internal virtual bool stringEquals(string a, string b) {
			if (a == b) {
				return true;
			}
			if (a == null) {
				if (b.Length == 0) {
					return true;
				}
				return false;
			}
			if (b == null) {
				if (a.Length == 0) {
					return true;
				}
				return false;
			}
			return a.Equals(b);
		}

		/**
		 * Create all hierarchies of this characteristic from the given table.
		 *
		 * @param table Table containing all hierarchies of this characteristic.
		 */
		private void createHierarchies(IRfcTable table) {
			java.util.LinkedHashMap hierMap = new java.util.LinkedHashMap();
			if (table != null) {
				table.beforeFirstRow();
				while (table.nextRow()) {
					if (table.getString("INFO_OBJECT_NAME").Equals(getBaseInfoObjectName())) {
						ProviderDtHierarchy h = new ProviderDtHierarchy(this, table
						        .getTableRow(), nodeTypes);
						// The hierarchy already resolved by getHierarchy is reused in place of the
						// new row object when the names match, so both lists share one instance.
						if (this.hierarchy != null && !this.hierarchy.isVariableHierarchy()
						    && this.hierarchy.getName().Equals(h.getName())) {
							h = this.hierarchy.getFixHierarchy();
						}

						// Keyed by hierarchy id, so a later row with the same id replaces the
						// earlier one while the map keeps the first insertion order.
						hierMap.put(java.lang.Integer.valueOf(h.getId()), h);
					}
				}
			}
			hierarchies = new java.util.ArrayList(hierMap.values());
		}

		/**
		 * Returns the sorting of this characteristic which was requested from the user.
		 *
		 * @return sorting of this characteristic
		 */
		public virtual ProviderDtSorting getSorting() {
			if (sorting == null) {
				sorting = new ProviderDtSorting(this, metaData.getStructure("MEMBER_ACCESS_SORTING"));
			}

			return sorting;
		}

		/**
		 * Returns the attributes of this characteristic.
		 *
		 * @return the attributes of this characteristic.
		 */
		public override java.util.List getAttributes() {
			return getAttributeContainer().getAttributes();
		}

		private ProviderDtMemberAccessModeSupport getMemberAccessSupport() {
			if (memberAccessModeSupport == null) {
				memberAccessModeSupport = new ProviderDtMemberAccessModeSupport(metaData);
			}

			return memberAccessModeSupport;
		}

		/**
		 * Returns the hierarchies of this characteristic.
		 */
		public override java.util.List getHierarchies() {
			if (hierarchies == null) {
				// Read Hierarchies
				getHierarchy();
				// When the query has already read the hierarchies, the shared table is used;
				// otherwise they are fetched by a remote call for this characteristic and cube.
				if (hierarchiesRead) {
					createHierarchies(hierarchiesTable);
				} else {
					IRfcFunction func = metaData.getRfcProxy()
					.createFunctionWithGracefulFailure("BICS_DT_GET_HIERARCHIES");
					IRfcStructure importingParams = func.getImportingParameters();
					importingParams.set("I_CHARACTERISTIC_NAME", getBaseInfoObjectName());
					importingParams.set("I_INFOPROVIDER", getCube().getName());
					string error = func.execute();
					// Any error text returned by the remote call aborts the read; hierarchies then
					// stays null, so the next call tries again.
					if (error != null) {
						throw new BicsProgrammErrorException();
					}

					// evaluate result, create new hierarchies
					IRfcStructure exportingParams = func.getExportingParameters();
					// The node types returned by the call replace the query-level ones and must be
					// set before createHierarchies, because each hierarchy is built with them.
					nodeTypes = exportingParams.getTable("E_T_NODE_TYPES");
					createHierarchies(exportingParams
					        .getTable("E_T_HIERARCHIES"));
					hierarchiesRead = true;
				}
			}
			return hierarchies;
		}

		/**
		 * Returns the sorting of the runtime structure.
		 *
		 * @return sorting of this characteristic
		 */
		public virtual ProviderDtSorting getRuntimeSorting() {
			if (runtimeSorting == null) {
				runtimeSorting = new ProviderDtSorting(this, metaData.getStructure("RESULT_SET_SORTING"));
			}

			return runtimeSorting;
		}

		/**
		 * Returns the next higher dimension to this root characteristic.
		 *
		 * @return dimension of this characteristic.
		 */
		public override dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtDimension getDimension() {
			return getQuery().getDimension(metaData.getString("DIMENSION"));
		}

		[global::IKVM.Attributes.NameSig("createMember", "(Ldramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy;IIII)Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;")]
		protected internal override dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember __n6ca609e0eb7e92b01bb7fa29(ProviderDtHierarchy hierarchy, int sid, int parentId, int nodeTypeId, int level) {
			return createMember(hierarchy, sid, parentId, nodeTypeId, level);
		}

		public virtual ProviderDtCharacteristicMember createMember(ProviderDtHierarchy hierarchy,
		        int sid,
		        int parentId,
		        int nodeTypeId,
		        int level) {
			// A non-negative sid stands for a plain characteristic member, which is not registered
			// in any map; a negative sid stands for a hierarchy node, which is registered both on
			// the characteristic and on its node type.
			if (sid >= 0) {
				return new ProviderDtCharacteristicMember(this, sid);
			}
			ProviderDtNode member = new ProviderDtNode(sid, hierarchy, parentId, nodeTypeId, level);
			getMembersMap().put(java.lang.Integer.valueOf(sid), member);
			member.getNodeType().getMembersMap().put(java.lang.Integer.valueOf(sid), member);
			return member;
		}

		protected internal virtual void setupAttributes(IRfcTable attributesTable) {
			getAttributeContainer().setupAttributes(attributesTable);
		}

		public override java.util.List getRuntimeAttributesForType(PresentationType type) {
			return getAttributeContainer().getRuntimeAttributesForType(type);
		}

		/**
		 * Returns the date for the given hierarchy characteristic, which was used to retrieve the
		 * structure.
		 *
		 * @return due date, where the hierarchy structure is valid
		 * @throws UnsupportedOperationException if this is hierarchy characteristic without given
		 *             hierarchy
		 *             structure.
		 */
		public override java.util.Date getHierarchyDueDate() {
			// A due date exists only for a fixed hierarchy whose date is not filled by a variable.
			if (getHierarchy() == null || metaData.getInt("DATETOFLAG") > 1) {
				throw new java.lang.UnsupportedOperationException();
			}

			return metaData.getCalendarDay("DATETO");
		}

		/**
		 * Returns the list of additional special member access mode supporting attributes.
		 *
		 * @return List of additional special member access mode supporting attributes.
		 */
		public override java.util.List getMemberAccessAttributes() {
			return getAttributeContainer().getMemberAccessAttributes();
		}

		protected internal override void adjustGetMembersFunction(
		        IRfcFunction function) {

			// A sorting set by setMemberAccessSorting takes precedence over the user sorting and
			// stays in place until it is replaced.
			if (memberAccessSortingToApply == null) {
				function.getImportingParameters().set("I_S_SORTING", getSorting().getState());
			} else {
				// adjust requested get members function to apply member access sorting in case of
				// member sorting
				function.getImportingParameters().set("I_S_SORTING", memberAccessSortingToApply.getState());
			}
		}

		protected internal override void addRequestedAttributes(IRfcTable function) {
			getAttributeContainer().addRequestedAttributes(function);
		}

		/**
		 * Returns an {@code ProviderDtAttribute} by ID.
		 *
		 * @param  attributeId with it is attribute ID to get.
		 * @return The attribute object.
		 */
		public virtual ProviderDtAttribute getAttributeById(int attributeId) {
			java.util.Iterator l_attributesIterator = getAttributes().iterator();
			while (l_attributesIterator.hasNext()) {
				ProviderDtAttribute attribute = (ProviderDtAttribute) l_attributesIterator.next();
				// The search is linear over all attributes and returns null when no id matches.
				if (attributeId == attribute.getId()) {
					return attribute;
				}
			}
			return null;
		}

		protected internal override void configureGetMemberPresentations(IRfcFunction function) {
			IRfcStructure importing_structure = function.getImportingParameters();

			importing_structure.set("I_IOBJ_NAME", getName());
		}

		/**
		 * Retrieves the access modes currently supported by this characteristic.
		 *
		 * @return The list of all access modes supported by this characteristic.
		 */
		public virtual java.util.List getMemberAccessModes() {
			return getMemberAccessSupport().getMemberAccessModes();
		}

		/**
		 * Retrieves the default access mode of this characteristic.
		 */
		public virtual IMemberAccessMode getDefaultMemberAccessMode() {
			return getMemberAccessSupport().getDefaultMemberAccessMode();
		}

		/**
		 * Retrieves the access mode of this characteristic.
		 */
		public virtual IMemberAccessMode getMemberAccessMode() {
			return getMemberAccessSupport().getMemberAccessMode();
		}

		/**
		 * Sets the access mode for this characteristic.
		 *
		 * @param mode The access mode to set.
		 */
		public virtual void setMemberAccessMode(IMemberAccessMode mode) {
			getMemberAccessSupport().setMemberAccessMode(mode);
		}

		/**
		 * Sets the given {@code ProviderDtSorting} object for characteristic membersorting. The
		 * sorting is set into the next
		 * {@code getMembers} call for this characteristic.
		 *
		 * @param sorting The sorting defining the membersorting for this characteristic.
		 */
		public virtual void setMemberAccessSorting(ProviderDtSorting sorting) {
			memberAccessSortingToApply = sorting;
		}

		/**
		 * Returns a list of all hierarchies of this characteristic with given hierarchy
		 * name.
		 * The list is empty if no hierarchy with the given name exists.
		 */
		public virtual java.util.List getHierarchies(string hierarchyName) {
			java.util.ArrayList hierList = new java.util.ArrayList();
			java.util.Iterator it = getHierarchies().iterator();

			ProviderDtHierarchy hier;

			while (it.hasNext()) {
				hier = (ProviderDtHierarchy) it.next();
				// Compares getHierarchyName, not getName, so several versions or dates of one
				// hierarchy can all be returned.
				if (hier.getHierarchyName().Equals(hierarchyName)) {
					hierList.add(hier);
				}
			}
			return hierList;
		}

		/// <summary>
		/// Drops the cached objects so that they can be released; using this instance after destroy
		/// is not supported.
		/// </summary>
		public override void destroy() {
			base.destroy();
			attributeContainer = null;
			hierarchies = null;
			hierarchy = null;
			memberAccessModeSupport = null;
			nodeTypes = null;
			hierarchiesTable = null;
			sorting = null;
			runtimeSorting = null;
		}

		IProviderDtSorting IProviderDtSortingSupport.getSorting() {
			return getSorting();
		}

		IProviderDtSorting IProviderDtSortingSupport.getRuntimeSorting() {
			return getRuntimeSorting();
		}
	}
}
