/*
 * Specializes a provider characteristic for one bound to a member variable. When the variable is
 * input-enabled, hierarchy lookup, hierarchy setting and member reads go through the variable's
 * container and server functions; otherwise each override falls back to the base characteristic.
 * getMdHierarchies fills the varHierarchies cache from one remote call, getMdHierarchy searches
 * that cache first, and resetHierarchyCache clears it. setHierarchy synchronizes the container,
 * sends the chosen hierarchy to the server, swaps the registered hierarchy object and raises a
 * state-changed event. The member-reading overloads synchronize the container before reading, and
 * the non-unique-member flag lives on the variable.
 */
using System;
using System.Runtime.CompilerServices;
using java.util;
using ikvm.runtime;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor {
	public class ProviderVariableCharacteristic : ProviderCharacteristic {
		/// <summary>
		/// The member variable this characteristic is bound to. Its input-enabled flag chooses
		/// between the variable-specific paths and the base behavior, and its container is what
		/// gets synchronized with the server.
		/// </summary>
		protected internal ProviderCharacteristicMemberVariable variable;
		
		/// <summary>
		/// Cached, locked list of the variable's hierarchies. Null means the list must be fetched
		/// again, as after resetHierarchyCache.
		/// </summary>
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderMdHierarchy;>;")]
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase varHierarchies;
		
		/// <summary>
		/// Valid-from date of the last non-null hierarchy passed to setHierarchy. It is sent again
		/// as the due date when setHierarchy is called with null.
		/// </summary>
		private Date lastDueDate;
		
		/// <summary>
		/// Returns the hierarchies available for the variable. The list is reloaded when nothing is
		/// cached or the container is out of sync with the server; otherwise the cached list is
		/// returned unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderMdHierarchy;>;")]
		[LineNumberTable(new byte[] {66, 112, 233, 69, 127, 1, 113, 103, 118, 123, 103, 103, 108, 119, 108, 134, 99, 127, 11, 131, 103, 126, 101, 158, 139, 140})]
		
		public override List getMdHierarchies() {
			// Variables that are not input-enabled use the characteristic's own hierarchy list.
			if (!variable.isInputEnabled()) {
				return base.getMdHierarchies();
			}
			if (varHierarchies == null || !variable.container.isInSyncWithServer()) {
				// The function takes the variable id and container handle and returns the
				// hierarchy catalog in table E_T_HIERARCHY_CAT.
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_VAR_GET_HIERARCHIES");
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importing = function.getImportingParameters();
				importing.set("I_VARIABLE_ID", variable.getId());
				importing.set("I_VARIABLE_CONTAINER_HANDLE", variable.container.getContainerHandle());
				function.execute();
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tables = function.getTablesParameters();
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable table = tables.getTable("E_T_HIERARCHY_CAT");
				// Capacity comes from the row count. An empty table still yields an empty, locked,
				// cached list, so the call is not repeated until the container goes out of sync or
				// the cache is reset.
				varHierarchies = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getApplication(), table.size());
				if (table.size() > 0) {
					table.firstRow();
					do {
						int isAdhoc = 0;
						// A row becomes a transient hierarchy only if the table has the ad hoc
						// column and that row's value is true. Otherwise, including when the
						// column is absent, a regular hierarchy is built.
						if (table.hasField(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.IS_ADHOC_HIERARCHY.getName()) 
						    && table.getBoolean(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.ProviderMdHierarchyCapability.IS_ADHOC_HIERARCHY.getName())) {
							isAdhoc = 1;
						}
						if (isAdhoc > 0) {
							varHierarchies.add(new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderTransientMdHierarchy(table.getTableRow(), this, abapVersion));
						} else {
							varHierarchies.add(new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderMdHierarchy(table.getTableRow(), this, abapVersion));
						}
					} while (table.nextRow());
				}
				// The list is locked before it is cached and returned, so callers cannot change
				// the shared hierarchies.
				varHierarchies.setLocked(true);
			}
			return varHierarchies;
		}
		
		/// <summary>
		/// Passes all provider data to the base characteristic and keeps the variable for the
		/// overrides below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {8, 111, 104})]
		public ProviderVariableCharacteristic(dramevel.ip.bi.@base.application.service.ISystemService service, dramevel.ip.bi.@base.@event.IEventSource selectionStateChangeSource, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state, ProviderCharacteristicMemberVariable variable, int abapVersion) : base(service, selectionStateChangeSource, metaData, state, abapVersion) {
			this.variable = variable;
		}
		
		/// <summary>
		/// Builds the selection capabilities once, from the variable's metadata and this
		/// characteristic's metadata. The flat-mode property is read on every call but only affects
		/// the first build, because the result stays in selectionCapabilities.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {17, 123, 98, 123, 130, 107, 189})]
		public override dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getSelectionStateCapabilities() {
			string flatModeSetting = (string) getServiceBase().getProperties().getProperty("VARIABLE_HNV_FLAT_MODE");
			int flatMode = 0;
			// Flat mode is on only when the property equals the text of Boolean TRUE, ignoring
			// case. For example, "TRUE" or "true" enables it, while a missing value or "yes"
			// leaves it off.
			if (flatModeSetting != null && java.lang.String.instancehelper_equalsIgnoreCase(flatModeSetting, java.lang.Boolean.TRUE.ToString())) {
				flatMode = 1;
			}
			if (selectionCapabilities == null) {
				selectionCapabilities = new ProviderVariableSelectionCapabilities(variable.getMetaData(), metaData, flatMode > 0);
			}
			return selectionCapabilities;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(85)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getMemberPresentationForSelection(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType) {
			return base.getMemberPresentationForSelection(componentType);
		}
		
		/// <summary>
		/// Finds a hierarchy by name, version and due date. For input-enabled variables the cached
		/// list is searched first. On a miss, or with no cache, getMdHierarchies is called, which
		/// may reload from the server, and the search is repeated on its result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {45, 112, 172, 107, 112, 102, 226, 69})]
		public override dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy getMdHierarchy(string name, string version, Date dueDate) {
			if (!variable.isInputEnabled()) {
				return base.getMdHierarchy(name, version, dueDate);
			}
			if (varHierarchies != null) {
				dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy cached = getMdHierarchy(varHierarchies, name, version, dueDate);
				if (cached != null) {
					return cached;
				}
			}
			return getMdHierarchy(getMdHierarchies(), name, version, dueDate);
		}
		
		/// <summary>
		/// Applies a hierarchy to an input-enabled variable on the server. With null, no name or
		/// version is sent, so the call carries only the characteristic name, the last due date
		/// and, if supported, the presentation bits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {106, 112, 103, 133, 178, 113, 103, 113, 102, 108, 113, 145, 113, 112, 151, 103, 102, 102, 159, 18, 191, 9, 107, 145, 103, 102, 103, 127, 5, 177, 171, 117, 178})]
		public override void setHierarchy(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy hierarchy) {
			if (!variable.isInputEnabled()) {
				base.setHierarchy(hierarchy);
			} else {
				// The container is synchronized first so the server works on the current variable
				// state.
				variable.container.syncronizeWithServer(true);
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function = getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_VAR_SET_HIERARCHY");
				dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importing = function.getImportingParameters();
				importing.set("I_CHARACTERISTIC_NAME", getName());
				if (hierarchy != null) {
					// The date is remembered so that a later call with null sends the same due
					// date.
					lastDueDate = hierarchy.getValidFrom();
					importing.set("I_NAME", hierarchy.getHierarchyName());
					importing.set("I_VERSION", hierarchy.getVersion());
				}
				importing.set("I_DUEDATE", lastDueDate);
				// The presentation bit list is set only when the function declares that parameter.
				if (importing.hasField("I_PRESENTATION_BIT_LIST")) {
					importing.set("I_PRESENTATION_BIT_LIST", dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationBicsToRsbolBitList((Collection) getMemberAccessPresentations(), (ProviderInfoObject) null));
				}
				string error = function.execute();
				// A non-null result from execute is an error message and becomes an
				// InvalidHierarchySetting exception, which names the hierarchy when one was given.
				// The current hierarchy object is left in place, though lastDueDate has already
				// been updated.
				if (error != null) {
					if (hierarchy != null) {
						dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
						throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidHierarchySetting", new object[]{getName(), hierarchy.getName(), error}));
					} else {
						dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException.hst();
						throw java.lang.Throwable.__unmap(new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException("InvalidHierarchySetting", new object[]{getName(), error}));
					}
				}
				// The old hierarchy stops forwarding state changes to this characteristic before
				// it is dropped.
				if (this.hierarchy != null) {
					this.hierarchy.unregisterEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
				}
				this.hierarchy = null;
				if (hierarchy != null) {
					dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exporting = function.getExportingParameters();
					// The new hierarchy is built from the metadata and state structures the server
					// returned. It is then registered so its state changes reach this
					// characteristic.
					this.hierarchy = createHierarchy(hierarchy, 0, exporting.getStructure("E_SX_HIERARCHY_META_DATA"), exporting.getStructure("E_SX_HIERARCHY_STATE"));
					this.hierarchy.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
				}
				// Listeners are notified even when the hierarchy was cleared to null.
				raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
				// Server state from this call is written back to the container unless the
				// container is already submitted.
				if (!variable.container.isSubmitted()) {
					variable.container.applyServerState(function, false);
				}
			}
		}
		
		/// <summary>
		/// Input-enabled variables synchronize their container before members are read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 94, 112, 146})]
		public override List getMembers() {
			if (variable.isInputEnabled()) {
				variable.container.syncronizeWithServer(true);
			}
			return base.getMembers();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 106, 112, 146})]
		public override List getMembers(int maxMembers) {
			if (variable.isInputEnabled()) {
				variable.container.syncronizeWithServer(true);
			}
			return base.getMembers(maxMembers);
		}
		
		/// <summary>
		/// Synchronization is skipped only when the selection is a single member, or a
		/// characteristic selection whose components are all single members. An empty component
		/// list also skips it. For example, a list of two single members followed by a range sets
		/// needsSync to 1 at the range and ends the loop. A null selection always synchronizes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 119, 144, 110, 118, 112, 108, 110, 63, 4, 174, 101, 162, 102, 178})]
		public override List getMembers(dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, int maxMembers) {
			if (variable.isInputEnabled()) {
				int needsSync = selection == null ? 1 : 0;
				if (needsSync == 0 && selection.getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER) {
					if (selection.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION) {
						List components = ((dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList) selection).getComponents();
						for (int i = 0; i < components.size() && needsSync == 0; i++) {
							dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent component = (dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent) components.get(i);
							needsSync = component.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER ? 0 : 1;
						}
					} else {
						needsSync = 1;
					}
				}
				if (needsSync > 0) {
					variable.container.syncronizeWithServer(true);
				}
			}
			return base.getMembers(selection, maxMembers);
		}
		
		/// <summary>
		/// Marks the variable as holding non-unique members without calling the base handling.
		/// resetMembersCache clears the flag again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 141, 108})]
		protected internal override void handleNonUniqueMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member, object oldValue) {
			variable.setContainsNonUniqueMembers(true);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 77, 67, 135, 108})]
		public override void resetMembersCache(bool onlyNodes) {
			// The base member cache is cleared first, then the flag set by handleNonUniqueMember.
			base.resetMembersCache(onlyNodes);
			variable.setContainsNonUniqueMembers(false);
		}
		
		/// <summary>
		/// Selection state is supported only while the variable is input-enabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(270)]
		public override bool supportsSelectionState() {
			return variable.isInputEnabled();
		}
		
		/// <summary>
		/// Drops the cached list so the next getMdHierarchies call fetches it from the server.
		/// </summary>
		internal virtual void resetHierarchyCache() {
			varHierarchies = null;
		}
		
		/// <summary>
		/// The base call's return value is ignored. DISPLAY_KEY_MIXED_COMPOUNDMENT is removed from
		/// the supportedPresentations field itself, and the result of unmodifiableList on that
		/// field is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
		[LineNumberTable(new byte[] {160, 165, 135, 117, 145})]
		public override List getPresentations() {
			base.getPresentations();
			if (supportedPresentations.contains(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)) {
				supportedPresentations.remove(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
			}
			return supportedPresentations.unmodifiableList();
		}
		
		/// <summary>
		/// True only when a variable is set and its subtype is HIERARCHY_NODE.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 174, 107, 130})]
		public virtual bool isHierarchyNodevariable() {
			if (variable == null) {
				return false;
			}
			if (variable.getVariableSubType() == dramevel.ip.bi.@base.application.variables.VariableSubType.HIERARCHY_NODE) {
				return true;
			}
			return false;
		}
	}
}
