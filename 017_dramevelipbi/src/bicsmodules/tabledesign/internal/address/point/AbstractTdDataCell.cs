/*
 * Models a table-design data cell addressed as a point, built from a map of natural tuple elements
 * keyed by characteristic plus a list of virtual elements (operations). Each constructor fills
 * these collections and then calls init, which strips special characteristics and null operations.
 * Using matrix information, the elements are sorted onto axes and each axis becomes a tuple line
 * through the subclass's createTuple; getLine, getPrimaryLine and getSecondaryLine read those
 * lines and fall back to simpler lines when no axis line can be built. Against a grid engine, the
 * subclass's row and column intersection lines are resolved to locations and crossed to find where
 * the cell sits. The same two collections drive context collection, DOM serialization, ToString,
 * equals and hashCode.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;

    public abstract partial class AbstractTdDataCell : java.lang.Object, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdDataCell, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAxisSupport
    {
        /// <summary>
        /// Shared by every instance as the "no locations" result. Arrays.asList over a zero-length
        /// array gives a fixed-size list, so adding to it throws UnsupportedOperationException.
        /// </summary>
        protected internal static readonly java.util.List EMPTY = java.util.Arrays.asList((object[])new dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.util.TdPoint[0]);
        /// <summary>
        /// Created at declaration so init can addAll into it. Each constructor's input is copied
        /// into this list rather than kept.
        /// </summary>
        private java.util.List virtualElements = new java.util.ArrayList();
        /// <summary>
        /// The first constructor keeps the caller's map itself rather than a copy, so the removals
        /// in init also change that map.
        /// </summary>
        private java.util.Map naturalElements;

        /// <summary>
        /// Receives one axis's characteristic-to-element map from getTupleLines, which may be
        /// empty, and the virtual element sorted onto that axis, which may be null.
        /// </summary>
        protected internal abstract dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine createTuple(java.util.Map m, dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement itvte);

        /// <summary>
        /// getPointLocations reads the ROWS and COLUMNS entries of the returned map as
        /// ITdLineAddress. A null map or a missing axis makes the cell have no locations.
        /// </summary>
        protected internal abstract dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap getIntersectionLines(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine tmgme);

        /// <summary>
        /// Written by serializeAddress as the super_type attribute.
        /// </summary>
        public abstract dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.TdPointAddressType getPointAddressType();

        [global::IKVM.Attributes.HideFromReflection]
        public abstract dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer deserializationMethod();

        [global::IKVM.Attributes.HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TableDesignSemanticDataCellType getDataCellType();

        /// <summary>
        /// Finds the cells in the engine's grid where this address lands. The row line and the
        /// column line are each resolved to a location, and the two are crossed. If any step yields
        /// null, EMPTY is returned, so callers such as isPresent get an empty list rather than
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.List getPointLocations(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
        {
            var imd = this.getIntersectionLines(engine);
            if (imd == null || imd.get(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS) == null || imd.get(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.COLUMNS) == null)
            {
                return EMPTY;
            }
            var trlcRows = ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress)imd.get(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS)).getLineLocation(engine);
            if (trlcRows == null)
            {
                return EMPTY;
            }
            var trlcCols = ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress)imd.get(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.COLUMNS)).getLineLocation(engine);
            if (trlcCols == null)
            {
                return EMPTY;
            }
            // The result is the crossing points of the row line location with the column line
            // location.
            return trlcRows.getLineIntersections(trlcCols);
        }

        /// <summary>
        /// Called last by every constructor, after naturalElements is assigned, because it changes
        /// that map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void init(java.util.List insertOperations)
        {
            // The two special empty characteristics are dropped, so they never count as natural
            // elements in isEmptyDataCell, serialization or equality.
            this.naturalElements.remove(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial.EMPTY);
            this.naturalElements.remove(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.TdCharacteristicSpecial.EMPTY_ALTERNATIVE_AXIS);
            // Nulls are removed from the caller's list in place before copying. With the
            // tuple-line constructor, a line without a virtual element adds nothing, so surviving
            // operations shift down. If only the second line has one, it ends up at index 0, not
            // 1.
            insertOperations.removeAll((java.util.Collection)java.util.Collections.singleton((object)null));
            this.virtualElements.addAll((java.util.Collection)insertOperations);
        }

        /// <summary>
        /// Both getters hand out the live collections, not copies, so changes made by callers alter
        /// this cell's lines, equality and hash code.
        /// </summary>
        public virtual java.util.Map getNaturalElements()
        {
            return this.naturalElements;
        }

        public virtual java.util.List getVirtualElements()
        {
            return this.virtualElements;
        }

        /// <summary>
        /// Every TdAxis value first gets an empty map, so each axis has an entry even when it has
        /// no natural elements. The axis of each element is looked up in the matrix's address
        /// locations. If any element cannot be placed, the whole result is null, and getTupleLines
        /// then returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap getNaturalElementsPerAxis(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            var target = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap();
            foreach (var axis in dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.values())
            {
                target.put(axis, new java.util.HashMap());
            }
            var it = this.getNaturalElements().entrySet().iterator();
            while (it.hasNext())
            {
                var entry = (java.util.MapEntry)it.next();
                var axis = ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.locations.ITupleCollection)matrixInformation.getAddressLocations()).getAxis((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)entry.getValue());
                if (axis == null)
                {
                    return null;
                }
                ((java.util.Map)target.get(axis)).put((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)entry.getKey(), (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)entry.getValue());
            }
            return target;
        }

        /// <summary>
        /// Only axes that hold a virtual element get a key. If two operations land on the same
        /// axis, the later one in list order replaces the earlier one. If any operation reports no
        /// axis, the whole result is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap getVirtualElementsPerAxis(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            var target = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap();
            var it = this.getVirtualElements().iterator();
            while (it.hasNext())
            {
                var itte = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)it.next();
                if (itte != null)
                {
                    var axis = itte.getAxis(matrixInformation);
                    if (axis == null)
                    {
                        return null;
                    }
                    target.put(axis, itte);
                }
            }
            return target;
        }

        /// <summary>
        /// Every call rebuilds all axis lines through getTupleLines and then picks one. The result
        /// is null if any element cannot be placed, or if that axis was skipped for lacking an
        /// empty-line characteristic.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine getLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            var item = this.getTupleLines(matrixInformation);
            if (item == null)
            {
                return null;
            }
            return (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine)item.get(axis);
        }

        /// <summary>
        /// True only when the cell has no virtual elements and no natural elements once init has
        /// stripped the special characteristics.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool isEmptyDataCell()
        {
            return this.getVirtualElements().size() == 0 && this.getNaturalElements().isEmpty();
        }

        /// <summary>
        /// Builds one tuple line per axis from that axis's natural elements and its virtual
        /// element. If either per-axis grouping failed, no lines are produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap getTupleLines(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            var natElements = this.getNaturalElementsPerAxis(matrixInformation);
            var virtElements = this.getVirtualElementsPerAxis(matrixInformation);
            if (natElements == null || virtElements == null)
            {
                return null;
            }
            var target = new dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.AxisMap();
            foreach (var axis in dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.values())
            {
                var mapping = (java.util.Map)natElements.get(axis);
                var virtElement = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)virtElements.get(axis);
                // This axis has no natural elements. The empty-line handling below applies only if
                // it also has no virtual element. With a virtual element, createTuple receives the
                // empty map together with that element.
                if (mapping == null || mapping.isEmpty())
                {
                    if (virtElement == null)
                    {
                        // With nothing on this axis and no empty-line characteristic on the
                        // opposite axis, the axis is left out of the result. getLine then returns
                        // null for it, and the primary or secondary fallbacks take over.
                        if (!matrixInformation.getAddressLocations().hasEmptyLineCharacteristic(axis.opposite()))
                        {
                            continue;
                        }
                        // The opposite axis's empty-line characteristic is put into this axis's
                        // map with a default-aggregation result element. The line is then built
                        // from that single entry instead of from nothing. The map is the one
                        // created per axis in getNaturalElementsPerAxis, so this mutation affects
                        // only the temporary grouping.
                        var ec = matrixInformation.getAddressLocations().getEmptyLineCharacteristic(axis.opposite());
                        if (mapping != null)
                        {
                            mapping.put(ec, new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.natural.TdTupleElementResult(ec, dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION));
                        }
                    }
                }
                target.put(axis, (object)this.createTuple(mapping, virtElement));
            }
            return target;
        }

        /// <summary>
        /// Written by serializeAddress as the type attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType getAddressType()
        {
            return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAddressType.TUPLE;
        }

        /// <summary>
        /// Returns the COLUMNS line. When that cannot be built, the fallback is a line with no
        /// natural elements carrying the second virtual element, if there are at least two.
        /// Otherwise it is an empty tuple line whose flag is true for a fully empty cell and false
        /// for any other. That flag is the reverse of the one getPrimaryLine uses for an empty
        /// cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine getSecondaryLine(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            var item = this.getLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.COLUMNS, matrixInformation);
            if (item == null)
            {
                if (this.getVirtualElements().size() > 1)
                {
                    return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine(new java.util.HashMap(), (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)this.getVirtualElements().get(1));
                }
                else if (this.isEmptyDataCell())
                {
                    return dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine.createEmptyTupleLine(true);
                }
                else
                {
                    return dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine.createEmptyTupleLine(false);
                }
            }
            return item;
        }

        /// <summary>
        /// Concatenates the context elements of all natural elements (map value order), then of all
        /// virtual elements (list order), into one new context point. Duplicates are kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TdContextPoint getContext(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
        {
            var elements = new java.util.ArrayList();
            var context = new TdContextPoint(elements, true);
            var it = this.getNaturalElements().values().iterator();
            while (it.hasNext())
            {
                var natEl = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)it.next();
                context.getContextElements().addAll((java.util.Collection)natEl.getContext(tableDesignManager).getContextElements());
            }
            it = this.getVirtualElements().iterator();
            while (it.hasNext())
            {
                var virtEl = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)it.next();
                context.getContextElements().addAll((java.util.Collection)virtEl.getContext(tableDesignManager).getContextElements());
            }
            return context;
        }

        /// <summary>
        /// Returns the ROWS line. When that cannot be built, it falls back to a line holding all of
        /// this cell's natural elements, across every axis, with the first virtual element if there
        /// is one. A fully empty cell gives createEmptyTupleLine(false). Otherwise the fallback is
        /// the natural elements with no virtual element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine getPrimaryLine(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            var item = this.getLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS, matrixInformation);
            if (item == null)
            {
                if (!this.getVirtualElements().isEmpty())
                {
                    return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine(this.getNaturalElements(), (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)this.getVirtualElements().get(0));
                }
                else if (isEmptyDataCell())
                {
                    return dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine.createEmptyTupleLine(false);
                }
                else
                {
                    return new dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.TdTupleLine(this.getNaturalElements(), (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)null);
                }
            }
            return item;
        }

        /// <summary>
        /// The natural map is kept by reference and the virtual list is copied after its nulls are
        /// removed. Both arguments must be non-null, since init calls methods on them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractTdDataCell(java.util.Map naturalElements, java.util.List virtualElements)
        {
            this.naturalElements = naturalElements;
            this.init(virtualElements);
        }

        /// <summary>
        /// Builds a cell at the crossing of two tuple lines. Natural elements are merged with
        /// tupleLine2 applied last, so for a characteristic present in both lines, tupleLine2's
        /// element wins. Both lines' virtual elements are added in order, and init drops whichever
        /// are null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractTdDataCell(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine tupleLine1, dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.line.ITdTupleLine tupleLine2)
        {
            var natMap = new java.util.HashMap();
            natMap.putAll(tupleLine1.getNaturalElements());
            natMap.putAll(tupleLine2.getNaturalElements());
            var virtList = new java.util.ArrayList();
            virtList.add(tupleLine1.getVirtualElement());
            virtList.add(tupleLine2.getVirtualElement());
            this.naturalElements = natMap;
            this.init(virtList);
        }

        /// <summary>
        /// Keys each natural element by its own characteristic, so a later element with the same
        /// characteristic replaces an earlier one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AbstractTdDataCell(java.util.List tupleElements, java.util.List virtualElements)
        {
            var map = new java.util.HashMap();
            var it = tupleElements.iterator();
            while (it.hasNext())
            {
                var natEl = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)it.next();
                map.put(natEl.getCharacteristic(), natEl);
            }
            this.naturalElements = map;
            this.init(virtualElements);
        }

        /// <summary>
        /// True when getPointLocations finds at least one crossing in the engine's grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isPresent(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.core.TdMxGridMatrixEngine engine)
        {
            return !this.getPointLocations(engine).isEmpty();
        }

        /// <summary>
        /// Returns a new list of the virtual elements in order, so callers may change it without
        /// touching the cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.List getParentOperations()
        {
            var list = new java.util.ArrayList();
            var it = this.getVirtualElements().iterator();
            while (it.hasNext())
            {
                var itve = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)it.next();
                if (itve != null)
                {
                    list.add(itve);
                }
            }
            return list;
        }

        /// <summary>
        /// Fixed to ROWS for every data cell; the matrix information is not consulted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis getAxis(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            return dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis.ROWS;
        }

        /// <summary>
        /// Writes the super_type and type attributes on the node the caller has open. Next comes a
        /// MAP_ELEMENT_LIST node with one MAP_ELEMENT per natural entry, each holding two ADDRESS
        /// children: the characteristic first, then its element. Each addNode is matched by a
        /// nodeCompleted, so the caller's node is still open on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void serializeAddress(dramevel.ip.bi.@base.service.xml.IDomWriter domWriter)
        {
            domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.super_type.ToString(), getPointAddressType().ToString());
            domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.type.ToString(), getAddressType().ToString());
            domWriter.addNode(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.MAP_ELEMENT_LIST.ToString());
            // Entries come out in the map's key iteration order, which for a HashMap is not fixed.
            var it = getNaturalElements().keySet().iterator();
            while (it.hasNext())
            {
                var c = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)it.next();
                domWriter.addNode(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomElements.MAP_ELEMENT.ToString());
                domWriter.addNode("ADDRESS");
                c.serializeAddress(domWriter);
                domWriter.nodeCompleted();
                domWriter.addNode("ADDRESS");
                ((dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.tuple.element.ITdTupleElementNatural)getNaturalElements().get(c)).serializeAddress(domWriter);
                domWriter.nodeCompleted();
                domWriter.nodeCompleted();
            }
            // Closes MAP_ELEMENT_LIST, so the virtual ADDRESS nodes below are its siblings, not
            // its children.
            domWriter.nodeCompleted();
            it = getVirtualElements().iterator();
            while (it.hasNext())
            {
                var itte = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)it.next();
                // One ADDRESS node is written per list entry even for a null operation, keeping
                // the node count equal to the list size. A null entry simply gets no attributes.
                domWriter.addNode("ADDRESS");
                if (itte != null)
                {
                    domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.type.ToString(), itte.getLineAddressType().ToString());
                    domWriter.addNodeAttribute(dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.deserialize.TdAddressDeserializer.TdDomAttributes.operation_id.ToString(), java.lang.String.instancehelper_toString(itte.getId()));
                }
                domWriter.nodeCompleted();
            }
        }

        /// <summary>
        /// Produces the natural elements, then the virtual operation ids in a nested bracket, with
        /// no separator between the two parts. For example, naturals printing as A and B with
        /// operation ids 7 and 9 give "[A, B[7, 9]]". The running counts suppress the comma after
        /// the last item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            var counter = 0;
            var count = 0;
            var builder = new java.lang.StringBuilder();
            builder.append("[");
            var it = getNaturalElements().keySet().iterator();
            while (it.hasNext())
            {
                var c = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic.ITdCharacteristicNatural)it.next();
                count++;
                builder.append(getNaturalElements().get(c));
                if (getNaturalElements().size() > count)
                {
                    builder.append(", ");
                }
            }
            if (!this.getVirtualElements().isEmpty())
            {
                builder.append("[");
                it = getVirtualElements().iterator();
                while (it.hasNext())
                {
                    var itte = (dramevel.ip.bi.bicsmodules.tabledesign.@internal.operation.ITdVirtualTupleElement)it.next();
                    counter++;
                    builder.append(java.lang.String.instancehelper_toString(itte.getId()));
                    if (getVirtualElements().size() > counter)
                    {
                        builder.append(", ");
                    }
                }
                builder.append("]");
            }
            builder.append("]");
            return builder.ToString();
        }

        /// <summary>
        /// Combines both collections as 31 * (31 + natural hash) + virtual hash, with 0 used for a
        /// null natural map. Because the collections are live and mutable, changing them after the
        /// cell is stored in a hash-based collection changes its hash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int hashCode()
        {
            var prime = 31;
            var result = 1;
            result = prime * result + ((this.naturalElements != null) ? ((java.lang.Object)this.naturalElements).GetHashCode() : 0);
            result = prime * result + ((java.lang.Object)this.virtualElements).GetHashCode();
            return result;
        }

        /// <summary>
        /// Two cells are equal when their natural maps and their virtual lists are equal. The
        /// concrete subclass is not compared, so different subclasses with the same elements are
        /// equal. List equality makes the order of operations matter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            if (!(obj is AbstractTdDataCell))
            {
                return false;
            }
            var other = (AbstractTdDataCell)obj;
            if (this.naturalElements == null)
            {
                if (other.naturalElements != null)
                {
                    return false;
                }
            }
            else
            {
                if (!((java.lang.Object)this.naturalElements).Equals((object)other.naturalElements))
                {
                    return false;
                }
            }
            if (!((java.lang.Object)this.virtualElements).Equals((object)other.virtualElements))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// These explicit interface members forward to the public methods above, which return the
        /// narrower TdTupleLine or TdContextPoint types.
        /// </summary>
        dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress.getLine(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdAxis axis, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            return this.getLine(axis, matrixInformation);
        }

        dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress.getPrimaryLine(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            return this.getPrimaryLine(matrixInformation);
        }

        dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.ITdLineAddress dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress.getSecondaryLine(dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.common.IMatrixInformation matrixInformation)
        {
            return this.getSecondaryLine(matrixInformation);
        }

        /// <summary>
        /// Both the point-address and the general address getContext resolve to the same public
        /// getContext, so callers get the same context point through either interface.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContextPoint dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.point.ITdPointAddress.getContext(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
        {
            return this.getContext(tableDesignManager);
        }

        dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignContext dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.ITdAddress.getContext(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.TableDesignManager tableDesignManager)
        {
            return this.getContext(tableDesignManager);
        }
    }
}
