namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview {
using java;

public class QvStructure : QvCharacteristic, IQvStructureInternal, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IStructureBase {

    /// <summary>
    /// Grouping for zero suppression is on by default.
    /// </summary>
    private bool zeroSuppressionGrouping = true;

    //@Description: the map used to convert from a custom text value to the representing structure member
    private readonly java.util.Map customTextToRealTextMap = new java.util.HashMap();

    //@Description: the provider object associated with this structure holding the relevant provider knowledge to it
    private readonly dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure providerStructure;

    //@Description: the provider object associated with this structure holding the provider knowledge for display folders to it
    private dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureDisplayFolderSupport providerDisplayFolderSupport;

    //@Description: holds the structureIndex of this structure and is set by the queryview
    private int structureIndex;

    //@Description: true if the max. internal id is already initialized, false otherwise.
    private bool maxInternalMemberInitialized = false;

    //@Description: holds the restrictions that are defined on this structure.
    private dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestrictionCapabilities restrictionCapabilities = null;

    //@Description: holds the support for adding keyfigures to the structure.
    private dramevel.ip.bi.bics.dataaccess.consumer.queryview.structure.IQvStructureAddKeyfigureCapability keyfigureCapability = null;

    //@Description: this method is used to decrement the internal id counter for members which are affected by a member delete operation
    //@Description: e.g.: in case of a structure all members that have a higher internal id
    //@Param: memberIdToBeDeleted - internalId of member which should be deleted
    public virtual void recalculateMemberIds(int memberIdToBeDeleted) {
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction restriction;
        QvCharacteristicMember formulaMember;
        {
            // The list size is read once before the loop, so the restriction list must not grow or
            // shrink while ids are being shifted.
            int c = ((java.util.List)getRestrictionCapabilities().getRestrictions()).size();
            for (int i = 0; i < c; i++) {
                restriction = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction)((java.util.List)getRestrictionCapabilities().getRestrictions()).get(i);
                // A member whose id equals the deleted id is shifted too, so ids stay dense after
                // the delete. Example: members 3, 4, 5 with 4 deleted leaves the ids 3, 3 and 4,
                // and the member being deleted is decremented along with the rest.
                if (restriction.getInternalId() >= memberIdToBeDeleted) {
                    ((QvStructureMember)(object)restriction).decreaseMemberIdCounter();
                }
            }
        }
        {
            // Formula members get the same shift as restrictions, since both live in the same
            // internal id space of this structure.
            int c_1 = ((java.util.List)getFormulaCapabilities().getFormulaMembers()).size();
            for (int i_1 = 0; i_1 < c_1; i_1++) {
                formulaMember = (QvCharacteristicMember)((java.util.List)getFormulaCapabilities().getFormulaMembers()).get(i_1);
                if (formulaMember.getInternalId() >= memberIdToBeDeleted) {
                    formulaMember.decreaseMemberIdCounter();
                }
            }
        }
    }

    //@Description: remove the mapping for the given custom text
    //@Description: {@see #addCustomTextMapping}
    public virtual void removeCustomTextMapping(string customText) {
        // Removing a custom text that has no mapping leaves the map unchanged.
        customTextToRealTextMap.remove(customText);
    }

    //@Description: add a mapping: customText --> intern text
    //@Description: this allows to access the structure member
    public virtual void addCustomTextMapping(string customText, QvStructureMember structureMember) {
        // A second mapping for the same custom text replaces the first one.
        customTextToRealTextMap.put(customText, structureMember);
    }

    //@Description: get the provider object for this structure
    public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure getProviderStructure() {
        return providerStructure;
    }

    //@Description: get the restriction handling for this structure
    dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestrictionCapabilities dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure.getRestrictionCapabilities() {
        return getRestrictionCapabilities();
    }

    public virtual dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestrictionCapabilities getRestrictionCapabilities() {
        // The restriction handling is created lazily on first access and shared by every later
        // caller, including the id recalculation.
        if (restrictionCapabilities == null) {
            restrictionCapabilities = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction.QvRestrictionCapabilities(this);
        }
        return restrictionCapabilities;
    }

    //@Description: returns the member of the structure according to the internal techn. name
    public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(string name) {
        return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember)(object)base.getMember(name);
    }

    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal.getMember(string name)
    {
        return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember) getMember(name);
    }

    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure.getMember(string name)
    {
        return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember) getMember(name);
    }

    //@Description: constructor
    //@Description: add listener
    public QvStructure(IQueryViewInternal queryView, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure providerStructure) : base(queryView, providerStructure)  {
        this.providerStructure = providerStructure;
        // Display folder support is optional. When the provider does not implement it, the field
        // stays null and supportsDisplayFolders returns false.
        if (providerStructure is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureDisplayFolderSupport) {
            providerDisplayFolderSupport = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureDisplayFolderSupport)providerStructure;
        }
        // Loading the members here fills the member id counter before any id recalculation or
        // getMaxInternalMemberId call.
        getMembers();
        // The listener is registered only when a hierarchy exists, so structures without one get
        // no hierarchy STATE_CHANGED events.
        if (hierarchy != null) {
            hierarchy.registerEventListener(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED, this);
        }
    }

    //@Description: true if you can fetch display folders
    public virtual bool supportsDisplayFolders() {
        if (providerDisplayFolderSupport == null) {
            return false;
        }
        return providerDisplayFolderSupport.supportsDisplayFolders();
    }

    //@Description: create a new formula for this structure, never returns null
    public override dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.IQvFormulaInternal createFormulaMember() {
        // The name count is increased only when the formula is actually created. Unsupported
        // structures throw instead of returning null.
        if (supportsNewFormulas()) {
            increaseNameCount();
            return new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.QvStructureFormula(this, providerFormulaSupport.createFormula(), providerFormulaSupport.getMemberPresentationForInputString());
        }
        throw new java.lang.UnsupportedOperationException();
    }

    //@Description: lookup the corresponding member for the given provider
    //@Description: either returns an existing member or null
    //@Description: In case of the QvStructures we have to go into formula and restriction space in order to have a created but not yet instantiated
    //@Description: member still be returned to the caller.
    public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember lookupMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember) {
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember result = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)(object)base.lookupMember(providerMember);
        // The base lookup only finds members already registered in the consumer map. A created but
        // not yet instantiated formula or restriction is found only by comparing its provider
        // object by reference.
        if (result == null) {
            if (providerMember.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.FORMULA && supportsNewFormulas()) {
                dramevel.ip.bi.@base.application.@base.IModifiableList list = getFormulaMembers();
                for (int i = 0, c = ((java.util.List)list).size(); i < c; i++) {
                    IObjectProviderAccess formula = (IObjectProviderAccess)((java.util.List)list).get(i);
                    // This is reference equality on the provider object, so an equal but distinct
                    // provider instance does not match.
                    if (formula.getProviderObject() == (object)providerMember) {
                        result = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)formula;
                        break;
                    }
                }
            } else {
                if (providerMember.getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESTRICTION && getRestrictionCapabilities().supportsNewRestrictions()) {
                    dramevel.ip.bi.@base.application.@base.IModifiableList list = getRestrictionCapabilities().getRestrictions();
                    java.util.Iterator iterator = ((java.util.List)list).iterator();
                    while (iterator.hasNext()) {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction res = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction)iterator.next();
                        if (((IObjectProviderAccess)res).getProviderObject() == (object)providerMember) {
                            result = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)res;
                            // A restriction found this way is registered right away, so the next
                            // lookup succeeds in the base map. A formula found in the loop above
                            // is not registered.
                            registerNewMember(res);
                            break;
                        }
                    }
                }
            }
        }
        return result;
    }

    //@Description: helper method to instantiate a new member for this characteristic
    public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember createMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember providerMember) {
        QvStructureMember result = new QvStructureMember(this, (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember)providerMember);
        registerNewMember(result);
        return result;
    }

    //@Description: returns the member for the given name and presentation, custom texts are resolved first
    public override dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation) {
        // Custom texts take precedence only for the TEXT presentation. A custom text that equals a
        // real member text hides that member for TEXT lookups.
        if (presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT && customTextToRealTextMap.containsKey(name)) {
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember) customTextToRealTextMap.get(name);
        }
        return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember)(object)base.getMember(name, presentation);
    }

    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureInternal.getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
    {
        return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember) getMember(name, presentation);
    }

    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure.getMember(string name, dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
    {
        return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember) getMember(name, presentation);
    }

    public virtual int getStructureIndex() {
        return structureIndex;
    }

    public virtual void setStructureIndex(int index) {
        structureIndex = index;
    }

    //@Description: returns the maximum internal member id
    public virtual int getMaxInternalMemberId() {
        // The members are loaded once so that the id counter reflects every existing member. Later
        // reads return the counter as it stands, including any changes made by
        // recalculateMemberIds.
        if (!maxInternalMemberInitialized) {
            getMembers();
            maxInternalMemberInitialized = true;
        }
        int result = getMemberIdCounter();
        return result;
    }

    //@Description: {@see IQvStructureMemberAccessor}
    public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember getBaseMember(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase providerMember) {
        // The cast assumes the base member passed in is a full info object member, since the
        // structure member lookup takes only that type.
        return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) getMember((dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember)providerMember);
    }

    public virtual bool containsKeyfigures() {
        return providerStructure.containsKeyfigures();
    }

    //@Description: {@see IStateSerializeable}
    public override void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter, long mode) {
        // A new serializer instance is obtained from the session anchor on each write.
        dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer serializer = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer)dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
        serializer.serializeQvStructure(this, domWriter, mode);
    }

    //@Description: true if the groups tuples are used for zero suppression
    public virtual bool hasGroupsTuplesForZeroSuppression() {
        return zeroSuppressionGrouping;
    }

    //@Description: set whether the group tuples are used for zero suppression
    public virtual void setGroupsTuplesForZeroSuppression(bool group) {
        // STATE_CHANGED is raised only on a real change, so setting the same value twice fires a
        // single event.
        int i = group? 1 : 0;
        if (zeroSuppressionGrouping != (i != 0)) {
            zeroSuppressionGrouping = i != 0;
            raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
        }
    }

    //@Description: {@see IQvStructure}
    //@Description: {@see IStructure}
    //@Description: {@see IQvStructureInternal}
    public override bool isStructure() {
        return true;
    }

    public virtual java.util.List getRootDisplayFolders() {
        // Callers must check supportsDisplayFolders first; otherwise this throws rather than
        // returning an empty list.
        if (!supportsDisplayFolders()) {
            throw new java.lang.UnsupportedOperationException("Check supportsDisplayFolders() first");
        }
        java.util.List providerRootFolders = providerDisplayFolderSupport.getRootDisplayFolders();
        dramevel.ip.bi.@base.application.@base.IModifiableListBase list = dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(getSessionAnchor(), providerRootFolders.size());
        for (int i = 0; i < providerRootFolders.size(); i++) {
            ((dramevel.ip.bi.@base.application.@base.IModifiableList)list).add(new QvStructureDisplayFolderObject((dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderDisplayFolderObject)providerRootFolders.get(i), this, null));
        }
        // The returned list is locked, so callers cannot add or remove folders. It is rebuilt from
        // the provider on every call.
        list.setLocked(true);
        return list;
    }

    public virtual void setupStructure(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ISelectorBase selectionObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructure providerStructure) {
        // Structures of a query view are not set up through a selector; this call always throws.
        throw new java.lang.UnsupportedOperationException();
    }

    public override dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getResultAggregationModes() {
        // The aggregation modes are created lazily as an empty list on first access and then
        // reused.
        if (aggregationModes == null) {
            aggregationModes = new dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects((dramevel.ip.bi.@base.application.IApplication)getQueryView().getApplication(), (dramevel.ip.bi.@base.application.@base.IUnmodifiableList)dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createEmptyUnmodifiableList(), false);
        }
        return aggregationModes;
    }

    public virtual bool hasCapacityForNewStructureMembers() {
        // A provider without a capacity limit always has room. Only providers that implement the
        // limited capacity interface can refuse new members.
        return ((!(providerStructure is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureLimitedCapacity))) || (((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvStructureLimitedCapacity)providerStructure).hasCapacityForNewStructureMembers());
    }

    public virtual void updateConsumerMap(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member) {
        registerNewMember(member);
    }

    public virtual void removeFromConsumerMap(dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction restriction) {
        removeMember(restriction);
    }

    public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.structure.IQvStructureAddKeyfigureCapability getAddKeyfigureCapability() {
        // The keyfigure capability is created lazily once and reused afterwards.
        if (keyfigureCapability == null) {
            keyfigureCapability = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.structure.QvStructureAddKeyfigureCapability(this);
        }
        return keyfigureCapability;
    }
}
}
