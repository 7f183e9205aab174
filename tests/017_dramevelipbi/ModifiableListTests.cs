/*
 * Each test runs against both ModifiableList and NonSortingModifiableList, with helpers that take
 * a factory and lambdas for the calls that need the concrete type, so the two list kinds face
 * identical steps. A counting listener stands in for every consumer, and the assertions compare
 * its count before and after an action. The cases cover name lookup past a null slot, a nested
 * list's own listener, the shared empty registrations, and removal of a range, which is announced
 * once, detaches the removed element and, once the list is locked, throws.
 */
using System;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.@event;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// The modifiable lists, sorting and not: lookup by name, and the state changes that a list
    /// passes on from its elements to the listeners of its list objects.
    /// </summary>
    public class ModifiableListTests
    {
        /// <summary>
        /// Counts every event it receives, of any type; tests read Heard after an action.
        /// </summary>
        private sealed class Listener : java.lang.Object, IEventListener
        {
            public int Heard;
            public void onEvent(IEvent ie) => Heard++;
        }

        [Fact]
        public void ANameIsLookedUpPastAnEmptySlot()
        {
            foreach (IModifiableList list in new IModifiableList[] { new ModifiableList(), new NonSortingModifiableList() })
            {
                // The null element leaves a slot with no name, so get("SALES") has to step past it
                // and, finding no match, return null instead of failing.
                list.add(null);
                Assert.Null(((IUnmodifiableList)list).get("SALES"));
            }
        }

        /// <summary>
        /// A nested list has a listener of its own and the outer list's; when the outer list loses
        /// its last listener, the nested list still passes its element's state changes on.
        /// </summary>
        private static int HeardFromTheElementOfANestedList(Func<IModifiableList> create, Action<IModifiableList> raiseStateChanged)
        {
            // The element is itself a list so that it can raise STATE_CHANGED through raiseEvent.
            IModifiableList outer = create(), nested = create(), element = create();
            nested.add(element);
            outer.add(nested);
            var listener = new Listener();
            var outerListener = new Listener();
            ((IUnmodifiableList)nested).registerListObjectStateChangedListener(listener);
            ((IUnmodifiableList)outer).registerListObjectStateChangedListener(outerListener);
            ((IUnmodifiableList)outer).unregisterListObjectStateChangedListener(outerListener);

            // Raised only after the outer listener is gone; a count of 1 means the nested list
            // still forwards its element's change.
            raiseStateChanged(element);
            return listener.Heard;
        }

        [Fact]
        public void ANestedListKeepsItsOwnListenerWhenTheOuterListLosesItsLast()
        {
            // The lambdas cast to the concrete class to call raiseEvent.
            Assert.Equal(1, HeardFromTheElementOfANestedList(() => new ModifiableList(), e => ((ModifiableList)e).raiseEvent(EventTypes.STATE_CHANGED)));
            Assert.Equal(1, HeardFromTheElementOfANestedList(() => new NonSortingModifiableList(), e => ((NonSortingModifiableList)e).raiseEvent(EventTypes.STATE_CHANGED)));
        }

        [Fact]
        public void TheSharedEmptyRegistrationsOfTheEventSourceHelperHoldNone()
        {
            // EMPTY is a single shared instance, so it must report no registrations.
            Assert.True(IEventSourceHelper.__Fields.EMPTY.isEmpty());
        }

        [Fact]
        public void ARangeRemovedFromAListIsAnnouncedAndNoLongerPassesOnItsStateChanges()
        {
            RangeRemoval(() => new ModifiableList(), e => ((ModifiableList)e).raiseEvent(EventTypes.STATE_CHANGED), l => ((ModifiableList)l).setLocked(true));
            RangeRemoval(() => new NonSortingModifiableList(), e => ((NonSortingModifiableList)e).raiseEvent(EventTypes.STATE_CHANGED), l => ((NonSortingModifiableList)l).setLocked(true));
        }

        private static void RangeRemoval(Func<IModifiableList> create, Action<IModifiableList> raiseStateChanged, Action<IModifiableList> setLocked)
        {
            // The list holds removed at index 0 and a fresh list at index 1; remove(0, 0) takes
            // one element, leaving size 1, so both bounds of the range count.
            IModifiableList list = create(), removed = create();
            list.add(removed);
            list.add(create());
            var changed = new Listener();
            var stateChanged = new Listener();
            ((IEventSource)list).registerEventListener(IUnmodifiableList.LIST_CHANGED, changed);
            ((IUnmodifiableList)list).registerListObjectStateChangedListener(stateChanged);

            list.remove(0, 0);
            // Taken after the removal, so only events that follow it can change the count.
            int heardOfTheRemoval = stateChanged.Heard;
            // A change raised by the detached list must not reach the outer list's state listener.
            raiseStateChanged(removed);

            Assert.Equal(1, ((IUnmodifiableList)list).size());
            Assert.Equal(1, changed.Heard);
            Assert.Equal(heardOfTheRemoval, stateChanged.Heard);
            // Locking comes last; afterwards remove must throw UnsupportedOperationException.
            setLocked(list);
            Assert.Throws<java.lang.UnsupportedOperationException>(() => list.remove(0, 0));
        }
    }
}
