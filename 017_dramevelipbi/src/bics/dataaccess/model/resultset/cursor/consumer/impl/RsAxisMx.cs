using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl {
    using System;
    using System.ComponentModel;
    using IKVM.Attributes;
    using java;

#pragma warning disable 109, 1591

    /// <summary>
    ///  Representation of the tuples, measures and dimension members shown in the result set cursor.
    /// </summary>
    /// <remarks>
    ///  Representation of the tuples, measures and dimension members shown in the result set cursor.
    /// </remarks>
    [Implements(new string[] {
                "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisMx",
                "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.IRsAxisCursorMx"})]
    public sealed class RsAxisMx : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisMx, global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.IRsAxisCursorMx, global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx {
        private int tuplesCount = -1;

        private int dataCount = -1;

        private int tupleCursorIndex = -1;

        private global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.ResultSetMx resultSet;

        private global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisType;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis qvAxis;

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
        private global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisMx provider;

        private global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsAxisTupleMx cursorTuple;

        /// <summary>Constructs a new instance of type dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsAxisMx.</summary>
        protected internal RsAxisMx(global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.ResultSetMx resultSet, global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis, global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisMx provider) : base() {
            this.resultSet = resultSet;
            this.axisType = axis;
            this.qvAxis = resultSet.getQueryView().getAxis(axis);
            this.provider = provider;
            // The provider is bound to this axis before it is asked for the tuple provider. The
            // cursor tuple is created last because it receives this axis.
            this.provider.setAxis(this);
            global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisTupleMx cursorTupleProvider;
            cursorTupleProvider = provider.createTupleProvider();
            cursorTuple = new global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsAxisTupleMx(this, cursorTupleProvider);
        }

        /// <summary>Destroys this instance of type RsAxisMx, freeing any resources held by the
        //  object. It must be called once the object is no longer being used. After this
        //  method is called the object will no longer be in a valid state.</summary>
        public void destroy() {
            // The provider is destroyed first, then the cursor tuple. After this, the fields are
            // null, and any method that reads them will fail.
            provider.destroy();
            cursorTuple.destroy();
            cursorTuple = null;
            resultSet = null;
            axisType = null;
        }

        public void refreshData() {
            // The counts and the cursor index go back to -1, meaning unknown. The next getTuple
            // call then always counts as a cursor move, even for the index that was current
            // before.
            tuplesCount = -1;
            tupleCursorIndex = -1;
            dataCount = -1;
            // The provider is refreshed before the cursor tuple, so the tuple rebuilds against
            // refreshed provider data.
            provider.refreshData();
            cursorTuple.refreshData();
        }

        public int size() {
            // This returns -1 until setTuplesCount has been called after construction or
            // refreshData.
            return ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis)(this)).getTuplesCount();
        }

        public int getTuplesCount() {
            return tuplesCount;
        }

        public global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx getTuple(int index) {
            // There is only one cursor tuple per axis. Asking for another index repositions that
            // same object instead of creating a new one, and asking for the current index changes
            // nothing.
            if (index != tupleCursorIndex) {
                prepareCursorChange();
                int deltaIndex;
                // The delta is taken against the old index before it is overwritten. The index
                // starts at -1, so the first call with 0 reports a delta of 1.
                deltaIndex = index - tupleCursorIndex;
                tupleCursorIndex = index;
                // The three steps must run in this order: the tuple prepares, then it is told the
                // new index and delta, then it updates its derived state.
                notifyAxisCursorChange(index, deltaIndex);
                postprocessCursorChange();
            }
            // Every caller gets the same instance. References held from an earlier call now
            // describe the new index.
            return cursorTuple;
        }

        /// <summary>Prepare cursor changing.</summary>
        public void prepareCursorChange() {
            cursorTuple.prepareCursorChange();
        }

        /// <param name="newIndex">new cursor index</param>
        /// <param name="delta">intersection of the tuple (new index - previous index)</param>
        public void notifyAxisCursorChange(int newIndex, int delta) {
            cursorTuple.notifyAxisCursorChange(newIndex, delta);
        }

        /// <summary>Process after change in cursor.
        //  Make any updates to state derived from the change in cursor pointer.</summary>
        public void postprocessCursorChange() {
            cursorTuple.postprocessCursorChange();
        }

        /// <summary>Returns the queryview axis.</summary>
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis getAxis() {
            return ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis)(resultSet.getQueryView().getAxis(axisType)));
        }

        /// <param name="members">the searched characteristic members</param>
        [Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;")]
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchTupleElement(global::java.util.List members) {
            return searchTupleElementRecursive(members, null);
        }

        /// <param name="searchedMembers">the searched characteristic members</param>
        /// <param name="previous">previous matching element</param>
        private global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchTupleElementRecursive(global::java.util.List searchedMembers, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement previous) {
            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember nextValue = null;
            int from;
            int to;
            int dim;

            // A null previous starts the search at the top level, covering every tuple on the axis
            // from dimension 0. Otherwise the range narrows to the tuples spanned by the previous
            // matching element, and the search goes one dimension deeper. For example, a previous
            // element at dimension 0 spanning tuples 4 to 9 gives from = 4, to = 9, dim = 1.
            if (previous == null) {
                from = 0;
                to = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis)(this)).getTuplesCount() - 1;
                dim = 0;
                if (searchedMembers.size() > 0) {
                    nextValue = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)(object)(searchedMembers.get(0)));
                }
            }
            else {
                from = previous.getFirstTuple().getAxisIndex();
                to = previous.getLastTuple().getAxisIndex();
                dim = previous.getIndex() + 1;
                if (searchedMembers.size() > dim) {
                    nextValue = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember)(object)(searchedMembers.get(dim)));
                }
            }
            // Searching past the last characteristic of the axis cannot find an element, so this
            // returns null.
            if (dim >= ((global::java.util.List)(qvAxis.getCharacteristics())).size()) {
                return null;
            }
            // The tuple count is -1 until setTuplesCount is called, and 0 on an empty axis. Either
            // way `to` is negative and nothing can be scanned.
            if (to < 0) {
                return null;
            }
            // A searched member must belong to the characteristic at this depth. A member of
            // another characteristic can never match here, so the search stops early.
            if (nextValue != null && ((object)getAxis().getQvCharacteristic(dim)) != ((object)nextValue.getCharacteristic())) {
                return null;
            }
            int index;
            int indeterminateCounter;
            index = from;
            indeterminateCounter = 0;
            do {
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple;
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element;
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member;
                // Each getTuple call moves the shared cursor. The tuple and element read here are
                // only valid until the next cursor move, including moves made by the recursive
                // call.
                tuple = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)(getTuple(index)));
                element = tuple.getElement(dim);
                member = element.getCharacteristicMember();
                // An element matches in three cases: it is the same member instance as the
                // searched one; no member is given at this depth and the element has no parent; or
                // both the element's member and the searched member are result members. Result
                // members match by type alone, not by identity.
                if (((object)nextValue) == ((object)member) || (nextValue == null && element.getParent() == null) || member.getType().isResult() && nextValue != null && nextValue.getType().isResult()) {
                    // Once the last searched dimension is reached, the element itself is the
                    // answer. The search does not go deeper even if the axis has more
                    // characteristics.
                    if (dim == searchedMembers.size() - 1) {
                        return element;
                    }
                    global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement subMatch;
                    subMatch = searchTupleElementRecursive(searchedMembers, element);
                    if (subMatch != null) {
                        return subMatch;
                    }
                    // When the characteristic is sorted by data cell value, members of one
                    // dimension can repeat in several blocks. So a failed sub-search moves on to
                    // the next block. With any other sorting, the first matching block is the only
                    // one, and failure there ends the search.
                    if (((object)element.getCharacteristic().getResultSetSorting().getType()) == ((object)dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE)) {
                        int nextIndex;
                        // Jumping past the element's last tuple skips the whole block the element
                        // spans. For example, an element spanning tuples 4 to 6 sends the scan on
                        // to index 7.
                        nextIndex = element.getLastTuple().getAxisIndex() + 1;
                        // The scan must move strictly forward. If a provider reports a block that
                        // ends before the current index, this loop would never finish, so the
                        // condition is raised as an exception instead.
                        if (nextIndex <= index) {
                            throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException());
                        }
                        index = nextIndex;
                    }
                    else {
                        return null;
                    }
                }
                else {
                    int nextIndex;
                    nextIndex = element.getLastTuple().getAxisIndex() + 1;
                    if (nextIndex <= index) {
                        throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException());
                    }
                    index = nextIndex;
                }
            } while (index <= to && indeterminateCounter == 0);
            return null;
        }

        /// <summary>Returns the queryview context of this axis.
        //  This is usually the query view instance which is the context for this ResultSet.</summary>
        public global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal getQueryView() {
            return resultSet.getQueryView();
        }

        /// <summary>Returns the ResultSet object of this axis.</summary>
        public IResultSetMx getResultSet() {
            return resultSet;
        }

        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getSelector() {
            return resultSet.getQueryView();
        }

        /// <summary>Returns the other result set axis (rows <-> columns).</summary>
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis getOtherRsAxis() {
            // Only COLUMNS maps to rows. Every other axis value yields the columns axis.
            if (((object)axisType) == ((object)dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)) {
                return resultSet.getRowsAxis();
            }
            return resultSet.getColumnsAxis();
        }

        /// <summary>Returns the currently iterated tuple.</summary>
        public global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx getCurrentTuple() {
            return cursorTuple;
        }

        public int getTupleCursorIndex() {
            return tupleCursorIndex;
        }

        /// <summary>UNSUPPORTED OPERATION Returns an iterator of all tuples on this axis.</summary>
        public global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getTuples() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        /// <summary>UNSUPPORTED OPERATION Returns a copy of the tuples present on this axis.</summary>
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple[] getTuplesCopy() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        public void setTuplesCount(int count) {
            // The count is not checked against the provider. Searches and iteration trust this
            // value as the upper bound.
            tuplesCount = count;
        }

        /// <summary>Returns an iterator for traversal through all the tuples on this axis.</summary>
        public global::java.util.Iterator getTuplesIterator() {
            // The iterator starts at tuple 0. It moves the shared cursor as it goes, like
            // getTuple.
            return new global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsAxisTupleIteratorMx(this, 0);
        }

        /// <summary>Returns an iterator for traversal through all the tuples on this axis.</summary>
        /// <param name="startPosition">Index of the tuple at which iterator should start traversing.</param>
        public global::java.util.Iterator getTuplesIterator(int startPosition) {
            // startPosition is passed to the iterator unchecked.
            return new global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl.RsAxisTupleIteratorMx(this, startPosition);
        }

        /// <summary>Search the most left tuple on this axis that has matching characteristic members.</summary>
        /// <param name="memberIterator">Iterator over <tt>ICharacteristicMember</tt></param>
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchTupleElement(global::java.util.Iterator memberIterator) {
            global::java.util.ArrayList matchingMembers;
            // The list is sized to the axis characteristic count. It still grows if the iterator
            // yields more members than that.
            matchingMembers = new global::java.util.ArrayList(((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis)(((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis)(this)).getAxis())).countCharacteristics());
            while (memberIterator.hasNext()) {
                ((global::java.util.List)(matchingMembers)).add(((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)(object)(memberIterator.next())));
            }
            // The members keep the iterator's order, which gives the dimension order the search
            // expects.
            return searchTupleElement(((global::java.util.List)(matchingMembers)));
        }

        /// <summary>Search the most left tuple on this axis that has matching characteristic members.</summary>
        /// <param name="member">the searched characteristic member</param>
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement searchTupleElement(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member) {
            int charIndex;
            int tupleCount;
            global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember permaMember;
            IRsAxisTupleElementMx curElement;
            global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleMx curTuple;
            int nextIndex;
            // The member's characteristic index selects which element of each tuple is compared.
            charIndex = member.getCharacteristic().getIndex();
            tupleCount = size();
            // An empty axis cannot contain the member. An unset count of -1 is not caught here,
            // and the scan then starts at tuple 0.
            if (tupleCount == 0) {
                return null;
            }
            curTuple = getTuple(0);
            while (curTuple != null) {
                curElement = curTuple.getElement(charIndex);
                permaMember = curElement.getCharacteristicMember();
                // Elements may carry non-perma members, so each one is converted to its perma form
                // before the equality test. The searched member is compared as given.
                if (!permaMember.isPermaObject()) {
                    permaMember = permaMember.getPermaObject();
                }
                if (((java.lang.Object)permaMember).Equals(member)) {
                    return curElement;
                }
                // Moving to the index after the element's parent tuple continues the scan from the
                // next tuple.
                nextIndex = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple)(curElement.getParentTuple())).getAxisIndex() + 1;
                // The scan stops at the last tuple, so getTuple is never called past the end of
                // the axis.
                if (nextIndex >= tupleCount) {
                    return null;
                }
                curTuple = getTuple(nextIndex);
            }
            return null;
        }

        /// <summary>Returns number of rows for data entry on this axis.</summary>
        public int getDataCount() {
            // The value is -1 until setDataCount is called after construction or refreshData.
            return dataCount;
        }

        /// <summary>Sets the number of rows for data entry on this axis.</summary>
        public void setDataCount(int dataCount) {
            this.dataCount = dataCount;
        }

        /// <summary>UNSUPPORTED OPERATION Indicates whether data entry is enabled on this axis.</summary>
        public bool isDataEntryEnabled() {
            // Data entry is not supported on this axis, so this always reports it as disabled.
            return false;
        }

        /// <summary>UNSUPPORTED OPERATION Adds a new tuple to the data entry list of this axis.</summary>
        /// <param name="tuple">The tuple that should be added.</param>
        public void addDataEntryTuple(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        /// <summary>UNSUPPORTED OPERATION Returns the number of tuples that are present in the data entry of this axis.</summary>
        public int getDataEntryTuplesCount() {
            // No data entry tuples are ever held, so the count is always 0.
            return 0;
        }

        /// <summary>UNSUPPORTED OPERATION Returns the tuple at the specified position from the data entry list of this axis.</summary>
        /// <param name="index">Index of the tuple to be returned.</param>
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getDataEntryTuple(int index) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        /// <summary>UNSUPPORTED OPERATION Creates a new tuple for the data entry.</summary>
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple createDataEntryTuple() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        /// <summary>UNSUPPORTED OPERATION Returns the list of new tuples for the data entry.</summary>
        public global::dramevel.ip.bi.@base.application.@base.IModifiableList getDataEntryTuples() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        /// <summary>UNSUPPORTED OPERATION Returns an iterator for traversal through all the tuples in the data entry of this axis.</summary>
        public global::java.util.Iterator getDataEntryTuplesIterator() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        /// <summary>UNSUPPORTED OPERATION Removes the tuple at the specified position from the data entry list of this axis.</summary>
        /// <param name="index">Index of the tuple to be removed.</param>
        public global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple removeDataEntryTuple(int index) {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        /// <summary>UNSUPPORTED OPERATION Removes all tuples from the data entry of this axis.</summary>
        public void removeAllDataEntryTuples() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
        public global::java.util.List getInvalidValueMessages() {
            // These value-check queries report no messages, no invalid values and no new values.
            return null;
        }

        public bool hasInvalidValue() {
            return false;
        }

        public bool hasNewValue() {
            return false;
        }

        public void resetValueCheck() {
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;)Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
        public global::java.util.Collection getMembers(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic) {
            // Member and root lookups return null on this axis rather than empty collections, so
            // callers must check for null.
            return null;
        }

        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;)Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
        public global::java.util.Iterator getMembersIterator(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic) {
            return null;
        }

        [Signature("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
        public global::java.util.Iterator getRoots() {
            return null;
        }

        [Signature("()Ljava/util/Iterator<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
        public global::java.util.Iterator getRootsIterator() {
            return null;
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/resultset/IRsAxisTupleElement;>;")]
        public global::java.util.List getRootsList() {
            return null;
        }

        /// <summary>Check whether tuples have been deleted by a zero suppression.</summary>
        public bool hasRemovedTuplesByZeroSuppression() {
            return false;
        }

        /// <summary>Returns the max members hierarchy level.</summary>
        public int getMaxGroupLevel() {
            return 0;
        }

        // Calls to set the delete flag are ignored, and isDeleteData always returns false.
        public void setDeleteData(bool deleteData) {
        }

        public bool isDeleteData() {
            return false;
        }

        /// <summary>Returns the queryview context.</summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getQueryView() {
            return this.getQueryView();
        }

        /// <summary>Returns the ResultSet object of this axis.</summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext.getResultSet() {
            return this.getResultSet();
        }

        /// <summary>Returns the tuple at the specified axis index.</summary>
        /// <param name="i">zero based index of the tuple on this axis</param>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis.getTuple(int i) {
            return this.getTuple(i);
        }

        /// <summary>Returns the tuple at the specified axis index.</summary>
        /// <param name="i">zero based index of the tuple on this axis</param>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisTupleBase dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsAxisBase.getTuple(int i) {
            return this.getTuple(i);
        }

        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext.getQueryView() {
            return ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQueryViewInternal)(this.getQueryView()));
        }

        /// <summary>Returns the selector which provides the information for selection.</summary>
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Synthetic | global::IKVM.Attributes.Modifiers.Bridge)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector() {
            return this.getSelector();
        }
    }

#pragma warning restore 109, 1591

}
