/*
 * Wraps an ITableDesignOperationSubList and forwards every call to it, with one added side effect:
 * a successful move raises GRID_CHANGED on the event source given to the constructor. Reads,
 * iteration, hashing, equality and printing all delegate unchanged, so the wrapper looks and
 * compares like the list it wraps. Grid listeners only hear about moves made through this wrapper,
 * not moves made directly on the inner list.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.sublist {
    /// <summary>
    /// These Events adds the grid changed event. This Events should be used
    /// to listen on grid events! See TableDesignOperationSubList
    /// </summary>
    /// <seealso cref="dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationSubList" />
    public class TableDesignOperationSubListEvents : java.lang.Object, ITableDesignOperationSubList, Iterable {

        public TableDesignOperationSubListEvents(ITableDesignOperationSubList sublist, IEventSourceBase changeTracker)
            : base() {
            this.sublist = sublist;
            this.eventSource = changeTracker;
        }

        public virtual Iterator iterator() {
            return sublist.iterator();
        }

        public virtual int size() {
            return sublist.size();
        }

        public virtual ITableDesignOperation get(int index) {
            return sublist.get(index);
        }

        public virtual bool move(int indexFrom, int indexTo) {
            // The event is raised only after the inner list reports true, so a move the inner list
            // refuses raises nothing and returns false.
            if (sublist.move(indexFrom, indexTo)) {
                eventSource.raiseEvent(TableDesignEventTypes.GRID_CHANGED);
                return true;
            }
            return false;
        }

        public override int hashCode() {
            return sublist.GetHashCode();
        }

        public virtual int indexOf(ITableDesignOperation operation) {
            return sublist.indexOf(operation);
        }

        public override bool equals(object obj) {
            // Equality is decided by the wrapped list's Equals against obj, not by comparing two
            // wrappers.
            return sublist.Equals(obj);
        }

        public override string ToString() {
            return sublist.ToString();
        }

        public virtual Iterator reverseIterator() {
            return sublist.reverseIterator();
        }

        private readonly ITableDesignOperationSubList sublist;

        private readonly IEventSourceBase eventSource;
    }
}
