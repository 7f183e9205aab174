/*
 * Adds hierarchy-based sorting on top of the general query view sorting for a characteristic that
 * has a hierarchy. Instances come from the static factory, which creates the object through the
 * session's object factory and then runs setup, so the hierarchy field is set only after that
 * setup call. Switching to hierarchy sorting updates the internal type, pushes it to the provider
 * sorting and raises a state-change event. The provider-sync and provider-support checks handle
 * the HIERARCHY type first and fall back to the base sorting logic otherwise.
 */
using System;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using PresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType;
using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;
using SessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
using ObjectFactoryService = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy
{

    public class QvHierarchySorting : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvSorting, IQvHierarchySortingInternal
    {

        public static IQvHierarchySortingInternal createQvHierarchySorting(IQvHierarchyInternal hierarchy, IQvCharacteristicInternal baseObject, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting providerSorting, IQueryViewInternal queryView)
        {
            dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = baseObject.getSessionAnchor();
            // The object factory is keyed by the base object's session anchor, and the cast
            // assumes it yields an IQvHierarchySortingInternal.
            IQvHierarchySortingInternal newQvHierarchySorting = (IQvHierarchySortingInternal)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, typeof(QvHierarchySorting));
            // Setup must follow instantiation, because the parameterless constructor leaves the
            // hierarchy and the base sorting state unset.
            newQvHierarchySorting.setupQvHierarchySorting(hierarchy, baseObject, presentationType, providerSorting, queryView);
            return newQvHierarchySorting;
        }

        private IQvHierarchyInternal hierarchy;

        public QvHierarchySorting() : base()
        {
        }

        public virtual void setupQvHierarchySorting(IQvHierarchyInternal hierarchy, IQvCharacteristicInternal baseObject, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvSorting providerSorting, IQueryViewInternal queryView)
        {
            // Base sorting state is set up first, and the hierarchy is stored afterwards;
            // isSortingSupportedByProvider needs that hierarchy later.
            setupQvSorting(baseObject, presentationType, providerSorting, queryView);
            this.hierarchy = hierarchy;
        }

        public virtual void setSortByHierarchy()
        {
            // When hierarchy sorting is already active this does nothing, so repeated calls cause
            // no extra provider sync and no second STATE_CHANGED event.
            if (getType() != dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY)
            {
                setSortingTypeInternal(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY);

                synchronizeProviderSorting();
                this.raiseEvent(dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes.STATE_CHANGED);
            }
        }

        public override dramevel.ip.bi.@base.application.@base.IUnmodifiableList getTypes()
        {
            dramevel.ip.bi.@base.application.@base.IUnmodifiableList types = base.getTypes();
            // HIERARCHY is passed to enforceSupportedType after the base list is read, and that
            // same list object is returned.
            enforceSupportedType(dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY);
            return types;
        }

        protected internal override bool synchronizeProviderSorting(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSorting providerSorting)
        {
            if (currentSortingType == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY)
            {
                // Whenever the type is HIERARCHY, the provider sorting must implement
                // IProviderQvHierarchySorting, or this cast throws InvalidCastException.
                dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchySorting pHierarchySorting = (dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.hierarchy.IProviderQvHierarchySorting)providerSorting;
                pHierarchySorting.setSortByHierarchy();
                return true;
            }
            else
            {
                return base.synchronizeProviderSorting(providerSorting);
            }
        }

        public override bool isSortingSupportedByProvider()
        {
            // Hierarchy sorting is always reported as supported by the provider, before the
            // hierarchy's break flag is looked at.
            if (getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.HIERARCHY)
            {
                return true;
            }
            else if (this.hierarchy.hasBreakHierarchyForResultSetAccess())
            {
                // This branch is reached for non-hierarchy types when the hierarchy has a break
                // for result set access, and the base check is then skipped. The hierarchy stored
                // by setup must be non-null here.
                return false;
            }
            else
            {
                return base.isSortingSupportedByProvider();
            }
        }
    }
}
