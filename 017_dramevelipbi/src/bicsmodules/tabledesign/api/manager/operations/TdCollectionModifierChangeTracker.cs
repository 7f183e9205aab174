/*
 * Wraps an existing table-design operation collection and records what changed since the last
 * reset. While every change is a single add that leaves the added operation as the last element,
 * those operations collect in applicableList. Any other successful change (bulk add, remove,
 * removeAll, clearing a non-empty collection, or an add that lands elsewhere) sets fullyChanged,
 * after which getApplicableList returns the whole collection. reset starts the tracking over.
 */
using java;
using java.lang;
using java.util;
using ikvm.@internal;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base;

using IKVM.Attributes;
using dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.sublist;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations {

    [Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/base/AbstractTdOperationCollectionBase<TT;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/ITdOperationCollection<TT;>;")]
    [Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection" })]
    public class TdCollectionModifierChangeTracker : AbstractTdOperationCollectionBase, ITdOperationCollection {

        // Operations appended since the last reset, in order; it is only used while fullyChanged
        // is false.
        [Signature("Ljava/util/List<TT;>;"), Modifiers(Modifiers.Private | Modifiers.Final)]
        private List applicableList;

        private bool fullyChanged;

        [LineNumberTable(new byte[] { 159, 133, 131, 102, 124, 109, 101, 167 }), Signature("(ZTT;)Z"), Modifiers(Modifiers.Private)]
        private bool evaluateAddIfTrue(bool addResult, ITableDesignOperation opI) {
            // The else pairs with the inner if, so a failed add changes nothing. A successful add
            // that is not the last element, or that comes after a full change, sets fullyChanged
            // without clearing the list, which getApplicableList then ignores.
            if (addResult)
                if (!fullyChanged && ((Object)base.getLastElement()).Equals(opI))
                    applicableList.add(opI);
                else
                    fullyChanged = true;
            return addResult;
        }

        [LineNumberTable(new byte[] {
            159, 135, 131, 102, 103, 139
        }), Modifiers(Modifiers.Private)]
        private bool fullyChangedIfTrue(bool conditionalResult) {
            // Passes the result through unchanged so callers can return it directly.
            if (conditionalResult) {
                fullyChanged = true;
                applicableList.clear();
            }
            return conditionalResult;
        }

        [LineNumberTable(new byte[] {
            159, 163, 233, 59, 139, 199
        }), Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/base/ITdOperationCollectionBase<TT;>;)V"), Modifiers(Modifiers.Public)]
        public TdCollectionModifierChangeTracker(ITdOperationCollectionBase existingOperations) : base(existingOperations) {

            applicableList = new ArrayList();
            fullyChanged = false;
        }

        [LineNumberTable(new byte[] { 159, 167, 107, 103 }), Modifiers(Modifiers.Public)]
        public virtual void reset() {
            applicableList.clear();
            fullyChanged = false;
        }

        [Signature("()Ljava/util/Collection<TT;>;"), Modifiers(Modifiers.Public)]
        public virtual Collection getApplicableList() {
            // Example: after reset, add(a) and add(b) that each end up last give [a, b]; a later
            // remove(a) makes this return the live collection itself.
            return fullyChanged ? this : (Collection)applicableList;
        }

        [Modifiers(Modifiers.Public)]
        public virtual bool hasFullyChanged() {
            return fullyChanged;
        }

        [Signature("(TT;)Z"), Modifiers(Modifiers.Public), LineNumberTable(63)]
        public override bool add(ITableDesignOperation operation) {
            return this.evaluateAddIfTrue(base.add(operation), operation);
        }

        [Signature("(Ljava/util/Collection<+TT;>;)Z"), Modifiers(Modifiers.Public), LineNumberTable(69)]
        public override bool addAll(Collection opCollection) {
            // A successful bulk add marks the whole collection as changed.
            bool addAllResult = base.addAll(opCollection);
            return fullyChangedIfTrue(addAllResult);
        }

        [Modifiers(Modifiers.Public), LineNumberTable(74)]
        public override bool remove(object operation) {
            return this.fullyChangedIfTrue(base.remove(operation));
        }

        [LineNumberTable(80), Signature("(Ljava/util/Collection<*>;)Z"), Modifiers(Modifiers.Public)]
        public override bool removeAll(Collection opCollection) {
            return fullyChangedIfTrue(base.removeAll(opCollection));
        }

        [LineNumberTable(new byte[] { 35, 121, 102 }), Modifiers(Modifiers.Public)]
        public override void clear() {
            bool hadContent;
            // Emptiness is checked before base.clear runs, so clearing an already empty collection
            // does not count as a change.
            if (base.isEmpty()) {
                hadContent = false;
            } else {
                hadContent = true;
            }
            fullyChangedIfTrue(hadContent);
            base.clear();
        }

        [Modifiers(Modifiers.Public)]
        public virtual void setFullyChanged() {
            // Unlike fullyChangedIfTrue, this keeps applicableList; the list is only cleared by
            // reset or by a later change that goes through fullyChangedIfTrue.
            fullyChanged = true;
        }

        [Modifiers(Modifiers.Public), LineNumberTable(95)]
        public override ITableDesignOperationSubList getSubList(TdOperationGroupType type) {
            // Each call builds a new wrapper around the base sublist and hands it this tracker.
            ITableDesignOperationSubList subList = base.getSubList(type);
            TableDesignOperationSubListChangeTracker subListTracker =
                new TableDesignOperationSubListChangeTracker(subList, this);
            return subListTracker;
        }

        // Equality and hash follow the inner collection, as equals and hashCode of the base do.
        public override bool Equals(object obj) {
            return equals(obj);
        }

        public override int GetHashCode() {
            return hashCode();
        }
    }
}
