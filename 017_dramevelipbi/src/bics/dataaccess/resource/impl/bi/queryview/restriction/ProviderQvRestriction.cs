/*
 * Models a restriction member of a query-view structure: a named member with text, bound to a
 * restricted characteristic member and to its own selection, and kept in step with the server
 * through functions created by rfcProxy. The constructor ties the restriction to its structure and
 * fills its selection with one component list per other characteristic of the owning selector.
 * addRestriction sends the definition, takes back the member id and data-cell rows, joins the
 * structure's member list and resets the structure hierarchy; removeRestriction asks the server to
 * drop the member and removes matching data cells locally. The cfb flag records the synchronized
 * state: a successful add or setRestrictionValues sets it, refresh clears it, and it gates both
 * addRestriction and synchronizeServerState. After each server change the selector's restriction
 * capabilities are reinitialized from the returned parameters.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.restriction {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.base.IBIProviderObject", "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember", "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionConstraints", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport" })]
    public class ProviderQvRestriction : java.lang.Object, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject, dramevel.ip.bi.@base.application.@base.IObjectExt, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestrictionConstraints, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestriction, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport {
        // Owning structure: its id goes out as I_STRUCTURE_ID in every call, and its member list
        // receives this restriction.
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderStructure providerStructure;
        // Creates the add and remove server functions.
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy;
        // Service base of the owning structure. It supplies the provider handle and the
        // restriction mapping, and it is cast to ProviderQueryView wherever data cells or
        // structures are needed.
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderSelectionObject selector;
        // Created lazily by getSelection. The constructor calls getSelection, so this is set once
        // construction finishes.
        private dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection selection;
        // Serves as the identity in equals and hashCode, and as the fallback for getText.
        private string name;
        private string text;
        // Restricted characteristic member. Its name is sent as I_ORG_ELTUID, and its id is
        // matched against data-cell ids on removal.
        private dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember member;
        private dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember previousMember;
        // Member id. It is replaced by E_MEMBER_ID after a successful add, or by
        // setRestrictionValues when that field is present.
        private int id;
        // Last structure handed to setRestrictionValues. synchronizeServerState reads it through
        // updateProviderDataCell.
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure rfcStructure;
        // Synchronized flag, read by isSynchronized and written by setSynchronized,
        // setRestrictionValues, addRestriction and refresh.
        private bool cfb;
        // Keeps the function from the last addRestriction call that got past the cfb check.
        private dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function;
        // Set from E_ELTUID after a successful add.
        private string eltuid;
        private const string I_TSX_FILTER = "I_TSX_FILTER";
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 67, 118, 134
        })]
        public virtual void synchronizeServerState(bool b) {
            // Does nothing until setRestrictionValues has stored a result structure and the flag
            // is set. After that, the data cell in that structure is merged into the query view.
            if (rfcStructure != null && cfb) {
                updateProviderDataCell();
            }
        }
        public virtual int getId() {
            return id;
        }
        // Reports the cfb flag.
        public virtual bool isSynchronized() {
            return cfb;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 154, 118, 145, 113, 118, 
            113, 123, 118
        })]
        public virtual void setRfcValues(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure rfcStructure) {
            // Writes the same definition fields that addRestriction sends, plus the provider
            // handle, but no I_CHECK. member and selection must be set before this call, because
            // both are dereferenced here.
            rfcStructure.set("I_STRUCTURE_ID", ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)providerStructure).getId());
            rfcStructure.set("I_MEMBER_ID", id);
            rfcStructure.set("I_FORMULA_NAME", name);
            rfcStructure.set("I_ORG_ELTUID", ((dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)member).getName());
            rfcStructure.set("I_TEXT", text);
            // The cast holds for a selection built by getSelection, which always creates a
            // ProviderSelection.
            rfcStructure.set("I_TSX_FILTER", ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.ProviderSelection)selection).getRfcSelectionContainer());
            rfcStructure.set("I_DATA_PROVIDER_HANDLE", selector.getHandle());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 179, 112, 145, 103, 118, 
            178, 108, 113, 139, 103, 103
        })]
        public virtual void setRestrictionValues(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure rfcStructure) {
            // E_MEMBER_ID is read only when the structure carries it; otherwise the current id
            // stays.
            if (rfcStructure.hasField("E_MEMBER_ID")) {
                id = rfcStructure.getInt("E_MEMBER_ID");
            }
            // Kept so that a later synchronizeServerState can merge the data cell from this
            // result.
            this.rfcStructure = rfcStructure;
            // contains goes through equals, which compares names ignoring case, so a member named
            // "Rev" already counts as present for "REV" and is not added twice.
            if (!providerStructure.getMembers().contains(this)) {
                providerStructure.getMembers().add(this);
            }
            // The structure hierarchy's nodes are reset so they are rebuilt with the changed
            // member list; other hierarchy kinds are left alone.
            dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy providerHierarchy = providerStructure.getHierarchy();
            if (providerHierarchy != null && providerHierarchy is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderStructureHierarchy) {
                ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderStructureHierarchy)providerHierarchy).resetNodes();
            }
            // The flag is set before the capabilities update, so the restriction reads as
            // synchronized from here on.
            cfb = true;
            updateProviderRestrictionCapabilities(rfcStructure);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 26, 113, 123, 118, 103, 102, 
            159, 4, 103, 124, 115, 127, 3, 
            119, 250, 59, 255, 0, 72, 108
        })]
        public virtual bool removeRestriction() {
            // BICS_PROV_REM_STRUCTURE_MEMBER
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction iRfcFunction = rfcProxy.createFunctionWithGracefulFailure("BICS_PROV_REM_STRUCTURE_MEMBER");
            // Only the structure id and member id identify what the server is to delete.
            iRfcFunction.getImportingParameters().set("I_STRUCTURE_ID", ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)providerStructure).getId());
            iRfcFunction.getImportingParameters().set("I_MEMBER_ID", id);
            // execute returns an error text; any non-null result aborts with
            // BicsBaseRuntimeException before local state is touched.
            if (iRfcFunction.execute() != null) {
                throw new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidStateHint", new string[] { "Removing a restriction created an error." });
            }
            // A data cell is matched by the restricted member's id, not by this restriction's own
            // id. The structure lookup is repeated on each pass with the same structure id.
            for (int i = 0; i < ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView)selector).getDataCells().size(); i++) {
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvDataCell providerQvDataCell = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvDataCell)((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView)selector).getDataCells().get(i);
                // The result is null when the structure is neither of the query view's first two
                // structures; no cell is removed then.
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderStructure structureById = getStructureById(((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)providerStructure).getId());
                if (structureById != null && providerQvDataCell.getId() == ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)member).getId()) {
                    ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView)selector).getDataCells().remove(i);
                    // The member linked to the removed cell is taken out of that structure's
                    // member list as well.
                    structureById.getMembers().remove(providerQvDataCell.getStructureMember((dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure)(object)structureById));
                }
            }
            // The selector's capabilities are refreshed from the remove call's exporting
            // parameters.
            updateProviderRestrictionCapabilities(iRfcFunction.getExportingParameters());
            // Reaching this point always returns true; failures surface only as exceptions.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            159, 60, 131, 107, 130, 118, 108, 
            118, 113, 108, 113, 118, 145, 127, 
            6, 108, 102, 115, 177, 123, 123, 
            101, 111, 177, 103, 155, 146, 109, 
            105, 114, 135, 113, 117, 103, 105, 
            101, 145, 232, 57, 236, 75, 109, 115, 
            172, 113
        })]
        public virtual bool addRestriction(bool check) {
            // I_CHECK carries the check argument; it is converted to an int here and back to a
            // bool when it is set.
            int onlyCheck = check ? 1 : 0;
            // Once synchronized, nothing is sent and the call reports success.
            if (cfb) {
                return true;
            }
            function = rfcProxy.createFunctionWithoutGracefulFailure("BICS_PROV_ADD_STRUCTURE_MEMBER");
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importingParameters = function.getImportingParameters();
            importingParameters.set("I_STRUCTURE_ID", ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)providerStructure).getId());
            importingParameters.set("I_MEMBER_ID", id);
            importingParameters.set("I_CHECK", onlyCheck != 0);
            importingParameters.set("I_FORMULA_NAME", name);
            importingParameters.set("I_ORG_ELTUID", ((dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)member).getName());
            importingParameters.set("I_TEXT", text);
            // The filter is the selection's container. The selection must be a ProviderSelection,
            // as getSelection creates.
            function.getImportingParameters().set("I_TSX_FILTER", ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.ProviderSelection)selection).getRfcSelectionContainer());
            // A non-null error text from execute becomes a BicsProgrammErrorException carrying
            // both the fixed message and that text.
            string error = function.execute();
            if (error != null) {
                string[] message = new string[] {
                    "Adding a dynamic selection recevied an error on rfc call.",
                    error
                };
                throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException(message);
            }
            // The returned member id must be positive. For example, 0 or -1 throws, leaving cfb
            // false and id unchanged.
            if (function.getExportingParameters().getInt("E_MEMBER_ID") > 0) {
                id = function.getExportingParameters().getInt("E_MEMBER_ID");
            } else {
                string[] message = new string[] {
                    "The SID returned from RFC is not greater than 0 as expected."
                };
                throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException(message);
            }
            // The flag is set only after a valid id has been accepted.
            cfb = true;
            eltuid = function.getExportingParameters().getString("E_ELTUID");
            // A repeat call cannot reach this append while the flag stays set, because of the
            // early return at the top.
            providerStructure.getMembers().add(this);
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView providerQueryView = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView)selector;
            java.util.List dataCells = providerQueryView.getDataCells();
            // Each row of E_T_DATA_CELLS is merged into the query view by its ID. For example,
            // with rows 5, 7 and 9 where only cell 7 exists, cell 7 is updated and two new cells
            // are appended.
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable exportTableParameter = function.getExportTableParameter("E_T_DATA_CELLS");
            // The row cursor is placed on the first row before reading; the row count comes from
            // the table viewed as a list.
            exportTableParameter.firstRow();
            int j = 0;
            int count = ((java.util.List)exportTableParameter).size();
            while (j < count) {
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvDataCell dataCellByKid = providerQueryView.getDataCellByKid(((dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure)exportTableParameter).getInt("ID"));
                if (dataCellByKid != null) {
                    dataCellByKid.updateMetaData(exportTableParameter);
                } else {
                    // The new cell is built from the current row of the table.
                    dataCells.add(new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvDataCell(exportTableParameter, providerQueryView));
                }
                // The cursor moves once per counted row, so every row is visited once.
                exportTableParameter.nextRow();
                j++;
            }
            // As in setRestrictionValues, the structure hierarchy is reset so its nodes pick up
            // the new member.
            dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy providerHierarchy = providerStructure.getHierarchy();
            if (providerHierarchy != null && providerHierarchy is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderStructureHierarchy) {
                ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderStructureHierarchy)providerHierarchy).resetNodes();
            }
            // The selector's capabilities are refreshed from the add call's exporting parameters.
            updateProviderRestrictionCapabilities(function.getExportingParameters());
            return true;
        }
        public virtual string getName() {
            return name;
        }
        // Sets the flag directly, which lets a caller make addRestriction run again or be skipped.
        public virtual void setSynchronized(bool isSynchronized) {
            cfb = isSynchronized;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            50, 104, 103, 103, 113, 103, 113, 
            108, 121, 109, 14, 232, 69
        })]
        public ProviderQvRestriction(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderStructure structure) {
            // The fields must be set before getSelection, because the new selection is built from
            // selector.
            providerStructure = structure;
            this.rfcProxy = rfcProxy;
            // The selector is the structure's service base; the structure must be a
            // ProviderInfoObject.
            selector = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderSelectionObject)((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderInfoObject)structure).getServiceBase();
            getSelection();
            // The component list is filled in place through the selection's cartesian product.
            java.util.List components = selection.getCartesianProduct().getComponents();
            java.util.List characteristics = selector.getCharacteristics();
            java.util.Iterator iterator = characteristics.iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderInfoObject providerInfoObject = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderInfoObject)iterator.next();
                // Only the owning structure is skipped, compared by reference. For characteristics
                // A, B and the structure S, lists are added for A and B.
                if (!ReferenceEquals(providerInfoObject, providerStructure)) {
                    components.add(providerInfoObject.createSelectionComponentList());
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 98, 107, 150
        })]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection getSelection() {
            // Built once with SELECTION_STATE type and then reused, so every caller sees the same
            // selection.
            if (selection == null) {
                selection = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.ProviderSelection(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionType.SELECTION_STATE, selector);
            }
            return selection;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 122, 108, 107, 136
        })]
        private java.util.List getAllowedCharacterstics() {
            // With no restricted member, a new empty list is returned; otherwise the result is
            // whatever the mapping holds for that member.
            java.util.Map providerRestrictionMapping = selector.getProviderRestrictionMapping();
            if (member == null) {
                return new java.util.ArrayList();
            }
            return (java.util.List)providerRestrictionMapping.get(member);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 17, 109
        })]
        private void updateProviderRestrictionCapabilities(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure output) {
            // Passes the result structure to the selector with a false second argument.
            selector.initializeProviderRestrictions(output, false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 46, 124, 116, 124, 148
        })]
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderStructure getStructureById(int structureId) {
            // Only the query view's structures at index 0 and 1 are checked. With ids 10 and 20, a
            // lookup of 20 returns structure 1 and a lookup of 30 returns null.
            if (((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView)selector).getStructure(0).getId() == structureId) {
                return ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView)selector).getStructure(0);
            }
            if (((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView)selector).getStructure(1).getId() == structureId) {
                return ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView)selector).getStructure(1);
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 196, 108, 103, 177, 114, 102, 
            103, 101, 174
        })]
        private void updateProviderDataCell() {
            // E_T_DATA_CELLS is read here as a single structure, not as a table, so only one cell
            // is merged per call.
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView providerQueryView = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQueryView)selector;
            java.util.List dataCells = providerQueryView.getDataCells();
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure = rfcStructure.getStructure("E_T_DATA_CELLS");
            // Cells are matched by ID as in addRestriction: an existing cell gets new metadata,
            // otherwise a new cell is appended.
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvDataCell dataCellByKid = providerQueryView.getDataCellByKid(structure.getInt("ID"));
            if (dataCellByKid != null) {
                dataCellByKid.updateMetaData(structure);
            } else {
                dataCells.add(new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvDataCell(structure, providerQueryView));
            }
        }
        public virtual string getText() {
            // A restriction without text shows its name.
            if (text == null) {
                return name;
            }
            return text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 90, 112, 137
        })]
        public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
            // TEXT presentation gives the text; any other presentation gives the name.
            if (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT.Equals(presentation)) {
                return getText();
            }
            return getName();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(116)]
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType() {
            // A restriction always reports the RESTRICTION member type.
            return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESTRICTION;
        }
        // A restriction carries no scalar value, so these accessors return fixed defaults: zero,
        // false or null.
        public virtual int getInt() {
            return 0;
        }
        public virtual long getLong() {
            return 0L;
        }
        public virtual double getDouble() {
            return 0.0;
        }
        public virtual java.util.Date getDate() {
            return null;
        }
        public virtual long getTimeSpan() {
            return 0L;
        }
        public virtual bool getBoolean() {
            return false;
        }
        // The info object is the owning structure.
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject getInfoObject() {
            return providerStructure;
        }
        // Restrictions never have an alternative name.
        public virtual bool hasAlternativeName() {
            return false;
        }
        public virtual string getAlternativeName() {
            return null;
        }
        public virtual void setName(string name) {
            this.name = name;
        }
        public virtual void setText(string text) {
            this.text = text;
        }
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember getRestrictedMember() {
            return member;
        }
        public virtual void setRestrictedMember(dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember member) {
            this.member = member;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 85, 102, 118, 101, 108, 118, 
            232, 61, 232, 70
        })]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedMembers() {
            // Collects the keys of the restriction mapping that are also members of this
            // structure. The result is a new list on each call.
            dramevel.ip.bi.@base.application.@base.impl.ModifiableList modifiableList = new dramevel.ip.bi.@base.application.@base.impl.ModifiableList();
            java.util.Iterator iterator = selector.getProviderRestrictionMapping().keySet().iterator();
            while (iterator.hasNext()) {
                dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember iProviderQvStructureMember = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember)iterator.next();
                // contains uses the members' equals, so matching follows the member classes' own
                // equality.
                if (providerStructure.getMembers().contains(iProviderQvStructureMember)) {
                    modifiableList.add(iProviderQvStructureMember);
                }
            }
            return modifiableList;
        }
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getPreviousMember() {
            return previousMember;
        }
        [LineNumberTable(new byte[] {
            160, 111, 108
        })]
        public virtual void setPreviousMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember previousMember) {
            // The argument must be an IProviderQvCharacteristicMember or null; any other member
            // type fails the cast.
            this.previousMember = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember)previousMember;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 116, 102, 109
        })]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAllowedCharacteristicsForSelection() {
            // The allowed characteristics are copied into a new list, so changes to the result do
            // not reach the mapping's list.
            dramevel.ip.bi.@base.application.@base.impl.ModifiableList modifiableList = new dramevel.ip.bi.@base.application.@base.impl.ModifiableList();
            modifiableList.addAll(getAllowedCharacterstics());
            return modifiableList;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(250)]
        public virtual bool hasSelection() {
            // Counts component lists, not their entries: two empty lists already give true here,
            // while isValid gives false.
            if (selection != null && selection.getCartesianProduct().getComponents() != null && selection.getCartesianProduct().getComponents().size() > 0) {
                return true;
            }
            return false;
        }
        // A restriction has no key figure.
        public virtual bool hasKeyfigure() {
            return false;
        }
        public virtual dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject getKeyfigure() {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            160, 169, 118, 118, 113
        })]
        public virtual void setDeleteRfcValues(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure rfcStructure) {
            // Fills a delete call with the handle, structure id and current member id only.
            rfcStructure.set("I_DATA_PROVIDER_HANDLE", selector.getHandle());
            rfcStructure.set("I_STRUCTURE_ID", ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)providerStructure).getId());
            rfcStructure.set("I_MEMBER_ID", getId());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(429)]
        public virtual bool changeRestriction() {
            throw new dramevel.ip.bi.km.@base.NotSupportedException("Not yet implemented");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 74, 103, 124, 113, 226, 61, 
            252, 70
        })]
        public virtual bool isValid() {
            // True as soon as any component list holds at least one component. The selection must
            // exist, which the constructor guarantees.
            for (int i = 0; i < selection.getCartesianProduct().getComponents().size(); i++) {
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.ProviderComponentList providerComponentList = (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.ProviderComponentList)selection.getCartesianProduct().getComponents().get(i);
                if (providerComponentList.getComponents().size() > 0) {
                    return true;
                }
            }
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(455)]
        public virtual string generateName(string name) {
            // Names of 25 characters or fewer, and null, are returned as they are. A 30-character
            // name is cut to its first 25 characters.
            if (name == null || name.Length <= 25) {
                return name;
            }
            return java.lang.String.instancehelper_substring(name, 0, 25);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(468)]
        public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType) {
            // Gives the same result as the one-argument overload for every presentation type.
            return getValue(presentation);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 103, 103, 113
        })]
        public virtual void refresh() {
            // Clearing the flag makes the next addRestriction contact the server again. Marking
            // the structure's restriction definition as changed requires the structure to be a
            // ProviderQvStructure.
            cfb = false;
            ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvStructure)providerStructure).setRestrictionDefinitionChanged(true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(498)]
        public override int hashCode() {
            // The hash is taken from the name, so the name must be set before this restriction is
            // hashed.
            return getName().GetHashCode();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 136, 103, 130, 107, 153
        })]
        public override bool equals(object obj) {
            // Equality is by name, ignoring case, and holds only between ProviderQvRestriction
            // instances; the contains checks on member lists rely on it.
            if (ReferenceEquals(obj, this)) {
                return true;
            }
            if (obj is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.restriction.ProviderQvRestriction) {
                return java.lang.String.instancehelper_equalsIgnoreCase(getName(), ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.restriction.ProviderQvRestriction)obj).getName());
            }
            return false;
        }
        // Delegates to the owning structure's query view for formulas, which synchronizes its
        // local structure members.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {
            161, 147, 117
        })]
        public virtual void synchronizeRestrictions() {
            ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvStructure)providerStructure).getQueryViewForFormulas().synchronizeLocalStructureMembers();
        }
        public virtual void setId(int id) {
            // Sets the id directly, which changes the I_MEMBER_ID sent by later calls.
            this.id = id;
        }
    }
}
