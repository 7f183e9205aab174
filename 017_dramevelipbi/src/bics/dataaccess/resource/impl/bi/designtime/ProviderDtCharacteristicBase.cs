/*
 * Base class for design-time characteristics built from an RFC metadata structure, either inside a
 * query with a query definition accessor or directly on a cube without one. Both constructors call
 * setup, which builds the capability list from two optional boolean metadata fields. Selection
 * state and selection space are built on first request from the accessor's tables, matched by this
 * characteristic's name, and then cached. Selection state falls back to a list built from the
 * metadata's RFC proxy, while selection space stays null when there is no match. destroy clears
 * the held references, so it belongs at the end of the object's use.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime {
    public abstract class ProviderDtCharacteristicBase : ProviderDtInfoObject, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectAttributeContainer, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeContainer, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.@base.application.@base.impl.IDestructible {
        /// <summary>
        /// Null when the cube constructor is used, which is why both selection getters check it
        /// before using it.
        /// </summary>
        protected internal QueryDefinitionAccessor queryDefinitionAccessor;
        /// <summary>
        /// setup adds at most two entries. getSupportedCapabilities returns this same list.
        /// </summary>
        private java.util.List capabilities;
        /// <summary>
        /// Created on first call to getSelectionStateCapabilities and kept afterwards. Subclasses
        /// can also set it.
        /// </summary>
        protected internal dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities selectionCapabilities;
        /// <summary>
        /// Both lists are cached once built and dropped by destroy.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList selectionState;
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList selectionSpace;

        /// <summary>
        /// Query path: the stored accessor is what lets the selection getters find this
        /// characteristic's stored selection rows.
        /// </summary>
        protected internal ProviderDtCharacteristicBase(ProviderDtQuery query, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData, QueryDefinitionAccessor queryDefinitionAccessor) : base(query, metaData) {
            this.queryDefinitionAccessor = queryDefinitionAccessor;
            setup();
        }

        /// <summary>
        /// Cube path: queryDefinitionAccessor stays null, so getSelectionSpace returns null and
        /// getSelectionState takes the RFC-proxy fallback.
        /// </summary>
        protected internal ProviderDtCharacteristicBase(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.cube.ProviderDtCube cube, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData) : base(cube, metaData) {
            setup();
        }

        public abstract java.util.List getAttributes();

        public abstract java.util.List getRuntimeAttributesForType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType);

        public abstract java.util.List getMemberAccessAttributes();

        public abstract dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtDimension getDimension();

        public dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase getHierarchy() {
            return getHierarchyBase();
        }

        // Subclasses give the hierarchy with their own type through getHierarchy and implement
        // this bridge with the interface type.
        public abstract dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase getHierarchyBase();

        public abstract java.util.List getHierarchies();

        public abstract bool isHierarchyAssigned();

        public abstract java.util.Date getHierarchyDueDate();

        /// <summary>
        /// Each flag is tested with hasField first, so a missing field counts as false and is not
        /// read. Example: USED_FOR_NAVIGATION true and SUPPORTS_AGGREGATION absent gives a list
        /// holding only DRILL_DOWN.
        /// </summary>
        private void setup() {
            capabilities = new java.util.ArrayList(3);
            if (metaData.hasField("USED_FOR_NAVIGATION") && metaData.getBoolean("USED_FOR_NAVIGATION")) {
                capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.DRILL_DOWN);
            }
            if (metaData.hasField("SUPPORTS_AGGREGATION") && metaData.getBoolean("SUPPORTS_AGGREGATION")) {
                capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.AGGREGATION);
            }
        }

        /// <summary>
        /// Looks for the row whose NAME equals getName() in the accessor's selection-state table
        /// and wraps that row's SELECTION subtable. With no accessor or no matching row it builds a
        /// list from the metadata's RFC proxy instead, so this method does not return null.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList getSelectionState() {
            if (selectionState == null) {
                if (queryDefinitionAccessor != null) {
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow row = queryDefinitionAccessor.getSelectionStateTable().getTableRowByFieldValue("NAME", getName());
                    if (row != null) {
                        selectionState = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList(this, row.getTable("SELECTION"));
                    }
                }
                // Checked again because the lookup above may have left the field unset.
                if (selectionState == null) {
                    selectionState = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList(this, metaData.getRfcProxy());
                }
            }
            return selectionState;
        }

        /// <summary>
        /// Unlike getSelectionState, this has no fallback. Without an accessor or a matching row it
        /// returns null, and the lookup runs again on every later call.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList getSelectionSpace() {
            if (selectionSpace == null && queryDefinitionAccessor != null) {
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow row = queryDefinitionAccessor.getSelectionSpaceTable().getTableRowByFieldValue("NAME", getName());
                if (row != null) {
                    selectionSpace = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList(this, row.getTable("SELECTION"));
                }
            }
            return selectionSpace;
        }

        public virtual bool isStructure() {
            return metaData.getBoolean("IS_STRUCTURE");
        }

        public virtual java.util.List getSupportedCapabilities() {
            return capabilities;
        }

        /// <summary>
        /// Uses the list's contains, so the equality of the capability objects decides the answer.
        /// </summary>
        public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability) {
            return capabilities.contains(capability);
        }

        public virtual bool supportsSelectionState() {
            return metaData.getBoolean("SUPPORTS_SELECTION");
        }

        /// <summary>
        /// True only when SELECTION_MODE exists and equals N exactly. A missing field gives false.
        /// </summary>
        public virtual bool isActiveHierarchyMandatory() {
            return metaData.hasField("SELECTION_MODE") && "N".Equals(metaData.getString("SELECTION_MODE"));
        }

        /// <summary>
        /// Reads SELECTION_MODE without a hasField check, and builds the object only if nothing has
        /// been assigned yet, whether by an earlier call or by a subclass.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities getSelectionStateCapabilities() {
            if (selectionCapabilities == null) {
                selectionCapabilities = new ProviderDtCharacteristicSelectionCapabilities(this, metaData.getString("SELECTION_MODE"));
            }
            return selectionCapabilities;
        }

        /// <summary>
        /// Only drops references. After this, calls that read the metadata, capabilities or
        /// accessor cannot be served, and the selection getters would rebuild from nothing.
        /// </summary>
        public virtual void destroy() {
            capabilities = null;
            queryDefinitionAccessor = null;
            metaData = null;
            supportedPresentations = null;
            selectionCapabilities = null;
            if (selectionSpace != null) {
                selectionSpace = null;
            }
            if (selectionState != null) {
                selectionState = null;
            }
        }

        /// <summary>
        /// Explicit interface members expose the public getters of this class under the interface
        /// return types, forwarding unchanged.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponentList dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristic.getSelectionState() {
            return getSelectionState();
        }

        dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponentList dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristic.getSelectionSpace() {
            return getSelectionSpace();
        }

        /// <summary>
        /// Forwards to this class's own getCube and createPresentationLiteralMember under the
        /// interface return types.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtCube dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject.getCube() {
            return getCube();
        }

        dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtLiteralMember dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject.createPresentationLiteralMember() {
            return createPresentationLiteralMember();
        }
    }
}
