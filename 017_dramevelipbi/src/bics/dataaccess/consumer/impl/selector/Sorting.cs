/*
 * Keeps the sort state of one info object (type, direction, sort-by-members object and
 * presentation, predefined member order) and mirrors it onto an optional provider sorting object.
 * createSorting builds an instance through the object factory, and setupSorting must run before
 * any other call because every other member reads the fields it fills. The direction and type
 * setters change local state, then call synchronizeProviderSorting, which turns the setting into
 * provider calls and records whether the provider could honour it, and then raise STATE_CHANGED.
 * isSortingSupportedByProvider and isConsumerSortingRequired read that record to tell whether the
 * consumer side must sort. Change events from the selection state and from the predefined member
 * order list come in through onEvent.
 */
using System;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using IKVM.Attributes;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.session;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
using Sorting_Type = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type;
using Sorting_Direction = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction;
using PredefinedSortingType = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.PredefinedSortingType;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector {
using System.Runtime.CompilerServices;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

    public class Sorting : EventSource, ISortingInternal, IEventListener {
        private IAttributeContainer baseObject; //Base object for sorting
        /// <summary>
        /// Info object being sorted; its value type, presentations, provider object and session
        /// anchor drive default sorting and list creation.
        /// </summary>
        protected internal IInfoObjectBase baseInfoObject;

        /// <summary>
        /// Chooses which presentations of baseInfoObject are asked for when a DEFAULT or fallback
        /// sort is pushed to the provider.
        /// </summary>
        private PresentationType presentationType;

        /// <summary>
        /// May be null; then no provider calls are made and currentSettingSupportedByProvider stays
        /// false.
        /// </summary>
        protected internal IProviderSorting providerSorting;

        /// <summary>
        /// Result of the last provider synchronization; isSortingSupportedByProvider falls back to
        /// it when no special case applies.
        /// </summary>
        private bool currentSettingSupportedByProvider;

        /// <summary>
        /// Stored type, which can differ from what getType reports: SELECTION is reported as
        /// DEFAULT when sort by selection is not possible.
        /// </summary>
        protected internal Sorting_Type currentSortingType;

        /// <summary>
        /// Target of a MEMBERS sort, either the base object itself or one of its attributes;
        /// setSortBySelection clears it.
        /// </summary>
        protected internal IInfoObject currentSortByMembersInfoObject;
        /// <summary>
        /// Presentation of a MEMBERS sort; no setter here clears it, so performSortByDefault may
        /// still see a value set by an earlier MEMBERS sort.
        /// </summary>
        private Presentation currentSortByMembersPresentation;

        /// <summary>
        /// Set to ASCENDING by setupSorting when the provider gives none, and pushed to the
        /// provider at the start of every synchronization.
        /// </summary>
        private Sorting_Direction currentDirection;

        /// <summary>
        /// Only stored and returned; nothing in this class passes it to the provider or raises an
        /// event for it.
        /// </summary>
        private bool reverseSortingDirection;

        /// <summary>
        /// Created lazily by getPredefinedMembersOrder; stays null until then, which
        /// hasPredefinedMembersOrder treats as empty.
        /// </summary>
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        private IModifiableListBase predefinedMemberOrder;

        /// <summary>
        /// Created lazily by getTypes and kept locked between calls; the sync and enforce helpers
        /// unlock it to change it.
        /// </summary>
        [Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;>;")]
        private IModifiableListBase supportedTypes;

        /// <summary>
        /// Set through setInDeserialization and read only by supportsSortBySelection.
        /// </summary>
        private bool inReadStateFromDom;

        
        /// <summary>
        /// Pushes the current setting to the stored provider and records whether the provider
        /// accepted it.
        /// </summary>
        [LineNumberTable(new byte[] {160, 190, 107, 146})]
        protected internal void synchronizeProviderSorting()
        {
            if (providerSorting != null)
            {
                // Each setter calls this after changing state, so the stored flag always reflects
                // the latest setting.
                currentSettingSupportedByProvider = synchronizeProviderSorting(providerSorting);
            }
        }

        /// <summary>
        /// Tells whether sorting by selection is possible. Only characteristics can qualify, except
        /// in the early return while deserializing.
        /// </summary>
        [LineNumberTable(new byte[] {161, 95, 127, 12, 162, 112, 108, 135, 114, 
			162, 127, 1, 179, 135, 114, 194})]
        private bool supportsSortBySelection()
        {
            // While deserializing against a provider without SELECTION support, returns true so a
            // restored SELECTION type is reported by getType rather than turned into DEFAULT.
            if (inReadStateFromDom && providerSorting != null && !providerSorting.supports(ProviderSortingCapability.SELECTION))
            {
                return true;
            }
            if (baseInfoObject is ICharacteristic)
            {
                ICharacteristic scx = (ICharacteristic)baseInfoObject;
                IComponentList components = scx.getSelectionState();
                // A selection state made only of single members is enough; the false argument is
                // passed on to the component check as it stands.
                if (components != null && ((IComponent)components).isOnlySingleMembersSelection(false))
                {
                    return true;
                }
                else
                {
                    // With a native selection space, the provider's SELECTION_SPACE capability
                    // decides, and the characteristic's own selection space is not read.
                    if (providerSorting != null && providerSorting.supports(ProviderSortingCapability.NATIVE_SELECTION_SPACE))
                    {
                        return providerSorting.supports(ProviderSortingCapability.SELECTION_SPACE);
                    }
                    else
                    {
                        // Without native support, the characteristic's selection space must itself
                        // consist only of single members.
                        components = scx.getSelectionSpace();
                        if (components != null && ((IComponent)components).isOnlySingleMembersSelection(false))
                        {
                            return true;
                        }
                    }
                }
            }
            // Anything that is not a characteristic, or fails all checks above, cannot sort by
            // selection.
            return false;

        }
        
        /// <summary>
        /// True only when the list has been created through getPredefinedMembersOrder and holds at
        /// least one member; it never creates the list.
        /// </summary>
        [LineNumberTable(535)]
        virtual public bool hasPredefinedMembersOrder()
        {
            if (predefinedMemberOrder != null && ((java.util.List)predefinedMemberOrder).size() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only assigns the field; callers must synchronize with the provider and raise events
        /// themselves, and they set the type first because synchronizeProviderSorting reads it.
        /// </summary>
        [LineNumberTable(new byte[] {160, 80, 102, 139, 103})]
        virtual protected internal void setSortingTypeInternal(Sorting_Type sortingType)
        {
            if (sortingType == null)
            {
                throw new IllegalArgumentException();
            }
            currentSortingType = sortingType;
        }
        
        /// <summary>
        /// Returns the effective type. A stored SELECTION that cannot be honoured is reported as
        /// DEFAULT while the stored value is kept, so it comes back once selection sorting becomes
        /// possible again.
        /// </summary>
        [LineNumberTable(new byte[] {160, 88, 139, 171, 123, 127, 22, 134, 166})]
        virtual public Sorting_Type getType()
        {
            if (currentSortingType == null)
            {
                throw new IllegalStateException();
            }
            else if (currentSortingType == Sorting_Type.SELECTION && !supportsSortBySelection())
            {
                // Side effect: if the provider is still sorting by selection, it is
                // resynchronized, which sends it the default member sort instead.
                if (this.providerSorting != null && this.providerSorting.supports(ProviderSortingCapability.SELECTION) && this.providerSorting.getType() == Sorting_Type.SELECTION)
                {
                    synchronizeProviderSorting();
                }
                // Throws IllegalStateException before setupSorting has set a type.
                return Sorting_Type.DEFAULT;
            }
            return currentSortingType;
        }

        
        /// <summary>
        /// Uses the effective type, so a SELECTION that falls back to DEFAULT also yields null.
        /// </summary>
        [LineNumberTable(new byte[] {161, 247, 112, 162})]
        virtual public IInfoObject getInfoObject()
        {
            if (getType() != Sorting_Type.MEMBERS)
            {
                return null;
            }
            return currentSortByMembersInfoObject;
        }

        
        /// <summary>
        /// MEMBERS returns the stored presentation; DEFAULT, including a SELECTION fallback,
        /// derives one; every other type gives null. getType may run twice, and each call can
        /// resynchronize the provider.
        /// </summary>
        [LineNumberTable(new byte[] {161, 216, 112, 167, 144, 127, 11, 198, 112, 
			194, 118, 215})]
        virtual public Presentation getPresentation()
        {
            if (getType() == Sorting_Type.MEMBERS)
            {
                return currentSortByMembersPresentation;
            }
            if (getType() == Sorting_Type.DEFAULT)
            {
                // Numeric or date-time member names sort by KEY; a numeric value type returns KEY
                // even for a structure.
                if (baseInfoObject.getMemberNameValueType().isDateTime() || baseInfoObject.getMemberNameValueType().isNumber())
                {
                    return Presentation.KEY;
                }
                // Structures other than numeric or date-time ones report no default presentation.
                if (baseInfoObject is IStructure)
                {
                    return null;
                }
                // Otherwise the first member access presentation is returned, or null when that
                // list is empty. synchronizeProviderSorting instead uses the presentations for
                // presentationType, so the two can differ.
                if (((java.util.List)baseInfoObject.getMemberAccessPresentations()).size() > 0)
                {
                    return (Presentation)((java.util.List)baseInfoObject.getMemberAccessPresentations()).get(0);
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing when the stored type is already DEFAULT, so STATE_CHANGED is raised only on
        /// a real change.
        /// </summary>
        [LineNumberTable(new byte[] {160, 114, 112, 107, 102, 139})]
        virtual public void setSortByDefault()
        {
            if (currentSortingType != Sorting_Type.DEFAULT)
            {
                setSortingTypeInternal(Sorting_Type.DEFAULT);
                synchronizeProviderSorting();
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }

        /// <summary>
        /// Translates the stored setting into calls on the given provider and returns true only if
        /// the provider now sorts as requested. A false result means the consumer must sort.
        /// </summary>
        [LineNumberTable(new byte[] {160, 202, 140, 127, 12, 102, 98, 191, 1, 140, 
			118, 102, 133, 146, 108, 109, 101, 230, 69, 145, 242, 69, 107, 150, 
			102, 104, 194, 194, 127, 19, 168, 98, 112, 151, 145, 127, 20, 110, 
			162, 194, 104, 117, 120, 110, 226, 69, 144, 145, 114, 115, 207})]
        virtual protected internal bool synchronizeProviderSorting(IProviderSorting providerSorting)
        {
            // The direction is sent even when the method later returns false.
            providerSorting.setDirection(currentDirection);
            // SELECTION goes to the provider only when the provider supports it and the selection
            // allows it; otherwise it falls into the DEFAULT branch.
            if (currentSortingType == Sorting_Type.SELECTION && providerSorting.supports(ProviderSortingCapability.SELECTION) && supportsSortBySelection())
            {
                providerSorting.setSortBySelection();
                return true;
            }
            else if (currentSortingType == Sorting_Type.DEFAULT || currentSortingType == Sorting_Type.SELECTION)
            {
                ValueType valueType = baseInfoObject.getMemberNameValueType();
                Presentation presentation;
                // Example: a numeric member name gives KEY; a text one gives the first
                // presentation for presentationType, or DISPLAY_KEY when that list is empty.
                if (valueType.isNumber() || valueType.isDateTime())
                {
                    presentation = Presentation.KEY;
                }
                else
                {
                    IRestrictedModifiableList presentations = baseInfoObject.getPresentationsForType(this.presentationType);
                    if (((java.util.List)presentations).size() > 0)
                    {
                        presentation = (Presentation)((java.util.List)presentations).get(0);
                    }
                    else
                    {
                        presentation = Presentation.DISPLAY_KEY;
                    }
                }

                IProviderInfoObject providerObjectType = (IProviderInfoObject)baseInfoObject.getProviderObject();
                // The provider must list the chosen presentation for this object, with one
                // exception below.
                if (!providerSorting.getPresentations(providerObjectType).contains(presentation))
                {
                    // DISPLAY_KEY_MIXED_COMPOUNDMENT is replaced by DISPLAY_KEY when the provider
                    // offers that, and the change is sent unconditionally.
                    if (presentation == Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT && providerSorting.getPresentations(providerObjectType).contains(Presentation.DISPLAY_KEY))
                    {
                        presentation = Presentation.DISPLAY_KEY;
                        providerSorting.setSortByMembersPresentation(providerObjectType, presentation);
                        return true;
                    }
                    return false;
                }
                // The provider is called only when its current type, presentation or object
                // differs; the checks use reference equality.
                if (!(providerSorting.getType() == Sorting_Type.MEMBERS && providerSorting.getPresentation() == presentation && providerSorting.getInfoObject() == baseInfoObject.getProviderObject()))
                {
                    providerSorting.setSortByMembersPresentation(providerObjectType, presentation);
                }
                return true;
            }
            else if (currentSortingType == Sorting_Type.MEMBERS)
            {
                // MEMBERS requires currentSortByMembersInfoObject to be set and to expose a
                // provider object through IObjectProviderAccess.
                IProviderInfoObject providerObjectType = (IProviderInfoObject)((IObjectProviderAccess)currentSortByMembersInfoObject).getProviderObject();
                // Sorting by the base object's own presentation is accepted only if both the
                // provider and the info object list that presentation.
                if (currentSortByMembersInfoObject == baseObject)
                {
                    if (providerSorting.getPresentations(providerObjectType).contains(currentSortByMembersPresentation) && currentSortByMembersInfoObject.getPresentations().contains(currentSortByMembersPresentation))
                    {
                        providerSorting.setSortByMembersPresentation(providerObjectType, currentSortByMembersPresentation);
                        return true;
                    }
                    return false;
                }
                // For an attribute, the provider must know it as a sortable attribute and offer
                // the presentation for it.
                java.util.List attributes = providerSorting.getAttributes();
                // A null attribute list from the provider is treated like a missing attribute.
                if (attributes != null && attributes.contains(providerObjectType) && providerSorting.getPresentations(providerObjectType).contains(currentSortByMembersPresentation))
                {
                    providerSorting.setSortByMembersPresentation(providerObjectType, currentSortByMembersPresentation);
                    return true;
                }
                else if (baseInfoObject is IQvCharacteristic)
                {
                    ((IQvCharacteristic)baseInfoObject).getResultSetAttributes();
                    // For a query view characteristic, an attribute the provider cannot sort by is
                    // added to the provider's result set attributes if absent. The method still
                    // returns false, so this request is sorted on the consumer side.
                    IProviderQvAttributeContainer providerQvAttributes = (IProviderQvAttributeContainer)baseInfoObject.getProviderObject();
                    if (!providerQvAttributes.getResultSetAttributes().contains(providerObjectType))
                    {
                        providerQvAttributes.getResultSetAttributes().add(providerObjectType);
                    }
                }
            }
            // HIERARCHY and every unmatched case end here as not supported by the provider.
            return false;
        }

        /// <summary>
        /// setupSorting must have set baseInfoObject first; getTypes and getPredefinedMembersOrder
        /// use this anchor to create their lists.
        /// </summary>
        [LineNumberTable(612)]
        public sealed override ISessionAnchor getSessionAnchor()
        {
            return baseInfoObject.getSessionAnchor();
        }
        
        /// <summary>
        /// Structures sorted by DEFAULT always count as provider-supported; for other structure
        /// types the stored flag decides.
        /// </summary>
        [LineNumberTable(new byte[] {161, 147, 144, 112, 130, 127, 7, 179})]
        virtual public bool isSortingSupportedByProvider()
        {
            if (baseInfoObject is IStructure)
            {
                if (currentSortingType == Sorting_Type.DEFAULT)
                {
                    return true;
                }
            }
            else if (currentSortingType == Sorting_Type.SELECTION && supportsSortBySelection() && providerSorting != null)
            {
                    // For a usable SELECTION, the answer is the provider's SELECTION capability
                    // rather than the stored flag.
                    return providerSorting.supports(ProviderSortingCapability.SELECTION);
            }
            // Otherwise the result of the last synchronization is used, which is true right after
            // setupSorting with a provider, even before any synchronization.
            return currentSettingSupportedByProvider;
        }
        
        /// <summary>
        /// Leaves every field unset; setupSorting must run before the instance is used.
        /// </summary>
        [LineNumberTable(40)]
        public Sorting()
        {
        }
        
        /// <summary>
        /// Instantiates the class through ObjectFactoryService for the info object's session
        /// anchor, then runs setupSorting with the same arguments.
        /// </summary>
        [LineNumberTable(new byte[] {159, 121, 99, 103, 123, 139})]
        public static ISortingInternal createSorting(IInfoObjectBase infoObject, PresentationType presentationType, IAttributeContainer baseObject, IProviderSorting providerSorting, bool sortByHierarchy)
        {
            // The flag is turned into 0 or 1 and back, so setupSorting receives the original
            // value.
            int byHierarchy = sortByHierarchy ? 1 : 0;
            ISessionAnchor sessionAnchor = infoObject.getSessionAnchor();
            ISortingInternal sorting = (ISortingInternal)ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Sorting).TypeHandle));
            sorting.setupSorting(infoObject, presentationType, baseObject, providerSorting, byHierarchy != 0);
            return sorting;
        }

        /// <summary>
        /// Seeds state from the provider when there is one; otherwise from the hierarchy flag. No
        /// provider synchronization happens here.
        /// </summary>
        [LineNumberTable(new byte[] {159, 117, 163, 103, 103, 135, 104, 180, 
			107, 113, 117, 112, 108, 107, 103, 102, 231, 69, 144, 172, 113, 108, 
			101, 183, 113, 145, 107, 107, 197, 139, 107, 139})]
        virtual public void setupSorting(IInfoObjectBase infoObject, PresentationType presentationType, IAttributeContainer baseObject, IProviderSorting providerSorting, bool sortByHierarchy)
        {
            int byHierarchy = sortByHierarchy ? 1 : 0;
            this.baseObject = baseObject;
            baseInfoObject = infoObject;
            this.presentationType = presentationType;
            this.providerSorting = providerSorting;
            // A provider is assumed to support the setting until the first synchronization says
            // otherwise.
            currentSettingSupportedByProvider = providerSorting != null;
            if (this.providerSorting != null)
            {
                // The type is copied from the provider, so the flag sortByHierarchy has no effect
                // when a provider exists.
                this.currentSortingType = this.providerSorting.getType();
                // Registers for state changes of the selection state, so onEvent can resynchronize
                // a SELECTION sort when the selection changes.
                if (this.providerSorting.supports(ProviderSortingCapability.SELECTION))
                {
                    if (baseInfoObject is ICharacteristic)
                    {
                        ICharacteristic characteristic = (ICharacteristic)baseInfoObject;
                        if (characteristic.supportsSelectionState())
                        {
                            IComponentList componentList = characteristic.getSelectionState();
                            if (componentList != null)
                            {
                                ((IUnmodifiableList)componentList).registerListObjectStateChangedListener(this);
                            }
                        }
                    }
                }
                // A provider already sorting by members gives the target object, presentation and
                // direction.
                if (currentSortingType == Sorting_Type.MEMBERS)
                {
                    IProviderInfoObject providerInfoObject = this.providerSorting.getInfoObject();
                    // Reference comparison: the provider's own object maps to the base info
                    // object; any other object is looked up by name among baseObject's attributes.
                    if (providerInfoObject == baseInfoObject.getProviderObject())
                    {
                        currentSortByMembersInfoObject = baseInfoObject;
                    }
                    else
                    {
                        currentSortByMembersInfoObject = this.baseObject.getAttribute(providerInfoObject.getName());
                    }
                    currentSortByMembersPresentation = this.providerSorting.getPresentation();
                    // Direction is copied only in the MEMBERS case; the other cases reach the
                    // ASCENDING default below.
                    currentDirection = this.providerSorting.getDirection();
                }
            }
            else if (byHierarchy != 0)
            {
                // HIERARCHY is only chosen when there is no provider.
                currentSortingType = Sorting_Type.HIERARCHY;
            }
            else
            {
                currentSortingType = Sorting_Type.DEFAULT;
            }
            // Ensures synchronizeProviderSorting never sends a null direction after setup.
            if (currentDirection == null)
            {
                currentDirection = Sorting_Direction.ASCENDING;
            }
        }

        virtual public IAttributeContainer getBaseObject()
        {
            return baseObject;
        }
       
        virtual public Sorting_Direction getDirection()
        {
            return currentDirection;
        }
        
        /// <summary>
        /// Reference comparison; the provider is resynchronized and STATE_CHANGED raised only when
        /// the direction changes.
        /// </summary>
        [LineNumberTable(new byte[] {117, 108, 103, 102, 139})]
        virtual public void setDirection(Sorting_Direction direction)
        {
            if (currentDirection != direction)
            {
                currentDirection = direction;
                synchronizeProviderSorting();
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }
        
        virtual public bool getReverseSortingDirection()
        {
            return reverseSortingDirection;
        }

        /// <summary>
        /// Changes no other state, makes no provider call and raises no event.
        /// </summary>
        virtual public void setReverseSortingDirection(bool reverseOrder)
        {
            reverseSortingDirection = reverseOrder;
        }

        /// <summary>
        /// Returns true if the sorting type is default and either a sort presentation
        /// or a predefined member order is set.
        /// This method can be overwritten by subclasses.
        /// </summary>
        [LineNumberTable(223)]
        virtual protected internal bool performSortByDefault() {
            // Reads the stored type rather than getType, so a SELECTION falling back to DEFAULT
            // does not count here.
            if (currentSortingType == Sorting_Type.DEFAULT) {
                if (currentSortByMembersPresentation != null || hasPredefinedMembersOrder()) {
                    return true;
                }
            }
            return false;
        }
 
        /// <summary>
        /// Switching to SELECTION drops the members target. If the provider or the selection cannot
        /// support it, synchronization sends the default member sort instead.
        /// </summary>
        [LineNumberTable(new byte[] {160, 123, 176, 107, 103, 102, 139})]
        virtual public void setSortBySelection()
        {
            if (currentSortingType != Sorting_Type.SELECTION)
            {
                setSortingTypeInternal(Sorting_Type.SELECTION);
                currentSortByMembersInfoObject = null;
                synchronizeProviderSorting();
                raiseEvent(EventTypes.STATE_CHANGED);
            }
        }
        
        /// <summary>
        /// Validates the presentation against the target's own list before changing anything. On an
        /// UnsupportedOperationException, state stays as it was.
        /// </summary>
        [LineNumberTable(new byte[] {160, 136, 127, 9, 193, 139, 140, 118, 103, 103, 
			101, 139, 139, 118, 103, 103, 101, 171, 171, 102, 107})]
        virtual public void setSortByMembersPresentation(IInfoObject infoObject, Presentation presentation)
        {
            // Compares against the effective values from getType, getInfoObject and
            // getPresentation, so this check may itself resynchronize the provider.
            if (getType() == Sorting_Type.MEMBERS && getInfoObject() == infoObject && getPresentation() == presentation)
            {
                // The parameters are the same, no action required
                return;
            }
            // For the base object, the presentation is checked against baseInfoObject's list, not
            // against the argument's.
            if (infoObject == baseObject)
            {
                if (baseInfoObject.getPresentations().contains(presentation))
                {
                    currentSortByMembersPresentation = presentation;
                    currentSortByMembersInfoObject = infoObject;
                }
                else
                {
                    throw new UnsupportedOperationException();
                }
            }
            else if (infoObject is IAttributeBase)
            {
                if (((IAttributeBase)infoObject).getPresentations().contains(presentation))
                {
                    currentSortByMembersPresentation = presentation;
                    currentSortByMembersInfoObject = infoObject;
                }
                else
                {
                    throw new UnsupportedOperationException();
                }
            }
            else
            {
                // Any target that is neither the base object nor an attribute is rejected.
                throw new UnsupportedOperationException();
            }
            // Type is set after the target fields, so synchronizeProviderSorting sees a complete
            // MEMBERS setting.
            setSortingTypeInternal(Sorting_Type.MEMBERS);
            synchronizeProviderSorting();
            raiseEvent(EventTypes.STATE_CHANGED);
        }
        
        [LineNumberTable(new byte[] {160, 169, 145, 107, 181, 102, 149, 134})]
        virtual public void onEvent(IEvent @event)
        {
            // Same handling independent of eventid
            if (@event.getSourceObject() == predefinedMemberOrder)
            {
                raiseEvent(EventTypes.LIST_CHANGED);
            }
            else if (currentSortingType == Sorting_Type.DEFAULT)
            {
                setSortByDefault();
            }
            else if (currentSortingType == Sorting_Type.SELECTION)
            {
                // A selection state change can change whether sorting by selection is possible, so
                // the provider is updated again.
                synchronizeProviderSorting();
            }
        }
        
        /// <summary>
        /// Adds or removes a type so the list follows the provider capability. It needs
        /// supportedTypes to exist, as created by getTypes, and leaves the list unlocked after a
        /// change; getTypes locks it again.
        /// </summary>
        [LineNumberTable(new byte[] {161, 42, 107, 113, 113, 108, 141, 101, 113, 108, 
			205})]
        virtual protected internal void syncSupportedType(Sorting_Type type, ProviderSortingCapability capability)
        {
            // Without a provider, the list is left as it is.
            if (providerSorting != null)
            {
                if (providerSorting.supports(capability))
                {
                    if (!((java.util.List)supportedTypes).contains(type))
                    {
                        supportedTypes.setLocked(false);
                        ((IModifiableList)supportedTypes).add(type);
                    }
                }
                else if (((java.util.List)supportedTypes).contains(type))
                {
                    supportedTypes.setLocked(false);
                    ((IModifiableList)supportedTypes).remove(type);
                }
            }
        }
        
        /// <summary>
        /// Adds a missing non-null type and locks the list again. Nothing is added once HIERARCHY
        /// is in the list. Like syncSupportedType, it requires getTypes to have created the list.
        /// </summary>
        [LineNumberTable(new byte[] {161, 64, 127, 13, 108, 109, 140})]
        virtual protected internal void enforceSupportedType(Sorting_Type type)
        {
            if (!((java.util.List)supportedTypes).contains(Sorting_Type.HIERARCHY) && type != null && !((java.util.List)supportedTypes).contains(type))
            {
                supportedTypes.setLocked(false);
                ((IModifiableList)supportedTypes).add(type);
                supportedTypes.setLocked(true);
            }
        }

        /// <summary>
        /// Returns the same list instance on every call. It starts as DEFAULT and MEMBERS, and
        /// SELECTION is added or removed on each call from supportsSortBySelection. Types added by
        /// the helper methods stay in it.
        /// </summary>
        [LineNumberTable(new byte[] {161, 73, 107, 113, 113, 177, 140, 107, 117, 
			145, 101, 177, 108})]
        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;>;")]
        virtual public IUnmodifiableList getTypes()
        {
            if (supportedTypes == null)
            {
                supportedTypes = ModifiableList.createModifiableList(getSessionAnchor());
                ((IModifiableList)supportedTypes).add(Sorting_Type.DEFAULT);
                ((IModifiableList)supportedTypes).add(Sorting_Type.MEMBERS);
            }
            // Unlocked only for this update and locked again before returning.
            supportedTypes.setLocked(false);
            if (supportsSortBySelection())
            {
                if (!((java.util.List)supportedTypes).contains(Sorting_Type.SELECTION))
                {
                    ((IModifiableList)supportedTypes).add(Sorting_Type.SELECTION);
                }
            }
            else
            {
                ((IModifiableList)supportedTypes).remove(Sorting_Type.SELECTION);
            }
            supportedTypes.setLocked(true);
            return supportedTypes;
        }

        /// <summary>
        /// Example: with checkPredefinedMembers true and a two-member predefined order, the result
        /// is true whatever the provider does; otherwise it is the inverse of
        /// isSortingSupportedByProvider.
        /// </summary>
        [LineNumberTable(new byte[] {159, 18, 163, 113, 162, 107, 162})]
        virtual public bool isConsumerSortingRequired(bool checkPredefinedMembers)
        {
            int checkPredefined = checkPredefinedMembers ? 1 : 0;
            if (checkPredefined != 0 && hasPredefinedMembersOrder())
            {
                return true;
            }
            if (!isSortingSupportedByProvider())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Always throws; predefined sorting types are not supported by this class.
        /// </summary>
        [LineNumberTable(541)]
        [Obsolete]
        virtual public PredefinedSortingType getPredefinedSortingType()
        {
            throw new UnsupportedOperationException();
        }
        
        /// <summary>
        /// Always throws UnsupportedOperationException.
        /// </summary>
        [LineNumberTable(546)]
        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Sorting$Type;>;")]
        virtual public IUnmodifiableList getSupportedPredefinedSortingTypes()
        {
            throw new UnsupportedOperationException();
        }

        /// <summary>
        /// Always throws UnsupportedOperationException; any search pattern is ignored.
        /// </summary>
        [LineNumberTable(551)]
        virtual public void setPredefinedSearchPattern(string searchPattern)
        {
            throw new UnsupportedOperationException();
        }
        
        /// <summary>
        /// Always throws UnsupportedOperationException.
        /// </summary>
        [LineNumberTable(557)]
        [Obsolete]
        virtual public void setPredefinedSortingType(PredefinedSortingType type)
        {
            throw new UnsupportedOperationException();
        }
        
        /// <summary>
        /// Creates the list on first call and registers this object for LIST_CHANGED, so edits
        /// reach onEvent; later calls return the same instance.
        /// </summary>
        [LineNumberTable(new byte[] {161, 192, 107, 113, 177})]
        [Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
        virtual public IModifiableList getPredefinedMembersOrder()
        {
            if (predefinedMemberOrder == null)
            {
                predefinedMemberOrder = ModifiableList.createModifiableList(getSessionAnchor());
                ((IEventSource)predefinedMemberOrder).registerEventListener(EventTypes.LIST_CHANGED, this);
            }
            return predefinedMemberOrder;
        }
        
        /// <summary>
        /// Comes straight from baseObject, so it needs setupSorting to have run.
        /// </summary>
        [Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IAttribute;>;")]
        [LineNumberTable(576)]
        virtual public IUnmodifiableList getAttributes()
        {
            return baseObject.getAttributes();
        }
        
        /// <summary>
        /// Reads the info object's own presentations; what the provider can sort by is not
        /// considered here.
        /// </summary>
        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObject;)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        [LineNumberTable(581)]
        virtual public IUnmodifiableList getPresentations(IInfoObject infoObject)
        {
            return infoObject.getPresentations();
        }
        
        virtual public IInfoObject getBaseInfoObject()
        {
            return baseInfoObject;
        }
        
        /// <summary>
        /// The flag stays set until it is reset; while set it changes the result of
        /// supportsSortBySelection.
        /// </summary>
        virtual public void setInDeserialization(bool inDeserialization)
        {
            int deserializing = inDeserialization ? 1 : 0;
            inReadStateFromDom = deserializing != 0;
        }
    }
}
