using System;

using java;
using java.util;

using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    /// <summary>
    /// Bind a presentation type to other presentation types. This class uses an event manager.
    /// </summary>
    public class PresentationTypeBindingController : java.lang.Object, IEventListener
    {
        /// <summary>
        /// Maps each presentation type to the type it is bound to (its master); a null value means
        /// it is unbound and acts as a source.
        /// </summary>
        private Map bindings;

        /// <summary>
        /// Data linke presentation type.
        /// </summary>
        private IInfoObject infoObject;

        /// <summary>
        /// Dimension like presentation type.
        /// </summary>
        private IAttributeContainer attributeContainer;

        /// <summary>
        /// Flag to control synchronization of lists. Synchronization means listening to events.
        /// With this flag sending events of modification are not allowed.
        /// </summary>
        private bool inSynchronization = false;

        /// <summary>
        /// Instantiate presentation type binding controller for dimension like structured info object.
        /// </summary>
        /// <param name="attributeContainer"> the bean containing the presentation types. </param>
        public PresentationTypeBindingController(IAttributeContainer attributeContainer)
        {
            // Sized for three entries, which covers member access, selection and result set.
            bindings = new HashMap(CollectionUtils.calculateHashMapSize(3));
            // Member access is the root of the bindings and is bound to nothing.
            bindings.put(PresentationType.MEMBER_ACCESS, null);
            this.attributeContainer = attributeContainer;

            if (this.attributeContainer is IQvAttributeContainer)
            {
                // Only query-view containers get a result-set list, which follows member access.
                bindings.put(PresentationType.RESULT_SET, PresentationType.MEMBER_ACCESS);
            }
        }

        /// <summary>
        /// Bind one presentation type to another one. The list with the presentation type object
        /// will always have the same content as the list of the other presentation type.
        /// </summary>
        /// <param name="type"> presentation type that has to be bound </param>
        /// <param name="otherType"> presentation type that is the binding target </param>
        public virtual void bindPresentationType(PresentationType type, PresentationType otherType)
        {
            if (type == null)
            {
                return;
            }
            // Binding a type to itself is stored as unbound, preventing a one-step cycle.
            if (type == otherType)
            {
                otherType = null;
            }
            bindings.put(type, otherType);
            if (otherType != null)
            {
                PresentationType nextPresentationType = otherType;

                // Walks the chain from the new target; if it leads back to type, the link closing
                // the loop is removed so bindings never form a cycle.
                do
                {
                    PresentationType nextNextPresentationType = getPresentationTypeBinding(nextPresentationType);
                    if (nextNextPresentationType == type)
                    {
                        bindPresentationType(nextPresentationType, null);
                        break;
                    }
                    nextPresentationType = nextNextPresentationType;
                } while (nextPresentationType != null);
            }
            if (otherType != null)
            {
                // The target's content is copied down at once, so the newly bound list matches its
                // master immediately.
                synchronizeSlaves(otherType);
            }
        }

        /// <summary>
        /// Gets the binding for the presentation type.
        /// </summary>
        /// <param name="type"> presentation type </param>
        /// <returns> binding presentation type </returns>
        public virtual PresentationType getPresentationTypeBinding(PresentationType type)
        {
            return (PresentationType)bindings.get(type);
        }

        /// <summary>
        /// Instantiate presentation type binding controller for master data like info object.
        /// </summary>
        /// <param name="infoObject"> the bean containing the presentation types. </param>
        public PresentationTypeBindingController(IInfoObject infoObject)
        {
            bindings = new HashMap(CollectionUtils.calculateHashMapSize(3));
            bindings.put(PresentationType.MEMBER_ACCESS, null);
            // Master-data info objects also bind selection to member access, unlike attribute
            // containers.
            bindings.put(PresentationType.SELECTION, PresentationType.MEMBER_ACCESS);
            this.infoObject = infoObject;
            if (this.infoObject is IQvInfoObject)
            {
                bindings.put(PresentationType.RESULT_SET, PresentationType.MEMBER_ACCESS);
            }
        }

        /// <summary>
        /// Copy all entries of presentation type list otherType to the lists bound to it
        /// </summary>
        /// <param name="otherType"> presentation type which is the source </param>
        private void synchronizeSlaves(PresentationType otherType)
        {
            if (otherType == null)
            {
                return;
            }
            // The previous flag is restored on exit, so nested calls leave the guard set until the
            // outermost call ends.
            bool wasInSynchronization = inSynchronization;
            inSynchronization = true;
            IModifiableList list = getCorrespondingList(otherType);
            // Find all slaves
            Iterator iterator = bindings.entrySet().iterator();
            while (iterator.hasNext())
            {
                MapEntry entry = (MapEntry)iterator.next();
                if (entry.getValue() == otherType)
                {
                    PresentationType slaveType = (PresentationType)entry.getKey();
                    IModifiableList slaveList = getCorrespondingList(slaveType);
                    // Slave content is replaced, not merged, so it ends as an exact copy of its
                    // master.
                    slaveList.clear();
                    slaveList.addAll(list);
                    // Recursion reaches slaves of slaves; the cycle check in bindPresentationType
                    // keeps this from looping.
                    synchronizeSlaves(slaveType);
                }
            }
            inSynchronization = wasInSynchronization;
        }

        /// <summary>
        /// Gets the list corresponding to the presentation type.
        /// </summary>
        /// <param name="otherType"> its proesentation type </param>
        /// <returns> its corresponding list </returns>
        private IModifiableList getCorrespondingList(PresentationType otherType)
        {
            // Exactly one of attributeContainer and infoObject is set, depending on the
            // constructor used.
            if (attributeContainer != null)
            {
                return attributeContainer.getAttributesForPresentationType(otherType);
            }
            return infoObject.getPresentationsForType(otherType);
        }

        /// <summary>
        /// Update the content of the corresponding list to the content of the master list.
        /// </summary>
        /// <param name="type"> Presentation list that is the master. </param>
        private void synchronizeMaster(PresentationType type)
        {
            bool wasInSynchronization = inSynchronization;
            inSynchronization = true;
            PresentationType masterType = getPresentationTypeBinding(type);
            if (masterType != null)
            {
                IModifiableList list = getCorrespondingList(type);
                IModifiableList masterList = getCorrespondingList(masterType);
                // The edited list overwrites its master, then the update climbs the chain until an
                // unbound type is reached.
                masterList.clear();
                masterList.addAll(list);
                synchronizeMaster(masterType);
            }
            else
            {
                synchronizeSlaves(type);
            }
            inSynchronization = wasInSynchronization;
        }

        /// <summary>
        /// Called when the content of one of the presentations has been modified.
        /// </summary>
        /// <param name="event"> event object </param>
        public virtual void onEvent(IEvent @event)
        {
            // Events caused by the controller's own copying are skipped so synchronization does
            // not recurse through events.
            if (!inSynchronization)
            {
                object managingObject = @event.getSourceObject();
                Iterator iterator = bindings.keySet().iterator();
                while (iterator.hasNext())
                {
                    PresentationType type = (PresentationType)iterator.next();
                    // Matching is by reference identity, so the event source must be the exact
                    // list instance returned for that type.
                    if (managingObject == (object)getCorrespondingList(type))
                    {
                        // The master chain is updated first, then the slaves of the edited type,
                        // so every bound list ends with the same content; only the first matching
                        // type is handled.
                        synchronizeMaster(type);
                        synchronizeSlaves(type);
                        break;
                    }
                }
            }
        }
    }
}
