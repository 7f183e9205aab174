/*
 * Represents one member of a query-view structure and builds its structure-specific data from the
 * provider member it wraps. Selection and keyfigure exist only when the provider member offers
 * structure details, and both are created on first request and then kept. The member's data cells
 * are filtered out of the query view's full cell list on first request and kept as a locked list.
 * An event whose source is that cell list drops the cached list so the next call rebuilds it. When
 * custom text is set, it replaces the displayed text, and every change updates the structure's
 * text-to-member mapping and raises a state-changed event.
 */
using IKVM.Attributes;
using System;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.@base.service.xml.impl;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using System.Runtime.CompilerServices;
using Selection = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.Selection;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview{
    [Implements(new string[] {
        "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureMemberInternal"
    })]
    public class QvStructureMember : QvCharacteristicMember, IQvStructureMemberInternal, IQvStructureMember, IQvCharacteristicMember, ICharacteristicMember, IObject, IInfoObjectMember, IDocumentsEnabled, ISender, IContext, IQvContext, IQvInfoObjectMember, IStructureMember, ICustomTextSupport, ICustomTextModifiable, ICustomTextSupportability, IEventListener, IStateDomWriter {
    
        // Cached keyfigure, created by getKeyfigure; it stays null while the provider member has
        // no keyfigure.
        private IMdKeyfigure keyfigure;
    
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvDataCell;>;")]
        private IModifiableListBase dataCells;
    
        // Cached selection, built once by getSelection and reused after that.
        private Selection selection;
    
        // Null means no custom text; a non-null value overrides getText and the TEXT presentation
        // in getValue.
        private string customText;
    
        [LineNumberTable(new byte[]{36, 112, 179})]
        public virtual bool hasSelection() {
            // A provider member without IProviderStructureMemberDetails never reports a selection,
            // so getSelection returns null for it.
            return providerMember  is  IProviderStructureMemberDetails&&((IProviderStructureMemberDetails)providerMember).hasSelection();
        }
        
        [LineNumberTable(new byte[]{64, 112, 179})]
        public virtual bool hasKeyfigure() {
            return providerMember  is  IProviderStructureMemberDetails&&((IProviderStructureMemberDetails)providerMember).hasKeyfigure();
        }
        
        [LineNumberTable((ushort)166)]
        public override string getText() {
            return !hasCustomText() ? base.getText() : customText;
        }
        
        public virtual bool hasCustomText() {
            return this.customText  !=  null;
        }
        
        [LineNumberTable((ushort)204)]
        public virtual bool supportsCustomText() {
            // setCustomText relies on this check before it casts the characteristic to
            // QvStructure, so both conditions guard that cast.
            if (getCharacteristic()  is  QvStructure && getCharacteristic().getPresentations().contains(Presentation.TEXT))
                return true;

            return false;
        }
        
        [LineNumberTable(new byte[]{
            159, 183, 234, 53, 231, 
            76
        })]
        public QvStructureMember(IQvStructureInternal qvCharacteristic, IProviderQvCharacteristicMember providerMember) : 
                base(qvCharacteristic, providerMember) {
            this.keyfigure = null;
        }
        
        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvDataCell;>;")]
        [LineNumberTable(new byte[]{
            159, 191, 107, 108, 177, 
            108, 113, 133, 162, 178, 
            111, 142, 120, 110, 103, 
            229, 58, 233, 75, 172
        })]
        public virtual IUnmodifiableList getDataCells() {
            if (this.dataCells == null) {
                IUnmodifiableList allDataCells = getQueryView().getDataCells();
                int memberCount = ((IInfoObjectMemberAccessor)characteristic).getMembers().size();
                int capacity;
                // Sizes the list as cells per member, e.g. 120 cells over 4 members gives 30; when
                // there are no more cells than members the capacity falls back to 1.
                if (allDataCells.size() > memberCount)
                    capacity = allDataCells.size() / memberCount;
                else
                    capacity = 1;
                this.dataCells = ModifiableList.createModifiableList(getSessionAnchor(), capacity);
                for (int index = 0, count = allDataCells.size(); index < count; index++) {
                    IQvDataCellInternal qvDataCell = (IQvDataCellInternal)allDataCells.get(index);
                    // Compares by reference, so a cell is kept only when it resolves to this exact
                    // member object of this structure.
                    if (((IQvDataCell)qvDataCell).getStructureMember((IQvStructure)this.characteristic) == this) {
                        ((IModifiableList)this.dataCells).add(qvDataCell);
                    }
                }

                // Locks the list once it is filled, so callers get a read-only view; refreshing it
                // requires onEvent to reset the field to null.
                this.dataCells.setLocked(true);
            }

            return dataCells;
        }
        
        [LineNumberTable(new byte[]{
            48, 107, 162, 107, 191, 
            3
        })]
        public virtual ISelection getSelection() {
            if (!hasSelection())
                return null;

            // The false argument is passed to Selection as it stands; the object is built only on
            // the first call that finds a selection.
            if (this.selection == null)
                this.selection = new Selection(getSelector(), ((IProviderStructureMemberDetails)providerMember).getSelection(), false);

            return this.selection;
        }
        
        [LineNumberTable(new byte[]{76, 118, 191, 12})]
        public virtual IMdKeyfigure getKeyfigure() {
            // While hasKeyfigure is false, this returns null, and each later call checks again as
            // long as nothing is cached.
            if (this.keyfigure == null && hasKeyfigure())
                this.keyfigure = new MdKeyfigure((SelectionObject)this.characteristic.getSelector(), ((IProviderStructureMemberDetails)this.providerMember).getKeyfigure());

            return this.keyfigure;
        }
        
        [LineNumberTable(new byte[]{88, 150, 135})]
        public virtual void onEvent(IEvent @event) {
            // Only an event raised by the query view's current cell list, matched by reference,
            // drops the cache; every other event is ignored.
            if (@event.getSourceObject() == (object)getQueryView().getDataCells())
                this.dataCells = null;
        }
        
        [NameSig("toString", "()Ljava.lang.String;")]
        [LineNumberTable(new byte[]{99, 119, 191, 19})]
        public override string ToString() {
            // The structure at index 0 is labelled "Structure 1" and any other as "Structure 2";
            // e.g. member id 3 with text Revenue gives "Structure 1 member 3:Revenue".
            if ((object)this.characteristic == (object)getQueryView().getStructure(0))
                return new java.lang.StringBuilder("Structure 1 member ").append(this.memberId).append(":").append(getText()).ToString();

            return new java.lang.StringBuilder("Structure 2 member ").append(this.memberId).append(":").append(getText()).ToString();
        }
        
        [LineNumberTable(new byte[]{108, 118, 135})]
        public override string getValue(Presentation presentation, PresentationType presentationType) {
            // Custom text replaces only the TEXT presentation, whatever presentationType is; every
            // other presentation comes from the base class.
            if (hasCustomText() && presentation == Presentation.TEXT)
                return customText;

            return base.getValue(presentation, presentationType);
        }
        
        [LineNumberTable(new byte[]{
            121, 107, 144, 108, 191, 
            14, 107, 204, 102, 168, 
            167, 107, 130
        })]
        public virtual bool setCustomText(string newCustomText) {
            // Fails before changing anything when the characteristic is not a QvStructure with a
            // TEXT presentation.
            if (!supportsCustomText()) {
                throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException("Custom text is not supported for members of this characteristic"));
            }
            QvStructure qvStructure = (QvStructure)(object)characteristic;
            // Acts only on a real change: existing text that differs from the new value (null
            // included), or new non-null text where none existed. Repeating the same value returns
            // false and raises no event.
            if (hasCustomText() && !java.lang.String.instancehelper_equals(this.customText, newCustomText) || !hasCustomText() && newCustomText != null) {
                // The old mapping is removed before the new one is added, so the structure keeps
                // no stale text for this member; passing null only removes it.
                if (hasCustomText())
                    qvStructure.removeCustomTextMapping(this.customText);
                if (newCustomText != null)
                    qvStructure.addCustomTextMapping(newCustomText, this);
                this.customText = newCustomText;
                // The event is raised on the structure, not the member, after the field already
                // holds the new text.
                qvStructure.raiseEvent(EventTypes.STATE_CHANGED);
                return true;
            }

            return false;
        }
        
        [HideFromJava]
        IQvCharacteristic IQvCharacteristicMember.getQvCharacteristic() {
            // This and the following explicit interface methods forward to the inherited members,
            // casting where the interface expects a narrower type.
            return this.getQvCharacteristic();
        }
        
        [HideFromJava]
        IQvCharacteristic IQvCharacteristicMember.getCharacteristic() {
            return (IQvCharacteristic) this.getCharacteristic();
        }
        
        [HideFromJava]
        ICharacteristic ICharacteristicMember.getCharacteristic() {
            return this.getCharacteristic();
        }
        
        [HideFromJava]
        INode ICharacteristicMember.getNode() {
            return this.getNode();
        }
        
        [HideFromJava]
        ICharacteristicMember ICharacteristicMember.getPermaObject() {
            return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)this.__nc2b85fe8da57f81c63840122();
        }
        
        [HideFromJava]
        ICharacteristicMember ICharacteristicMember.retrievePermaObject() {
            return (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)this.__n9fd0a8c7a845795706f16514();
        }
        
        [HideFromJava]
        IAttributeMember IInfoObjectMember.getAttributeMember(IAttribute a) {
            return this.getAttributeMember(a);
        }
        
        [HideFromJava]
        IInfoObject IInfoObjectMember.getInfoObject() {
            return this.getInfoObject();
        }
        
        [HideFromJava]
        IInfoObjectMember IInfoObjectMember.retrievePermaObject() {
            return ((QvCharacteristicMember)this).__n9fd0a8c7a845795706f16514();
        }
        
        [HideFromJava]
        IInfoObjectMember IInfoObjectMember.getPermaObject() {
            return ((QvCharacteristicMember)this).__nc2b85fe8da57f81c63840122();
        }
        
        [HideFromJava]
        ISelector IContext.getSelector() {
            return ((QvCharacteristicMember)this).__ndb273c5063fb5e91609ed8f4();
        }
        
        [HideFromJava]
        IQueryView IQvContext.getQueryView() {
            return this.getQueryView();
        }
        
        [HideFromJava]
        IQueryView IQvContext.getSelector() {
            // Returns the same result as IContext.getSelector, cast to IQueryView, so that result
            // must be a query view.
            return (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView)((QvCharacteristicMember)this).__ndb273c5063fb5e91609ed8f4();
        }
    }
}
