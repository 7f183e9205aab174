/*
 * Presents one key figure of a relational structure as a structure member that also acts as a data
 * cell and as a record extractor. The name, text, value type and alternative name are all read on
 * each call from the key figure's value field. Decimal places, scaling factor, related fields and
 * aggregation mode are fixed once in the constructor, depending on which optional key figure
 * interfaces the key figure implements. extract turns a record into a RelRsDataCell using the
 * owning structure's currency unit container. When collection is switched on through
 * setCollectLastExtractedObjects, each produced cell is also kept in a set that
 * resetLastExtractedObjects empties.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview {
    using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
    using global::dramevel.ip.bi.bics.dataaccess.provider.metadata;
    using global::dramevel.ip.bi.bics.dataaccess.provider.queryview;
    using global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
    using global::dramevel.ip.bi.bics.dataaccess.provider.relational;
    using global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset;
    using global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional;
    using global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport;
    using global::dramevel.ip.bi.bics.dataaccess.provider.selector;
    using global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
    using global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
    using global::dramevel.ip.bi.@base.application.@base;
    using global::IKVM.Attributes;
    using global::System;
    
    
    /// <summary>
    /// The member carries no selection, no level and no scalar value of its own. Its typed value
    /// getters throw, and getStructureMember hands back the instance itself for any structure
    /// argument.
    /// </summary>
    [ImplementsAttribute(new string[] {
            "dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristicMemberBase", 
            "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember", 
            "dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell", 
            "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellDetails", 
            "dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRecordExtractor", 
            "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport", 
            "dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelInfoObjectMemberBase", 
            "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellBaseValueDetails"})]
    public class RelStructureMemberDataCell : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristicMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelInfoObjectMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellDetails, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails, global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRecordExtractor, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellBaseValueDetails {
        
        // Owning structure. It is returned by every getInfoObject variant, and extract reads its
        // currencyUnitContainer for each produced cell.
        [Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelStructure structure;
        
        // Source of name, text, value type and alternative name. The constructor calls
        // getValueField on it straight away, so it must be non-null and must supply a value field.
        [Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigure keyfigure;
        
        // Stored as passed to the constructor and returned by getIndex; nothing here checks its
        // range.
        [Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private int index;
        
        // Stored as passed and returned unchanged by getRecordStorageContentId.
        [Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private int recordStorageContentId;
        
        // Holds the value field first, then the currency unit field when the key figure details
        // report one. It therefore has one or two entries, which is why the list starts with
        // capacity 2.
        [Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;")]
        private global::java.util.List relatedFields;
        
        // Taken from the key figure details when present; otherwise 2 for DOUBLE, 3 for PERCENT,
        // and the int default 0 for any other value type.
        private int defaultDecimalPlaces;
        
        // Only set from the key figure details; without them it stays 0.
        private int defaultScalingFactor;
        
        // Taken from the key figure's aggregation support when present; otherwise SUM.
        [Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode aggregationMode;
        
        // False until setCollectLastExtractedObjects switches it on. It gates extract's
        // collecting, getLastExtractedObjects and resetLastExtractedObjects.
        private bool collectionOfExtractedObjectsActive;
        
        // Created lazily on first access. Being a HashSet, a cell that equals one already stored
        // is not added a second time.
        [Signature("Ljava/util/HashSet<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;")]
        private global::java.util.HashSet lastExtractedObjects;
        
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigure getProviderKeyFigure() {
            return this.keyfigure;
        }
        
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getAggregationMode() {
            return this.aggregationMode;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.@base.application.@base.ValueType getValueType() {
            // Same result as getBaseValueType; both read the value field's type on every call.
            return this.keyfigure.getValueField().getValueType();
        }
        
        [Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;")]
        internal global::java.util.Collection getRelatedFields() {
            return this.relatedFields;
        }
        
        public virtual int getRecordStorageContentId() {
            return this.recordStorageContentId;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getText() {
            return this.keyfigure.getValueField().getText();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getName() {
            return this.keyfigure.getValueField().getName();
        }
        
        public virtual bool collectsLastExtractedObjects() {
            return this.collectionOfExtractedObjectsActive;
        }
        
        [Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;>;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::java.util.Set getLastExtractedObjects() {
            // Calling this while collection is off is an error and throws, even when a set was
            // filled during an earlier period of collection.
            if (!this.collectionOfExtractedObjectsActive) {
                throw new global::java.lang.UnsupportedOperationException();
            }
            // Lazy creation, so a member that never collects never allocates the set. The returned
            // set is the live instance that extract adds to.
            if ((global::java.lang.Object)this.lastExtractedObjects == (global::java.lang.Object)null) {
                this.lastExtractedObjects = new global::java.util.HashSet();
            }
            return this.lastExtractedObjects;
        }
        
        [Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IRecords;)Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsDataCell;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell extract(global::java.util.Collection requestedFields, global::dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords @record) {
            // A null requestedFields means no filter. Otherwise only the value field decides: with
            // requestedFields holding just the currency unit field, the value field is absent and
            // extract returns null.
            if (((global::java.lang.Object)requestedFields != (global::java.lang.Object)null) && !requestedFields.contains((global::java.lang.Object)this.keyfigure.getValueField())) {
                return null;
            }
            // The new cell is built from the record, this member and the structure's shared
            // currency unit container.
            global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell relRsDataCell = global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsDataCell.createDataCell(@record, this, this.structure.currencyUnitContainer);
            // Each extracted cell is recorded only while collection is on, so cells extracted
            // while it is off never appear in the set.
            if (this.collectsLastExtractedObjects()) {
                this.getLastExtractedObjects().add((global::java.lang.Object)relRsDataCell);
            }
            return relRsDataCell;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
            // A key presentation yields the technical name; every other presentation yields the
            // text. For example, a field named REV with text Revenue gives REV or Revenue.
            if (presentation.isKeyPresentation()) {
                return this.getName();
            }
            return this.getText();
        }
        
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelStructure getInfoObject() {
            return this.structure;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal RelStructureMemberDataCell(global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelStructure structure, global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigure keyfigure, int index, int recordStorageContentId) {
            this.structure = structure;
            this.keyfigure = keyfigure;
            this.index = index;
            this.recordStorageContentId = recordStorageContentId;
            // The value field is always added first, so getRelatedFields lists it before any
            // currency unit field.
            this.relatedFields = new global::java.util.ArrayList(2);
            this.relatedFields.add((global::java.lang.Object)this.keyfigure.getValueField());
            // When the key figure exposes details, they supply both decimal places and scaling
            // factor, and the value type is not consulted.
            if (this.keyfigure is global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails) {
                global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails iKeyfigureDetails = (global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails)this.keyfigure;
                this.defaultDecimalPlaces = iKeyfigureDetails.getDefaultDecimalPlaces();
                this.defaultScalingFactor = iKeyfigureDetails.getDefaultScalingFactor();
                if (iKeyfigureDetails.hasCurrencyUnitField()) {
                    this.relatedFields.add((global::java.lang.Object)iKeyfigureDetails.getCurrencyUnitField());
                }
            }
            else {
                // Fallback without details: for example, a PERCENT value field gives 3 decimal
                // places and a scaling factor of 0.
                global::dramevel.ip.bi.@base.application.@base.ValueType valueType = keyfigure.getValueField().getValueType();
                if ((object)valueType == (object)global::dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE) {
                    this.defaultDecimalPlaces = 2;
                }
                else if ((object)valueType == (object)global::dramevel.ip.bi.@base.application.@base.ValueType.PERCENT) {
                    this.defaultDecimalPlaces = 3;
                }
            }
            // Aggregation support is checked independently of the details, so a key figure may
            // have either one, both or neither.
            if (keyfigure is global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureAggregationSupport) {
                this.aggregationMode = ((global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureAggregationSupport)keyfigure).getAggregationMode();
            }
            else {
                this.aggregationMode = global::dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode.SUM;
            }
        }
        
        public virtual int getIndex() {
            return this.index;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType() {
            // Always reports a plain member, never any other member type.
            return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual int getInt() {
            throw new global::java.lang.UnsupportedOperationException();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual long getLong() {
            throw new global::java.lang.UnsupportedOperationException();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual double getDouble() {
            throw new global::java.lang.UnsupportedOperationException();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::java.util.Date getDate() {
            throw new global::java.lang.UnsupportedOperationException();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual long getTimeSpan() {
            throw new global::java.lang.UnsupportedOperationException();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool getBoolean() {
            throw new global::java.lang.UnsupportedOperationException();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool hasAlternativeName() {
            // Delegates to the value field, as getAlternativeName below does.
            return this.keyfigure.getValueField().hasAlternativeName();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getAlternativeName() {
            return this.keyfigure.getValueField().getAlternativeName();
        }
        
        // The structure argument is ignored; the member is its own structure member.
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember getStructureMember(global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure structure) {
            return this;
        }
        
        public virtual int getDefaultDecimalPlaces() {
            return this.defaultDecimalPlaces;
        }
        
        public virtual int getDefaultScalingFactor() {
            return this.defaultScalingFactor;
        }
        
        public virtual bool hasSelection() {
            // This member has no selection, so getSelection below returns null to match.
            return false;
        }
        
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection getSelection() {
            return null;
        }
        
        public virtual bool hasKeyfigure() {
            // Reports no key figure through this interface even though one is held; the held key
            // figure is reached through getProviderKeyFigure instead.
            return false;
        }
        
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMetaObject getKeyfigure() {
            return null;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString() {
            // Formats as text followed by the name in parentheses, for example Revenue (REV).
            // String.valueOf turns a null text into the word null.
            return new global::java.lang.StringBuilder().append(global::java.lang.String.valueOf((object)this.getText())).append(" (").append(this.getName()).append(")").ToString();
        }
        
        [Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/IRecordsDirectAccessSupport;)Ljava/lang/Object;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object extract(global::java.util.Collection requestedFields, global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IRecordsDirectAccessSupport @record) {
            // Forwards to the IRecords overload by cast, so the argument must also implement
            // IRecords or the cast fails.
            return this.extract(requestedFields, (global::dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords)@record);
        }
        
        [Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/IField;>;Lcom/sap/ip/bi/bics/dataaccess/provider/relational/optional/IHierarchicalRecordsSupport;)Ljava/lang/Object;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object extract(global::java.util.Collection requestedFields, global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IHierarchicalRecordsSupport @record) {
            // Same forwarding as the direct-access overload; the hierarchical argument must also
            // implement IRecords.
            return this.extract(requestedFields, (global::dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords)@record);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void resetLastExtractedObjects() {
            // Guarded like getLastExtractedObjects, so resetting while collection is off throws.
            if (!this.collectionOfExtractedObjectsActive) {
                throw new global::java.lang.UnsupportedOperationException();
            }
            if ((global::java.lang.Object)this.lastExtractedObjects == (global::java.lang.Object)null) {
                this.lastExtractedObjects = new global::java.util.HashSet();
            }
            else {
                // Clears in place, so a set previously obtained from getLastExtractedObjects is
                // emptied as well, because it is the same instance.
                this.lastExtractedObjects.clear();
            }
        }
        
        public virtual void setCollectLastExtractedObjects(bool collect) {
            // Switching on does not clear earlier content. Switching off keeps the set but makes
            // the getter and reset throw.
            this.collectionOfExtractedObjectsActive = collect;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual string getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, global::dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType) {
            // The presentation type is ignored; only the presentation decides between name and
            // text.
            return this.getValue(presentation);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object getProviderObjectKey() {
            // The name serves as the key, so two members whose value fields share a name produce
            // equal keys.
            return this.getName();
        }
        
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember getProviderMember() {
            // No relational member backs this structure member, so the result is null.
            return null;
        }
        
        public virtual bool supportsBaseValueType() {
            // Base value type support is always on, and the base type is the value field's type,
            // as in getValueType.
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::dramevel.ip.bi.@base.application.@base.ValueType getBaseValueType() {
            // Read on every call, so it follows any change in the value field's type.
            return this.keyfigure.getValueField().getValueType();
        }
        
        public virtual bool supportsBaseValueCurrencyUnitAwareness() {
            return true;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isBaseValueCurrencyAware() {
            // True only when the key figure has details and those details report a currency unit
            // field; without details the answer is false.
            if (this.keyfigure is global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails) {
                global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails iKeyfigureDetails = (global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails)this.keyfigure;
                return iKeyfigureDetails.hasCurrencyUnitField();
            }
            return false;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isBaseValueUnitAware() {
            // Answers from the same currency unit field check as isBaseValueCurrencyAware, so both
            // methods always agree.
            if (this.keyfigure is global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails) {
                global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails iKeyfigureDetails = (global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IKeyfigureDetails)this.keyfigure;
                return iKeyfigureDetails.hasCurrencyUnitField();
            }
            return false;
        }
        
        public virtual int getLevelNumber() {
            // Structure members here form a single flat level, numbered 0.
            return 0;
        }
        
        public virtual bool useDefaultDecimalPlaces() {
            // Returns false whatever defaultDecimalPlaces holds.
            return false;
        }
        
        [HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristic global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRelCharacteristicMemberBase.getInfoObject() {
            // Interface form that returns the owning structure through the characteristic view.
            return this.getInfoObject();
        }
        
        [HideFromJava]
        global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject() {
            // Interface form that returns the same owning structure as a provider info object.
            return this.getInfoObject();
        }
        
        [HideFromJava]
        object global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.IRecordExtractor.extract(global::java.util.Collection requestedFields, global::dramevel.ip.bi.bics.dataaccess.provider.relational.IRecords @record) {
            // The call resolves to the public IRecords overload, which matches the argument type
            // exactly, so it does not call itself. It returns that overload's RelRsDataCell, or
            // null when the value field was not requested.
            return this.extract(requestedFields, @record);
        }
    }
}
