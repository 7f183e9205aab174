/*
 * Represents a relational characteristic in the query view, adding result visibility,
 * capabilities, selection state, hierarchies and event raising to the attribute container it
 * extends. The constructor registers AGGREGATION plus a drill capability, builds the selection
 * capabilities and the result member, and picks up an active hierarchy when the wrapped
 * characteristic supports hierarchies. It then creates the event helper that every event method
 * delegates to. Hierarchy metadata is wrapped lazily and cached, and setHierarchy switches or
 * clears the active hierarchy, resets the member cache and raises STATE_CHANGED. While a hierarchy
 * is active it creates the members, and extract reuses cached members that have the same name.
 */
using System;
using java;
using System.Collections.Generic;
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview {
    public class RelCharacteristic : dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelAttributeContainer, IRelCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvInfoObject, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdMemberAccessSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSelectionStateSupport, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport, dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventSource {
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility getResultVisibility() 
        {
            return resultVisibility;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelHierarchy getHierarchy() 
        {
            return this.hierarchy;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelCharacteristicResultMember getResultMember() 
        {
            return resultMember;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool isHierarchyAssigned() 
        {
            // Goes through the virtual getter, so an override of getHierarchy decides the answer.
            if ((object)getHierarchy() != null) 
            {
                return true;
            }
            return false;
        }

        public override int getRecordStorageContentId() 
        {
            return recordStorageContentId;
        }

        /// <summary>
        /// Shortcut that uses DRILL_DOWN as the drill capability.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RelCharacteristic(dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.Rel2QueryView queryView, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic relCharacteristic, int recordStorageContentId, string resultText)
            : 
            this(queryView, relCharacteristic, recordStorageContentId, resultText, dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.DRILL_DOWN)
        {
        }

        /// <summary>
        /// Listener registration, like every event method here, is handed to the helper created at
        /// the end of the constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void registerEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener) => eventSourceHelper.registerEventListener(eventType, listener);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RelCharacteristic(dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.Rel2QueryView queryView, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.ICharacteristic relCharacteristic, int recordStorageContentId, string resultText, dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability drillCapability)
            : 
            base(queryView, relCharacteristic, 0)
        {
            // Index 0 is passed to the base constructor, so the index stored for a characteristic
            // is 0. The result starts out visible.
            resultVisibility = dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.VISIBLE;
            this.recordStorageContentId = recordStorageContentId;
            // AGGREGATION is always added. A null drill capability adds nothing more, so passing
            // null leaves AGGREGATION as the only capability added here.
            this.capabilities.add(dramevel.ip.bi.bics.dataaccess.provider.queryview.ProviderQvCharacteristicCapability.AGGREGATION);
            if ((object)drillCapability != null) 
            {
                this.capabilities.add(drillCapability);
            }
            // Selection capabilities are derived from the presentations and must exist before the
            // hierarchy check below, which may enable hierarchy selection on them.
            selectionStateCapabilities = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelInfoObjectBase.SelectionCapabilities(getPresentations());
            resultMember = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelCharacteristicResultMember(this, resultText);
            // Hierarchy support is optional. If the characteristic does not implement
            // IHierarchySupport, hierarchySupport stays null: getMdHierarchies and getMdHierarchy
            // then return null, and setHierarchy does nothing.
            if (relCharacteristic is dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IHierarchySupport) 
            {
                hierarchySupport = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IHierarchySupport)relCharacteristic;
                // If hierarchies are supported but none is active, hierarchySupport is still kept
                // for later setHierarchy calls, while hierarchy stays null and hierarchy selection
                // is not enabled here.
                if (hierarchySupport.getHierarchy() != null) 
                {
                    this.hierarchy = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelHierarchy(this, hierarchySupport.getHierarchy());
                    selectionStateCapabilities.allowHierarchySelection(true);
                }
            }
            // Created last, with the session anchor and this object as its source. Any event call
            // made before this line would find the helper null.
            eventSourceHelper = dramevel.ip.bi.@base.@event.impl.EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void unregisterEventListener(dramevel.ip.bi.@base.@event.EventType eventType, dramevel.ip.bi.@base.@event.IEventListener listener) => eventSourceHelper.unregisterEventListener(eventType, listener);

        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getSelectionStateCapabilities() 
        {
            return selectionStateCapabilities;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getMdHierarchies() 
        {
            // Built once, on the first call with hierarchy support, by wrapping each provider
            // hierarchy in a RelMdHierarchy in provider order. Later calls return the cached list
            // even if the provider's list changes, and without hierarchy support the result is
            // null.
            if ((object)hierarchySupport != null && hierarchies == null) 
            {
                global::java.util.List providerHierarchies = hierarchySupport.getHierarchies();
                hierarchies = new global::java.util.ArrayList(providerHierarchies.size());
                global::java.util.Iterator i = providerHierarchies.iterator();
                while (i.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalHierarchy providerHierarchy = (dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalHierarchy)i.next();
                    hierarchies.add(new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelMdHierarchy(this, providerHierarchy));
                }
            }
            return hierarchies;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelMdHierarchy getMdHierarchy(string name) 
        {
            if ((object)hierarchySupport != null) 
            {
                // This local shadows the field and holds the cached wrappers from
                // getMdHierarchies.
                global::java.util.List hierarchies = getMdHierarchies();
                global::java.util.Iterator i = hierarchies.iterator();
                while (i.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelMdHierarchy mdHierarchy = (dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelMdHierarchy)i.next();
                    // Linear search by exact name: the first match wins, and null is returned if
                    // none matches.
                    if (global::java.lang.String.instancehelper_equals(mdHierarchy.getName(), name)) 
                    {
                        return mdHierarchy;
                    }
                }
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void raiseEvent(dramevel.ip.bi.@base.@event.EventType eventType) => eventSourceHelper.raiseEvent(eventType);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelMdHierarchy getMdHierarchy(string name, string version, global::java.util.Date dueDate) 
        {
            // Version and due date are ignored, and only the name selects the hierarchy.
            return getMdHierarchy(name);
        }

        public virtual bool setResultVisibility(dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility resultVisibility) 
        {
            // Compared by reference, so setting the current value again returns false and changes
            // nothing. VISIBLE to VISIBLE gives false, while a different value is stored and gives
            // true.
            if ((object)this.resultVisibility == (object)resultVisibility) 
            {
                return false;
            }
            this.resultVisibility = resultVisibility;
            return true;
        }

        /// <summary>
        /// No result-set sorting, no base metadata characteristic and not shared: the next three
        /// methods return fixed values.
        /// </summary>
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting getResultSetSorting() 
        {
            return null;
        }

        public virtual dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic getBaseMdCharacteristic() 
        {
            return null;
        }

        public virtual bool isSharedCharacteristic() 
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelInfoObjectMember createMember(string name, object providerObjectKey) 
        {
            // Members made from a name and a provider key are RelCharacteristicMember objects
            // instead of the container's member type.
            return new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelCharacteristicMember(this, name, providerObjectKey);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember createMember(dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember providerMember) 
        {
            // With an active hierarchy, the hierarchy builds every member. Otherwise the base
            // class is tried first, and a plain RelCharacteristicMember is the fallback when it
            // returns null.
            if ((object)this.hierarchy != null) 
            {
                return this.hierarchy.createMember(providerMember);
            }
            dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember member = base.createMember(providerMember);
            if (member != null) 
            {
                return member;
            }
            return new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelCharacteristicMember(this, providerMember);
        }

        public virtual bool supportsSelectionState() 
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType getDefaultSelectorPresentation() 
        {
            return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.SelectionPresentationType.SELECTOR;
        }

        public virtual bool isActiveHierarchyMandatory() 
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void setHierarchy(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy hierarchy) 
        {
            // Without hierarchy support the call is ignored, whatever is passed.
            if (hierarchySupport != null) 
            {
                // Only hierarchies from this characteristic's own cached metadata list are
                // accepted; contains uses the list's equality check. A match is cast to
                // RelMdHierarchy to reach the provider hierarchy.
                if (getMdHierarchies().contains(hierarchy)) 
                {
                    hierarchySupport.setHierarchy(((dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelMdHierarchy)hierarchy).getProviderHierarchy());
                    // The wrapper is built from what the provider reports after the switch, not
                    // from the argument itself.
                    this.hierarchy = new dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelHierarchy(this, hierarchySupport.getHierarchy());
                    selectionStateCapabilities.allowHierarchySelection(true);
                    // The member cache is reset before the event is raised, so listeners run only
                    // after the switch is complete.
                    resetMemberCache();
                    raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
                }
                else  if (hierarchy == null) 
                {
                    // Null clears the active hierarchy both in the provider and here and disables
                    // hierarchy selection, followed by the same cache reset and event as a switch.
                    hierarchySupport.setHierarchy(null);
                    selectionStateCapabilities.allowHierarchySelection(false);
                    this.hierarchy = null;
                    resetMemberCache();
                    raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
                }
                else
                {
                    // Any other non-null hierarchy, such as one belonging to another
                    // characteristic, is rejected with UnsupportedOperationException and nothing
                    // changes.
                    throw global::java.lang.Throwable.__unmap(new global::java.lang.UnsupportedOperationException());
                }
            }
        }

        /// <summary>
        /// Due dates are not supported: the getter returns null and the setter does nothing.
        /// </summary>
        public virtual global::java.util.Date getHierarchyDueDate() 
        {
            return null;
        }

        public virtual void setHierarchyDueDate(global::java.util.Date dueDate) 
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object extract(global::java.util.Collection requestedFields, dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IHierarchicalRecordsSupport record) 
        {
            // When isFieldRequested returns true for the requested fields, the record is not read
            // and null is returned.
            if (isFieldRequested(requestedFields)) 
            {
                return null;
            }
            // Hierarchical records bypass the base extraction. This path calls this.hierarchy
            // directly, so it needs an active hierarchy.
            if (record.isHierarchicalElement(keyField)) 
            {
                dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelInfoObjectMember member = this.hierarchy.createMember(record.getHierarchyMember(keyField));
                member.setRecordDetails(record);
                // Members are deduplicated by name. If a member with this name is cached, it is
                // returned instead of the new one and keeps the record details it already had.
                dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelInfoObjectMember cachedMember = getMemberFromCache(member.getName());
                if (cachedMember != null) 
                {
                    member = cachedMember;
                }
                else
                {
                    // A new member goes into the cache, so later records whose member has the same
                    // name reuse it.
                    addMember(member);
                    member.setRecordDetails(record);
                }
                // When collection of last extracted objects is on, the returned member, cached or
                // new, is also added to that list.
                if (collectsLastExtractedObjects()) 
                {
                    getLastExtractedObjects().add(member);
                }
                return member;
            }
            // Non-hierarchical records go to the base extraction, with the record cast to
            // IRecords.
            return base.extract(requestedFields, (IRecords)record);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void resetForInitializationAfterVariableSubmit() 
        {
            // Only clears the member cache; the hierarchy and the capabilities stay as they are.
            resetMemberCache();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void raiseEvent(dramevel.ip.bi.@base.@event.IEvent @event) => eventSourceHelper.raiseEvent(@event);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void raiseEvent(dramevel.ip.bi.@base.@event.EventType eventType, object data) => eventSourceHelper.raiseEvent(eventType, data);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.@base.@event.EventRegistrationEnumeration getEventRegistrations() => eventSourceHelper.getEventRegistrations();

        /// <summary>
        /// The explicit interface members below forward each interface call to the same-named
        /// method of this class or its bases.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType componentType) => createSelectionComponent(componentType);

        dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createSelectionComponentList() => createSelectionComponentList();

        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport.createPresentationLiteralMember() => createPresentationLiteralMember();

        dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport.getHierarchy() => getHierarchy();

        dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport.getMdHierarchy(string name) => getMdHierarchy(name);

        dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchySupport.getMdHierarchy(string name, string version, global::java.util.Date dueDate) => getMdHierarchy(name, version, dueDate);

        dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility resultVisibility;

        int recordStorageContentId;

        /// <summary>
        /// Built in the constructor. Its hierarchy-selection flag follows whether a hierarchy is
        /// active.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelInfoObjectBase.SelectionCapabilities selectionStateCapabilities;

        dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelCharacteristicResultMember resultMember;

        /// <summary>
        /// Non-null only when the wrapped characteristic implements IHierarchySupport, and set once
        /// in the constructor.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IHierarchySupport hierarchySupport;

        /// <summary>
        /// Wrapper of the active hierarchy. It is null when none is active and replaced on every
        /// successful setHierarchy.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelHierarchy hierarchy;

        dramevel.ip.bi.@base.@event.IEventSourceHelper eventSourceHelper;

        /// <summary>
        /// Cached RelMdHierarchy wrappers, null until getMdHierarchies first runs with hierarchy
        /// support.
        /// </summary>
        global::java.util.List hierarchies;
    }
}
