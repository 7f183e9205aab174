/*
 * Keeps a cache of the members of one info object in a relational query view and answers member
 * requests from that cache. When the cache falls short, it asks the owning Rel2QueryView to read
 * more members and then looks in the cache again. Requests can come by name, by a list of names,
 * by a search selection or with a size limit, and the read is built from KEY literals or from the
 * caller's own components. The hasAllMembers flag records that a full read has taken place, and
 * resetMemberCache clears it. A lazily built pair of access modes decides what a request returns:
 * the whole cache, or in posted-values mode only the members that go with the other restricted
 * selections in the current result set. A nested class describes which selection features a member
 * selector may offer.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    
    
    [global::IKVM.Attributes.Implements(new string[] {
            "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject",
            "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport",
            "dramevel.ip.bi.base.service.session.ISessionBoundObject",
            "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport"})]
    public abstract class RelInfoObjectBase : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, 
        global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, 
        global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, 
        global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, 
        global::dramevel.ip.bi.@base.service.session.ISessionBoundObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport {
        
        // Capabilities reported by supports and getSupportedCapabilities. The constructor leaves
        // this list empty and nothing in this class adds to it; it is protected so that subclasses
        // can fill it.
        [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
        protected internal global::java.util.List capabilities;
        
        // Member cache keyed by member name, used by every lookup by name. Inside this class it is
        // filled only through addMember and emptied only by resetMemberCache.
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [global::IKVM.Attributes.Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderIn" +
            "foObjectMember;>;")]
        private global::java.util.HashMap members;
        
        // Holds the same members as the map, but in insertion order. The unlimited getMembers
        // paths and getMemberCache return this list itself, not a copy, so callers see later
        // additions and clears.
        [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMem" +
            "ber;>;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::java.util.List membersList;
        
        // Owning query view. It performs every member read and supplies the axes, the selection
        // state, the result set and the session anchor.
        protected internal Rel2QueryView queryView;
        
        // True once a full unrestricted read has run. getMember, searchMembers and the no-argument
        // getMembers use it to skip reading, and resetMemberCache sets it back to false.
        protected internal bool hasAllMembers;
        
        // Last result of selectedComponents, overwritten on each posted-values call to a
        // getMembers overload. It may be null when no selection restricts anything.
        [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderIn" +
            "foObjectMember;>;")]
        private global::java.util.List componentMembers;
        
        // Access modes a caller may choose from. initMemberAccessModes builds it lazily, with
        // posted values first and fact table second.
        [global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/data" +
            "access/consumer/selector/IMemberAccessMode;>;")]
        protected internal global::dramevel.ip.bi.@base.application.@base.IModifiableListBase memberAccessModes;
        
        // Currently active access mode. It stays null until a getter or the setter runs
        // initMemberAccessModes, which sets it to MODE_FACT_TABLE.
        protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode memberAccessMode;
        
        // Lazily filled table indexed by AccessMode ordinal. Its values are the case numbers used
        // by the member-access switches in getMembers.
        [global::IKVM.Attributes.Modifiers(((global::IKVM.Attributes.Modifiers)(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)))]
        private static int[] accessModeOrdinals;
        
        // Naming, text, value type and formatting details are supplied by each concrete info
        // object.
        [global::IKVM.Attributes.HideFromReflection()]
        public abstract string getName();
        
        public abstract global::dramevel.ip.bi.@base.service.formatter.IFormatter getMemberFormatter();
        
        [global::IKVM.Attributes.HideFromReflection()]
        public abstract bool hasAlternativeName();
        
        [global::IKVM.Attributes.HideFromReflection()]
        public abstract string getAlternativeName();
        
        [global::IKVM.Attributes.HideFromReflection()]
        public abstract string getText();
        
        [global::IKVM.Attributes.HideFromReflection()]
        public abstract global::dramevel.ip.bi.@base.application.@base.ValueType getMemberValueType();
        
        [global::IKVM.Attributes.HideFromReflection()]
        public abstract bool haveMembersText();
        
        [global::IKVM.Attributes.HideFromReflection()]
        public abstract string getBaseInfoObjectName();
        
        [global::IKVM.Attributes.HideFromReflection()]
        public abstract global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getMemberAccessSelectionCapabilities();
        
        // Delegates to RelSelectionComponent.createComponent with this info object as owner.
        // getMember and getMembers(List) cast the SINGLE_MEMBER result to RelSingleMember, so that
        // type must come back for it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(328)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType) {
            return global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent.createComponent(componentType, this);
        }
        
        // Makes a literal member bound to this info object. Callers set its KEY value to a member
        // name before placing it in a single-member selection.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(344)]
        public virtual RelLiteralMember createPresentationLiteralMember() {
            return new RelLiteralMember(this);
        }
        
        // Builds the table once and then reuses it. Fact table maps to 1, posted values to 2,
        // master data to 3, dimension grouping to 4 and dimension table to 5, and every other slot
        // stays 0 and lands in the throwing default branch. For example, if MODE_POSTED_VALUES has
        // ordinal 0, slot 0 holds 2 and getMembers takes its posted-values case.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(53)]
        [global::IKVM.Attributes.Modifiers(((global::IKVM.Attributes.Modifiers)(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)))]
        internal static int[] getAccessModeOrdinals() {
            int[] cached = accessModeOrdinals;
            if ((cached != null)) {
                return cached;
            }
            int[] ordinals = new int[global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.values().Length];
            // Each assignment has its own try block. A constant missing from AccessMode therefore
            // leaves only its own slot at 0 and does not stop the remaining entries from being
            // filled.
            try {
                ordinals[global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_DIMENSION_GROUPING.ordinal()] = 4;
            }
            catch (global::java.lang.NoSuchFieldError) {
            }
            try {
                ordinals[global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_DIMENSION_TABLE.ordinal()] = 5;
            }
            catch (global::java.lang.NoSuchFieldError) {
            }
            try {
                ordinals[global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_FACT_TABLE.ordinal()] = 1;
            }
            catch (global::java.lang.NoSuchFieldError) {
            }
            try {
                ordinals[global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_MASTER_DATA.ordinal()] = 3;
            }
            catch (global::java.lang.NoSuchFieldError) {
            }
            try {
                ordinals[global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_POSTED_VALUES.ordinal()] = 2;
            }
            catch (global::java.lang.NoSuchFieldError) {
            }
            // Storing the finished array in the static field lets every later call return at the
            // null check above.
            return accessModeOrdinals = ordinals;
        }
        
        // Runs the lazy mode setup on first use, so a fresh object reports MODE_FACT_TABLE until
        // setMemberAccessMode chooses otherwise.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                161, 180, 107, 134})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode getMemberAccessMode() {
            if ((memberAccessMode == null)) {
                initMemberAccessModes();
            }
            return memberAccessMode;
        }
        
        // Finds the members of this info object that go with the restricting selections currently
        // applied to the query view; posted-values mode uses this. It returns null when every
        // component of the cartesian product selects all. For an object on any axis other than
        // FREE, it collects the members shown at its position in that axis's result-set tuples.
        // For a free-axis object, it intersects matching record-storage rows across all
        // restricting components and reads this object's column in the surviving rows. The result
        // has no repeats and no fixed order.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                162, 23, 98, 98, 102, 134, 122, 126, 
                99, 249, 61, 236, 72, 124, 101, 110, 
                108, 233, 61, 233, 71, 107, 194, 107, 
                111, 101, 108, 114, 103, 123, 150, 108, 
                127, 5, 101, 255, 0, 58, 236, 75, 
                127, 2, 105, 124, 233, 61, 233, 73})]
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderIn" +
            "foObjectMember;>;")]
        private global::java.util.List selectedComponents() {
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis = null;
            int position = -1;
            global::java.util.HashSet result = new global::java.util.HashSet();
            global::java.util.HashSet restrictingComponents = new global::java.util.HashSet();
            global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis[] allAxes = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.getAllConstants();
            // Scans every axis for this object. If it appears on more than one axis, the last one
            // checked wins, and position becomes its index in that axis's characteristic list.
            for (int i = 0; i < allAxes.Length; i++) {
                global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis current = allAxes[i];
                if ((queryView.getAxis(current).getCharacteristics().indexOf(this) >= 0)) {
                    axis = current;
                    position = queryView.getAxis(current).getCharacteristics().indexOf(this);
                }
            }
            global::java.util.Iterator componentIterator = queryView.getSelectionState().getCartesianProduct().getComponents().iterator();
            while (componentIterator.hasNext()) {
                global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent component = ((global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent)(componentIterator.next()));
                // Components that select all members place no restriction, so only the others are
                // kept.
                if (!component.isAll()) {
                    restrictingComponents.add(component);
                }
            }
            // Returning null rather than an empty list tells getMembers to fall back to the whole
            // cache.
            if (restrictingComponents.isEmpty()) {
                return null;
            }
            if ((axis != global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)) {
                // Tuples on the object's own axis already reflect the selection, so the members
                // are read straight from them.
                result.addAll(returnMembersfromTuples(axis, position));
            }
            else {
                // A free-axis object has no tuple position, so position is reused as this object's
                // column in the record storage. This cast requires the object to be a
                // RelCharacteristic.
                position = ((RelCharacteristic)(this)).getRecordStorageContentId();
                global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsRecordStorage storage = queryView.getResultSet().getRecordStorage();
                global::java.util.HashSet rows = null;
                global::java.util.Iterator iterator = restrictingComponents.iterator();
                while (iterator.hasNext()) {
                    global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent component = ((global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent)(iterator.next()));
                    // Each component filters only the members its own info object already has
                    // cached, with 0 meaning no limit. contentId is that info object's column in
                    // the storage, and the cast again requires a RelCharacteristic.
                    global::java.util.List filtered = component.filterMembers(component.getInfoObject().getMemberCache(), 0);
                    int contentId = ((RelCharacteristic)(component.getInfoObject())).getRecordStorageContentId();
                    // The first component supplies the starting row set; each later one narrows it
                    // to rows that also match, so the result is the intersection over all
                    // components. Once an intersection becomes empty it stays empty.
                    if ((rows == null)) {
                        rows = returnMembersfromRecords(storage, null, filtered, contentId);
                    }
                    else if (!rows.isEmpty()) {
                        rows = returnMembersfromRecords(storage, rows, filtered, contentId);
                    }
                }
                // restrictingComponents is not empty, so the loop above assigned rows at least
                // once. Example: component X keeps member A, which sits in rows {1,3}; component Y
                // keeps B, and of rows {1,3} only row 3 holds B, so rows ends as {3}.
                iterator = rows.iterator();
                while (iterator.hasNext()) {
                    int row = ((global::java.lang.Integer)(iterator.next())).intValue();
                    storage.setFocusRow(row);
                    // Each storage row is an object array. The member in this object's column is
                    // taken, and the set keeps a member shared by several rows only once.
                    RelCharacteristicMember member = ((RelCharacteristicMember)(((object[])(storage.getStorage().get(row)))[position]));
                    result.add(member);
                }
            }
            // Copying the set into a new list means the order follows set iteration, not the order
            // of the result set.
            return new global::java.util.ArrayList(result);
        }
        
        // Sends a search to the cheapest answer. No selection, an empty characteristic selection
        // or an unset single member returns cached members through getMembers(int). A concrete
        // member or server-based formula is returned alone without any read, and a KEY literal is
        // resolved by name through getMember. Everything else goes to searchMembers, including a
        // KEY literal whose name was not found, and that path requires searchSelection to be a
        // RelSelectionComponent.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 158, 102, 202, 112, 103, 113, 115, 
                117, 234, 69, 112, 103, 103, 102, 138, 
                159, 1, 137, 112, 103, 112, 109, 134, 
                233, 70})]
        [global::IKVM.Attributes.Signature(@"(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/IProviderSelection;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComponent;I)Ljava/util/" +
            "List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;" +
            ">;")]
        public virtual global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection, int maxMembers) {
            if ((searchSelection == null)) {
                return getMembers(maxMembers);
            }
            // A characteristic selection holding exactly one component is unwrapped so the
            // single-member checks below can apply to it. One with two or more components is
            // passed on unchanged to searchMembers.
            if ((searchSelection.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)) {
                global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList componentList = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList)(searchSelection));
                if ((componentList.getComponents().size() == 1)) {
                    searchSelection = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent)(componentList.getComponents().get(0)));
                }
                else if ((componentList.getComponents().size() == 0)) {
                    return getMembers(maxMembers);
                }
            }
            if ((searchSelection.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)) {
                global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember singleMember = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember)(searchSelection));
                global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member = singleMember.get();
                // A single-member component with nothing set restricts nothing, so it is treated
                // like no selection at all.
                if ((member == null)) {
                    return getMembers(maxMembers);
                }
                // These member types already identify a member exactly, so they are returned as
                // they are, even when they are not in this object's cache.
                if (((member.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER) 
                            || (member.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA))) {
                    return global::java.util.Collections.singletonList(member);
                }
                if ((member.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)) {
                    global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember literal = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember)(member));
                    // Only KEY literals are looked up by name. Literals in any other presentation
                    // fall through to the filtered search.
                    if ((literal.getPresentation() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY)) {
                        member = getMember(literal.getName());
                        if ((member != null)) {
                            return global::java.util.Collections.singletonList(member);
                        }
                    }
                }
            }
            // The limit is passed on so that the selection's filter can cut the result.
            return searchMembers(spaceRestriction, ((global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent)(searchSelection)), maxMembers);
        }
        
        // Search with no space restriction; the three-argument overload holds the rules.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(180)]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/IProviderComp" +
            "onent;I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObj" +
            "ectMember;>;")]
        public global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, int maxMembers) {
            return getMembers(((global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection)(null)), selection, maxMembers);
        }
        
        // Returns cached members in the order they were added, cut to maxMembers when maxMembers
        // is positive; 0 means no limit. A cut result is a new list, while an uncut one is the
        // live cache list. In posted-values mode, for anything other than a RelStructure, the
        // members that go with the current restricting selections are returned instead whenever
        // there are any.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 84, 127, 4, 110, 167, 223, 6, 
                107, 108, 123, 151, 181, 231, 69, 199, 
                119, 149, 135})]
        [global::IKVM.Attributes.Signature("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObj" +
            "ectMember;>;")]
        public virtual global::java.util.List getMembers(int maxMembers) {
            // Reads everything when no full read has happened and maxMembers is not negative, or
            // when fewer members are cached than requested. Example: hasAllMembers false with
            // maxMembers 0 reads; hasAllMembers true with 3 cached and maxMembers 10 reads again;
            // hasAllMembers true with maxMembers 0 does not; hasAllMembers false with maxMembers
            // -1 does not.
            if (((!hasAllMembers && (maxMembers >= 0)) 
                        || (members.size() < maxMembers))) {
                // A null space restriction and null search selection ask the query view for every
                // member.
                queryView.readMembers(this, null, null);
                hasAllMembers = true;
            }
            // Case numbers come from getAccessModeOrdinals: 2 is posted values and 1 is fact
            // table. Any other mode reaches the default branch and throws.
            switch (getAccessModeOrdinals()[getMemberAccessMode().ordinal()]) {
                case 2:
                    if (!(this is RelStructure)) {
                        // The narrowed list is stored in componentMembers as well as returned.
                        componentMembers = selectedComponents();
                        if (((componentMembers != null) 
                                    && !componentMembers.isEmpty())) {
                            // Example: 12 matching members with maxMembers 5 give a new list
                            // holding the first five in set order. With maxMembers 0,
                            // componentMembers itself is returned.
                            if (((maxMembers != 0) 
                                        && (componentMembers.size() > maxMembers))) {
                                return new global::java.util.ArrayList(componentMembers.subList(0, maxMembers));
                            }
                            return componentMembers;
                        }
                    }
                    // With no restricting selection, or an empty result, posted-values mode falls
                    // back to every cached member.
                    return membersList;
                case 1:
                    // Fact-table mode returns the cache itself, or a new list of its first
                    // maxMembers entries when it holds more than that.
                    if (((maxMembers != 0) 
                                && (members.size() > maxMembers))) {
                        return new global::java.util.ArrayList(membersList.subList(0, maxMembers));
                    }
                    return membersList;
                default:
                    global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                    throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Unsupported member access mode"));
            }
        }
        
        // Looks the name up in the cache. On a miss, and only while no full read has happened, it
        // asks the query view to read with a single-member selection whose literal carries the
        // name as KEY, then looks again. It returns null if the name is still not cached. After a
        // full read, a miss returns null at once without any read.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                64, 114, 102, 107, 113, 103, 108, 135, 
                142, 178})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember getMember(string name) {
            global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)(members.get(name)));
            if (((member == null) 
                        && !hasAllMembers)) {
                // The cast relies on createSelectionComponent returning a RelSingleMember for
                // SINGLE_MEMBER.
                global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSingleMember singleMember = ((global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSingleMember)(createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)));
                RelLiteralMember literal = createPresentationLiteralMember();
                ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember)(literal)).setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, name);
                singleMember.set(literal);
                queryView.readMembers(this, null, singleMember);
                // The result is whatever the cache holds for this name after the read.
                member = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)(members.get(name)));
            }
            return member;
        }
        
        // Reads members for the given restriction and search only while the cache is incomplete.
        // It then filters the whole cached list with the search selection's own rules, limited to
        // maxMembers. The filter therefore also sees members cached by earlier reads.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 199, 107, 174, 107, 149})]
        protected internal virtual global::java.util.List searchMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent searchSelection, int maxMembers) {
            if (!hasAllMembers) {
                queryView.readMembers(this, spaceRestriction, searchSelection);
            }
            // A component list gets membersList as a Collection, which selects that class's own
            // filterMembers overload.
            if ((searchSelection is global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponentList)) {
                return ((global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponentList)(searchSelection)).filterMembers(((global::java.util.Collection)(membersList)), maxMembers);
            }
            return searchSelection.filterMembers(membersList, maxMembers);
        }
        
        // Returns a new, empty component list owned by this object. getMembers(List) fills it with
        // one single-member component for each missing name.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(336)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponentList createSelectionComponentList() {
            return new global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponentList(this);
        }
        
        // Builds the modes list bound to the query view's session anchor, adds posted values and
        // then fact table, and makes fact table the active mode. Both fields are set in this one
        // place, so either getter's null check triggers the same setup.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                161, 199, 242, 70, 241, 70, 102, 109, 
                103})]
        private void initMemberAccessModes() {
            // The session anchor comes from the query view, so queryView must be set before the
            // first mode request.
            memberAccessModes = global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor(), 1);
            ((global::dramevel.ip.bi.@base.application.@base.IModifiableList)(memberAccessModes)).add(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_POSTED_VALUES);
            global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode defaultMode = global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_FACT_TABLE;
            ((global::dramevel.ip.bi.@base.application.@base.IModifiableList)(memberAccessModes)).add(defaultMode);
            // Fact table is active until setMemberAccessMode picks another listed mode.
            memberAccessMode = defaultMode;
        }
        
        // Returns the live modes list after the lazy setup. setMemberAccessMode checks membership
        // against this same list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                161, 157, 107, 134})]
        [global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAcces" +
            "sMode;>;")]
        public virtual global::java.util.List getMemberAccessModes() {
            if ((memberAccessModes == null)) {
                initMemberAccessModes();
            }
            return memberAccessModes;
        }
        
        // Every object of this kind uses its query view's session anchor; initMemberAccessModes
        // binds the modes list to it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(101)]
        public virtual global::dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {
            return queryView.getSessionAnchor();
        }
        
        // Collects the member at index position of every tuple on the given result-set axis.
        // Elements that are not RelRsAxisTupleElement are skipped, and the set keeps an equal
        // member only once. Example: tuples (A,x), (A,y) and (B,x) with position 0 give {A, B}.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                161, 217, 134, 119, 135, 135, 115, 138,
                140, 105, 110, 233, 55, 232, 79})]
        [global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Axis;I)Ljava/util/HashSet<Lcom/s" +
            "ap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
        private global::java.util.HashSet returnMembersfromTuples(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis, int position) {
            global::java.util.HashSet result = new global::java.util.HashSet();
            global::java.util.List tuples = queryView.getResultSet().getAxis(axis).getTuples();
            for (int i = 0, count = tuples.size(); i < count; i++) {
                global::java.util.List elements = ((global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple)(tuples.get(i))).getElements();
                object element = elements.get(position);
                if ((element is global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsAxisTupleElement)) {
                    global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsAxisTupleElement tupleElement = ((global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsAxisTupleElement)(element));
                    RelCharacteristicMember member = ((RelCharacteristicMember)(tupleElement.getCharacteristicMember()));
                    result.add(member);
                }
            }
            return result;
        }
        
        // Exposes the live cache list without reading. selectedComponents uses this on other info
        // objects to filter only what they already hold.
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderIn" +
            "foObjectMember;>;")]
        public virtual global::java.util.List getMemberCache() {
            return membersList;
        }
        
        // Returns the indexes of record-storage rows whose member in column contentId has the same
        // name as any of filterMembers. When rows is null or empty, every row is scanned;
        // otherwise only the given rows are checked, which is how selectedComponents narrows its
        // intersection. Example: rows {0,2,5}, filter [A], and only row 2 holds A in that column
        // give {2}.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                161, 242, 134, 140, 113, 103, 103, 154, 
                123, 119, 13, 233, 60, 232, 76, 133, 
                127, 0, 103, 155, 123, 120, 13, 233, 
                60, 236, 77})]
        [global::IKVM.Attributes.Signature(@"(Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsRecordStorage;Ljava/util/Set<Ljava/lang/Integer;>;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;I)Ljava/util/HashSet<Ljava/lang/Integer;" +
            ">;")]
        private global::java.util.HashSet returnMembersfromRecords(global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsRecordStorage storage, global::java.util.Set rows, global::java.util.List filterMembers, int contentId) {
            global::java.util.HashSet result = new global::java.util.HashSet();
            int rowCount = storage.getStorage().size();
            int row;
            if (((rows == null) 
                        || rows.isEmpty())) {
                for (row = 0; row < rowCount; row++) {
                    storage.setFocusRow(row);
                    RelCharacteristicMember member = ((RelCharacteristicMember)(((object[])(storage.getStorage().get(row)))[contentId]));
                    global::java.util.Iterator filterIterator = filterMembers.iterator();
                    while (filterIterator.hasNext()) {
                        global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember filterMember = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)(filterIterator.next()));
                        // Matching is by name only. A row that matches several filter members is
                        // still counted once, because result is a set.
                        if (filterMember.getName().Equals(member.getName())) {
                            result.add(global::java.lang.Integer.valueOf(row));
                        }
                    }
                }
            }
            else {
                global::java.util.Iterator rowIterator = rows.iterator();
                while (rowIterator.hasNext()) {
                    // Rows come from an earlier call on the same storage, so each index is within
                    // its size.
                    row = ((global::java.lang.Integer)(rowIterator.next())).intValue();
                    storage.setFocusRow(row);
                    RelCharacteristicMember member = ((RelCharacteristicMember)(((object[])(storage.getStorage().get(row)))[contentId]));
                    global::java.util.Iterator filterIterator = filterMembers.iterator();
                    while (filterIterator.hasNext()) {
                        global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember filterMember = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)(filterIterator.next()));
                        if (filterMember.getName().Equals(member.getName())) {
                            result.add(global::java.lang.Integer.valueOf(row));
                        }
                    }
                }
            }
            return result;
        }
        
        // Starts with empty caches, an empty capability list and no access modes. hasAllMembers
        // starts false, so the first member request reads from the query view.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                32, 104, 108, 107, 107, 103})]
        protected internal RelInfoObjectBase(Rel2QueryView queryView) {
            this.capabilities = new global::java.util.ArrayList(5);
            this.members = new global::java.util.HashMap();
            this.membersList = new global::java.util.ArrayList();
            this.queryView = queryView;
        }
        
        // Adds the member to both the name map and the ordered list. A second member with the same
        // name replaces the map entry, while the list gains a second entry.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                45, 115, 109})]
        protected internal virtual void addMember(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member) {
            this.members.put(member.getName(), member);
            this.membersList.add(member);
        }
        
        // Lookup in the cache only, with no read, unlike getMember. The cast requires the cached
        // entry to be a RelInfoObjectMember.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(131)]
        internal virtual RelInfoObjectMember getMemberFromCache(string name) {
            return ((RelInfoObjectMember)(this.members.get(name)));
        }
        
        // Applies the same mode handling as getMembers(int), but reads whenever no full read has
        // happened and never limits the result.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                97, 107, 110, 167, 191, 6, 107, 108, 
                123, 135, 136, 199, 167})]
        [global::IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderIn" +
            "foObjectMember;>;")]
        public virtual global::java.util.List getMembers() {
            if (!hasAllMembers) {
                queryView.readMembers(this, null, null);
                hasAllMembers = true;
            }
            // Unlike getMembers(int), this overload applies no limit.
            switch (getAccessModeOrdinals()[getMemberAccessMode().ordinal()]) {
                case 2:
                    // RelStructure objects skip the selection-based narrowing and always get the
                    // whole cache.
                    if (!(this is RelStructure)) {
                        componentMembers = selectedComponents();
                        if (((componentMembers != null) 
                                    && !componentMembers.isEmpty())) {
                            return componentMembers;
                        }
                        return membersList;
                    }
                    return membersList;
                case 1:
                    return membersList;
                default:
                    global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                    throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Unsupported member access mode"));
            }
        }
        
        // Search with no space restriction and no limit, since 0 means no limit.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(189)]
        public global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection) {
            return getMembers(selection, 0);
        }
        
        // Maps a relational member onto this object's members. A cached member with the same name
        // is returned as it is. An uncached literal becomes a new RelLiteralMember holding its
        // presentation and name, which is not added to the cache. Any other uncached member, and
        // null, yield null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                160, 128, 102, 130, 118, 151, 112, 103, 
                103, 114, 130})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember createMember(global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember member) {
            if ((member == null)) {
                return null;
            }
            if (members.containsKey(member.getName())) {
                return ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)(members.get(member.getName())));
            }
            // The cast to IRelationalLiteralMember depends on this type check.
            if ((member.getType() == global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER)) {
                RelLiteralMember literal = new RelLiteralMember(this);
                global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalLiteralMember relationalLiteral = ((global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalLiteralMember)(member));
                literal.setValue(relationalLiteral.getPresentation(), relationalLiteral.getName());
                return literal;
            }
            return null;
        }
        
        // Three-argument search with no limit.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(263)]
        public virtual global::java.util.List getMembers(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection spaceRestriction, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent searchSelection) {
            return getMembers(spaceRestriction, searchSelection, 0);
        }
        
        // Two info objects count as compatible when their names are equal, whatever their classes.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(352)]
        public virtual bool isCompatible(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject other) {
            return other.getName().Equals(getName());
        }
        
        // Member selectors for these objects default to a drop-down box.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(360)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType getDefaultSelectorPresentation() {
            return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType.DROP_DOWN_BOX;
        }
        
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting getMemberAccessSorting() {
            return null;
        }
        
        // Resolves a list of names with at most one read. Cached members go straight into the
        // result, and all misses are gathered into one component list of KEY single-member
        // selections, so the query view is asked once. The misses are then looked up again and
        // appended in the order requested, and names still not cached are left out. Example: names
        // [a, b, c] with only b uncached give [a, c, b]. Unlike getMember, this reads even after a
        // full read.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                161, 8, 108, 103, 162, 134, 101, 109, 
                116, 103, 105, 101, 102, 135, 114, 104, 
                110, 105, 110, 233, 50, 235, 83, 102, 
                110, 112, 122, 103, 233, 61, 236, 71})]
        public virtual global::java.util.List getMembers(global::java.util.List names) {
            // Sized to the number of names, which is the most the result can hold.
            global::java.util.ArrayList result = new global::java.util.ArrayList(names.size());
            global::java.util.Iterator nameIterator = names.iterator();
            global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponentList missingSelection = null;
            global::java.util.ArrayList missingNames = new global::java.util.ArrayList();
            global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member;
            while (nameIterator.hasNext()) {
                string name = ((string)(nameIterator.next()));
                member = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)(members.get(name)));
                if ((member != null)) {
                    result.add(member);
                }
                else {
                    // The component list is created only on the first miss, so a request that is
                    // fully cached makes no read.
                    if ((missingSelection == null)) {
                        missingSelection = createSelectionComponentList();
                    }
                    global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSingleMember singleMember = ((global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSingleMember)(createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER)));
                    RelLiteralMember literal = createPresentationLiteralMember();
                    ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember)(literal)).setValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, name);
                    singleMember.set(literal);
                    missingSelection.getComponents().add(singleMember);
                    // The misses are kept in order so they can be looked up again after the single
                    // read.
                    missingNames.add(name);
                }
            }
            if ((missingSelection != null)) {
                // One read covers every missing name.
                queryView.readMembers(this, null, missingSelection);
                for (int i = 0, count = missingNames.size(); i < count; i++) {
                    member = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)(members.get(missingNames.get(i))));
                    if ((member != null)) {
                        result.add(member);
                    }
                }
            }
            return result;
        }
        
        // Checks membership in the capabilities list, which the constructor leaves empty.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(421)]
        public virtual bool supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability) {
            return this.capabilities.contains(capability);
        }
        
        // Returns the list itself, so changes made through it change what supports reports.
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBas" +
            "e;>;")]
        public virtual global::java.util.List getSupportedCapabilities() {
            return this.capabilities;
        }
        
        // Empties both caches and clears hasAllMembers, so the next request reads again. Lists
        // already handed out from the uncut getMembers paths or getMemberCache are this same list
        // and become empty too; copies from the cut paths do not. componentMembers is left as it
        // is.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                161, 66, 107, 107, 103})]
        protected internal virtual void resetMemberCache() {
            this.members.clear();
            this.membersList.clear();
            this.hasAllMembers = false;
        }
        
        // Returns the entry that the modes list gives for MODE_FACT_TABLE's name, or, if that is
        // null, the one for MODE_POSTED_VALUES's name. It reports a default without changing the
        // active mode, and runs the lazy setup first so the list exists.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                161, 166, 107, 166, 123, 102, 130})]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getDefaultMemberAccessMode() {
            if ((memberAccessMode == null)) {
                initMemberAccessModes();
            }
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode mode = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode)(((global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)(memberAccessModes)).get(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_FACT_TABLE.ToString())));
            if ((mode != null)) {
                return mode;
            }
            return ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode)(((global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList)(memberAccessModes)).get(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode.MODE_POSTED_VALUES.ToString())));
        }
        
        // Accepts only a mode contained in getMemberAccessModes and throws otherwise. Calling that
        // getter first also runs the lazy setup, which would otherwise reset the active mode to
        // fact table on a later getter call. The mode must also be an AccessMode for the cast
        // below.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                161, 188, 113, 149, 108})]
        public virtual void setMemberAccessMode(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode mode) {
            if (!getMemberAccessModes().contains(mode)) {
                global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
                throw global::java.lang.Throwable.__unmap(new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Unsupported member access mode"));
            }
            memberAccessMode = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.AccessMode)(mode));
        }
        
        // Returns createSelectionComponentList under the IProviderComponentList type. The explicit
        // IProviderMemberAccessSupport implementation below calls this, so an override of
        // createSelectionComponentList still takes effect through the interface.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.NameSig("createSelectionComponentList", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderC" +
            "omponentList;")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        [global::IKVM.Attributes.Modifiers(((global::IKVM.Attributes.Modifiers)(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)))]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList __n483697d0bc6e995ff2bb84d9() {
            return createSelectionComponentList();
        }
        
        // Returns createSelectionComponent as an IProviderComponent for the
        // IProviderMemberAccessSupport implementation below, so overrides are still honoured.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::IKVM.Attributes.Modifiers(((global::IKVM.Attributes.Modifiers)(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)))]
        [global::IKVM.Attributes.NameSig("createSelectionComponent", "(Ldramevel.ip.bi.bics.dataaccess.base.constants.Selection$ComponentType;)Ldramevel.ip." +
            "bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent;")]
        [global::IKVM.Attributes.LineNumberTable(1)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent __nb25c60f9d71b21872d1df348(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType sct) {
            return createSelectionComponent(sct);
        }
        
        // Returns getMemberAccessMode as an IMemberAccessMode for the
        // IProviderMemberAccessModeSupport implementation below.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(((global::IKVM.Attributes.Modifiers)(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)))]
        [global::IKVM.Attributes.LineNumberTable(1)]
        [global::IKVM.Attributes.NameSig("getMemberAccessMode", "()Ldramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode;")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode __n4b076f2c77640c94a6f01d10() {
            return getMemberAccessMode();
        }
        
        // Returns createPresentationLiteralMember as an IProviderLiteralMember for the
        // IProviderMemberAccessSupport implementation below.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::IKVM.Attributes.NameSig("createPresentationLiteralMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralM" +
            "ember;")]
        [global::IKVM.Attributes.Modifiers(((global::IKVM.Attributes.Modifiers)(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)))]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember __nfd8df682f42d3816ab092b51() {
            return createPresentationLiteralMember();
        }

        // Calls through the interfaces go through the forwarding methods above, so they reach the
        // same virtual methods and any overrides of them.
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponent(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType) {
            return __nb25c60f9d71b21872d1df348(componentType);
        }
        
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponentList() {
            return __n483697d0bc6e995ff2bb84d9();
        }
        
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createPresentationLiteralMember() {
            return __nfd8df682f42d3816ab092b51();
        }
        
        [global::IKVM.Attributes.HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessModeSupport.getMemberAccessMode() {
            return __n4b076f2c77640c94a6f01d10();
        }
        
        // Describes what a member selector may offer. It holds a fixed set of six selection
        // features, an optional NODE feature switched by allowHierarchySelection, and the literal
        // presentations given at construction. It offers no attribute selection.
        [global::IKVM.Attributes.Implements(new string[] {
                "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderS" +
                    "electionCapabilities"})]
        [global::IKVM.Attributes.InnerClass(null, ((global::IKVM.Attributes.Modifiers)(global::IKVM.Attributes.Modifiers.Protected | global::IKVM.Attributes.Modifiers.Static)))]
        [global::IKVM.Attributes.SourceFile("RelInfoObjectBase.java")]
        public class SelectionCapabilities : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities, 
            global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability {
            
            // Feature list queried by supports. Only allowHierarchySelection changes it after
            // construction.
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
            [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/" +
                "members/ProviderSelectionCapabilitiesCapability;>;")]
            private global::java.util.List capabilities;
            
            // Presentations as passed to the constructor, kept by reference rather than copied.
            [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
            [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;" +
                ">;")]
            private global::java.util.List presentations;
            
            // Starts with multiple components, interval, range, excluding, single member and
            // pattern, but without NODE.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    161, 88, 104, 108, 113, 113, 113, 113, 
                    113, 113, 103})]
            [global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;" +
                ")V")]
            public SelectionCapabilities(global::java.util.List presentations) {
                this.capabilities = new global::java.util.ArrayList(5);
                this.capabilities.add(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
                this.capabilities.add(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERVAL);
                this.capabilities.add(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.RANGE);
                this.capabilities.add(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXCLUDING);
                this.capabilities.add(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
                this.capabilities.add(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.PATTERN);
                this.presentations = presentations;
            }
            
            // Adds or removes NODE. Adding does not check for an existing entry, and removing
            // takes out one occurrence, so calling with true, true and then false still leaves
            // NODE supported.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    159, 14, 163, 102, 113, 101, 145})]
            public virtual void allowHierarchySelection(bool allowNodes) {
                if (allowNodes) {
                    this.capabilities.add(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
                }
                else {
                    this.capabilities.remove(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
                }
            }
            
            [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;" +
                ">;")]
            public virtual global::java.util.List getSupportedLiteralPresentations() {
                return presentations;
            }

            // No attributes can be used for selection, so an empty list is returned.
            // getAttributeSelectionCapabilities likewise returns null for any attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(482)]
            [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/re" +
                "l2queryview/RelAttribute;>;")]
            public virtual global::java.util.List getAttributesForSelection() {
                return global::java.util.Collections.emptyList();
            }
            
            public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getAttributeSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute) {
                return null;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            [global::IKVM.Attributes.LineNumberTable(498)]
            public virtual bool supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability) {
                return this.capabilities.contains(capability);
            }
            
            // Returns the live list, so it reflects later allowHierarchySelection changes.
            [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/" +
                "members/ProviderSelectionCapabilitiesCapability;>;")]
            public virtual global::java.util.List getSupportedCapabilities() {
                return this.capabilities;
            }
        }
    }
}
