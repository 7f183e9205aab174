/*
 * Orders the tuple elements of one result-set axis for sorting. For data-cell-value sorting the
 * order comes from the value of a data cell found through the other axis; for every other sort
 * type it comes from comparing members. prepare must run before compare. It records the sorted
 * axis and picks the characteristics whose group levels must be broken.
 * breakGroupLevelsForCharacteristics and separateGroupLevel then rewrite those group levels.
 * prepare also finds the fixed tuple index on the orthogonal axis and builds a member template and
 * a per-tuple cache. compare places result members at the top or bottom, honours a predefined
 * member order, and otherwise compares the data cells that lookupDataCell resolves, caching the
 * tuple each one was taken from. All of this state lives in fields and is replaced by the next
 * prepare call, so one instance serves one prepared axis at a time.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset
{
    
    /// <summary>
    /// The base class supplies type, directionFactor, presentationType and the member comparison
    /// used for every sort type other than DATA_CELL_VALUE; this class adds the result-set state
    /// those checks rely on.
    /// </summary>
    public class RsAxisTupleElementComparator : dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.MemberAccessComparator, java.util.Comparator
    {
        /// <summary>
        /// Sort definition given to the constructor; it supplies the data cell, the member context,
        /// the predefined member order, the reverse flag and the base characteristic that prepare
        /// and compare read.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private IQvSortingInternal sorting;
        
        /// <summary>
        /// Data cell whose structure members fill the structure slots of both the orthogonal search
        /// list and the member template in prepare; it is only assigned for DATA_CELL_VALUE
        /// sorting.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvDataCell dataCell;
        
        /// <summary>
        /// Sorted axis; lookupDataCell passes the fixed orthogonal index as the first getDataCell
        /// argument when this is ROWS, and as the second for any other axis.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis;
        
        /// <summary>
        /// Characteristics of the sorted axis whose group levels are split before sorting; created
        /// on first need in prepare and cleared, not recreated, on later calls.
        /// </summary>
        [IKVM.Attributes.Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>" +
            ";")]
        private java.util.ArrayList breakGroupLevelCharacteristics;
        
        /// <summary>
        /// Axis index of the tuple on the other axis that holds the sort data cell. It is 0 when
        /// that axis has no characteristics and -1 when no tuple matched, which leaves every
        /// non-result pair at 0 in compare after the node checks.
        /// </summary>
        private int dataCellOrtAxisTupleIndex;
        
        /// <summary>
        /// One flag per characteristic of the sorted axis, true where the member context or the
        /// data cell's structure fixes the member; lookupDataCell never overwrites those slots.
        /// </summary>
        private bool[] dataCellLookupFixedMembers;
        
        /// <summary>
        /// Member template with one slot per characteristic of the sorted axis, handed to
        /// searchTupleElement. Fixed slots are set in prepare; lookupDataCell refills the element's
        /// own slot and the unfixed slots before it for each tuple.
        /// </summary>
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>" +
            ";")]
        private java.util.List dataCellLookupMembers;
        
        /// <summary>
        /// Cache indexed by the axis index of a detail candidate tuple: -1 not resolved yet, -2 no
        /// matching tuple, otherwise the axis index of the tuple whose data cell is read. prepare
        /// sizes it to the sorted axis.
        /// </summary>
        private int[] dataCellReferenceLookup;
        
        /// <summary>
        /// Applies result visibility on the sorted axis and reads its group levels afterwards. For
        /// every non-null characteristic in the list, it then calls separateGroupLevel once per
        /// group level. Characteristics with an active hierarchy that lacks a break hierarchy for
        /// result set access are passed over.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                161, 112, 114, 102, 103, 125, 102, 165, 127, 12, 
                133, 104, 111, 10, 240, 56, 235, 77})]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/resultset/IResultSetBaseInt;" +
            "Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvChara" +
            "cteristic;>;)V")]
        private void breakGroupLevelsForCharacteristics(IResultSetBaseInt resultSet, java.util.ArrayList breakGroupLevelCharacteristics)
        {
            dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric rsAxis = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric)(resultSet.getAxis(this.axis)));
            rsAxis.applyResultVisibility();
            java.util.List groupLevels = rsAxis.getGroupLevels();
            java.util.Iterator i = breakGroupLevelCharacteristics.iterator();
            for (; i.hasNext(); ) {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(i.next()));
                // Null entries in the list are tolerated and skipped.
                if (characteristic == null) {
                    continue;
                }
                // An active hierarchy without break hierarchy keeps its elements intact, so only
                // flat characteristics or break-hierarchy ones are split.
                if (characteristic.isHierarchyAssigned() && characteristic.getHierarchy().isActive() && !characteristic.getHierarchy().hasBreakHierarchyForResultSetAccess()) {
                    continue;
                }
                int levels = 0;
                // Group levels are visited in list order; with three characteristics and four
                // group levels this makes twelve separateGroupLevel calls.
                for (; levels < groupLevels.size(); levels++) {
                    dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric.GroupLevel groupLevel = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric.GroupLevel)(groupLevels.get(levels)));
                    separateGroupLevel(groupLevel, resultSet, characteristic);
                }
            }
        }
        
        /// <summary>
        /// Returns the data cell holding the sort value for one element, or null when no tuple
        /// matches. On the first visit to a detail tuple it fills the member template, chooses a
        /// tuple and caches that tuple's axis index (or -2). Later calls for the same detail tuple
        /// skip the search and go straight to getDataCell with the cached index and
        /// dataCellOrtAxisTupleIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                160, 193, 184, 152, 110, 141, 254, 61, 232, 78, 
                98, 119, 102, 98, 229, 61, 235, 72, 99, 112, 
                210, 252, 70, 134, 115, 101, 131, 133, 186, 167, 
                116, 101, 222, 121, 162, 112, 159, 12})]
        private dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell lookupDataCell(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element)
        {
            // -1 marks a detail tuple that has not been resolved since the last prepare.
            if ((this.dataCellReferenceLookup[element.getDetailCandidateTuple().getAxisIndex()] == -1))
            {
                // The element's own member goes into its slot of the shared template.
                this.dataCellLookupMembers.set(element.getIndex(), element.getCharacteristicMember());
                int j = 0;
                int i2 = element.getIndex();
                // Only slots before the element are refreshed from its detail tuple, and only when
                // they are not fixed; slots after it keep whatever prepare or an earlier call left
                // there.
                for (; (j < i2); j++)
                {
                    if ((this.dataCellLookupFixedMembers[j] == false))
                    {
                        this.dataCellLookupMembers.set(j, element.getDetailCandidateTuple().getElement(j).getCharacteristicMember());
                    }
                }
                // j is reused as a flag that turns 1 as soon as any slot is fixed.
                j = 0;
                bool[] fixedMembers = this.dataCellLookupFixedMembers;
                int fixedCount = fixedMembers.Length;
                // E.g. fixed flags {false, true} set j to 1 at k = 1; all false leaves j at 0, so
                // the element itself is used instead of a search.
                for (int k = 0; (k < fixedCount); k++)
                {
                    i2 = (fixedMembers[k] ? 1 : 0);
                    if ((i2 != 0))
                    {
                        j = 1;
                        break;
                    }
                }
                // The break-hierarchy check is made only for hierarchy sorting; other sortings
                // keep breakHierarchy at 0.
                int breakHierarchy = 0;
                if ((this.sorting is dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchySorting))
                {
                    breakHierarchy = (element.getCharacteristic().getHierarchy().hasBreakHierarchyForResultSetAccess() ? 1 : 0);
                }
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement rsAxisTupleElement;
                // Without a break hierarchy and without broken tuples on the axis, the template is
                // searched when some slot is fixed. Otherwise the last element of the detail
                // candidate tuple is taken.
                if (((breakHierarchy == 0) 
                            && !(element.getAxis() as dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric).HasBrokenTuples()))
                {
                    if ((j != 0))
                    {
                        rsAxisTupleElement = element.getAxis().searchTupleElement(this.dataCellLookupMembers);
                    }
                    else
                    {
                        rsAxisTupleElement = element;
                    }
                }
                else
                {
                    // The cached index then comes from that last element's detail candidate tuple.
                    rsAxisTupleElement = element.getDetailCandidateTuple().getElement((element.getDetailCandidateTuple().size() - 1));
                }
                // A failed search is cached as -2, so later elements sharing this detail tuple
                // return null without searching again.
                if ((rsAxisTupleElement == null))
                {
                    this.dataCellReferenceLookup[element.getDetailCandidateTuple().getAxisIndex()] = -2;
                }
                else
                {
                    this.dataCellReferenceLookup[element.getDetailCandidateTuple().getAxisIndex()] = rsAxisTupleElement.getDetailCandidateTuple().getAxisIndex();
                }
            }
            if ((this.dataCellReferenceLookup[element.getDetailCandidateTuple().getAxisIndex()] == -2))
            {
                return null;
            }
            else
            {
                // Only the argument order depends on the sorted axis; the cached index always
                // comes from the sorted axis and dataCellOrtAxisTupleIndex from the other one.
                if ((this.axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS))
                {
                    return element.getDetailCandidateTuple().getResultSet().getDataCell(this.dataCellOrtAxisTupleIndex, this.dataCellReferenceLookup[element.getDetailCandidateTuple().getAxisIndex()]);
                }
                else
                {
                    return element.getDetailCandidateTuple().getResultSet().getDataCell(this.dataCellReferenceLookup[element.getDetailCandidateTuple().getAxisIndex()], this.dataCellOrtAxisTupleIndex);
                }
            }
        }
        
        /// <summary>
        /// Splits the elements of one characteristic within one group level so each covers only
        /// tuples of that level. A non-result element whose first or last tuple lies outside the
        /// level is replaced by one shared break element. That element spans from the first such
        /// tuple to the current one. An element inside the level whose first and last tuples share
        /// a group level gets a fresh single-tuple element per tuple. Result-member parents have
        /// their child range moved to include the new element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                161, 138, 114, 98, 98, 135, 98, 104, 124, 111, 
                157, 159, 7, 102, 103, 104, 131, 119, 105, 159, 
                4, 104, 115, 115, 104, 137, 114, 111, 119, 105, 
                119, 111, 119, 213, 127, 8, 134, 103, 104, 134, 
                110, 104, 111, 143, 104, 101, 110, 110, 137, 104, 
                105, 106, 153, 105, 125, 105, 115, 115, 105, 105, 
                112, 110, 176, 127, 8, 135, 105, 105, 135, 110, 
                104, 106, 139, 232, 69, 127, 20, 232, 159, 171, 
                236, 160, 90})]
        private void separateGroupLevel(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric.GroupLevel groupLevel, IResultSetBaseInt resultSet, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic)
        {
            dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric axis = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.RsAxisGeneric)(resultSet.getAxis(this.axis)));
            dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement breakTupleElement = null;
            dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple firstTuple = null;
            // Marked before any replacement, even if no tuple ends up split; lookupDataCell reads
            // this flag to bypass the template search.
            axis.setHasBrokenTuples(true);
            dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement providerTupleElement = null;
            java.util.List groupLevelTuples = groupLevel.getGroupLevelTuples();
            java.util.Iterator i = groupLevelTuples.iterator();
            for (; i.hasNext(); ) {
                dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple tuple = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple)(i.next()));
                dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement currentElement = ((dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement)(tuple.getElement(characteristic)));
                // Tuples without an element for this characteristic, or whose element is a result
                // member, are left unchanged.
                if (((currentElement != null) 
                            && (currentElement.getCharacteristicMember().getType().isResult() == false)))
                {
                    // An element reaching beyond the tuples of this group level must be split.
                    if (((groupLevelTuples.contains(currentElement.getLastTuple()) == false) 
                                || (groupLevelTuples.contains(currentElement.getFirstTuple()) == false)))
                    {
                        // Only one break element is allocated per call and reused for every
                        // crossing tuple; its provider object and first tuple come from the first
                        // crossing tuple.
                        if ((breakTupleElement == null))
                        {
                            breakTupleElement = resultSet.allocateRsAxisTupleElement();
                            providerTupleElement = currentElement.getProviderObject();
                            firstTuple = tuple;
                        }
                        // Set up again for each crossing tuple with that tuple and a fresh
                        // fingerprint from the axis.
                        breakTupleElement.setup(tuple, providerTupleElement, ((byte)(int)currentElement.getIndex()), axis.createFingerprint());
                        dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElementBase parent = currentElement.getParent();
                        // Only a parent that is a result member is relinked to the break element.
                        if (((parent != null) 
                                    && parent.getCharacteristicMember().getType().isResult()))
                        {
                            if ((firstTuple != null))
                            {
                                breakTupleElement.setParentElement(parent);
                                int parentFirstIndex = parent.getFirstChild().getFirstTuple().getAxisIndex();
                                int parentLastIndex = parent.getLastChild().getLastTuple().getAxisIndex();
                                int breakFirstIndex = firstTuple.getAxisIndex();
                                int breakLastIndex = tuple.getAxisIndex();
                                // The branches compare the break range with the parent's child
                                // range; e.g. children 10..20 and break 8..15 make the break
                                // element the first child, 8..25 both first and last, 12..25 the
                                // last, and 12..15 keep both ends. Ties go to the earlier branch.
                                if (((breakFirstIndex <= parentFirstIndex) 
                                            && (breakLastIndex <= parentLastIndex)))
                                {
                                    parent.setNodeChildTupleRangeForced(breakTupleElement, parent.getLastChild());
                                }
                                else
                                {
                                    if (((breakFirstIndex <= parentFirstIndex) 
                                                && (breakLastIndex >= parentLastIndex)))
                                    {
                                        parent.setNodeChildTupleRangeForced(breakTupleElement, breakTupleElement);
                                    }
                                    else
                                    {
                                        if (((breakFirstIndex >= parentFirstIndex) 
                                                    && (breakLastIndex >= parentLastIndex)))
                                        {
                                            parent.setNodeChildTupleRangeForced(parent.getFirstChild(), breakTupleElement);
                                        }
                                        else
                                        {
                                            if (((breakFirstIndex >= parentFirstIndex) 
                                                        && (breakLastIndex <= parentLastIndex)))
                                            {
                                                parent.setNodeChildTupleRangeForced(parent.getFirstChild(), parent.getLastChild());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Elements of a characteristic with an active hierarchy also get the break
                        // hierarchy applied.
                        if (((currentElement.getCharacteristic().isHierarchyAssigned() 
                                    && ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(currentElement.getCharacteristic())).getHierarchy().isActive())))
                        {
                            breakTupleElement.applyBreakHierarchy();
                        }
                        // The range grows by one tuple per crossing tuple: the start stays at
                        // firstTuple and the end moves to the current tuple.
                        breakTupleElement.setFirstTuple(firstTuple);
                        breakTupleElement.setLastTuple(tuple);
                        breakTupleElement.resetDisplayLevel();
                        // The list is unlocked, the old element at its index is swapped for the
                        // new one, and the list is relocked; removing and adding at the same index
                        // leaves the other positions in place.
                        dramevel.ip.bi.@base.application.@base.IModifiableListBase tupleElements = ((dramevel.ip.bi.@base.application.@base.IModifiableListBase)(tuple.getElements()));
                        tupleElements.setLocked(false);
                        ((dramevel.ip.bi.@base.application.@base.IModifiableList)(tupleElements)).remove(currentElement.getIndex());
                        ((dramevel.ip.bi.@base.application.@base.IModifiableList)(tupleElements)).add(currentElement.getIndex(), breakTupleElement);
                        tupleElements.setLocked(true);
                    }
                    else
                    {
                        // The element stays within the level, but it is split when its first and
                        // last tuples share a group level, giving each tuple its own element.
                        int firstGroupLevel = currentElement.getFirstTuple().getGroupLevel();
                        int lastGroupLevel = currentElement.getLastTuple().getGroupLevel();
                        if ((firstGroupLevel == lastGroupLevel))
                        {
                            // Unlike the crossing case, a new element is allocated for each tuple
                            // and spans only that tuple.
                            dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement groupedBreakTupleElement = resultSet.allocateRsAxisTupleElement();
                            dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement groupedProviderTupleElement = currentElement.getProviderObject();
                            int elementIndexByte = ((sbyte)currentElement.getIndex());
                            groupedBreakTupleElement.setup(tuple, groupedProviderTupleElement, ((byte)(int)currentElement.getIndex()), axis.createFingerprint());
                            dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElementBase parent = currentElement.getParent();
                            if (((parent != null) 
                                        && parent.getCharacteristicMember().getType().isResult()))
                            {
                                groupedBreakTupleElement.setParentElement(parent);
                                int parentFirstIndex = parent.getFirstChild().getFirstTuple().getAxisIndex();
                                int parentLastIndex = parent.getLastChild().getLastTuple().getAxisIndex();
                                int breakIndex = tuple.getAxisIndex();
                                // A single index can only move the parent's range at either end.
                                // E.g. with children 10..20, tuple 10 becomes the first child,
                                // tuple 20 the last, and tuple 15 changes nothing.
                                if ((breakIndex <= parentFirstIndex))
                                {
                                    parent.setNodeChildTupleRangeForced(groupedBreakTupleElement, parent.getLastChild());
                                }
                                else
                                {
                                    if ((breakIndex >= parentLastIndex))
                                    {
                                        parent.setNodeChildTupleRangeForced(parent.getFirstChild(), groupedBreakTupleElement);
                                    }
                                }
                            }
                            if (((currentElement.getCharacteristic().isHierarchyAssigned() 
                                        && ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(currentElement.getCharacteristic())).getHierarchy().isActive())))
                            {
                                groupedBreakTupleElement.applyBreakHierarchy();
                            }
                            groupedBreakTupleElement.setFirstTuple(tuple);
                            groupedBreakTupleElement.setLastTuple(tuple);
                            groupedBreakTupleElement.resetDisplayLevel();
                            dramevel.ip.bi.@base.application.@base.IModifiableListBase tupleElements = ((dramevel.ip.bi.@base.application.@base.IModifiableListBase)(tuple.getElements()));
                            tupleElements.setLocked(false);
                            ((dramevel.ip.bi.@base.application.@base.IModifiableList)(tupleElements)).remove(elementIndexByte);
                            ((dramevel.ip.bi.@base.application.@base.IModifiableList)(tupleElements)).add(elementIndexByte, groupedBreakTupleElement);
                            tupleElements.setLocked(true);
                        }
                    }
                    // Runs for every non-result element of the characteristic, split or not: under
                    // a break hierarchy its parent link is cut.
                    if (((currentElement.getCharacteristic().isHierarchyAssigned() 
                                && (((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(currentElement.getCharacteristic())).getHierarchy().hasBreakHierarchyForResultSetAccess() 
                                && (currentElement.getParent() != null)))))
                    {
                        currentElement.setParentElement(null);
                    }
                }
            }
        }
        
        /// <summary>
        /// Fixes the presentation type to RESULT_SET and keeps the sort definition; for data cell
        /// sorting, prepare must still run before compare.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                12, 105, 107, 103})]
        public RsAxisTupleElementComparator(IQvSortingInternal sorting) : 
                base(sorting)
        {
            this.presentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.RESULT_SET;
            this.sorting = sorting;
        }
        
        /// <summary>
        /// Readies the comparator for the characteristic at elementIndex on one axis. The base
        /// prepare always runs. Only for DATA_CELL_VALUE sorting does it go on to break group
        /// levels, locate the orthogonal tuple, build the member template and reset the cache.
        /// Every data-cell compare depends on this state, and each call replaces it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                26, 191, 3, 112, 113, 231, 76, 178, 172, 107, 
                107, 101, 171, 113, 103, 137, 106, 111, 113, 99, 
                229, 60, 240, 73, 104, 175, 127, 15, 114, 110, 
                197, 125, 99, 99, 111, 145, 103, 145, 106, 227, 
                69, 115, 114, 142, 103, 114, 174, 113, 103, 114, 
                238, 26, 238, 110, 235, 71, 135, 116, 116, 105, 
                126, 191, 7, 99, 99, 103, 125, 250, 69, 127, 
                22, 121, 195, 110, 234, 41, 238, 91, 107, 238, 
                69, 188, 205, 115, 105, 136, 134, 103, 101, 136, 
                104, 41, 235, 70, 127, 6, 137, 142, 241, 59, 
                233, 74, 136, 113, 139, 142, 252, 59, 236, 74, 
                149, 103, 114, 101, 231, 69, 110, 105, 104, 108, 
                140, 104, 45, 235, 70, 127, 6, 137, 142, 117, 
                239, 58, 233, 75, 136, 113, 139, 142, 127, 1, 
                239, 58, 236, 75, 151, 104, 42, 209})]
        public virtual void prepare(IResultSetBaseInt resultSet, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis, int elementIndex)
        {
            base.prepare(((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)(resultSet.getQueryView().getAxis(axis).getCharacteristics().get(elementIndex))));
            // Other sort types need no result-set state, because compare hands them to the base
            // comparator.
            if ((this.type == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE))
            {
                this.dataCell = this.sorting.getDataCell();
                this.axis = axis;
                dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList axisCharacteristics = resultSet.getQueryView().getAxis(axis).getCharacteristics();
                // With a single characteristic on the axis, no group levels are broken.
                if ((axisCharacteristics.size() > 1))
                {
                    if ((this.breakGroupLevelCharacteristics == null))
                    {
                        this.breakGroupLevelCharacteristics = new java.util.ArrayList();
                    }
                    else
                    {
                        this.breakGroupLevelCharacteristics.clear();
                    }
                    // The range starts at the sorted characteristic and ends at the first visible
                    // one after it, or at the last one when all following are hidden. E.g. with
                    // five characteristics, sorted at 1, 2 hidden and 3 visible, lastCharIndex
                    // becomes 3.
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic currentCharacteristic = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(this.sorting.getBaseInfoObject()));
                    int charIndex = currentCharacteristic.getIndex();
                    int lastCharIndex = (axisCharacteristics.size() - 1);
                    int i = (charIndex + 1);
                    for (; (i < axisCharacteristics.size()); i++)
                    {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic newCharacteristic = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(axisCharacteristics.get(i)));
                        if ((newCharacteristic.getResultVisibility() != dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN))
                        {
                            lastCharIndex = i;
                            break;
                        }
                    }
                    // Walks backward from lastCharIndex to charIndex and adds break-hierarchy
                    // characteristics. A hidden non-structure is added with its left neighbour in
                    // range, unless its right neighbour is a structure; then only the left
                    // neighbour is added. contains checks keep duplicates out.
                    for (i = lastCharIndex; (i >= charIndex); i--)
                    {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(axisCharacteristics.get(i)));
                        if ((characteristic.isHierarchyAssigned() 
                                    && (characteristic.getHierarchy().isActive() 
                                    && (characteristic.getHierarchy().hasBreakHierarchyForResultSetAccess() && !this.breakGroupLevelCharacteristics.contains(characteristic)))))
                        {
                            this.breakGroupLevelCharacteristics.add(characteristic);
                        }
                        else
                        {
                            if (((characteristic.isStructure() == false) 
                                        && (characteristic.getResultVisibility() == dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN)))
                            {
                                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic firtChar = null;
                                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic secondChar = null;
                                // firtChar is the right neighbour, null at the end of the axis.
                                if ((i < (axisCharacteristics.size() - 1)))
                                {
                                    firtChar = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(axisCharacteristics.get((i + 1))));
                                }
                                if ((i != 0))
                                {
                                    secondChar = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(axisCharacteristics.get((i - 1))));
                                    // A left neighbour before the sorted characteristic is out of
                                    // range and dropped.
                                    if (((i - 1) < charIndex))
                                    {
                                        secondChar = null;
                                    }
                                }
                                if (((firtChar == null) 
                                            || (firtChar.isStructure() == false)))
                                {
                                    if ((this.breakGroupLevelCharacteristics.contains(characteristic) == false))
                                    {
                                        this.breakGroupLevelCharacteristics.add(characteristic);
                                    }
                                    if (((secondChar != null) 
                                                && (this.breakGroupLevelCharacteristics.contains(secondChar) == false)))
                                    {
                                        this.breakGroupLevelCharacteristics.add(secondChar);
                                    }
                                }
                                else
                                {
                                    if (((firtChar.isStructure() 
                                                && (secondChar != null) 
                                                && (this.breakGroupLevelCharacteristics.contains(secondChar) == false))))
                                    {
                                        this.breakGroupLevelCharacteristics.add(secondChar);
                                    }
                                }
                            }
                        }
                    }
                    // Reversing here and then reading from the end below cancel out, so
                    // orderedCharaceristics keeps the order in which the backward walk added them.
                    java.util.Collections.reverse(this.breakGroupLevelCharacteristics);
                    java.util.ArrayList orderedCharaceristics = new java.util.ArrayList();
                    i = (this.breakGroupLevelCharacteristics.size() - 1);
                    for (; (i >= 0); i--)
                    {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(this.breakGroupLevelCharacteristics.get(i)));
                        int characteristicIndex = characteristic.getIndex();
                        // prevChar is only looked up when this characteristic is not first on the
                        // axis, which skips the axis lookup at characteristicIndex - 1.
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic prevChar = (characteristicIndex != 0) ? ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(axisCharacteristics.get((characteristicIndex - 1)))) : null;
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic nextChar = (characteristicIndex != (axisCharacteristics.size() - 1)) ? ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic)(axisCharacteristics.get((characteristicIndex + 1)))) : null;
                        // hashNext flags a right neighbour with an active hierarchy lacking a
                        // break hierarchy. hasPrev flags such a left neighbour when a right
                        // neighbour exists and is not in the list. Either flag drops the
                        // characteristic.
                        int hashNext = 0;
                        int hasPrev = 0;
                        if (((nextChar != null) 
                                    && (nextChar.isHierarchyAssigned() && nextChar.getHierarchy().isActive())))
                        {
                            hashNext = ((!nextChar.getHierarchy().hasBreakHierarchyForResultSetAccess()) ? 1 : 0);
                        }
                        if (((prevChar != null) 
                                    && (prevChar.isHierarchyAssigned() 
                                    && (prevChar.getHierarchy().isActive() 
                                    && (!prevChar.getHierarchy().hasBreakHierarchyForResultSetAccess() && (nextChar != null) && !this.breakGroupLevelCharacteristics.contains(nextChar))))))
                        {
                            hasPrev = 1;
                        }
                        if (((hasPrev == 0) 
                                    && (hashNext == 0)))
                        {
                            orderedCharaceristics.add(characteristic);
                        }
                    }
                    // The filtered list replaces the candidates inside the same list instance.
                    this.breakGroupLevelCharacteristics.clear();
                    this.breakGroupLevelCharacteristics.addAll(orderedCharaceristics);
                }
                // Group levels are split only when candidates remain.
                if (((this.breakGroupLevelCharacteristics != null) 
                            && (this.breakGroupLevelCharacteristics.size() > 0)))
                {
                    this.breakGroupLevelsForCharacteristics(resultSet, this.breakGroupLevelCharacteristics);
                }
                // Locates, once per prepare, the tuple on the other drill axis that holds the sort
                // data cell; its index then stays fixed for all comparisons.
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis otherAxis = resultSet.getQueryView().getAxis(axis).getOtherDrillAxis();
                dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList otherCharacteristics = otherAxis.getCharacteristics();
                int otherCharacteristicsSize = otherCharacteristics.size();
                // With no characteristics on the other axis, index 0 is used directly.
                if ((otherCharacteristicsSize == 0))
                {
                    this.dataCellOrtAxisTupleIndex = 0;
                }
                else
                {
                    // One null-filled slot per characteristic of the other axis, so set can work
                    // by index; slots not filled by member context or structures stay null in the
                    // search.
                    java.util.ArrayList otherCharValues = new java.util.ArrayList(otherCharacteristicsSize);
                    int i = 0;
                    for (; (i < otherCharacteristicsSize); i++)
                    {
                        otherCharValues.add(null);
                    }
                    java.util.Iterator memberIter = this.sorting.getSortByDataCellMemberContext().iterator();
                    for (; memberIter.hasNext(); ) {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)(memberIter.next()));
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = member.getCharacteristic();
                        // Only members on the other axis go into this search; members of the
                        // sorted axis feed the template below.
                        if ((characteristic.getAxis() == otherAxis))
                        {
                            otherCharValues.set(characteristic.getIndex(), member);
                        }
                    }
                    IQueryViewInternal queryViewInternal = resultSet.getQueryView();
                    int structureIndex = 0;
                    int structureCount = queryViewInternal.countStructures();
                    for (; (structureIndex < structureCount); structureIndex++)
                    {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure structure = queryViewInternal.getStructure(structureIndex);
                        // A structure on the other axis takes the data cell's member for that
                        // structure; the data cell is addressed by structure number, the list by
                        // the structure's axis index.
                        if ((structure.getAxis() == otherAxis))
                        {
                            otherCharValues.set(structure.getIndex(), this.dataCell.getStructureMember(structureIndex));
                        }
                    }
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement tupleElement = resultSet.getAxis(axis).getOtherRsAxis().searchTupleElement(otherCharValues);
                    if ((tupleElement == null))
                    {
                        // No matching tuple leaves -1, which makes data-cell comparison yield 0 in
                        // compare.
                        this.dataCellOrtAxisTupleIndex = -1;
                    }
                    else
                    {
                        this.dataCellOrtAxisTupleIndex = tupleElement.getDetailCandidateTuple().getAxisIndex();
                    }
                }
                // otherAxis now refers to the sorted axis itself, for building the template.
                otherAxis = resultSet.getQueryView().getAxis(axis);
                otherCharacteristics = otherAxis.getCharacteristics();
                otherCharacteristicsSize = otherCharacteristics.size();
                // Fixed flags and template are sized to the sorted axis and filled like the search
                // list above, with each filled slot also marked fixed.
                this.dataCellLookupFixedMembers = new bool[otherCharacteristicsSize];
                this.dataCellLookupMembers = new java.util.ArrayList(otherCharacteristicsSize);
                int i2 = 0;
                for (; (i2 < otherCharacteristicsSize); i2++)
                {
                    this.dataCellLookupMembers.add(null);
                }
                java.util.Iterator lookupMemberIter = this.sorting.getSortByDataCellMemberContext().iterator();
                for (; lookupMemberIter.hasNext(); ) {
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)(lookupMemberIter.next()));
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic characteristic = member.getCharacteristic();
                    if ((characteristic.getAxis() == otherAxis))
                    {
                        this.dataCellLookupMembers.set(characteristic.getIndex(), member);
                        this.dataCellLookupFixedMembers[characteristic.getIndex()] = true;
                    }
                }
                IQueryViewInternal lookupQueryView = resultSet.getQueryView();
                int lookupStructureIndex = 0;
                int lookupStructureCount = lookupQueryView.countStructures();
                for (; (lookupStructureIndex < lookupStructureCount); lookupStructureIndex++)
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure structure = lookupQueryView.getStructure(lookupStructureIndex);
                    if ((structure.getAxis() == otherAxis))
                    {
                        this.dataCellLookupMembers.set(structure.getIndex(), this.dataCell.getStructureMember(lookupStructureIndex));
                        this.dataCellLookupFixedMembers[structure.getIndex()] = true;
                    }
                }
                // One cache slot per tuple of the sorted result-set axis, all set to -1, so every
                // tuple is resolved again after prepare.
                this.dataCellReferenceLookup = new int[resultSet.getAxis(axis).size()];
                int i3 = 0;
                for (; (i3 < this.dataCellReferenceLookup.Length); i3++)
                {
                    this.dataCellReferenceLookup[i3] = -1;
                }
            }
        }
        
        /// <summary>
        /// Result members are handled first: two results are equal, and a single result is placed
        /// by the rows axis result alignment regardless of sort direction. Otherwise
        /// DATA_CELL_VALUE sorting compares data cells, and every other type falls back to member
        /// comparison in the base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                161, 14, 103, 135, 125, 125, 108, 98, 102, 122, 
                130, 98, 102, 122, 130, 226, 69, 112, 127, 11, 
                127, 32, 130, 127, 32, 226, 69, 108, 99, 127, 
                16, 99, 133, 109, 116, 111, 143, 144, 104, 162, 
                104, 162, 230, 69, 114, 146, 105, 137, 110, 99, 
                108, 127, 12, 108, 127, 10, 101, 191, 11, 195})]
        public override int compare(object o1, object o2)
        {
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element1 = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)(o1));
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element2 = ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement)(o2));
            // E.g. with alignment BOTTOM, a result member passed as o1 gives 1 and as o2 gives -1,
            // so it always lands last.
            int result1 = (element1.getCharacteristicMember().getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT) ? 1 : 0;
            int result2 = (element2.getCharacteristicMember().getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESULT) ? 1 : 0;
            if (((result1 != 0) 
                        && (result2 != 0)))
            {
                return 0;
            }
            if ((result1 != 0))
            {
                if ((element1.getQueryView().getRowsAxis().getResultAlignment() == dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.BOTTOM))
                {
                    return 1;
                }
                return -1;
            }
            else
            {
                if ((result2 != 0))
                {
                    if ((element2.getQueryView().getRowsAxis().getResultAlignment() == dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment.TOP))
                    {
                        return 1;
                    }
                    return -1;
                }
                else
                {
                    if ((this.type == dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type.DATA_CELL_VALUE))
                    {
                        // Technical hierarchy nodes without break hierarchy sort after other
                        // members; when both elements qualify, the first check returns 1.
                        if (((element1.getCharacteristicMember().getType().isNode() 
                                    || element2.getCharacteristicMember().getType().isNode())))
                        {
                            if (((element1.getCharacteristicMember().getNode() != null) 
                                        && (element1.getCharacteristic().getHierarchy().hasBreakHierarchyForResultSetAccess() == false) 
                                        && element1.getCharacteristicMember().getNode().getNodeType().isTechnicalNodeType()))
                            {
                                return 1;
                            }
                            if (((element2.getCharacteristicMember().getNode() != null) 
                                        && (element2.getCharacteristic().getHierarchy().hasBreakHierarchyForResultSetAccess() == false) 
                                        && element2.getCharacteristicMember().getNode().getNodeType().isTechnicalNodeType()))
                            {
                                return -1;
                            }
                        }
                        int result = 0;
                        // A negative orthogonal index means no sort cell exists, so all remaining
                        // pairs tie.
                        if ((this.dataCellOrtAxisTupleIndex >= 0))
                        {
                            // Artificial members tie with anything.
                            if (((element1.getCharacteristicMember().getType().isArtificial() 
                                        || element2.getCharacteristicMember().getType().isArtificial())))
                            {
                                result = 0;
                            }
                            else
                            {
                                dramevel.ip.bi.@base.application.@base.IModifiableList predefinedOrder = this.sorting.getPredefinedMembersOrder();
                                // Listed members come first in their predefined order, ahead of
                                // unlisted ones; e.g. indexes 2 and 5 give -3. Data cells are
                                // compared only when neither member is listed.
                                if (((predefinedOrder != null) 
                                            && (predefinedOrder.size() > 0)))
                                {
                                    int index1 = predefinedOrder.indexOf(element1.getCharacteristicMember());
                                    int index2 = predefinedOrder.indexOf(element2.getCharacteristicMember());
                                    if (((index1 >= 0) 
                                                || (index2 >= 0)))
                                    {
                                        if ((index1 < 0))
                                        {
                                            return 1;
                                        }
                                        if ((index2 < 0))
                                        {
                                            return -1;
                                        }
                                        return (index1 - index2);
                                    }
                                }
                                // Each element is replaced by the element at its own index in its
                                // detail candidate tuple, so the cache key and template members
                                // come from that tuple.
                                element1 = (element1.getDetailCandidateTuple().getElement(element1.getIndex()) as dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement);
                                element2 = (element2.getDetailCandidateTuple().getElement(element2.getIndex()) as dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement);
                                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell dataCell1 = this.lookupDataCell(element1);
                                dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell dataCell2 = this.lookupDataCell(element2);
                                // Two missing cells tie; against one present cell the result comes
                                // from comparing the present cell with null, negated when the
                                // missing cell is element1's.
                                if (((dataCell1 == null) 
                                            && (dataCell2 == null)))
                                {
                                    result = 0;
                                }
                                else
                                {
                                    if ((dataCell1 == null))
                                    {
                                        // The sign multiplies directionFactor, -1 when
                                        // getReverseSortingDirection is true, and the cell
                                        // comparison; e.g. directionFactor 1, not reversed, and
                                        // CompareTo giving -1 returns -1.
                                        result = (this.directionFactor * ((!this.sorting.getReverseSortingDirection()) ? 1 : -1) * ((System.IComparable)(dataCell2)).CompareTo(null) * -1);
                                    }
                                    else
                                    {
                                        if ((dataCell2 == null))
                                        {
                                            result = (this.directionFactor * ((!this.sorting.getReverseSortingDirection()) ? 1 : -1) * ((System.IComparable)(dataCell1)).CompareTo(null));
                                        }
                                        else
                                        {
                                            result = (this.directionFactor * ((!this.sorting.getReverseSortingDirection()) ? 1 : -1) * ((System.IComparable)(dataCell1)).CompareTo(dataCell2));
                                        }
                                    }
                                }
                            }
                        }
                        return result;
                    }
                    else
                    {
                        // For non-data-cell sorting, the two elements' members are compared by the
                        // base comparator.
                        return base.compare(element1.getCharacteristicMember(), element2.getCharacteristicMember());
                    }
                }
            }
        }
        
        protected internal virtual int compare(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell dataCell1, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell dataCell2)
        {
            return 0;
        }
        
        /// <summary>
        /// Routes the Comparator interface's equals call to this instance's Equals.
        /// </summary>
        [IKVM.Attributes.HideFromJava()]
        bool java.util.Comparator.Equals(object a)
        {
            return Equals(a);
        }
    }
}
