/*
 * Models one design-time characteristic of a query or cube. It reads its metadata from an RFC
 * structure, works out which presentations its members can carry, and loads members from the
 * backend through the BICS_DT_GET_MEMBERS and BICS_DT_GET_PRESENTATIONS function modules. Every
 * loading path follows the same order: createGetMembersFunction builds the call, the caller fills
 * I_T_SELECTION and executes it, and each row of E_T_MEMBERS and E_T_MEMBER_PRESENTATION goes
 * through addMember. addMember reuses or creates a member in membersMap, keyed by member id, and
 * fills in its presentation values. Those methods share two row accessors that are built lazily
 * and kept for the object's lifetime. They also share the presentation flags that getPresentations
 * computes and that simplifyPresentation and the bit-list methods read.
 */
using ikvm.runtime;

using System.ComponentModel;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject"})]
    [global::IKVM.Attributes.SignatureAttribute("<T::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;>Lcom/s" +
        "ap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtObject;Lcom/sap" +
        "/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObject<TT;>;")]
    public abstract partial class ProviderDtInfoObject : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtObject, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMemberAccessor
    {
        // Subclasses create their members with their own types through createMember and implement
        // this bridge with the interface type.
        [global::IKVM.Attributes.NameSig("createMember", "(Ldramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy;IIII)Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;")]
        protected internal abstract global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember __n6ca609e0eb7e92b01bb7fa29(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy hierarchy, int sid, int parentId, int nodeTypeId, int level);

        // The info object an attribute belongs to.
        internal global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObject container;

        // Cube whose name is sent as I_INFOPROVIDER in every function call built here; set by
        // either constructor and never reassigned.
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.cube.ProviderDtCube cube;
        // Set only by the query constructor; stays null when the object is built directly on a
        // cube.
        private global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtQuery query;
        // Lazily filled by getPresentations and then kept for the object's lifetime. Null means
        // the presentation flags below are not computed yet.
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        protected internal global::java.util.List supportedPresentations;
        // First of SHORT_TEXT, MIDDLE_TEXT, LONG_TEXT that the metadata flags as present, in that
        // order; null if none is, set together with supportedPresentations.
        private global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation shortestText;
        // True when more than one of the short, medium and long texts is supported. Read through
        // hasMoreThanOneTextPresentation, which makes sure it has been computed.
        private bool moreThanOneTextPresentation;
        // Cached result of getRuntimePresentations once getMemberAccessPresentations has run;
        // getMemberAccessPresentationsAsBitList copies it rather than changing it.
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        private global::java.util.List memberAccessPresentations;
        // Created on the first call to getMemberAccessSelectionCapabilities and reused afterwards.
        private global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSelectionCapability memberAccessSelectionCapabilities;
        // Built from the first members table any loading method receives and reused for every
        // later table, including tables from other calls and from addMembers.
        private global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor memberAccessor;
        // Built from the first member-presentation table received, the same way as memberAccessor,
        // and reused for all later presentation tables.
        private global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor memberPresentationAccessor;
        // Cache of members keyed by boxed member id. Created by getMembersMap on the first
        // addMember; read directly (null-checked) by the lookup methods.
        [global::IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/Integer;TT;>;")]
        private global::java.util.Map membersMap;
        
        // Subclass hook that retrievePresentations calls right after creating
        // BICS_DT_GET_PRESENTATIONS. I_INFOPROVIDER, I_PRESENTATIONS, I_HIESID and I_MEMBER_ID are
        // written after this hook runs, so those values win over anything the hook sets under the
        // same names.
        protected internal abstract void configureGetMemberPresentations(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction irf);
        
        // Turns the current row of a members table into a member. The member is looked up by id in
        // the cache or created through the abstract factory and cached. Then its presentation rows
        // are copied in, taken from the presentation table between the row's from and to indexes.
        // The member is returned, so repeated rows or repeated calls for the same id yield the
        // same instance, enriched each time.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/hierarchy/ProviderDtH" +
            "ierarchy;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/fieldaccessor" +
            "/MemberAccessor;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/fieldaccesso" +
            "r/MemberPresentationAccessor;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRf" +
            "cStructure;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTable;)TT;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            162, 180, 105, 168, 102, 127, 2, 243, 69, 105, 167, 103, 
            116, 105, 106, 106, 109, 121, 133, 102, 233, 61, 234, 69, 
            127, 12, 113, 101, 135, 133, 127, 12, 242, 45, 239, 88})]
        internal virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember addMember(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy hierarchy, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor memberAccessor, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor memberPresentationAccessor, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure member, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable memberPresentation) {
            // The id is the cache key, so a member already cached from an earlier call is updated
            // instead of duplicated.
            int id0 = memberAccessor.getMemberId(member);
            global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember temp_IProviderDtInfoObjectMember0 = this.getMember(id0);
            if (temp_IProviderDtInfoObjectMember0 == null) {
                // Parent id, node type id and level are read only when the member is new; a cached
                // member keeps the values it was created with.
                temp_IProviderDtInfoObjectMember0 = this.__n6ca609e0eb7e92b01bb7fa29(hierarchy, id0, memberAccessor.getParentMemberId(member), memberAccessor.getNodeTypeId(member), memberAccessor.getLevel(member));
                this.getMembersMap().put(global::java.lang.Integer.valueOf(id0), temp_IProviderDtInfoObjectMember0);
            }
            global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember result = temp_IProviderDtInfoObjectMember0;
            // The from index is 1-based, and 0 means the member has no presentation rows, so the
            // block below is skipped.
            int offset = memberAccessor.getPresentationIndexFrom(member);
            if (offset > 0) {
                // Setting values needs the concrete member class, so every member that has
                // presentation rows must be a ProviderDtInfoObjectMember.
                global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObjectMember mem = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObjectMember)result;
                // i runs from offset - 1 up to but not including the to index, so the to index is
                // inclusive in 1-based terms. Example: from 3, to 5 visits rows 2, 3 and 4, which
                // are the third to fifth rows.
                for (int i = offset - 1, end = memberAccessor.getPresentationIndexTo(member); i < end; i++) {
                    // The accessors read the table's current row, so the row must be positioned
                    // before each read.
                    memberPresentation.setRow(i);
                    global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p = memberPresentationAccessor.getPresentation(memberPresentation);
                    int attributeId = memberPresentationAccessor.getAttributeId(memberPresentation);
                    // A value split across several rows is started in the builder from the first
                    // row. The inner loop then steps over the continuation rows so the outer loop
                    // resumes after them. Each continuation row's value is appended to the
                    // builder as it is stepped over.
                    if (memberPresentationAccessor.getContinueValue(memberPresentation)) {
                        // The builder comes from a shared pool and must go back to it. Each branch
                        // below releases it exactly once, either through resolveAndRelease or
                        // release.
                        global::dramevel.ip.bi.util.builder.bi.BiStringBuilder builder = global::dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObject).TypeHandle), memberPresentationAccessor.getValue(memberPresentation));
                        // The loop tests the flag of the row it last read. The first row whose
                        // flag is false is still appended and ends the chain. Example: flags true,
                        // true, false on rows 4, 5, 6 append rows 5 and 6 to row 4's value,
                        // leaving i at 6.
                        while (memberPresentationAccessor.getContinueValue(memberPresentation)) {
                            i++;
                            memberPresentation.setRow(i);
                            builder.append(memberPresentationAccessor.getValue(memberPresentation));
                        }
                        // An existing value is kept unless the presentation is the mixed compound
                        // display key or the member is a result member. In those two cases the new
                        // value always overwrites it.
                        if (p == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT || mem.getType().isResult() || !mem.hasPresentation(p, attributeId)) {
                            mem.setValue(p, builder.resolveAndRelease(), attributeId);
                        }
                        else {
                            builder.release();
                        }
                    }
                    else if (p == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT || mem.getType().isResult() || !mem.hasPresentation(p, attributeId)) {
                        mem.setValue(p, memberPresentationAccessor.getValue(memberPresentation), attributeId);
                    }
                }
            }
            // Never null unless the subclass factory returned null; addMembers relies on that to
            // detect a failed creation.
            return result;
        }

        // Member-independent id of the characteristic, read straight from the ID metadata field on
        // every call.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)102)]
        public virtual int getId() {
            return this.metaData.getInt("ID");
        }
        
        // Read on each call from HAS_COMPOUNDMENT. It decides whether the not-compound key
        // presentations are offered, requested and simplified.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)142)]
        public virtual bool isCompound() {
            return this.metaData.getBoolean("HAS_COMPOUNDMENT");
        }
        
        // Builds the supported list once and returns a read-only view of it. Example: only medium
        // and long text flagged gives MIDDLE_TEXT, LONG_TEXT, TEXT, KEY, DISPLAY_KEY, so
        // shortestText is MIDDLE_TEXT and the more-than-one-text flag is true. A compound
        // characteristic adds three more key presentations. The capacity of 9 is the largest list
        // this method can build.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            97, 139, 109, 117, 113, 139, 117, 113, 107, 171, 117, 
            113, 107, 171, 113, 113, 113, 199, 113, 113, 107, 113, 
            113, 177})]
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public virtual global::java.util.List getPresentations() {
            // The null check makes this a one-time build; the fields set below do not change
            // afterwards.
            if (this.supportedPresentations == null) {
                this.supportedPresentations = new global::java.util.ArrayList(9);
                if (this.metaData.getBoolean("HAS_SHORT_TEXT")) {
                    this.supportedPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.SHORT_TEXT);
                    this.shortestText = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.SHORT_TEXT;
                }
                if (this.metaData.getBoolean("HAS_MEDIUM_TEXT")) {
                    this.supportedPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.MIDDLE_TEXT);
                    if (this.shortestText == null) {
                        this.shortestText = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.MIDDLE_TEXT;
                    }
                }
                if (this.metaData.getBoolean("HAS_LONG_TEXT")) {
                    this.supportedPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.LONG_TEXT);
                    if (this.shortestText == null) {
                        this.shortestText = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.LONG_TEXT;
                    }
                }
                // TEXT is offered only when at least one concrete text exists. The list then holds
                // that text plus TEXT, so a size above 2 means two or more concrete texts.
                if (this.supportedPresentations.size() > 0) {
                    this.supportedPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
                    if (this.supportedPresentations.size() > 2) {
                        this.moreThanOneTextPresentation = true;
                    }
                }
                // KEY and DISPLAY_KEY are added for every characteristic, whatever its metadata
                // says.
                this.supportedPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY);
                this.supportedPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                if (this.isCompound()) {
                    this.supportedPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND);
                    this.supportedPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
                    this.supportedPresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
                }
            }
            // The backing list stays mutable for the class and subclasses, but callers only get an
            // unmodifiable view.
            return global::java.util.Collections.unmodifiableList(this.supportedPresentations);
        }

        // Decodes MEMBER_ACCESS_PRESENTATION into presentations. Bits 0 to 27 are mapped through
        // RsbolConverter, and those not in getPresentations are dropped. Bit 536870912 chooses the
        // order: when it is clear each found presentation is inserted at the front, reversing bit
        // order. Example: bits 1 and 4 set and supported give [p4, p1] with the flag clear and
        // [p1, p4] with it set.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 72, 145, 113, 98, 148, 104, 105, 105, 146, 102, 107, 
            105, 101, 169, 228, 52, 236, 78})]
        public virtual global::java.util.List getRuntimePresentations() {
            // Returns a new modifiable list on each call, sized to the supported presentations,
            // which is an upper bound on what can be added.
            global::java.util.List result = new global::java.util.ArrayList(this.getPresentations().size());
            int presentationMask = this.metaData.getInt("MEMBER_ACCESS_PRESENTATION");
            int mask = 1;
            // Same flag bit that pesentationBicsToRsbolBitList sets when the first presentation in
            // its input is a key presentation; the loop below only examines bits 0 to 27, so it is
            // never treated as a presentation.
            bool addFirst = (presentationMask & 536870912) == 0;
            for (int i = 0; i < 28; i++) {
                if ((mask & presentationMask) > 0) {
                    global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationRsbolToBics(i);
                    if (!this.getPresentations().contains(presentation)) {
                        presentationMask &= (mask ^ -1);
                    }
                    else if (addFirst) {
                        result.add(0, presentation);
                    }
                    else {
                        result.add(presentation);
                    }
                }
                mask <<= 1;
            }
            return result;
        }
        
        // Linear search of the cached members for one whose value in the given presentation equals
        // name. It returns null when nothing is cached or nothing matches, and never calls the
        // backend. name must be non-null, since Equals is called on it. With several matches, the
        // first in HashMap iteration order wins.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;)TT;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 206, 123, 194, 127, 3, 174, 102, 226, 59, 232, 74})]
        protected internal virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember getMemberFromCache(string name, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
            if (this.membersMap == null || this.membersMap.isEmpty()) {
                return null;
            }
            global::java.util.Iterator it0 = this.membersMap.values().iterator();
            while (it0.hasNext()) {
                global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember m = (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember)it0.next();
                bool temp_boolean0 = name.Equals(m.getValue(presentation));
                if (temp_boolean0) {
                    return m;
                }
            }
            return null;
        }
        
        // Builds a BICS_DT_GET_MEMBERS call with everything but the selection. The characteristic
        // name, provider, row limit, adjusted presentation bits and optional read mode are set
        // first. The two subclass hooks run last and can override any of these. Callers add
        // I_T_SELECTION rows and execute it themselves.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            162, 1, 102, 131, 118, 103, 123, 118, 108, 114, 107, 108, 
            102, 177, 103, 118})]
        private global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction createGetMembersFunction(int maxMembers) {
            // 0 is passed on as -1 for I_MAX_ROWS, so both 0 and -1 leave the row count unlimited
            // from the caller's side.
            if (maxMembers == 0) {
                maxMembers = -1;
            }
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function = this.metaData.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_DT_GET_MEMBERS");
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importParameter = function.getImportingParameters();
            importParameter.set("I_CHARACTERISTIC_NAME", this.metaData.getString("NAME"));
            importParameter.set("I_INFOPROVIDER", this.cube.getName());
            importParameter.set("I_MAX_ROWS", maxMembers);
            // The bit list is adjusted (true), so the request also covers the display and
            // not-compound keys and the shortest text that the adjustment adds.
            importParameter.set("I_PRESENTATIONS", this.getMemberAccessPresentationsAsBitList(true));
            // The read mode is sent only by subclasses that implement
            // IProviderMemberAccessModeSupport and return a non-null mode; otherwise I_READ_MODE
            // is left untouched.
            if (this is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport) {
                global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode mode = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport)this).getMemberAccessMode();
                if (mode != null) {
                    importParameter.set("I_READ_MODE", mode.getName());
                }
            }
            this.adjustGetMembersFunction(function);
            this.addRequestedAttributes(function.getTablesParameters().getTable("I_T_ATTRIBUTES"));
            return function;
        }

        // Loads members that match a search selection, with an optional row limit (0 for no
        // limit). The selection fills I_T_SELECTION, the call is executed, and every returned row
        // passes through addMember. The list is in backend row order and can hold the same cached
        // instance more than once if ids repeat.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 129, 104, 103, 107, 108, 108, 101, 108, 102, 102, 177, 
            135, 102, 145, 103, 109, 108, 136, 109, 103, 107, 141, 107, 
            141, 110, 103, 104, 127, 0, 8, 209})]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtCompone" +
            "nt;I)Ljava/util/List<+TT;>;")]
        public virtual global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent searchSelection, int maxMembers) {
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction func = this.createGetMembersFunction(maxMembers);
            func.getTablesParameters();
            // A component list supplies a complete selection table that replaces I_T_SELECTION.
            // Any other selection must be a ProviderDtComponent, which fills one appended row from
            // its state; otherwise the cast fails.
            if (searchSelection is global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList) {
                global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable temp_IRfcTable0 = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList)searchSelection).getRfcSelectionMemberList();
                func.setImportTableParameter("I_T_SELECTION", temp_IRfcTable0);
            }
            else {
                global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable selectionTable = func.getImportTableParameter("I_T_SELECTION");
                selectionTable.appendRow();
                selectionTable.lastRow();
                selectionTable.setCorrespondingFields(((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponent)searchSelection).getState());
            }
            // execute returns a message instead of throwing, so a non-null result is turned into a
            // BicsBaseRuntimeException before any table is read.
            string exception = func.execute();
            if (exception != null) {
                throw new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException(exception);
            }
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure func_tables = func.getTablesParameters();
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcTable = func_tables.getTable("E_T_MEMBERS");
            if (rfcTable.size() == 0) {
                // The empty result is the shared immutable empty list, so callers must not add to
                // it.
                return global::java.util.Collections.emptyList();
            }
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMemberPresentation = func.getExportTableParameter("E_T_MEMBER_PRESENTATION");
            rfcTable.firstRow();
            if (this.memberAccessor == null) {
                this.memberAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor(rfcTable);
            }
            if (this.memberPresentationAccessor == null) {
                this.memberPresentationAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor(rfcMemberPresentation);
            }
            global::java.util.List result = new global::java.util.ArrayList(rfcTable.size());
            rfcTable.firstRow();
            for (int i = 0; i < rfcTable.size(); i++) {
                // Hierarchy is null because plain member reads carry no hierarchy context.
                // addMember reads the members table's current row, which nextRow below advances.
                result.add(this.addMember(null, this.memberAccessor, this.memberPresentationAccessor, rfcTable, rfcMemberPresentation));
                rfcTable.nextRow();
            }
            return result;
        }
        
        // Encodes the presentations to request as a bit mask. It starts from a copy of the cached
        // member-access list, or from fresh runtime presentations, so the cache is never changed.
        // With adjustPresentations, keys the backend needs are appended: display keys only when a
        // conversion exit exists, the shortest text when TEXT is present, and KEY_NOT_COMPOUND for
        // any compound characteristic.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            158, 224, 67, 107, 103, 101, 140, 102, 127, 22, 223, 10, 
            159, 14, 127, 15, 255, 11, 69, 107, 127, 14, 159, 10, 127, 
            25, 159, 10, 127, 25, 255, 10, 69, 127, 9})]
        public virtual int getMemberAccessPresentationsAsBitList(bool adjustPresentations) {
            global::java.util.List runtimePresentations;
            if (this.memberAccessPresentations == null) {
                // Runs getPresentations when needed, so shortestText is already computed when the
                // adjustment below reads it.
                runtimePresentations = this.getRuntimePresentations();
            }
            else {
                runtimePresentations = new global::java.util.ArrayList(this.memberAccessPresentations);
            }
            // Additions are appended after the existing elements and never change the first one.
            // The key-first flag in the result therefore still reflects the original first
            // presentation.
            if (adjustPresentations) {
                if (!runtimePresentations.contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY) && this.hasConversionExit()) {
                    runtimePresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
                }
                // TEXT is only ever supported when a concrete text is, so shortestText is non-null
                // whenever TEXT is in this list.
                if (runtimePresentations.contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT)) {
                    if (!runtimePresentations.contains(this.shortestText)) {
                        runtimePresentations.add(this.shortestText);
                    }
                }
                if (this.isCompound()) {
                    if (!runtimePresentations.contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND)) {
                        runtimePresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND);
                    }
                    if (!runtimePresentations.contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND) && this.hasConversionExit()) {
                        runtimePresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND);
                    }
                    if (!runtimePresentations.contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT) && this.hasConversionExit()) {
                        runtimePresentations.add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
                    }
                }
            }
            // No info object is passed, so the presentations are encoded exactly as listed,
            // without simplification.
            return ProviderDtInfoObject.pesentationBicsToRsbolBitList(runtimePresentations, null);
        }

        // Empty default; subclasses override it to change the BICS_DT_GET_MEMBERS call after all
        // standard parameters are set.
        protected internal virtual void adjustGetMembersFunction(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function) {
        }
        
        // Empty default; subclasses fill the I_T_ATTRIBUTES table to request attribute values with
        // the members.
        protected internal virtual void addRequestedAttributes(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable requestedAttributes) {
        }

        // Read on each call from HAS_CONV_EXIT. Without a conversion exit, the display key
        // variants are neither requested nor kept by simplifyPresentation.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)886)]
        private bool hasConversionExit() {
            return this.metaData.getBoolean("HAS_CONV_EXIT");
        }
        
        // ORs 1 << index for each presentation, using RsbolConverter's numbering. Bit 536870912 is
        // added when the first presentation in iteration order is a key presentation, decided
        // before simplification. With an info object, each presentation is first simplified, so
        // several inputs may map to one bit. An empty collection gives 0.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentatio" +
            "n;>;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObje" +
            "ct<*>;)I")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            162, 107, 98, 98, 135, 98, 101, 108, 102, 130, 107, 168, 
            102, 136, 141, 229, 50, 232, 80})]
        internal static int pesentationBicsToRsbolBitList(global::java.util.Collection presentationList, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObject infoObject) {
            int result = 0;
            global::java.util.Iterator it0 = presentationList.iterator();
            bool addToDefaultList = true;
            while (it0.hasNext()) {
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)it0.next();
                if (addToDefaultList) {
                    addToDefaultList = false;
                    if (p.isKeyPresentation()) {
                        result |= 536870912;
                    }
                }
                if (infoObject != null) {
                    p = infoObject.simplifyPresentation(p);
                }
                // Duplicates after simplification just set the same bit again, so the mask holds
                // each presentation once.
                int bit = 1 << global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationBicsToRsbol(p);
                result |= bit;
            }
            return result;
        }

        // Maps a requested presentation to the one the backend actually stores for this
        // characteristic. Example with short and long text supported: SHORT_TEXT becomes TEXT and
        // LONG_TEXT stays. With only one text, any non-key presentation becomes TEXT. For a
        // non-compound characteristic without a conversion exit, every key presentation becomes
        // KEY.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            162, 230, 102, 130, 107, 102, 107, 107, 118, 198, 107, 134, 
            107, 134, 134, 107, 134, 108, 134})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation simplifyPresentation(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
            if (presentation == null) {
                return null;
            }
            // BUSINESS_OBJECT_NODE_IDENTIFIER is always served through KEY, before any other rule
            // applies.
            if (presentation == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.BUSINESS_OBJECT_NODE_IDENTIFIER) {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
            }
            if (presentation.isKeyPresentation()) {
                // For compound characteristics, only DISPLAY_KEY_NOT_COMPOUND without a conversion
                // exit is changed. Other key presentations fall through to the shortestText check
                // and come back as they are.
                if (this.isCompound()) {
                    if (presentation == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND && !this.hasConversionExit()) {
                        return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND;
                    }
                }
                else {
                    // For non-compound characteristics every key collapses to KEY or DISPLAY_KEY,
                    // since the not-compound variants mean nothing there.
                    if (!this.hasConversionExit()) {
                        return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
                    }
                    if (presentation.isDisplayPresentation()) {
                        return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
                    }
                    return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
                }
            }
            else if (!this.hasMoreThanOneTextPresentation()) {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT;
            }
            // With two or more texts, only the shortest is stored as TEXT; longer texts keep their
            // own presentation.
            if (presentation == this.shortestText) {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT;
            }
            return presentation;
        }
        
        // Pure cache lookup by id that never calls the backend. It returns null when the id is
        // unknown or when nothing has been cached yet; unlike getMembersMap, it does not create
        // the map.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(I)TT;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            162, 147, 107, 130})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember getMember(int memberId) {
            if (this.membersMap == null) {
                return null;
            }
            return (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember)this.membersMap.get(global::java.lang.Integer.valueOf(memberId));
        }
        
        // Creates the cache on first use. addMember goes through this accessor, so the map exists
        // once any member has been added.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/Map<Ljava/lang/Integer;TT;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            162, 161, 107, 139})]
        protected internal virtual global::java.util.Map getMembersMap() {
            if (this.membersMap == null) {
                this.membersMap = new global::java.util.HashMap();
            }
            return this.membersMap;
        }
        
        // The flag is only set by getPresentations, so that runs first if it has not yet;
        // otherwise the flag would read false.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            163, 9, 107, 135})]
        private bool hasMoreThanOneTextPresentation() {
            if (this.supportedPresentations == null) {
                this.getPresentations();
            }
            return this.moreThanOneTextPresentation;
        }
        
        // Fills in missing presentation values for one member. The list is simplified through
        // infoObject, and duplicates and nulls are removed. A not-compound key triggers a full
        // reload of the member by name. Otherwise, if the member lacks any requested presentation,
        // BICS_DT_GET_PRESENTATIONS is called for its id. The returned rows update the member in
        // place through addMember, because it is found in the cache by id.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            163, 24, 107, 161, 108, 120, 104, 114, 232, 61, 232, 72, 
            159, 1, 109, 193, 135, 159, 11, 113, 129, 98, 107, 114, 101, 
            173, 119, 105, 104, 119, 115, 107, 156, 174, 104, 110, 142, 
            103, 107, 141, 107, 141, 103, 104, 120, 8, 241, 69})]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;Lco" +
            "m/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;Lco" +
            "m/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>" +
            ";)V")]
        internal virtual void retrievePresentations(global::java.util.List presentationList, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember mem, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObject infoObject) {
            if (presentationList.isEmpty()) {
                return;
            }
            global::java.util.List cleared = new global::java.util.ArrayList(presentationList.size());
            global::java.util.Iterator it0 = presentationList.iterator();
            while (it0.hasNext()) {
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p = (global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)it0.next();
                p = infoObject.simplifyPresentation(p);
                // Simplifying can map several requested presentations to one, for example
                // SHORT_TEXT and TEXT, so duplicates are dropped here.
                if (!cleared.contains(p) && p != null) {
                    cleared.add(p);
                }
            }
            // These presentations are loaded through BICS_DT_GET_MEMBERS by name; its adjusted bit
            // list requests KEY_NOT_COMPOUND for compound characteristics, and the display
            // variants when a conversion exit exists. The lookup result is not needed, since the
            // reload updates the cached member.
            if (cleared.contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND) || cleared.contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND)) {
                this.getMembersFromBackEnd(mem.getName());
                return;
            }
            int presentationMask = global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderInfoObjectMember.getPresentationMask(cleared);
            if (presentationMask != 1 << global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND.getIndex() && presentationMask != 1 << global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND.getIndex()) {
                // Returns early when every requested presentation is already on the member, so no
                // backend call is made.
                if (((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObjectMember)mem).checkAvailabilityOfPresentations(presentationMask)) {
                    return;
                }
                int id = 0;
                // Attribute members are fetched through their characteristic member, so the
                // characteristic member's id is sent as I_MEMBER_ID.
                if (mem is global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtAttributeMember) {
                    id = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtAttributeMember)mem).getCharacteristicMember().getId();
                }
                else {
                    id = ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObjectMember)mem).getId();
                }
                global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction funct = this.metaData.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_DT_GET_PRESENTATIONS");
                global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure iParams = funct.getImportingParameters();
                this.configureGetMemberPresentations(funct);
                iParams.set("I_INFOPROVIDER", this.cube.getName());
                // infoObject is passed so the same simplification used to build the list is
                // applied to the encoded bits.
                iParams.set("I_PRESENTATIONS", pesentationBicsToRsbolBitList(cleared, infoObject));
                // The hierarchy id is sent only when the presentations belong to a hierarchy node
                // type.
                if (infoObject is global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType) {
                    iParams.set("I_HIESID", ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtNodeType)infoObject).getHierarchy().getId());
                }
                iParams.set("I_MEMBER_ID", id);
                funct.execute();
                global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMembers = funct.getExportTableParameter("E_T_MEMBERS");
                global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMemberPresentation = funct.getExportTableParameter("E_T_MEMBER_PRESENTATION");
                rfcMembers.firstRow();
                if (this.memberAccessor == null) {
                    this.memberAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor(rfcMembers);
                }
                if (this.memberPresentationAccessor == null) {
                    this.memberPresentationAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor(rfcMemberPresentation);
                }
                rfcMembers.firstRow();
                for (int i = 0; i < rfcMembers.size(); i++) {
                    // Return values are discarded; the cached members, including mem itself, are
                    // updated by addMember because it looks up each row's id first.
                    this.addMember(null, this.memberAccessor, this.memberPresentationAccessor, rfcMembers, rfcMemberPresentation);
                    rfcMembers.nextRow();
                }
            }
        }
        
        // Loads one member by name with selection EQ, sign I, presentation "0", using the full
        // adjusted presentation set. It returns null when the backend finds nothing. Otherwise
        // only the first returned row is passed to addMember and returned.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            162, 33, 104, 135, 108, 102, 102, 112, 112, 112, 108, 135, 
            103, 108, 109, 102, 107, 140, 107, 141, 107, 130})]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)TT;")]
        private global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember getMembersFromBackEnd(string memName) {
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction func = this.createGetMembersFunction(0);
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure func_table = func.getTablesParameters();
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable selectionTable = func.getImportTableParameter("I_T_SELECTION");
            selectionTable.appendRow();
            selectionTable.firstRow();
            selectionTable.set("OPERATOR", "EQ");
            selectionTable.set("SIGN", "I");
            selectionTable.set("PRESENTATION", "0");
            selectionTable.set("LOW", memName);
            selectionTable.nextRow();
            func.execute();
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMembers = func_table.getTable("E_T_MEMBERS");
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMemberPresentation = func.getExportTableParameter("E_T_MEMBER_PRESENTATION");
            rfcMembers.firstRow();
            if (this.memberAccessor == null) {
                this.memberAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor(rfcMembers);
            }
            if (this.memberPresentationAccessor == null) {
                this.memberPresentationAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor(rfcMemberPresentation);
            }
            if (rfcMembers.isEmpty()) {
                return null;
            }
            return this.addMember(null, this.memberAccessor, this.memberPresentationAccessor, rfcMembers, rfcMemberPresentation);
        }
        
        // The cube set at construction, directly or taken from the query.
        public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.cube.ProviderDtCube getCube() {
            return this.cube;
        }
        
        // Each call returns a new literal member bound to this info object.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)979)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtLiteralMember createPresentationLiteralMember() {
            return new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtLiteralMember(this);
        }
        
        // Cube-only construction; query stays null, so getQuery returns null for such objects.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            28, 105, 103})]
        protected internal ProviderDtInfoObject(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.cube.ProviderDtCube cube, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData) : base(metaData) {
            this.cube = cube;
        }
        
        // The cube is taken from the query here, so getCube works the same for both constructors.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            41, 105, 103, 108})]
        internal ProviderDtInfoObject(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtQuery query, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure metaData) : base(metaData) {
            this.query = query;
            this.cube = query.getCube();
        }

        public virtual global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtQuery getQuery() {
            return this.query;
        }

        // Maps the INTTP type code through Rsbol.convertToBics. STRING is narrowed to
        // UPPER_CASE_STRING unless SUPPORTS_LOWERCASE_KEYS is true. Example: a string-typed
        // characteristic without lowercase support reports UPPER_CASE_STRING.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            71, 113, 103, 107, 117, 166})]
        public virtual global::dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType() {
            string @string = this.metaData.getString("INTTP");
            global::dramevel.ip.bi.@base.application.@base.ValueType result = global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.Rsbol.convertToBics(@string);
            if (result == global::dramevel.ip.bi.@base.application.@base.ValueType.STRING && !this.metaData.getBoolean("SUPPORTS_LOWERCASE_KEYS")) {
                result = global::dramevel.ip.bi.@base.application.@base.ValueType.UPPER_CASE_STRING;
            }
            return result;
        }
        
        // BASE_CHARACTERISTIC when it is set and non-empty, otherwise this object's own name, so
        // the result is never an empty base name.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            83, 113, 113, 135})]
        public virtual string getBaseInfoObjectName() {
            string name = this.metaData.getString("BASE_CHARACTERISTIC");
            if (name == null || name.Length == 0) {
                name = this.getName();
            }
            return name;
        }
        
        // Caches the runtime presentations on first call and returns the cached list itself, not a
        // copy. Changes a caller makes to it therefore show up in later bit lists built from it.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 97, 139, 140})]
        public virtual global::java.util.List getMemberAccessPresentations() {
            if (this.memberAccessPresentations == null) {
                this.memberAccessPresentations = this.getRuntimePresentations();
            }
            return this.memberAccessPresentations;
        }
        
        // Created on first request with this object and false, then reused for the object's
        // lifetime.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 106, 107, 141})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities getMemberAccessSelectionCapabilities() {
            if (this.memberAccessSelectionCapabilities == null) {
                this.memberAccessSelectionCapabilities = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtSelectionCapability(this, false);
            }
            return this.memberAccessSelectionCapabilities;
        }
        
        // Resolves the single members named in a selection table to member objects, using the
        // cache where it can. Only values that denote one member are resolved: LOW for EQ/NE
        // without HIGH and for LT, LE, GT, GE; both values for BT and NB. Variable values and
        // other operators are skipped. Cache misses are batched into one BICS_DT_GET_MEMBERS call.
        // Cache hits are added in selection order before the backend results.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            160, 120, 107, 200, 98, 98, 130, 98, 131, 166, 111, 165, 99, 
            99, 109, 109, 145, 115, 131, 118, 99, 99, 118, 99, 118, 99, 
            118, 99, 118, 99, 118, 115, 131, 118, 99, 227, 75, 127, 8, 
            131, 127, 8, 195, 142, 178, 103, 108, 107, 135, 99, 170, 103, 
            100, 108, 135, 99, 202, 148, 104, 103, 172, 109, 102, 112, 112, 
            118, 140, 109, 102, 112, 112, 118, 237, 159, 165, 235, 160, 97, 
            146, 104, 104, 104, 104, 109, 133, 145, 103, 109, 109, 103, 107, 
            141, 107, 141, 113, 127, 0, 8, 204, 163})]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTable;)Ljava/util/List<TT;>;" +
            "")]
        public virtual global::java.util.List prepareForSelectionMemberAccess(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcSelection) {
            if (rfcSelection.size() == 0) {
                return global::java.util.Collections.emptyList();
            }
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function = null;
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure functionTables = null;
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable importSelectionTable = null;
            string lowValue = null;
            string highValue = null;
            // beforeFirstRow lets the while loop use nextRow both to advance and to detect the
            // end.
            rfcSelection.beforeFirstRow();
            global::java.util.List members = new global::java.util.ArrayList(2 * rfcSelection.size());
            while (rfcSelection.nextRow()) {
                bool startReadLow = false;
                bool startReadHigh = false;
                string op = rfcSelection.getString("OPERATOR");
                string high = rfcSelection.getString("HIGH");
                // EQ or NE with a HIGH value is not treated as a single member, so such a row
                // resolves nothing.
                if ("EQ".Equals(op)) {
                    if (high == null || high.Length == 0) {
                        startReadLow = true;
                    }
                }
                else if ("BT".Equals(op)) {
                    startReadLow = true;
                    startReadHigh = true;
                }
                else if ("LT".Equals(op)) {
                    startReadLow = true;
                }
                else if ("LE".Equals(op)) {
                    startReadLow = true;
                }
                else if ("GT".Equals(op)) {
                    startReadLow = true;
                }
                else if ("GE".Equals(op)) {
                    startReadLow = true;
                }
                else if ("NE".Equals(op)) {
                    if (high == null || high.Length == 0) {
                        startReadLow = true;
                    }
                }
                else if ("NB".Equals(op)) {
                    startReadLow = true;
                    startReadHigh = true;
                }
                // Variable flags are honoured only when the table has the field, so older tables
                // without it still resolve their values.
                if (startReadLow && rfcSelection.hasField("LOW_IS_VARIABLE") && rfcSelection.getBoolean("LOW_IS_VARIABLE")) {
                    startReadLow = false;
                }
                if (startReadHigh && rfcSelection.hasField("HIGH_IS_VARIABLE") && rfcSelection.getBoolean("HIGH_IS_VARIABLE")) {
                    startReadHigh = false;
                }
                if (startReadLow || startReadHigh) {
                    // The cache is searched by the row's own presentation. Example: a LOW given as
                    // a text is compared with each cached member's value for that text.
                    global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p = global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.PresentationRsbolToBics(rfcSelection.getInt("PRESENTATION"));
                    if (startReadLow) {
                        lowValue = rfcSelection.getString("LOW");
                        global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember mem0 = this.getMemberFromCache(lowValue, p);
                        if (mem0 != null) {
                            startReadLow = false;
                            members.add(mem0);
                        }
                    }
                    if (startReadHigh) {
                        highValue = high;
                        global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember mem1 = this.getMemberFromCache(highValue, p);
                        if (mem1 != null) {
                            startReadHigh = false;
                            members.add(mem1);
                        }
                    }
                    // The function is created lazily, on the first miss only, so a selection fully
                    // served from the cache makes no backend call.
                    if (function == null) {
                        if (startReadLow || startReadHigh) {
                            function = this.createGetMembersFunction(0);
                            functionTables = function.getTablesParameters();
                            importSelectionTable = function.getImportTableParameter("I_T_SELECTION");
                        }
                    }
                    if (startReadLow && importSelectionTable != null) {
                        importSelectionTable.appendRow();
                        importSelectionTable.set("SIGN", "I");
                        importSelectionTable.set("OPERATOR", "EQ");
                        // Each missing value is requested as its own EQ row in the same
                        // presentation it was given in, so BT and NB ranges become two
                        // single-value lookups.
                        importSelectionTable.set("PRESENTATION", rfcSelection.getInt("PRESENTATION"));
                        importSelectionTable.set("LOW", lowValue);
                    }
                    if (startReadHigh && importSelectionTable != null) {
                        importSelectionTable.appendRow();
                        importSelectionTable.set("SIGN", "I");
                        importSelectionTable.set("OPERATOR", "EQ");
                        importSelectionTable.set("PRESENTATION", rfcSelection.getInt("PRESENTATION"));
                        importSelectionTable.set("LOW", highValue);
                    }
                }
            }
            if (function != null && importSelectionTable != null && functionTables != null) {
                int importSelectionRows = importSelectionTable.size();
                if (importSelectionRows > 0) {
                    global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importParameter = function.getImportingParameters();
                    // The row limit overrides createGetMembersFunction's unlimited -1. One value
                    // allows one row; several allow 50 each. Example: 3 missing values give
                    // I_MAX_ROWS 150.
                    if (importSelectionRows == 1) {
                        importParameter.set("I_MAX_ROWS", 1);
                    }
                    else {
                        importParameter.set("I_MAX_ROWS", importSelectionRows * 50);
                    }
                    function.execute();
                    global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMembers = functionTables.getTable("E_T_MEMBERS");
                    global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMemberPresentation = function.getExportTableParameter("E_T_MEMBER_PRESENTATION");
                    rfcMembers.firstRow();
                    if (this.memberAccessor == null) {
                        this.memberAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor(rfcMembers);
                    }
                    if (this.memberPresentationAccessor == null) {
                        this.memberPresentationAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor(rfcMemberPresentation);
                    }
                    for (int i = 0, size = rfcMembers.size(); i < size; i++) {
                        // Every returned row is added, including extra matches up to the limit;
                        // the list may contain an instance that was already added from the cache.
                        members.add(this.addMember(null, this.memberAccessor, this.memberPresentationAccessor, rfcMembers, rfcMemberPresentation));
                        rfcMembers.nextRow();
                    }
                    return members;
                }
            }
            return members;
        }
        
        // Finds a member by technical name: first by scanning the cache, then by a backend call
        // selecting the name in presentation "0". Every returned row is cached. The last row whose
        // name equals the argument is returned, or null if none does. A null name returns null
        // without any call.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)TT;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 10, 102, 194, 107, 127, 3, 113, 2, 232, 72, 104, 167, 
            109, 104, 103, 113, 113, 113, 109, 168, 103, 109, 109, 135, 
            107, 141, 107, 141, 135, 99, 104, 121, 114, 132, 232, 59, 241, 
            71})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember getMember(string name) {
            if (name == null) {
                return null;
            }
            global::java.util.Iterator it0;
            global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember result;
            if (this.membersMap != null) {
                it0 = this.membersMap.values().iterator();
                while (it0.hasNext()) {
                    result = (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember)it0.next();
                    if (name.Equals(result.getName())) {
                        return result;
                    }
                }
            }
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function = this.createGetMembersFunction(0);
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure functionTables = function.getTablesParameters();
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable importSelectionTable = function.getImportTableParameter("I_T_SELECTION");
            // appendRows(1) followed by firstRow gives exactly one selection row to fill.
            importSelectionTable.appendRows(1);
            importSelectionTable.firstRow();
            importSelectionTable.set("OPERATOR", "EQ");
            importSelectionTable.set("SIGN", "I");
            importSelectionTable.set("PRESENTATION", "0");
            importSelectionTable.set("LOW", name);
            importSelectionTable.nextRow();
            function.execute();
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMembers = functionTables.getTable("E_T_MEMBERS");
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMemberPresentation = function.getExportTableParameter("E_T_MEMBER_PRESENTATION");
            rfcMembers.firstRow();
            if (this.memberAccessor == null) {
                this.memberAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor(rfcMembers);
            }
            if (this.memberPresentationAccessor == null) {
                this.memberPresentationAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor(rfcMemberPresentation);
            }
            rfcMembers.firstRow();
            global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember res = null;
            for (int i = 0; i < rfcMembers.size(); i++) {
                global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember member = this.addMember(null, this.memberAccessor, this.memberPresentationAccessor, rfcMembers, rfcMemberPresentation);
                // The loop does not stop at a match, so every returned row is cached; with several
                // equal names the last one wins.
                if (name.Equals(member.getName())) {
                    res = member;
                }
                rfcMembers.nextRow();
            }
            return res;
        }
        
        // Resolves a list of technical names. Cached members go straight to the result in input
        // order. Each remaining name fills the next row of a preallocated selection table, and one
        // backend call then loads them. Backend results are appended in backend order. Names the
        // backend does not return are simply missing, so the result need not match the input in
        // length or order.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 65, 172, 104, 167, 108, 108, 99, 102, 155, 99, 107, 127, 
            6, 115, 100, 229, 61, 233, 71, 103, 105, 101, 112, 112, 112, 
            109, 103, 230, 45, 236, 86, 109, 209, 108, 103, 109, 109, 103, 
            107, 141, 107, 141, 113, 126, 8, 236, 69})]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Ljava/lang/String;>;)Ljava/util/List<+TT;>;")]
        public virtual global::java.util.List getMembers(global::java.util.List names) {
            global::java.util.List results = new global::java.util.ArrayList(names.size());
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function = this.createGetMembersFunction(0);
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure functionTables = function.getTablesParameters();
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable importSelectionTable = function.getImportTableParameter("I_T_SELECTION");
            // One row per name is reserved up front; rows left unused by cached names are removed
            // afterwards.
            importSelectionTable.appendRows(names.size());
            int setMemberSelection = 0;
            importSelectionTable.firstRow();
            global::java.util.Iterator it0 = names.iterator();
            while (it0.hasNext()) {
                string name = (string)it0.next();
                global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember cachedMember = null;
                if (this.membersMap != null) {
                    global::java.util.Iterator it1 = this.membersMap.values().iterator();
                    while (it1.hasNext()) {
                        global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember m = (global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember)it1.next();
                        // Equals is called on the cached member's name, so every cached member
                        // must have a non-null name.
                        if (m.getName().Equals(name)) {
                            cachedMember = m;
                            break;
                        }
                    }
                }
                if (cachedMember != null) {
                    results.add(cachedMember);
                }
                else {
                    importSelectionTable.set("OPERATOR", "EQ");
                    importSelectionTable.set("SIGN", "I");
                    importSelectionTable.set("PRESENTATION", "0");
                    importSelectionTable.set("LOW", name);
                    importSelectionTable.nextRow();
                    setMemberSelection++;
                }
            }
            // Trims the unused tail. Example: 5 names with 2 cached fill rows 0 to 2, then
            // removeRows(3, 2) drops the last two.
            if (setMemberSelection < names.size()) {
                importSelectionTable.removeRows(setMemberSelection, names.size() - setMemberSelection);
            }
            // If every name was cached the table is empty and no backend call is made.
            if (importSelectionTable.size() > 0) {
                function.execute();
                global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMembers = functionTables.getTable("E_T_MEMBERS");
                global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMemberPresentation = function.getExportTableParameter("E_T_MEMBER_PRESENTATION");
                rfcMembers.firstRow();
                if (this.memberAccessor == null) {
                    this.memberAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor(rfcMembers);
                }
                if (this.memberPresentationAccessor == null) {
                    this.memberPresentationAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor(rfcMemberPresentation);
                }
                for (int i = 0, size = rfcMembers.size(); i < size; i++) {
                    results.add(this.addMember(null, this.memberAccessor, this.memberPresentationAccessor, rfcMembers, rfcMemberPresentation));
                    rfcMembers.nextRow();
                }
            }
            return results;
        }

        // Same as the two-argument overload with 0, which means no row limit.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)494)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtCompone" +
            "nt;)Ljava/util/List<+TT;>;")]
        public virtual global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent searchSelection) {
            return this.getMembers(searchSelection, 0);
        }
        
        // Builds members from tables the caller already holds, with the given hierarchy passed to
        // every new member. The accessors are reused if already set. A null from addMember, which
        // can only come from the subclass factory, is turned into BicsProgrammErrorException. The
        // list follows the members table's row order.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/hierarchy/ProviderDtH" +
            "ierarchy;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTable;Lcom/sap/ip" +
            "/bi/base/application/service/rfcproxy/IRfcTable;)Ljava/util/List<+TT;>;")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 177, 140, 102, 107, 140, 107, 140, 110, 118, 102, 149, 
            104, 231, 58, 232, 72})]
        public virtual global::java.util.List addMembers(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy hierarchy, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMembers, global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcPresentations) {
            global::java.util.List temp_List0 = new global::java.util.ArrayList(rfcMembers.size());
            // Positions the members table on its first row before the loop reads it; the accessors
            // may be built from it here if this is the first table seen.
            rfcMembers.firstRow();
            if (this.memberAccessor == null) {
                this.memberAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor(rfcMembers);
            }
            if (this.memberPresentationAccessor == null) {
                this.memberPresentationAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor(rfcPresentations);
            }
            for (int i = 0, size = rfcMembers.size(); i < size; i++) {
                global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember member = this.addMember(hierarchy, this.memberAccessor, this.memberPresentationAccessor, rfcMembers, rfcPresentations);
                if (member == null) {
                    throw new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Member could not be created / found!");
                }
                temp_List0.add(member);
                rfcMembers.nextRow();
            }
            return temp_List0;
        }
        
        // Loads members with no selection, up to maxMembers rows, where 0 means no limit. An error
        // message from execute becomes a BicsBaseRuntimeException, and an empty result is the
        // shared immutable empty list. Otherwise each row goes through addMember in backend order.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            161, 226, 102, 131, 104, 103, 102, 145, 103, 108, 107, 136, 
            109, 102, 107, 140, 107, 141, 109, 102, 104, 126, 7, 208})]
        [global::IKVM.Attributes.SignatureAttribute("(I)Ljava/util/List<+TT;>;")]
        public virtual global::java.util.List getMembers(int maxMembers) {
            // Turns 0 into -1 before createGetMembersFunction, which would map 0 to -1 itself;
            // both paths reach the call with -1.
            if (maxMembers == 0) {
                maxMembers = -1;
            }
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction function = this.createGetMembersFunction(maxMembers);
            string exception = function.execute();
            if (exception != null) {
                throw new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException(exception);
            }
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure functionTables = function.getTablesParameters();
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMembers = functionTables.getTable("E_T_MEMBERS");
            if (rfcMembers.size() == 0) {
                return global::java.util.Collections.emptyList();
            }
            global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable rfcMemberPresentation = function.getExportTableParameter("E_T_MEMBER_PRESENTATION");
            rfcMembers.firstRow();
            if (this.memberAccessor == null) {
                this.memberAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor(rfcMembers);
            }
            if (this.memberPresentationAccessor == null) {
                this.memberPresentationAccessor = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor(rfcMemberPresentation);
            }
            global::java.util.List results = new global::java.util.ArrayList(rfcMembers.size());
            rfcMembers.firstRow();
            for (int i = 0; i < rfcMembers.size(); i++) {
                results.add(this.addMember(null, this.memberAccessor, this.memberPresentationAccessor, rfcMembers, rfcMemberPresentation));
                rfcMembers.nextRow();
            }
            return results;
        }
        
        // Uses this object for simplifying presentations and for the I_HIESID check, so no
        // hierarchy id is sent unless this is a node type.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            163, 16, 105})]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;Lc" +
            "om/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;)V" +
            "")]
        internal virtual void retrievePresentationForMember(global::java.util.List presentationList, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember mem) {
            this.retrievePresentations(presentationList, mem, this);
        }
        
        // Lets another info object, such as a hierarchy node type, supply the simplification rules
        // and the hierarchy id. The call itself still uses this object's cube, metadata and
        // function hook.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;Lc" +
            "om/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;Lco" +
            "m/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtInfoObject<*>" +
            ";)V")]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            163, 20, 105})]
        internal virtual void retrievePresentationForMember(global::java.util.List presentationList, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember mem, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.ProviderDtInfoObject infoObject) {
            this.retrievePresentations(presentationList, mem, infoObject);
        }
        
        // Creates an empty selection component of the requested type, bound to this object and its
        // RFC proxy. SINGLE_MEMBER is an including EQUAL range and INTERVAL an including BETWEEN
        // range. RANGE leaves operator and sign unset, and CHARACTERISTIC_SELECTION is a component
        // list, which getMembers copies whole into I_T_SELECTION. Any other type gives null.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            163, 102, 107, 114, 107, 107, 98, 107, 114, 107, 107, 98, 107, 
            116, 107, 148})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.selection.IProviderDtComponent createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType) {
            if (componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER) {
                global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange temp_ProviderDtRange0 = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange(this, this.metaData.getRfcProxy());
                temp_ProviderDtRange0.setOperator(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.EQUAL);
                temp_ProviderDtRange0.setSign(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING);
                return temp_ProviderDtRange0;
            }
            if (componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL) {
                global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange temp_ProviderDtRange1 = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange(this, this.metaData.getRfcProxy());
                temp_ProviderDtRange1.setOperator(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN);
                temp_ProviderDtRange1.setSign(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeSign.INCLUDING);
                return temp_ProviderDtRange1;
            }
            if (componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE) {
                return new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtRange(this, this.metaData.getRfcProxy());
            }
            if (componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION) {
                return new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList(this, this.metaData.getRfcProxy());
            }
            return null;
        }
        
        // Picks the key presentation used to express a member in a selection. Single members and
        // non-compound characteristics use KEY, or DISPLAY_KEY if KEY is missing. Other component
        // types on compound characteristics use KEY_NOT_COMPOUND, falling back to
        // DISPLAY_KEY_NOT_COMPOUND. getPresentations in this class always lists KEY, so the first
        // branch gives KEY unless a subclass changes the list. Example: an INTERVAL on a compound
        // characteristic gives KEY_NOT_COMPOUND.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
            163, 127, 150, 117, 134, 117, 166, 117, 134})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getMemberPresentationForSelection(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType) {
            if (componentType == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER || !this.isCompound()) {
                if (this.getPresentations().contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY)) {
                    return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY;
                }
                if (this.getPresentations().contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY)) {
                    return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY;
                }
            }
            if (this.getPresentations().contains(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND)) {
                return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY_NOT_COMPOUND;
            }
            return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY_NOT_COMPOUND;
        }
        
        // Returns getCube's result typed as IProviderDtCube; the explicit
        // IProviderDtInfoObject.getCube implementation below calls it.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.NameSigAttribute("getCube", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtCube;")]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtCube __n9e83955064f32da08457e9be() {
            return this.getCube();
        }

        // Returns createPresentationLiteralMember's result typed as IProviderDtLiteralMember, for
        // the explicit interface implementation below.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.NameSigAttribute("createPresentationLiteralMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtLiteralMembe" +
            "r;")]
        [global::IKVM.Attributes.LineNumberTableAttribute((ushort)1)]
        [global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtLiteralMember __nfd8df682f42d3816ab092b51() {
            return this.createPresentationLiteralMember();
        }
        
        // Interface callers reach getCube through this explicit implementation, which delegates to
        // the method above.
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtCube dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject.getCube() {
            return this.__n9e83955064f32da08457e9be();
        }
        
        // Interface callers reach createPresentationLiteralMember through this explicit
        // implementation, which delegates to the method above.
        [global::IKVM.Attributes.HideFromJavaAttribute]
        global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtLiteralMember dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObject.createPresentationLiteralMember() {
            return this.__nfd8df682f42d3816ab092b51();
        }
    }
}
