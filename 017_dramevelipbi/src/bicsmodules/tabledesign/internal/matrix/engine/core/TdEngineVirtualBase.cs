/*
 * Collects requests to add virtual lines to a table matrix and, when processNewLines runs, places
 * each one and inserts the results into a modifiable grid matrix. Requests are queued in two
 * pending lists and activated in one batch: characteristic requests first, then tuple requests,
 * each receiving this engine through activateLocation. The activate methods share one route: check
 * isPresent, find the unadjusted natural lines of the address, reduce each range to a single
 * reference line, clear the axis cache, register the line with the shared TdVirtualLineSet, and
 * build a LocationOfVirtualObjects. The same virtual line set also answers the adjust overrides
 * and the lookup methods, so it is the state every part of the engine reads from.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    /// <summary>
    /// Engine layer that keeps virtual lines separate from natural ones. The virtual line set
    /// records where they go, and the modifiable matrix receives them.
    /// </summary>
    public class TdEngineVirtualBase : TdEngineNaturalBase
    {
        /// <summary>
        /// Characteristic add-line operations queued by addVirtualCharacteristic. They wait here
        /// until processNewLines activates them and then clears the list.
        /// </summary>
        internal java.util.List pendingVirtualCharacteristic;
        /// <summary>
        /// Tuple add-line operations queued by addVirtualTuple. processNewLines activates them
        /// after every queued characteristic, then clears the list.
        /// </summary>
        internal java.util.List pendingVirtualTuples;
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation;
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdVirtualLineSet locatorVirtualModule;
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModifiable matrixModifiable;
        [Modifiers(Modifiers.Final | Modifiers.Private)]
        private TdResultSetView resultSetView;

        public virtual TdResultSetView getResultSetView()
        {
            return resultSetView;
        }

        /// <summary>
        /// Asks the virtual line set whether this add-line operation is already registered. Each
        /// activate method except the header-line one calls it first and returns null on true, so a
        /// repeated request adds no second line.
        /// </summary>
        [LineNumberTable(263), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isPresent(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLine virtualLine)
        {
            return locatorVirtualModule.isVirtualLinePresent(virtualLine);
        }

        /// <summary>
        /// Places a virtual group line. It takes the natural group-line ranges of the address's
        /// characteristic from the address locations and hands them to activateTupleInternal as
        /// GROUP_LINE. The result is null if the line is already present or if no reference line is
        /// found.
        /// </summary>
        [LineNumberTable(new byte[] { 87, 113, 108, 114, 145 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual LocationOfVirtualObjects activateGroupLineLocation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineGroupLine operation)
        {
            // The address must be a TdGroupLine, or the cast throws. This runs before the presence
            // check, so a mismatched address fails even when the line is already present.
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural characteristic = ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.TdGroupLine)operation.getAddress()).getCharacteristic();
            if (!isPresent(operation))
            {
                dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer groupLines = matrixInformation.getAddressLocations().getGroupLines(characteristic);
                return activateTupleInternal(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType.GROUP_LINE, operation, groupLines, characteristic);
            }
            return null;
        }

        /// <summary>
        /// Only queues the tuple request; nothing is placed until processNewLines runs. The return
        /// value is whatever the list's add reports.
        /// </summary>
        [LineNumberTable(93), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool addVirtualTuple(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualTuple)
        {
            return pendingVirtualTuples.add(virtualTuple);
        }

        [LineNumberTable(66), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getVirtualLines(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdOperationAddLine operationAddLine)
        {
            return locatorVirtualModule.getVirtualLines(operationAddLine);
        }

        /// <summary>
        /// Activates every queued request in one batch and hands all resulting locations to the
        /// modifiable matrix at once.
        /// </summary>
        [LineNumberTable(new byte[] { 51, 127, 1, 108, 125, 104, 102, 231, 61, 232, 70, 126, 105, 102, 231, 61, 232, 70, 107, 107, 140, 107, 139 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void processNewLines()
        {
            // When both queues are empty, nothing is created, balanced or cleared.
            if (!pendingVirtualCharacteristic.isEmpty() || !pendingVirtualTuples.isEmpty())
            {
                // The merger is built over the shared virtual line set and collects the
                // characteristic and tuple locations separately.
                VirtualObjectLocationMerger virtualObjectLocationMerger = new VirtualObjectLocationMerger(locatorVirtualModule);
                java.util.Iterator iterator = pendingVirtualCharacteristic.iterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic operation = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic)iterator.next();
                    // A null location means the request was already present or had no reference
                    // lines, so it adds nothing to the merger.
                    LocationOfVirtualObjects locationOfChar = operation.activateLocation(this);
                    if (locationOfChar != null)
                    {
                        virtualObjectLocationMerger.addCharContainer(locationOfChar);
                    }
                }
                // Tuple requests are activated only after every characteristic request has been
                // registered in the virtual line set.
                iterator = pendingVirtualTuples.iterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement operation = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)iterator.next();
                    LocationOfVirtualObjects locationOfTuple = operation.activateLocation(this);
                    if (locationOfTuple != null)
                    {
                        virtualObjectLocationMerger.addTupleContainer(locationOfTuple);
                    }
                }
                // The line set is balanced and the matrix changed only when at least one location
                // was produced. Balancing comes before addLines, which receives the merger.
                if (!virtualObjectLocationMerger.isEmpty())
                {
                    locatorVirtualModule.balance();
                    matrixModifiable.addLines(virtualObjectLocationMerger);
                }
                // Both queues are emptied even when every activation returned null, so those
                // requests are not retried on the next call. If an exception escapes the loops
                // above, these lines are not reached and the queues keep their entries.
                pendingVirtualCharacteristic.clear();
                pendingVirtualTuples.clear();
            }
        }

        [LineNumberTable(70), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.List getAssociatedOperations(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdElementNatural naturalElement, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position)
        {
            return locatorVirtualModule.getAssociatedOperation(naturalElement, position);
        }

        /// <summary>
        /// Public entry to the adjustTupleLines override, which routes the adjustment through the
        /// virtual line set.
        /// </summary>
        [LineNumberTable(292), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getAdjustedTupleLine(dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer tdLineRangeContainer, int characteristicIndex)
        {
            return adjustTupleLines(tdLineRangeContainer, characteristicIndex);
        }

        /// <summary>
        /// Places a virtual header line on the fixed axis of the address. Unlike the other activate
        /// methods, it does no presence check.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 64, 113, 112, 130, 115, 103, 109, 110, 107 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual LocationOfVirtualObjects activateHeaderLineLocation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineHeaderLine operation)
        {
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis fixedAxis = ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.header.TdHeaderLine)operation.getAddress()).getFixedAxis();
            // A matrix without a data area yields no header line, and then nothing is registered
            // and no cache is cleared.
            if (matrixInformation.hasNoDataArea())
            {
                return null;
            }
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer container = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer(matrixInformation.getFixedCount(fixedAxis), fixedAxis);
            // Cached data for the axis is discarded before the virtual line set changes for that
            // axis. The same order is kept in the other activate methods.
            clearCache(fixedAxis);
            locatorVirtualModule.addAnchorLine(operation, container);
            // The single virtual tuple is built from the operation alone, with no underlying
            // natural tuple, and becomes the location's only object.
            dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignRsAxisTupleWithVirtual virtualHeaderLine = new dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignRsAxisTupleWithVirtual(matrixInformation, fixedAxis, operation);
            dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple[] virtualHeaderLines = new dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple[] { virtualHeaderLine };
            return new LocationOfVirtualObjects(fixedAxis, virtualHeaderLines, operation);
        }

        /// <summary>
        /// Places a virtual line for a combination of tuple elements, using only the lines that
        /// every element of the combination shares.
        /// </summary>
        [LineNumberTable(new byte[] { 96, 108, 108, 98, 125, 105, 102, 99, 101, 233, 59, 232, 72, 102, 130, 159, 12 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual LocationOfVirtualObjects activateTupleCombinationLocation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineTupleCombination operation)
        {
            if (!isPresent(operation))
            {
                dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombinationNatural address = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombinationNatural)operation.getAddress();
                dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer unadjustedLines = null;
                java.util.Iterator iterator = address.getElements().iterator();
                while (iterator.hasNext())
                {
                    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural element = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)iterator.next();
                    dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer container = getUnadjustedTupleElementLines(element);
                    // The first element's container seeds the result, and each later element's
                    // container narrows it through subset.
                    if (unadjustedLines == null)
                    {
                        unadjustedLines = container;
                    }
                    else
                    {
                        unadjustedLines = unadjustedLines.subset(container);
                    }
                }
                // An address with no elements leaves the result null, so no line is placed.
                if (unadjustedLines == null)
                {
                    return null;
                }
                // The characteristic passed on is that of the combination's last element, as
                // resolved through matrixInformation.
                return activateTupleInternal(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType.TUPLE_COMBINATION, operation, unadjustedLines, ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleCombinationNatural)operation.getAddress()).getLastElement(matrixInformation).getCharacteristic());
            }
            return null;
        }

        [LineNumberTable(97), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool addVirtualCharacteristic(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic operationAddLineCharacteristic)
        {
            return pendingVirtualCharacteristic.add(operationAddLineCharacteristic);
        }

        /// <summary>
        /// Places virtual characteristic lines: one reference line per natural range of the
        /// characteristic, each registered under this same operation.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 78, 108, 114, 110, 102, 108, 109, 113, 103, 36, 169, 240, 69 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual LocationOfVirtualObjects activateCharacteristicLineLocation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic operation)
        {
            if (!isPresent(operation))
            {
                dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer unadjustedCharacteristicLines = getUnadjustedCharacteristicLines((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)operation.getAddress());
                dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer referenceLines = getReferenceLines(unadjustedCharacteristicLines, operation.getPosition());
                // referenceLines is null when the characteristic has no unadjusted lines or no
                // ranges.
                if (referenceLines != null)
                {
                    clearCache(referenceLines.getAxis());
                    locatorVirtualModule.addCharacteristicLine(operation, referenceLines);
                    // The array holds one entry per reference line, all pointing to the same
                    // operation. For example, two ranges give two lines and an array of two copies
                    // of the operation.
                    dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic[] array = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineCharacteristic[referenceLines.getLines().size()];
                    for (int i = 0; i < array.Length; i++)
                    {
                        array[i] = operation;
                    }
                    return new LocationOfVirtualObjects(referenceLines.getAxis(), array, operation);
                }
            }
            return null;
        }

        /// <summary>
        /// Shared tail of the group-line, tuple-element and tuple-combination activations. It
        /// reduces the unadjusted lines to reference lines, registers them under the given line
        /// type, and builds one virtual tuple per reference line.
        /// </summary>
        [LineNumberTable(new byte[] { 116, 110, 102, 108, 110, 111, 142 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual LocationOfVirtualObjects activateTupleInternal(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType lineType, dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualTupleElement, dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer unadjustedLines, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural characteristic)
        {
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer referenceLines = getReferenceLines(unadjustedLines, virtualTupleElement.getPosition());
            if (referenceLines != null)
            {
                clearCache(referenceLines.getAxis());
                // The characteristic index is resolved once. It is used both to register the line
                // and to build the tuple views, so both see the same index.
                int characteristicIndex = characteristic.getCharacteristicIndex(matrixInformation);
                locatorVirtualModule.addTupleLine(virtualTupleElement, referenceLines, characteristicIndex, lineType);
                return createVirtualTupleLineContainer(virtualTupleElement, characteristic, referenceLines, characteristicIndex);
            }
            return null;
        }

        /// <summary>
        /// Reduces every range to one line, the first for BEFORE and the last for any other
        /// position. For example, ranges 4..6 and 10..12 give {4, 10} for BEFORE and {6, 12}
        /// otherwise.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 157, 102, 130, 98, 157, 112, 103, 101, 135, 102, 109, 101, 237, 54, 232, 77 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer getReferenceLines(dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer linesOfOneCharacteristic, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition position)
        {
            // A null input or an empty range set both yield null. Callers treat null as "nothing
            // to place".
            if (linesOfOneCharacteristic == null)
            {
                return null;
            }
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer linesInDataArea = null;
            java.util.Iterator iterator = linesOfOneCharacteristic.getLineRangeSet().iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.ITdLineRange lineRange = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.ITdLineRange)iterator.next();
                int unadjustedLineNumber;
                if (position.Equals(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdPosition.BEFORE))
                {
                    unadjustedLineNumber = lineRange.getFirstLine();
                }
                else
                {
                    unadjustedLineNumber = lineRange.getLastLine();
                }
                if (linesInDataArea == null)
                {
                    // The container is created from the first range, so its axis comes from that
                    // range. Later lines are added with their own range's axis.
                    linesInDataArea = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer(unadjustedLineNumber, lineRange.getAxis());
                }
                else
                {
                    linesInDataArea.add(unadjustedLineNumber, lineRange.getAxis());
                }
            }
            return linesInDataArea;
        }

        [LineNumberTable(new byte[] { 12, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void clearCache(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis)
        {
            base.clearCache(axis);
        }

        /// <summary>
        /// Builds one virtual axis tuple for each reference line, based on the natural tuple shown
        /// at that unadjusted line. Elements before the characteristic's position are kept, and
        /// elements from that position on are replaced by virtual element views.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 98, 103, 103, 135, 135, 104, 104, 115, 112, 120, 99, 104, 107, 114, 100, 229, 60, 236, 73, 126, 98, 111, 165, 105, 108, 120, 101, 137, 122, 104, 107, 105, 103, 101, 238, 59, 236, 73, 230, 28, 239, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LocationOfVirtualObjects createVirtualTupleLineContainer(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement virtualTupleElement, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural characteristicWithVirtualTuples, dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer tupleLines, int characteristicIndex)
        {
            dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.ITdIntegerSet lines = tupleLines.getLines();
            int size = lines.size();
            // The output array has one slot per reference line. The iterator below is advanced
            // exactly that many times, in the set's own order.
            dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple[] virtualTuple = new dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple[size];
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis = tupleLines.getAxis();
            java.util.Iterator iterator = lines.iterator();
            for (int i = 0; i < virtualTuple.Length; i++)
            {
                int unadjustedLine = ((java.lang.Integer)iterator.next()).intValue();
                dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.ITdRsAxisTuple unadjustedTupleView = matrixModifiable.getUnadjustedTupleView(axis, unadjustedLine);
                // The tuple on this axis has one element per characteristic on the opposite axis,
                // so that count bounds both inner loops.
                int characteristicCount = matrixInformation.getCharacteristicsOnQueryView(axis.opposite()).size();
                int characteristicPosition = -1;
                // Finds the first element whose characteristic equals the target. Its index
                // becomes the split point, and it stays -1 when there is no match.
                for (int j = 0; j < characteristicCount; j++)
                {
                    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural naturalElement = ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleView)unadjustedTupleView).getNaturalTupleElement(j);
                    if (naturalElement.getCharacteristic().Equals(characteristicWithVirtualTuples))
                    {
                        characteristicPosition = j;
                        break;
                    }
                }
                dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignRsAxisTupleWithVirtual tupleWithVirtual;
                // The special EMPTY characteristics with no matching element get a tuple built
                // from the operation alone, like a header line.
                if (characteristicPosition == -1 && (characteristicWithVirtualTuples == dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial.EMPTY || characteristicWithVirtualTuples == dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial.EMPTY_ALTERNATIVE_AXIS))
                {
                    tupleWithVirtual = new dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignRsAxisTupleWithVirtual(matrixInformation, axis, virtualTupleElement);
                }
                else
                {
                    // Sized to the split point, so it holds exactly the natural elements that come
                    // before the characteristic.
                    dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[] tupleElements = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural[characteristicPosition];
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement[] tupleElementViews;
                    if (unadjustedTupleView is dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.AbstractTableDesignRsAxisTuple)
                    {
                        // Clone makes a shallow copy of the array, so the virtual views written
                        // below do not replace entries in the source tuple's own element list.
                        tupleElementViews = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement[])((dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.AbstractTableDesignRsAxisTuple)unadjustedTupleView).getTupleElementList().Clone();
                    }
                    else
                    {
                        // Without an abstract tuple, there are no existing views to start from, so
                        // the slots before the split point stay null.
                        tupleElementViews = new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset.ITableDesignRsAxisTupleElement[characteristicCount];
                    }
                    // The tuple is created before its arrays are filled because each virtual
                    // element view below needs this tuple as its owner.
                    tupleWithVirtual = new dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignRsAxisTupleWithVirtual(matrixInformation, axis, unadjustedTupleView.getBaseTuple(), tupleElements, tupleElementViews, virtualTupleElement);
                    for (int k = 0; k < characteristicCount; k++)
                    {
                        dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural elementAtIndex = ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleView)unadjustedTupleView).getNaturalTupleElement(k);
                        // For example, with three characteristics and a split point of 1, slot 0
                        // takes the natural element. View slots 1 and 2 become virtual, and view
                        // slot 0 keeps the cloned view, or null.
                        if (k < characteristicPosition)
                        {
                            tupleElements[k] = elementAtIndex;
                        }
                        else
                        {
                            tupleElementViews[k] = new dramevel.ip.bi.bicsmodules.tabledesign.api.resultset.TableDesignRsAxisTupleElementVirtual(tupleWithVirtual, k);
                        }
                    }
                }
                virtualTuple[i] = tupleWithVirtual;
            }
            return new LocationOfVirtualObjects(axis, virtualTuple, virtualTupleElement);
        }

        /// <summary>
        /// Tuple line adjustment is answered entirely by the virtual line set rather than by the
        /// base engine.
        /// </summary>
        [LineNumberTable(79), MethodImpl(MethodImplOptions.NoInlining)]
        internal override dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer adjustTupleLines(dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer lineRangeContainer, int characteristicOnOpposAxisIndex)
        {
            return locatorVirtualModule.adjustTupleLines(lineRangeContainer, characteristicOnOpposAxisIndex);
        }

        /// <summary>
        /// The base is built from the address locations. The matrix is created from the same
        /// matrixInformation, and the result set view wraps that matrix, so the view and
        /// processNewLines work on one object.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 191, 238, 59, 139, 203, 103, 107, 113, 113 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TdEngineVirtualBase(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
            : base(matrixInformation.getAddressLocations())
        {
            pendingVirtualCharacteristic = new java.util.ArrayList();
            pendingVirtualTuples = new java.util.ArrayList();
            this.matrixInformation = matrixInformation;
            locatorVirtualModule = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdVirtualLineSet();
            matrixModifiable = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModifiable(this.matrixInformation);
            resultSetView = new TdResultSetView(matrixModifiable);
        }

        protected internal virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.modifiable.TdMxGridMatrixModifiable getModifiableMatrix()
        {
            return matrixModifiable;
        }

        /// <summary>
        /// Characteristic line adjustment is answered by the virtual line set.
        /// </summary>
        [LineNumberTable(84), MethodImpl(MethodImplOptions.NoInlining)]
        internal override dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer adjustCharacteristicLines(dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer lineRangeContainer)
        {
            return locatorVirtualModule.adjustCharacteristicLines(lineRangeContainer);
        }

        /// <summary>
        /// Group lines are adjusted through the same characteristic-line adjustment of the virtual
        /// line set, so they shift exactly as characteristic lines do.
        /// </summary>
        [LineNumberTable(89), MethodImpl(MethodImplOptions.NoInlining)]
        internal override dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer adjustGroupLines(dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer lineRangeContainer)
        {
            return locatorVirtualModule.adjustCharacteristicLines(lineRangeContainer);
        }

        /// <summary>
        /// Places a virtual line for one tuple element. Its natural lines and characteristic come
        /// from the same element address, and it is registered as TUPLE_ELEMENT.
        /// </summary>
        [LineNumberTable(new byte[] { 79, 108, 114, 159, 1 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual LocationOfVirtualObjects activateTupleElementLocation(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLineTupleElement operation)
        {
            if (!isPresent(operation))
            {
                dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer.TdLineRangeContainer unadjustedTupleElementLines = getUnadjustedTupleElementLines((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)operation.getAddress());
                return activateTupleInternal(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdTupleLineType.TUPLE_ELEMENT, operation, unadjustedTupleElementLines, ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)operation.getAddress()).getCharacteristic());
            }
            return null;
        }

        /// <summary>
        /// Returns the axis the virtual line set recorded for this operation when the operation was
        /// activated.
        /// </summary>
        [LineNumberTable(267), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.TdOperationAddLine virtualLine)
        {
            return locatorVirtualModule.getAxis(virtualLine);
        }
    }
}
