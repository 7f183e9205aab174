/*
 * Keeps the ordered list of characteristics placed on one axis of a query view, together with a
 * parallel list of provider-side characteristics that each insertion and removal updates in step.
 * Putting a characteristic on this axis first takes it out of its previous axis's list, and taking
 * one off a non-free axis hands it to the free axis instead of dropping it, while clone
 * characteristics are simply deleted. Event queuing is switched on for the lists involved before a
 * move and off again after it. When the hierarchy drill-level property is set, the drill level is
 * shifted to follow insertions and removals, and changes at the last position trigger a recheck of
 * condition result-set sorting. Instances come from createAxisCharacteristics, which runs
 * setupQvAxisCharacteristics before returning them.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
    /// <summary>
    /// The inherited list holds the consumer characteristics, providerQvCharacteristics holds their
    /// provider counterparts, and availableCharacteristics limits which non-clone elements add and
    /// set accept.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.event.IEventSource", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvAxisCharacteristicsInternal" })]
    [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;Lcom/sap/ip/bi/base/event/IEventSource;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/IQvAxisCharacteristicsInternal;")]
    public class QvAxisCharacteristics : dramevel.ip.bi.@base.application.@base.impl.ModifiableList, dramevel.ip.bi.@base.@event.IEventSource, IQvAxisCharacteristicsInternal, dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase, dramevel.ip.bi.@base.application.@base.IModifiableListBase, dramevel.ip.bi.@base.application.@base.IModifiableList, java.util.List, java.util.Collection, java.lang.Iterable, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList
    {
        // Leaves every field unset; setupQvAxisCharacteristics has to run before any other member,
        // because nearly all of them dereference qvAxis.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(32)]
        public QvAxisCharacteristics()
        {
        }
    
        // Appends a characteristic to the end of this axis and returns whether it was placed
        // there; a rejected move posts a warning and returns false instead of throwing.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 142, 124, 171, 103, 103, 145, 127, 18, 127, 30, 194, 127, 7, 114, 127, 30, 194, 199, 127, 15, 103, 255, 0, 70, 187, 151, 102, 104, 104, 201, 108, 105, 178, 104, 159, 6, 115, 99, 101, 104, 114, 104, 131, 133, 104, 201, 120, 211, 102, 140, 135 })]
        public virtual bool add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic element)
        {
            // Only drill-down characteristics of the query view or clones may be inserted;
            // anything else is refused outright.
            if (!availableCharacteristics.contains(element) && !element.isClone())
            {
                throw new java.lang.UnsupportedOperationException();
            }
            IQvCharacteristicInternal qvCharacteristic = (IQvCharacteristicInternal)element;
            IQvAxisInternal oldAxis = qvCharacteristic.getAxis();
            // A non-clone coming from the free axis onto a drill axis is refused when it shares a
            // provider characteristic with something already drilled on either drill axis.
            if (!qvCharacteristic.isClone() && oldAxis != null && oldAxis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE && qvAxis.getAxisName() != dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE && !canAddToDrillDown(qvCharacteristic))
            {
                ((dramevel.ip.bi.@base.application.message.IMessageProducer)qvAxis.getQueryView().getMessageManager()).addMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.Localization).TypeHandle), "can_not_add_to_drill_down", new object[] { qvCharacteristic.getName() });
                return false;
            }
            // The size limit applies only to characteristics arriving from another axis onto a
            // non-free axis, so reordering within a full axis still works.
            if (oldAxis != qvAxis && !qvAxis.getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE) && qvAxis.countCharacteristics() >= MAX_NUMBER_OF_CHARACTERISTICS_ON_AXIS)
            {
                ((dramevel.ip.bi.@base.application.message.IMessageProducer)qvAxis.getQueryView().getMessageManager()).addMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.Localization).TypeHandle), "max_number_of_characteristics", new object[] { qvCharacteristic.getName() });
                return false;
            }
            // Queuing starts here, after all early returns, so every path below reaches the
            // matching setQueueEvents(false) at the end.
            setQueueEvents(true);
            // fixDrillLevel is false when there is no old axis, so oldAxis is never dereferenced
            // on the next lines for a newly placed characteristic.
            bool fixDrillLevel = oldAxis != null && qvAxis.getQueryView().getProperties().getBooleanValue(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.PROPERTY_UI_HIER_DRILL_LEVEL_FIX, false);
            int oldIndex = element.getIndex();
            int oldDrillLevel = fixDrillLevel && oldAxis.isHierarchyActive() ? oldAxis.getHierarchyDrillLevel() : 0;
            // Example: old drill level 3 and old index 2 give 2 + 1 == 3, so the characteristic
            // was the deepest drilled one and wasLastDrilled is true.
            bool wasLastDrilled = oldDrillLevel > 0 && oldIndex + 1 == oldDrillLevel;
            bool added;
            // A move from another axis, or any clone, is detached from its old axis with the
            // unchecked removal before being appended here and to the provider list.
            if (oldAxis != qvAxis || element.isClone())
            {
                if (oldAxis != null)
                {
                    IQvAxisCharacteristicsInternal oldCharacteristics = oldAxis.getCharacteristicsBase();
                    ((dramevel.ip.bi.@base.application.@base.IModifiableListBase)oldCharacteristics).setQueueEvents(true);
                    oldCharacteristics.removeNoCheck(qvCharacteristic);
                }
                qvCharacteristic.setQvAxis(qvAxis);
                // added reflects only the consumer list; the provider list is appended right after
                // without its result being used.
                added = base.add(qvCharacteristic);
                ((dramevel.ip.bi.@base.application.@base.IModifiableList)providerQvCharacteristics).add(qvCharacteristic.getProviderQvCharacteristic());
                // force is false, so the sorting recheck runs only if the new characteristic ended
                // up last in the provider list.
                checkConditionResultSetSorting(qvCharacteristic, false);
            }
            else if (qvAxis != null && qvAxis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
            {
                // On the free axis an element already at the last position needs no move, so the
                // call reports no change.
                if (qvCharacteristic.getIndex() == size() - 1)
                {
                    added = false;
                }
                else
                {
                    // Moving to the end of the free axis is done by removing and re-appending in
                    // both lists, without going through the free axis's own remove, which refuses
                    // to act.
                    removeNoCheck(qvCharacteristic);
                    ((dramevel.ip.bi.@base.application.@base.IModifiableList)providerQvCharacteristics).add(qvCharacteristic.getProviderQvCharacteristic());
                    base.add(qvCharacteristic);
                    added = true;
                }
            }
            else
            {
                // Same non-free axis: remove sends the element to the free axis and the recursive
                // add brings it back, so it lands at the end of this axis.
                remove((object)element);
                added = add(element);
                if (fixDrillLevel && wasLastDrilled && qvAxis != null)
                {
                    // Example: if the re-added element now sits at index 4, the drill level
                    // becomes 5 so it stays the deepest drilled characteristic.
                    qvAxis.setHierarchyDrillLevel(element.getIndex() + 1);
                }
            }
            // Both the old axis's list and this list had queuing switched on above, so both are
            // switched off again here.
            if (oldAxis != null)
            {
                ((dramevel.ip.bi.@base.application.@base.IModifiableListBase)oldAxis.getCharacteristics()).setQueueEvents(false);
            }
            setQueueEvents(false);
            return added;
        }
    
        // Removes a characteristic from both lists without the membership, clone and free-axis
        // checks of remove(object); it is what other axes call to detach a characteristic before
        // placing it elsewhere.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 119, 124, 150, 108, 167, 112, 142, 147, 236, 69, 114 })]
        public virtual bool removeNoCheck(IQvCharacteristicInternal qvCharacteristic)
        {
            bool fixDrillLevel = qvAxis.getQueryView().getProperties().getBooleanValue(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.PROPERTY_UI_HIER_DRILL_LEVEL_FIX, false);
            if (fixDrillLevel && qvAxis.isHierarchyActive())
            {
                int drillLevel = qvAxis.getHierarchyDrillLevel();
                int position = qvCharacteristic.getIndex();
                // Example: drill level 3 and removal at index 1 (1 + 1 <= 3) lower the level to 2;
                // removal at index 4 leaves it at 3.
                if (drillLevel > 1 && position + 1 <= drillLevel)
                {
                    qvAxis.setHierarchyDrillLevel(drillLevel - 1);
                }
                // A drill level of 1 is only reset to 0 when the characteristic being removed is
                // the last one left on the axis.
                if (drillLevel == 1 && size() == 1)
                {
                    qvAxis.setHierarchyDrillLevel(0);
                }
            }
            ((dramevel.ip.bi.@base.application.@base.IModifiableList)providerQvCharacteristics).remove(qvCharacteristic.getProviderQvCharacteristic());
            // The provider counterpart is removed first and the result reflects only the consumer
            // list.
            return base.remove(qvCharacteristic);
        }
    
        // Inserts a characteristic at a given position; it rejects in the same ways as the
        // appending add but returns nothing, so a refused move is visible only through the posted
        // warning.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 92, 124, 171, 103, 103, 145, 127, 18, 127, 30, 195, 127, 7, 114, 127, 30, 195, 167, 127, 15, 103, 255, 0, 70, 187, 172, 102, 104, 104, 233, 70, 166, 144, 109, 104, 239, 70, 114, 108, 104, 133, 137, 200, 168, 106, 197, 102, 112, 141, 135, 110, 101, 136, 239, 71, 108, 104, 146, 149, 214, 102, 140, 103 })]
        public virtual void add(int index, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic element)
        {
            if (!availableCharacteristics.contains(element) && !element.isClone())
            {
                throw new java.lang.UnsupportedOperationException();
            }
            IQvCharacteristicInternal qvCharacteristic = (IQvCharacteristicInternal)element;
            IQvAxisInternal oldAxis = qvCharacteristic.getAxis();
            if (!qvCharacteristic.isClone() && oldAxis != null && oldAxis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE && qvAxis.getAxisName() != dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE && !canAddToDrillDown(qvCharacteristic))
            {
                ((dramevel.ip.bi.@base.application.message.IMessageProducer)qvAxis.getQueryView().getMessageManager()).addMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.Localization).TypeHandle), "can_not_add_to_drill_down", new object[] { qvCharacteristic.getName() });
                return;
            }
            // Same limit as in the appending add: at 127 characteristics no further one can come
            // onto a non-free axis from elsewhere.
            if (oldAxis != qvAxis && !qvAxis.getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE) && qvAxis.countCharacteristics() >= MAX_NUMBER_OF_CHARACTERISTICS_ON_AXIS)
            {
                ((dramevel.ip.bi.@base.application.message.IMessageProducer)qvAxis.getQueryView().getMessageManager()).addMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.Localization).TypeHandle), "max_number_of_characteristics", new object[] { qvCharacteristic.getName() });
                return;
            }
            setQueueEvents(true);
            bool fixDrillLevel = oldAxis != null && qvAxis.getQueryView().getProperties().getBooleanValue(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic.PROPERTY_UI_HIER_DRILL_LEVEL_FIX, false);
            int oldIndex = element.getIndex();
            int oldDrillLevel = fixDrillLevel && oldAxis.isHierarchyActive() ? oldAxis.getHierarchyDrillLevel() : 0;
            bool wasLastDrilled = oldDrillLevel > 0 && oldIndex + 1 == oldDrillLevel;
            // Unlike the appending add, a clone already on this axis is treated as a reorder
            // rather than a fresh insertion.
            if (oldAxis != qvAxis)
            {
                if (oldAxis != null)
                {
                    IQvAxisCharacteristicsInternal oldCharacteristics = oldAxis.getCharacteristicsBase();
                    ((dramevel.ip.bi.@base.application.@base.IModifiableListBase)oldCharacteristics).setQueueEvents(true);
                    oldCharacteristics.removeNoCheck(qvCharacteristic);
                }
                // Example: drill level 2 and insertion at index 1 make it 3 so the drilled
                // characteristics stay drilled; insertion at index 2 leaves it at 2.
                if (fixDrillLevel && qvAxis.isHierarchyActive())
                {
                    int drillLevel = qvAxis.getHierarchyDrillLevel();
                    if (drillLevel > index)
                    {
                        qvAxis.setHierarchyDrillLevel(drillLevel + 1);
                    }
                }
                ((dramevel.ip.bi.@base.application.@base.IModifiableList)providerQvCharacteristics).add(index, qvCharacteristic.getProviderQvCharacteristic());
                // The axis reference is updated before the consumer list insertion, matching the
                // provider list which already holds the counterpart at index.
                qvCharacteristic.setQvAxis(qvAxis);
                base.add(index, qvCharacteristic);
            }
            else
            {
                // Reordering within this axis; asking for the position the element already holds
                // changes nothing.
                int currentIndex = indexOf(qvCharacteristic);
                if (currentIndex != index)
                {
                    // removeNoCheck may already have lowered the drill level, so the level read
                    // below reflects the axis without this element.
                    removeNoCheck(qvCharacteristic);
                    // Example: moving from index 1 to index 4 removes the element first, shifting
                    // later ones down, so the target becomes 3.
                    if (currentIndex + 1 < index)
                    {
                        index--;
                    }
                    if (fixDrillLevel && qvAxis.isHierarchyActive())
                    {
                        int drillLevel = qvAxis.getHierarchyDrillLevel();
                        // The deepest drilled characteristic stays deepest: moved to index 0 it
                        // sets the drill level to 1.
                        if (wasLastDrilled)
                        {
                            qvAxis.setHierarchyDrillLevel(index + 1);
                        }
                        else if (index < drillLevel)
                        {
                            qvAxis.setHierarchyDrillLevel(drillLevel + 1);
                        }
                    }
                    qvCharacteristic.setQvAxis(qvAxis);
                    base.add(index, qvCharacteristic);
                    ((dramevel.ip.bi.@base.application.@base.IModifiableList)providerQvCharacteristics).add(index, qvCharacteristic.getProviderQvCharacteristic());
                    if (qvAxis.getAxisName() != dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
                    {
                        // Moving an element to an earlier position forces the sorting recheck,
                        // since a different characteristic may now be last.
                        checkConditionResultSetSorting(qvCharacteristic, currentIndex > index);
                    }
                }
            }
            if (oldAxis != null)
            {
                ((dramevel.ip.bi.@base.application.@base.IModifiableListBase)oldAxis.getCharacteristics()).setQueueEvents(false);
            }
            setQueueEvents(false);
        }
    
        // Returns false when the characteristic shares a provider characteristic, directly or
        // through multiple-key parts, with any one already on this axis or on the other drill
        // axis.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 226, 118, 135, 102, 109, 136, 121, 117, 103, 226, 61, 232, 70 })]
        private bool canAddToDrillDown(IQvCharacteristicInternal qvCharacteristic)
        {
            QvAxisCharacteristics otherCharacteristics = (QvAxisCharacteristics)qvAxis.getOtherDrillAxis().getCharacteristics();
            dramevel.ip.bi.@base.application.@base.IModifiableListBase otherProviderCharacteristics = otherCharacteristics.providerQvCharacteristics;
            java.util.ArrayList drillDownCharacteristics = new java.util.ArrayList();
            // Both drill axes' provider lists are copied into one list so a single loop tests
            // every drilled characteristic.
            drillDownCharacteristics.addAll((java.util.Collection)providerQvCharacteristics);
            drillDownCharacteristics.addAll((java.util.Collection)otherProviderCharacteristics);
            java.util.Iterator iterator = drillDownCharacteristics.iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic drilledCharacteristic = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic)iterator.next();
                if (hasSharedParts(drilledCharacteristic, (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic)qvCharacteristic.getProviderObject()))
                {
                    return false;
                }
            }
            return true;
        }
    
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 13, 67, 117, 124, 114, 153, 113, 198 })]
        private void checkConditionResultSetSorting(IQvCharacteristicInternal qvCharacteristic, bool force)
        {
            // Result-set sorting of conditions is rechecked when the affected characteristic is
            // the last one on a non-free axis, or when force is set. A null characteristic is
            // accepted when force is set.
            if (qvAxis.getAxisName() != dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE && (force || (qvCharacteristic != null && ((java.util.List)providerQvCharacteristics).contains(qvCharacteristic.getProviderQvCharacteristic()))))
            {
                // position is -1 for a null characteristic, which only passes the next test
                // because force is then set.
                int position = qvCharacteristic != null ? ((java.util.List)providerQvCharacteristics).indexOf(qvCharacteristic.getProviderQvCharacteristic()) : -1;
                // Example: with three provider characteristics, one at index 2 is last and
                // triggers the recheck, one at index 1 does not.
                if (force || position == ((java.util.List)providerQvCharacteristics).size() - 1)
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.QvConditionList conditions = qvAxis.getQueryViewBase().getConditions();
                    conditions.checkResultSetSorting();
                }
            }
        }
    
        // Taking a characteristic off a non-free axis is done by adding it to the free axis, whose
        // add detaches it from this list through removeNoCheck.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 36, 108, 171, 112, 109, 162, 149, 226, 69, 98, 135, 108, 116, 226, 69, 118, 103, 103, 104, 103, 167, 108, 136 })]
        public override bool remove(object element)
        {
            // Removing something not on this axis is an error, not a false result.
            if (!contains(element))
            {
                throw new java.lang.UnsupportedOperationException();
            }
            // Clones are not moved to the free axis; they are deleted from both lists.
            if (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)element).isClone())
            {
                removeNoCheck((IQvCharacteristicInternal)element);
                return true;
            }
            // Characteristics cannot leave the free axis through remove, so it reports no change.
            if (qvAxis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
            {
                return false;
            }
            bool wasLast = false;
            IQvCharacteristicInternal qvCharacteristic = (IQvCharacteristicInternal)element;
            // Whether the element was last must be read before the move, because the move takes it
            // out of this list.
            if (contains(qvCharacteristic) && indexOf(qvCharacteristic) == size() - 1)
            {
                wasLast = true;
            }
            dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase freeCharacteristics = qvAxis.getQueryViewBase().getFreeAxis().getCharacteristics();
            // Queuing is switched on for both lists around the move and off in reverse order after
            // it.
            setQueueEvents(true);
            ((dramevel.ip.bi.@base.application.@base.IModifiableListBase)freeCharacteristics).setQueueEvents(true);
            bool moved = ((dramevel.ip.bi.@base.application.@base.IModifiableList)freeCharacteristics).add(qvCharacteristic);
            ((dramevel.ip.bi.@base.application.@base.IModifiableListBase)freeCharacteristics).setQueueEvents(false);
            setQueueEvents(false);
            // Removing the last characteristic changes which one is last, so the sorting recheck
            // is forced with no particular characteristic.
            if (moved && wasLast)
            {
                checkConditionResultSetSorting(null, true);
            }
            return moved;
        }
    
        // Tests for overlap by expanding multiple-key characteristics into their parts recursively
        // and comparing plain characteristics with Equals.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 243, 123, 103, 103, 120, 109, 2, 232, 69, 127, 1, 103, 107, 103, 120, 109, 2, 232, 71 })]
        private bool hasSharedParts(dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic first, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic second)
        {
            dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMultipleKeyCharacteristic multipleKeyCharacteristic;
            java.util.Iterator parts;
            // When second is composite, each part is compared against first with the arguments
            // swapped, so a composite first is expanded on the next recursion level.
            if (second is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMultipleKeyCharacteristic && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMultipleKeyCharacteristic)second).isMultipleKeyCharacteristic())
            {
                multipleKeyCharacteristic = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMultipleKeyCharacteristic)second;
                parts = multipleKeyCharacteristic.getPartCharacteristics().iterator();
                while (parts.hasNext())
                {
                    dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic part = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic)parts.next();
                    // Example: second built from parts A and B and first equal to B gives true on
                    // the recursive call for B.
                    if (hasSharedParts(part, first))
                    {
                        return true;
                    }
                }
            }
            else if (first is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMultipleKeyCharacteristic && ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMultipleKeyCharacteristic)first).isMultipleKeyCharacteristic())
            {
                multipleKeyCharacteristic = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMultipleKeyCharacteristic)first;
                if (multipleKeyCharacteristic.isMultipleKeyCharacteristic())
                {
                    parts = multipleKeyCharacteristic.getPartCharacteristics().iterator();
                    while (parts.hasNext())
                    {
                        dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic part = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic)parts.next();
                        if (hasSharedParts(part, second))
                        {
                            return true;
                        }
                    }
                }
            }
            // Reached when neither argument is composite, or when no part matched, in which case
            // the two are compared directly.
            return first.Equals(second);
        }
    
        // Puts a characteristic at a position, moving the previous occupant off the axis, and
        // returns the element just before the new position, or null at position 0.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 50, 124, 171, 109, 149, 104, 194, 98, 130, 125, 196, 141, 107, 104, 101, 220, 104, 163, 103, 175 })]
        public virtual IQvCharacteristicInternal set(int index, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic element)
        {
            if (!availableCharacteristics.contains(element) && !element.isClone())
            {
                throw new java.lang.UnsupportedOperationException();
            }
            // Setting the element already at that position skips the move and only computes the
            // return value.
            if (element != get(index))
            {
                // On the free axis the position is ignored: the element is appended and null is
                // returned.
                if (qvAxis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
                {
                    add(element);
                    return null;
                }
                int targetIndex = index;
                // Example: an element on this axis at index 1 set at index 3 targets index 2,
                // because taking it out shifts later elements down by one.
                if (element.getAxis() == qvAxis && index > element.getIndex())
                {
                    targetIndex--;
                }
                IQvCharacteristicInternal replaced = (IQvCharacteristicInternal)get(index);
                // The element being replaced is read before any move; a clone is deleted, anything
                // else goes to the free axis.
                if (replaced.isClone())
                {
                    removeNoCheck(replaced);
                }
                else
                {
                    ((dramevel.ip.bi.@base.application.@base.IModifiableList)qvAxis.getQueryView().getFreeAxis().getCharacteristics()).add(replaced);
                }
                add(targetIndex, element);
                index = targetIndex;
            }
            if (index > 0)
            {
                return (IQvCharacteristicInternal)get(index - 1);
            }
            return null;
        }
    
        // Looks up a characteristic by name and falls back to the query view's two structures for
        // two reserved names; any other unknown name gives null.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 165, 141, 102, 162, 112, 180, 112, 180 })]
        public override object get(string name)
        {
            IQvCharacteristicInternal qvCharacteristic = (IQvCharacteristicInternal)base.get(name);
            if (qvCharacteristic != null)
            {
                return qvCharacteristic;
            }
            if (STRUCTURE_NAME_1.Equals(name))
            {
                // The first reserved name maps to structure 0 and the second to structure 1.
                return qvAxis.getQueryViewBase().getStructure(0);
            }
            if (STRUCTURE_NAME_2.Equals(name))
            {
                return qvAxis.getQueryViewBase().getStructure(1);
            }
            return null;
        }
    
        // Removes by position, throwing for an index outside 0 to size() - 1, and returns the
        // element now just before the removed position, or null for position 0.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 11, 211, 98, 110, 130, 110, 108, 168, 103, 175, 130 })]
        public override object remove(int index)
        {
            if (index >= 0 && index < size())
            {
                // Whether the removed element was last is read before the removal shortens the
                // list.
                bool wasLast = index == size() - 1;
                // Goes through remove(object), so non-clones are moved to the free axis and
                // nothing happens on the free axis itself.
                bool removed = remove(get(index));
                if (removed && wasLast)
                {
                    checkConditionResultSetSorting(null, true);
                }
                // Elements before index are unaffected by the removal, so get(index - 1) is still
                // in range.
                if (index > 0)
                {
                    return (IQvCharacteristicInternal)get(index - 1);
                }
                return null;
            }
            throw new java.lang.IndexOutOfBoundsException();
        }
    
        // Creates the list through the object factory under the axis's session anchor and runs the
        // setup before handing it out.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 4, 135, 123, 136 })]
        public static IQvAxisCharacteristicsInternal createAxisCharacteristics(IQvAxisInternal qvAxis, java.util.List providerQvCharacteristics)
        {
            dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor = qvAxis.getSessionAnchor();
            IQvAxisCharacteristicsInternal axisCharacteristics = (IQvAxisCharacteristicsInternal)dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(sessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(QvAxisCharacteristics).TypeHandle));
            axisCharacteristics.setupQvAxisCharacteristics(qvAxis, providerQvCharacteristics);
            return axisCharacteristics;
        }
    
        // Initialises the list from the provider characteristics already on the axis; it must run
        // once before other members, since they rely on qvAxis and the two lists set here.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 21, 141, 108, 167, 210, 108, 145, 101, 108, 151, 102, 181, 103, 232, 55, 232, 76 })]
        public virtual void setupQvAxisCharacteristics(IQvAxisInternal qvAxis, java.util.List providerQvCharacteristics)
        {
            setup(qvAxis.getSessionAnchor(), 0);
            // Capacity is reserved for one consumer characteristic per provider characteristic.
            ensureCapacity(providerQvCharacteristics.size());
            this.qvAxis = qvAxis;
            // The provider list is wrapped in a unique list bound to the same session anchor.
            this.providerQvCharacteristics = dramevel.ip.bi.bics.dataaccess.@base.impl.UniqueModifiableList.createUniqueModifiableList(qvAxis.getSessionAnchor(), providerQvCharacteristics);
            java.util.Iterator iterator = ((dramevel.ip.bi.@base.application.@base.IUnmodifiableList)this.providerQvCharacteristics).unmodifiableIterator();
            availableCharacteristics = qvAxis.getQueryViewBase().getCharacteristicsForDrillDown();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic providerQvCharacteristic = (dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic)iterator.next();
                // Each provider characteristic is matched by name to a drill-down characteristic;
                // a name with no match aborts setup with an exception.
                IQvCharacteristicInternal qvCharacteristic = (IQvCharacteristicInternal)availableCharacteristics.get(providerQvCharacteristic.getName());
                if (qvCharacteristic == null)
                {
                    dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
                    throw new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("0001");
                }
                // Characteristics are appended directly to the base list, skipping the checks and
                // axis moves of the public add.
                qvCharacteristic.setQvAxis(qvAxis);
                base.add(qvCharacteristic);
            }
        }
    
        // Empties a non-free axis by deleting clones and moving the rest to the free axis;
        // clearing the free axis does nothing.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 79, 149, 225, 69, 118, 167, 115, 137, 108, 105, 101, 233, 58, 235, 73 })]
        public override void clear()
        {
            if (qvAxis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE)
            {
                return;
            }
            dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase freeCharacteristics = qvAxis.getQueryViewBase().getFreeAxis().getCharacteristics();
            // A snapshot is iterated because each move to the free axis removes the characteristic
            // from this list during the loop.
            object[] characteristics = toArray();
            foreach (object item in characteristics)
            {
                IQvCharacteristicInternal qvCharacteristic = (IQvCharacteristicInternal)item;
                if (qvCharacteristic.isClone())
                {
                    removeNoCheck(qvCharacteristic);
                }
                else
                {
                    ((dramevel.ip.bi.@base.application.@base.IModifiableList)freeCharacteristics).add(qvCharacteristic);
                }
            }
        }
    
        // Runs the base clean-up first and then drops both list references, after which members
        // using them would throw a null reference error.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 103, 102, 103, 103 })]
        public override void destroy()
        {
            base.destroy();
            availableCharacteristics = null;
            providerQvCharacteristics = null;
        }
    
        // Returns the drill-down characteristics that add and set accept for non-clone elements.
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]
        public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedObjects()
        {
            return availableCharacteristics;
        }
    
        // Forwards untyped calls to the typed overload, so a non-characteristic element fails with
        // an invalid cast.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public override object set(int index, object element)
        {
            return set(index, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)element);
        }
    
        // Forwards to the typed positional add; an element of another type fails the cast.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public override void add(int index, object element)
        {
            add(index, (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)element);
        }
    
        // Forwards to the typed appending add and returns its result.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public override bool add(object element)
        {
            return add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)element);
        }
    
        // Exposes the name lookup, structure fallbacks included, under a distinct method name.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.NameSigAttribute("get", "(Ljava.lang.String;)Ljava.lang.Object;")]
        public virtual object getObject(string name)
        {
            return get(name);
        }
    
        // Exposes the positional removal, with its range check and return value, under a distinct
        // method name.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.NameSigAttribute("remove", "(I)Ljava.lang.Object;")]
        public virtual object removeObject(int index)
        {
            return remove(index);
        }
    
        // Owning axis; whether it is the free axis decides how insertion, removal and clearing
        // behave.
        IQvAxisInternal qvAxis;
        // Provider counterparts of the consumer characteristics, updated alongside the base list
        // and read for the sorting check and for overlap tests from the other drill axis.
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristic;>;")]
        private dramevel.ip.bi.@base.application.@base.IModifiableListBase providerQvCharacteristics;
        // Drill-down characteristics of the query view, used for resolving names in setup and for
        // accepting elements in add and set.
        [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/IQvCharacteristicInternal;>;")]
        private dramevel.ip.bi.@base.application.@base.IUnmodifiableList availableCharacteristics;
        // Compared with >=, so an axis already holding 127 characteristics accepts none from other
        // axes.
        private const int MAX_NUMBER_OF_CHARACTERISTICS_ON_AXIS = 127;
        // Reserved names that get(string) resolves to the query view's structures when no
        // characteristic matches.
        private const string STRUCTURE_NAME_1 = "STRUCTURE_1";
        private const string STRUCTURE_NAME_2 = "STRUCTURE_2";
    }
}
